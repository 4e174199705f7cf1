// Stand-in for Microsoft SQL Server, the ERP's database server (stubs/SqlServer).
// Listens on loopback, speaks TDS 7.4 without TLS and runs the project's T-SQL on SQLite, one file per database.
// Usage: SqlServerStandIn [--port N] [--data DIR] [--user NAME] [--password PW]
//                         [--create-optima NAME[,KNF]] [--create-xl NAME]
// Environment: SQLSTANDIN_PORT, SQLSTANDIN_DATA, SQLSTANDIN_USER, SQLSTANDIN_PASSWORD.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStandIn
{
    class Server
    {
        public string DataDir;
        public string User = "sa";
        public string Password = "StandIn1!";
        public string SchemaDir = Path.Combine(AppContext.BaseDirectory, "Schema");

        static int Main(string[] args)
        {
            var s = new Server();
            int port = int.TryParse(Environment.GetEnvironmentVariable("SQLSTANDIN_PORT"), out int p) ? p : 14330;
            s.DataDir = Environment.GetEnvironmentVariable("SQLSTANDIN_DATA") ?? "sqldata";
            s.User = Environment.GetEnvironmentVariable("SQLSTANDIN_USER") ?? s.User;
            s.Password = Environment.GetEnvironmentVariable("SQLSTANDIN_PASSWORD") ?? s.Password;
            var create = new System.Collections.Generic.List<(string kind, string name)>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--data": s.DataDir = args[i + 1]; break;
                    case "--user": s.User = args[i + 1]; break;
                    case "--password": s.Password = args[i + 1]; break;
                    case "--create-optima": create.Add(("optima", args[i + 1])); break;
                    case "--create-xl": create.Add(("xl", args[i + 1])); break;
                    default: Console.Error.WriteLine("unknown argument " + args[i]); return 2;
                }
            }
            Directory.CreateDirectory(s.DataDir);
            using (var e = new Engine(s, "master"))
            {
                foreach (var c in create)
                {
                    var parts = c.name.Split(',');
                    if (!e.DatabaseExists(parts[0])) e.CreateErp(c.kind, parts[0], parts.Length > 1 ? parts[1] : null);
                }
            }
            // Only loopback is bound and the default port is 14330, whereas SQL Server's default
            // instance uses 1433 and can accept remote connections.
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1,{port}, data in {Path.GetFullPath(s.DataDir)}");
            while (true)
            {
                var client = listener.AcceptTcpClient();
                client.NoDelay = true;
                new Thread(() => new TdsSession(client, s).Run()) { IsBackground = true }.Start();
            }
        }
    }
}
