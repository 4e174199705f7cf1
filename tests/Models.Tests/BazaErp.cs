/*
 * Builds an ERP company database for the Models tests and points the shared Settings singleton at
 * it. The constructor creates the database, and a configuration database, through a server
 * procedure, then fills the connection settings, configures ModelsService and runs the program's
 * database script update. It then inserts a small Optima or XL sample and one group pairing. Wstaw
 * turns a flat value list into one multi-row parameterised insert, and Sql runs any statement with
 * @p0, @p1 and so on. Dispose clears the pools and drops what it created. Tests that share these
 * singletons go in one collection that runs without parallelism.
 */
using Integrator_eCommerce;
using Models;
using System;
using System.Data.SqlClient;
using System.Linq;
using Utilities;
using Xunit;

namespace Models.Tests
{
    /// <summary>Settings and ModelsService are singletons: every test that uses them runs in this collection.</summary>
    [CollectionDefinition("Singletony", DisableParallelization = true)]
    public class Singletony { }

    /// <summary>
    /// A fresh ERP company database ("optima" or "xl") in the SQL Server stand-in, set in the settings as the
    /// program does, with the program's own tables and a small sample; dropped on Dispose.
    /// </summary>
    public sealed class BazaErp : IDisposable
    {
        public static readonly string Port = Environment.GetEnvironmentVariable("SQLSTANDIN_PORT") ?? "14330";
        public static readonly string Haslo = Environment.GetEnvironmentVariable("SQLSTANDIN_PASSWORD") ?? "StandIn1!";
        /// <summary>
        /// Counts instances within one run; the collection runs its tests one at a time.
        /// </summary>
        private static int licznik;
        public readonly string Nazwa, Knf;
        public readonly bool Xl;
        /// <summary>
        /// Both properties fetch the singleton on every read, so they always show the instance
        /// currently held.
        /// </summary>
        public Settings S => Settings.GetInstance();
        public ModelsService M => ModelsService.GetInstance();

        /// <summary>
        /// "xl" selects XL (Comarch); any other string selects Optima.
        /// </summary>
        public BazaErp(string erp)
        {
            Xl = erp == "xl";
            // For example, the second instance built with "optima" uses MT_optima_2 and
            // MT_optima_2_KNF.
            Nazwa = "MT_" + erp + "_" + (++licznik);
            Knf = Nazwa + "_KNF";
            Sql("master", "EXEC sp_standin_create_erp @p0, @p1, @p2", erp, Nazwa, Knf);
            var s = S;
            s.MssqlSerwer = "127.0.0.1," + Port;
            s.MssqlUser = "sa";
            s.MssqlHaslo = Haslo;
            s.MssqlNT = false;
            s.MssqlBazaDanych = Nazwa;
            s.MssqlBazaKonfiguracyjna = Knf;
            s.ErpTyp = Xl ? ErpTypEnum.Comarch : ErpTypEnum.Optima;
            // Differential updates are switched off for products, prices and stock.
            s.TowaryAktualizacjaRoznicowa = s.CenyAktualizacjaRoznicowa = s.StanyMagAktualizacjaRoznicowa = false;
            // Run only after the connection settings above are filled in.
            M.Konfiguracja();
            AktualizacjaSkryptowDB.AktualizujSkryptyNaDB();
            if (Xl) WypelnijXl(); else WypelnijOptima();
            // Group 2 is paired with shop group 502 (XL sends only products of paired groups).
            Wstaw("norbeza.CtiECommerceSynchroTwrGrupy", "ESG_ErpID,ESG_ShopID,ESG_ShopParentID", 2, 502, 0);
        }

        private void WypelnijOptima()
        {
            // A fixed date keeps the modification stamps the same on every run.
            var data = new DateTime(2020, 1, 1);
            Wstaw("cdn.Producenci", "Prd_Kod,Prd_Nazwa", "PA", "Prod A");
            // Two groups, ten values: G1 sits under 0 and G2 under G1.
            Wstaw("cdn.TwrGrupy", "TwG_GIDNumer,TwG_GrONumer,TwG_GidTyp,TwG_Kod,TwG_Nazwa",
                1, 0, -16, "G1", "Grupa 1", 2, 1, -16, "G2", "Grupa 2");
            // Three products of six values each: T1 with producer 1 in group 2, T2 in group 1, and
            // USL with type 0 and no producer or group.
            Wstaw("cdn.Towary", "Twr_Kod,Twr_Nazwa,Twr_Typ,Twr_PrdID,Twr_TwGGIDNumer,Twr_TS_Mod",
                "T1", "Towar ąę", 1, 1, 2, data, "T2", "Drugi", 1, null, 1, data, "USL", "Usługa", 0, null, null, data);
            Wstaw("cdn.DefCeny", "DfC_Nazwa,DfC_LP", "Hurtowa", 2);
            // Four columns and twelve values give three price rows.
            Wstaw("cdn.TwrCeny", "TwC_TwrID,TwC_TwCNumer,TwC_Typ,TwC_Wartosc", 1, 1, 2, 12.3m, 1, 2, 1, 10m, 2, 1, 2, 5m);
            Wstaw("cdn.TwrIlosci", "TwI_TwrId,TwI_MagId,TwI_Data,TwI_Ilosc", 1, 1, data, 7m, 2, 1, data, 3m);
            Wstaw("cdn.DefAtrybuty", "DeA_Kod,DeA_Typ", "KOLOR", 1);
            Wstaw("cdn.FormyPlatnosci", "FPl_Nazwa", "Przelew");
            Sql(Nazwa, "update cdn.DokDefinicje set DDf_Numeracja = '@symbol/@numer' where DDf_Symbol = 'RO'");
            Wstaw("cdn.Grupy", "Gru_Nazwa,Gru_Typ", "A", 302);
        }

        private void WypelnijXl()
        {
            // Rows with GIDTyp -16 are groups; rows with 16 put products T1 and T2 under group 2.
            Wstaw("cdn.TwrGrupy", "TwG_GIDNumer,TwG_GIDTyp,TwG_GrONumer,TwG_Kod,TwG_Nazwa",
                1, -16, 0, "G1", "Grupa 1", 2, -16, 1, "G2", "Grupa 2",
                1, 16, 2, "T1", "Towar ąę", 2, 16, 2, "T2", "Drugi");
            Wstaw("cdn.TwrKarty", "Twr_Kod,Twr_Nazwa,Twr_Typ,Twr_LastModL", "T1", "Towar ąę", 1, 1000, "T2", "Drugi", 1, 1000, "USL", "Usługa", 4, 1000);
            Wstaw("cdn.TwrCenyNag", "TCN_Nazwa,TCN_RodzajCeny", "Hurtowa", 2);
            Wstaw("cdn.Nazwy", "Naz_GIDTyp,Naz_GIDLp,Naz_Nazwa,Naz_Nazwa1", 64, 2, "Netto     N", "N");
            Wstaw("cdn.TwrCeny", "TwC_TwrNumer,TwC_TwrLp,TwC_TcnId,TwC_Wartosc,TwC_CzasModyfikacji", 1, 1, 1, 12.3m, 1000, 1, 2, 2, 10m, 1000, 2, 1, 1, 5m, 1000);
            Wstaw("cdn.TwrZasoby", "TwZ_TwrNumer,TwZ_MagNumer,TwZ_Ilosc", 1, 1, 7m, 2, 1, 3m);
            Wstaw("cdn.AtrybutyKlasy", "AtK_Nazwa,AtK_Typ", "KOLOR", 1);
            Wstaw("cdn.AtrybutyObiekty", "AtO_AtKId,AtO_GIDTyp", 1, 16);
            Wstaw("cdn.Konfig", "Kon_Numer,Kon_Wartosc", 736, "Przelew bankowy 14 dni");
            Wstaw("cdn.DokDefinicje", "Dok_GIDTyp", 2033);
            Wstaw("cdn.Serie", "SER_Nazwa", "A");
            Wstaw("cdn.DokRelacje", "DoR_Id,DoR_MSTyp,DoR_MSNumer", 1, 272, 1);
        }

        /// <summary>Inserts rows (the values one row after another) into a table of this database.</summary>
        public void Wstaw(string tabela, string kolumny, params object[] wartosci)
        {
            // Rows are the value count divided by the column count; for example, 4 columns and 12
            // values give (@p0..@p3),(@p4..@p7),(@p8..@p11). Values beyond the last whole row get
            // no placeholder.
            int n = kolumny.Split(',').Length;
            var wiersze = Enumerable.Range(0, wartosci.Length / n)
                .Select(w => "(" + string.Join(",", Enumerable.Range(w * n, n).Select(i => "@p" + i)) + ")");
            // Table and column names go into the text, and the values go as parameters.
            Sql(Nazwa, $"insert into {tabela} ({kolumny}) values {string.Join(",", wiersze)}", wartosci);
        }

        public static void Sql(string baza, string sql, params object[] wartosci)
        {
            // Pooling stays on here, which is why Dispose clears the pools before dropping.
            using (var polaczenie = new SqlConnection($"Server=127.0.0.1,{Port};Database={baza};User ID=sa;Password={Haslo};Encrypt=false"))
            using (var polecenie = new SqlCommand(sql, polaczenie))
            {
                for (int i = 0; i < wartosci.Length; i++)
                    polecenie.Parameters.AddWithValue("@p" + i, wartosci[i] ?? DBNull.Value);
                polaczenie.Open();
                polecenie.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            SqlConnection.ClearAllPools();
            Sql("master", "DROP DATABASE " + Nazwa);
            // The configuration database is dropped only for Optima.
            if (!Xl) Sql("master", "DROP DATABASE " + Knf);
        }
    }
}
