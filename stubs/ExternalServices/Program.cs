// Stand-ins for the outside services the integration calls, which this machine cannot reach:
// - the VAT-payer white list (GET .../api/search/nip/{nip}?date=...),
// - VIES (REST, GET .../ms/{country}/vat/{number}),
// - GUS BIR (SOAP 1.2 with WS-Addressing, plain or MTOM: Zaloguj, DaneSzukajPodmioty with the "sid" header, Wyloguj),
// each looking the number up in its own data file (data.json beside the program by default), on one loopback HTTP port;
// - an SMTP server on a second loopback port that stores every message it receives as a .eml file.
// Usage: ExternalServices [--http N] [--smtp N] [--data file.json] [--mail dir]; prints "LISTENING <url> smtp <port>" when ready.
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Xml.Linq;

var opt = new Dictionary<string, string>();
for (int i = 0; i + 1 < args.Length; i += 2) opt[args[i].TrimStart('-')] = args[i + 1];
int FreePort(string key) { if (opt.TryGetValue(key, out var v) && v != "0") return int.Parse(v); var l = new TcpListener(IPAddress.Loopback, 0); l.Start(); int p = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop(); return p; }
int httpPort = FreePort("http"), smtpPort = FreePort("smtp");
var data = JsonNode.Parse(File.ReadAllText(opt.TryGetValue("data", out var d) ? d : Path.Combine(AppContext.BaseDirectory, "data.json")));
string mailDir = opt.TryGetValue("mail", out var m) ? m : Path.Combine(Path.GetTempPath(), "smtp-mails");
Directory.CreateDirectory(mailDir);
var sessions = new HashSet<string>();

var smtp = new TcpListener(IPAddress.Loopback, smtpPort);
smtp.Start();
new Thread(() => { while (true) { var c = smtp.AcceptTcpClient(); new Thread(() => Smtp.Serve(c, mailDir)).Start(); } }) { IsBackground = true }.Start();

var listener = new HttpListener();
listener.Prefixes.Add($"http://127.0.0.1:{httpPort}/");
listener.Start();
Console.WriteLine($"LISTENING http://127.0.0.1:{httpPort}/ smtp {smtpPort}");
while (true)
{
    var ctx = listener.GetContext();
    ThreadPool.QueueUserWorkItem(_ =>
    {
        string body;
        using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
        var (status, type, answer) = Handle(ctx.Request, body);
        var bytes = Encoding.UTF8.GetBytes(answer);
        ctx.Response.StatusCode = status;
        ctx.Response.ContentType = type;
        ctx.Response.OutputStream.Write(bytes);
        ctx.Response.Close();
    });
}

(int, string, string) Handle(HttpListenerRequest req, string body)
{
    const string jsonType = "application/json; charset=utf-8";
    string path = req.Url.AbsolutePath;
    Match wl = Regex.Match(path, @"/api/search/nip/([^/]*)$"), vies = Regex.Match(path, @"/ms/([^/]*)/vat/([^/]*)$");
    if (req.HttpMethod == "GET" && wl.Success)
    {
        string nip = wl.Groups[1].Value;
        if (!Regex.IsMatch(nip, @"^\d{10}$")) return (400, jsonType, new JsonObject { ["code"] = "WL-113", ["message"] = "Pole 'NIP' ma nieprawidłową długość. Wymagane 10 znaków (1234567890)." }.ToJsonString());
        int[] w = { 6, 5, 7, 2, 3, 4, 5, 6, 7 };
        if (Enumerable.Range(0, 9).Sum(i => (nip[i] - '0') * w[i]) % 11 != nip[9] - '0') return (400, jsonType, new JsonObject { ["code"] = "WL-114", ["message"] = "Pole 'NIP' zawiera nieprawidłowy numer." }.ToJsonString());
        if (!DateTime.TryParseExact(req.QueryString["date"], "yyyy-MM-dd", null, System.Globalization.DateTimeStyles.None, out _)) return (400, jsonType, new JsonObject { ["code"] = "WL-108", ["message"] = "Pole 'date' ma nieprawidłowy format." }.ToJsonString());
        var subject = data["whitelist"].AsArray().FirstOrDefault(s => (string)s["nip"] == nip);
        return (200, jsonType, new JsonObject { ["result"] = new JsonObject { ["subject"] = subject?.DeepClone(), ["requestDateTime"] = DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss"), ["requestId"] = Guid.NewGuid().ToString("N")[..10] } }.ToJsonString());
    }
    if (req.HttpMethod == "GET" && vies.Success)
    {
        string cc = vies.Groups[1].Value.ToUpperInvariant(), number = vies.Groups[2].Value;
        if (!Regex.IsMatch(cc, "^[A-Z]{2}$")) return (400, jsonType, new JsonObject { ["actionSucceed"] = false, ["errorWrappers"] = new JsonArray(new JsonObject { ["error"] = "INVALID_INPUT" }) }.ToJsonString());
        var found = data["vies"].AsArray().FirstOrDefault(s => (string)s["countryCode"] == cc && (string)s["vatNumber"] == number);
        return (200, jsonType, new JsonObject { ["isValid"] = found != null, ["requestDate"] = DateTime.UtcNow.ToString("o"), ["userError"] = found != null ? "VALID" : "INVALID",
            ["name"] = (string)found?["name"] ?? "---", ["address"] = (string)found?["address"] ?? "---", ["requestIdentifier"] = "", ["originalVatNumber"] = number, ["vatNumber"] = number }.ToJsonString());
    }
    if (req.HttpMethod == "POST" && body.Contains("Envelope")) return Gus(req, body);
    return (404, "text/plain", "Not found");
}

(int, string, string) Gus(HttpListenerRequest req, string body)
{
    XNamespace s = "http://www.w3.org/2003/05/soap-envelope", a = "http://www.w3.org/2005/08/addressing", ns = "http://CIS/BIR/PUBL/2014/07";
    int start = body.LastIndexOf('<', body.IndexOf("Envelope"));
    int end = body.IndexOf('>', body.LastIndexOf("Envelope")) + 1;
    var env = XDocument.Parse(body[start..end]).Root;
    var op = env.Element(s + "Body").Elements().First();
    string result;
    switch (op.Name.LocalName)
    {
        case "Zaloguj":
            // Any non-empty user key opens a session here, and that session is kept until Wyloguj
            // removes it; the real GUS BIR accepts only a registered key and returns an empty
            // session id for any other.
            result = string.IsNullOrEmpty(op.Value) ? "" : Guid.NewGuid().ToString("N")[..20];
            if (result != "") sessions.Add(result);
            break;
        case "Wyloguj":
            result = sessions.Remove(op.Value) ? "true" : "false";
            break;
        case "DaneSzukajPodmioty":
            result = "";
            if (sessions.Contains(req.Headers["sid"] ?? ""))
            {
                var nipy = op.Descendants().Where(x => x.Name.LocalName is "Nip" or "Nipy").SelectMany(x => x.Value.Split(',', StringSplitOptions.RemoveEmptyEntries)).ToList();
                var found = data["gus"].AsArray().Where(g => nipy.Contains((string)g["Nip"])).ToList();
                var root = new XElement("root", found.Select(g => new XElement("dane", g.AsObject().Select(kv => new XElement(kv.Key, (string)kv.Value)))));
                if (found.Count == 0) root.Add(new XElement("dane", new XElement("ErrorCode", "4"), new XElement("ErrorMessagePl", "Nie znaleziono podmiotów."),
                    new XElement("ErrorMessageEn", "No data found for the specified search criteria."), new XElement("Nipy", string.Join(",", nipy))));
                result = root.ToString(SaveOptions.DisableFormatting);
            }
            break;
        default: return (500, "text/plain", "Unknown operation " + op.Name.LocalName);
    }
    string action = $"{ns.NamespaceName}/IUslugaBIRzewnPubl/{op.Name.LocalName}Response";
    var reply = new XElement(s + "Envelope", new XAttribute(XNamespace.Xmlns + "s", s), new XAttribute(XNamespace.Xmlns + "a", a),
        new XElement(s + "Header", new XElement(a + "Action", new XAttribute(s + "mustUnderstand", "1"), action),
            new XElement(a + "RelatesTo", (string)env.Element(s + "Header")?.Element(a + "MessageID"))),
        new XElement(s + "Body", new XElement(ns + (op.Name.LocalName + "Response"), new XElement(ns + (op.Name.LocalName + "Result"), result)))).ToString(SaveOptions.DisableFormatting);
    if (!(req.ContentType ?? "").StartsWith("multipart/related")) return (200, "application/soap+xml; charset=utf-8", reply);
    string boundary = "uuid:" + Guid.NewGuid();
    return (200, $"multipart/related; type=\"application/xop+xml\"; start=\"<http://tempuri.org/0>\"; boundary=\"{boundary}\"; start-info=\"application/soap+xml\"",
        $"--{boundary}\r\nContent-ID: <http://tempuri.org/0>\r\nContent-Transfer-Encoding: 8bit\r\nContent-Type: application/xop+xml;charset=utf-8;type=\"application/soap+xml\"\r\n\r\n{reply}\r\n--{boundary}--\r\n");
}

static class Smtp
{
    static int count;

    /// <summary>One SMTP session: EHLO/HELO, AUTH (any login), MAIL, RCPT, DATA, RSET, NOOP, QUIT; each DATA is saved as a file.</summary>
    public static void Serve(TcpClient client, string dir)
    {
        using var stream = client.GetStream();
        var reader = new StreamReader(stream, Encoding.UTF8);
        var writer = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true };
        writer.WriteLine("220 127.0.0.1 ESMTP stand-in");
        string from = null; var to = new List<string>();
        string line;
        while ((line = reader.ReadLine()) != null)
        {
            string cmd = line.Split(' ')[0].ToUpperInvariant();
            switch (cmd)
            {
                case "EHLO": writer.WriteLine("250-127.0.0.1"); writer.WriteLine("250-AUTH LOGIN PLAIN"); writer.WriteLine("250 8BITMIME"); break;
                case "HELO": writer.WriteLine("250 127.0.0.1"); break;
                case "AUTH":
                    var parts = line.Split(' ');
                    if (parts[1].ToUpperInvariant() == "LOGIN")
                    {
                        if (parts.Length < 3) { writer.WriteLine("334 VXNlcm5hbWU6"); reader.ReadLine(); }
                        writer.WriteLine("334 UGFzc3dvcmQ6"); reader.ReadLine();
                    }
                    else if (parts.Length < 3) { writer.WriteLine("334 "); reader.ReadLine(); }
                    writer.WriteLine("235 2.7.0 Authentication successful");
                    break;
                case "MAIL": from = line[(line.IndexOf(':') + 1)..].Trim(); to.Clear(); writer.WriteLine("250 OK"); break;
                case "RCPT":
                    if (from == null) { writer.WriteLine("503 MAIL first"); break; }
                    to.Add(line[(line.IndexOf(':') + 1)..].Trim()); writer.WriteLine("250 OK"); break;
                case "DATA":
                    if (to.Count == 0) { writer.WriteLine("503 RCPT first"); break; }
                    writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                    var msg = new StringBuilder($"X-Envelope-From: {from}\r\nX-Envelope-To: {string.Join(", ", to)}\r\n");
                    while ((line = reader.ReadLine()) != null && line != ".") msg.Append(line.StartsWith("..") ? line[1..] : line).Append("\r\n");
                    string file = Path.Combine(dir, $"{DateTime.Now:yyyyMMddHHmmssfff}-{Interlocked.Increment(ref count)}.eml");
                    File.WriteAllText(file, msg.ToString());
                    writer.WriteLine("250 OK queued as " + Path.GetFileName(file));
                    from = null; to.Clear();
                    break;
                case "RSET": from = null; to.Clear(); writer.WriteLine("250 OK"); break;
                case "NOOP": writer.WriteLine("250 OK"); break;
                case "QUIT": writer.WriteLine("221 Bye"); return;
                default: writer.WriteLine("502 Command not implemented"); break;
            }
        }
    }
}
