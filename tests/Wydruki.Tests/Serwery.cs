/*
 * Creates three uniquely named databases on a local SQL Server, reached through an
 * environment-configured port and password, when constructed, and drops them again on disposal. It
 * also writes that server into a current-user registry key. Through the xUnit collection fixture
 * below, every test class in the "Serwery" collection shares one instance. The random suffix is
 * static, so the names stay the same for the whole test process.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace Wydruki.Tests
{
    /// <summary>
    /// Companies of their own in the SQL Server stand-in that the test command starts: Optima
    /// (with its configuration database) and XL, each with the operator ADMIN. The ERP API
    /// stand-ins find that server in their installation's registry key.
    /// </summary>
    public class Serwery : IDisposable
    {
        public static readonly string Haslo = Environment.GetEnvironmentVariable("SQLSTANDIN_PASSWORD") ?? "StandIn1!";
        public readonly string SerwerSql = "127.0.0.1," + (Environment.GetEnvironmentVariable("SQLSTANDIN_PORT") ?? "14330");
        /// <summary>
        /// Eight hex characters of a new GUID, static so all three names below share one suffix per
        /// process, e.g. "CDN_Wydruki3f2a9c1b" and "XL_Wydruki3f2a9c1b".
        /// </summary>
        private static readonly string Id = Guid.NewGuid().ToString("N").Substring(0, 8);
        public readonly string Optima = "CDN_Wydruki" + Id, Knf = "CDN_KNF_Wydruki" + Id, XL = "XL_Wydruki" + Id;
        public static string SerwerWydrukow => Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
            "../../../../Integrator_eCommerce/bin/Debug/SerwerWydrukowUniwersalny/OptimaWydrukiSerwer.exe"));

        public Serwery()
        {
            // The registry value is a connection string with no catalog, written before any
            // database exists.
            using (var klucz = Registry.CurrentUser.CreateSubKey(@"Software\ErpStandIn"))
                klucz.SetValue("Serwer", $"Data Source={SerwerSql};User ID=sa;Password={Haslo};Encrypt=false");
            Wykonaj("master", $"EXEC sp_standin_create_erp 'optima', '{Optima}', '{Knf}'");
            Wykonaj("master", $"EXEC sp_standin_create_erp 'xl', '{XL}'");
            // ADMIN goes into CDN.Operatorzy in the Knf database for the first company, but into
            // CDN.OpeKarty in the XL database itself.
            Wykonaj(Knf, "INSERT INTO CDN.Operatorzy (Ope_Kod, Ope_Haslo) VALUES ('ADMIN', 'tajne')");
            Wykonaj(XL, "INSERT INTO CDN.OpeKarty (Ope_Ident, Ope_Haslo) VALUES ('ADMIN', 'tajne')");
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
            // Pooled connections left open by Wykonaj would keep the databases in use, and DROP
            // DATABASE fails on a database in use.
            SqlConnection.ClearAllPools();
            foreach (var baza in new[] { Optima, Knf, XL })
                Wykonaj("master", "DROP DATABASE " + baza);
        }
    }

    /// <summary>
    /// Test classes marked [Collection("Serwery")] receive this single Serwery instance, created
    /// before their first test and disposed after their last.
    /// </summary>
    [CollectionDefinition("Serwery")]
    public class SerweryKolekcja : ICollectionFixture<Serwery> { }
}
