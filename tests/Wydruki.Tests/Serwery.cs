using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace Wydruki.Tests
{
    /// <summary>
    /// The SQL Server stand-in on a free loopback port with an Optima company (OPTW, its
    /// configuration database OPTW_KNF) and an XL company (XLW), each with the operator ADMIN.
    /// The ERP API stand-ins reach it through ERP_SQL_SERWER, which the print server inherits.
    /// </summary>
    public class Serwery : IDisposable
    {
        public const string Haslo = "Wydruki1!";
        public static readonly string Katalog = KatalogRepozytorium();
        public readonly int Port;
        public string SerwerSql => "127.0.0.1," + Port;
        public static string SerwerWydrukow => Path.Combine(Katalog, "013_IntegratoreCommerce", "bin", "Debug", "SerwerWydrukowUniwersalny", "OptimaWydrukiSerwer.exe");
        private readonly Process _sql;
        private readonly string _dane = Path.Combine(Path.GetTempPath(), "wydruki-" + Guid.NewGuid().ToString("N"));

        private static string KatalogRepozytorium()
        {
            var d = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(d, "Integrator.sln"))) d = Path.GetDirectoryName(d.TrimEnd('/', '\\'));
            return d;
        }

        public Serwery()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            var dll = Path.Combine(Katalog, "stubs", "SqlServer", "bin", "Debug", "SqlServerStandIn.dll");
            _sql = Process.Start(new ProcessStartInfo("dotnet", $"\"{dll}\" --port {Port} --data \"{_dane}\" --password {Haslo} --create-optima OPTW,OPTW_KNF --create-xl XLW")
            { UseShellExecute = false, RedirectStandardOutput = true });
            _sql.StandardOutput.ReadLine();
            Environment.SetEnvironmentVariable("ERP_SQL_SERWER", $"Data Source={SerwerSql};User ID=sa;Password={Haslo};Encrypt=false");
            Wykonaj("XLW", "IF OBJECT_ID(N'cdn.OpeKarty', N'U') IS NULL CREATE TABLE cdn.OpeKarty (Ope_Ident varchar(20), Ope_Haslo varchar(50))");
            Wykonaj("XLW", "INSERT INTO cdn.OpeKarty (Ope_Ident, Ope_Haslo) VALUES ('ADMIN', 'tajne')");
            Wykonaj("OPTW_KNF", "IF OBJECT_ID(N'CDN.Operatorzy', N'U') IS NULL CREATE TABLE CDN.Operatorzy (Ope_Kod varchar(20), Ope_Haslo varchar(50))");
            Wykonaj("OPTW_KNF", "INSERT INTO CDN.Operatorzy (Ope_Kod, Ope_Haslo) VALUES ('ADMIN', 'tajne')");
        }

        public void Wykonaj(string baza, string sql)
        {
            using (var c = new SqlConnection($"Data Source={SerwerSql};Initial Catalog={baza};User ID=sa;Password={Haslo};Encrypt=false"))
            {
                c.Open();
                new SqlCommand(sql, c).ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            _sql.Kill();
            _sql.WaitForExit();
            try { Directory.Delete(_dane, true); } catch { }
        }
    }

    [CollectionDefinition("Serwery")]
    public class SerweryKolekcja : ICollectionFixture<Serwery> { }
}
