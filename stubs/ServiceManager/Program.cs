// Stand-in for the Windows service manager and its command line, sc.exe: the commands Usluga sends
// (create, description, start, stop, delete) act on services kept as lines of a text file
// (SC_STANDIN_DATA, else services.txt beside this program) instead of the service control manager.
// Nothing is really run: start and stop change the recorded state. Errors give the Windows error
// codes as the exit code, as sc.exe does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

static class Program
{
    static int Main(string[] args)
    {
        string plik = Environment.GetEnvironmentVariable("SC_STANDIN_DATA") ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "services.txt");
        // name, display name, binary path, start type, state, description
        var uslugi = File.Exists(plik) ? File.ReadAllLines(plik).Select(x => x.Split('\t')).ToList() : new List<string[]>();
        if (args.Length < 2)
            return Blad(87, "USAGE: sc <create|description|start|stop|delete> <service name> [options]");
        string polecenie = args[0].ToLowerInvariant(), nazwa = args[1];
        var usluga = uslugi.FirstOrDefault(x => string.Equals(x[0], nazwa, StringComparison.OrdinalIgnoreCase));
        if (polecenie == "create")
        {
            if (usluga != null)
                return Blad(1073, "The specified service already exists.");
            var opcje = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 2; i + 1 < args.Length; i += 2)
                opcje[args[i].TrimEnd('=')] = args[i + 1];
            if (!opcje.TryGetValue("binPath", out string sciezka))
                return Blad(87, "The parameter is incorrect (binPath= is missing).");
            uslugi.Add(new[] { nazwa, opcje.TryGetValue("DisplayName", out string wyswietlana) ? wyswietlana : nazwa, sciezka, opcje.TryGetValue("start", out string start) ? start : "demand", "STOPPED", "" });
        }
        else if (usluga == null)
            return Blad(1060, "The specified service does not exist as an installed service.");
        else if (polecenie == "description")
            usluga[5] = args.Length > 2 ? args[2] : "";
        else if (polecenie == "start")
        {
            if (usluga[4] == "RUNNING")
                return Blad(1056, "An instance of the service is already running.");
            usluga[4] = "RUNNING";
        }
        else if (polecenie == "stop")
        {
            if (usluga[4] != "RUNNING")
                return Blad(1062, "The service has not been started.");
            usluga[4] = "STOPPED";
        }
        else if (polecenie == "delete")
            uslugi.Remove(usluga);
        else
            return Blad(87, "Unknown command: " + args[0]);
        File.WriteAllLines(plik, uslugi.Select(x => string.Join("\t", x)));
        Console.WriteLine("[SC] " + polecenie + " " + nazwa + " SUCCESS");
        return 0;
    }

    static int Blad(int kod, string tresc)
    {
        Console.WriteLine("[SC] FAILED " + kod + ": " + tresc);
        return kod;
    }
}
