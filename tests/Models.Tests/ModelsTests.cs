/*
 * Checks the Models queries and their sync-table writes against ERP databases opened through
 * BazaErp, mostly as xUnit theories run once for 'optima' and once for 'xl'. Each test opens a
 * BazaErp in a using block, may change rows or flags through it, calls query objects reached
 * through b.M and asserts on sorted codes, ids, amounts or counts. Many tests write first and read
 * after: a pairing or sync row is saved, then the same query runs again to show it now uses or
 * skips that row. The Singletony collection makes xUnit run these tests one at a time with the
 * other classes in that collection.
 */
using Integrator_eCommerce;
using Models.Cena;
using Models.Dokument;
using Models.Magazyn;
using Models.StawkaVat;
using Models.Towar;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Xunit;

namespace Models.Tests
{
    /// <summary>The Models queries on an Optima and an XL database in the SQL Server stand-in.</summary>
    [Collection("Singletony")]
    public class ModelsTests
    {
        /// <summary>
        /// Sorts the codes so the assertions compare ordered arrays whatever order the query
        /// returns rows in; no products give an empty array.
        /// </summary>
        private static string[] Kody(IEnumerable<TowarBase> towary) => towary.Select(x => x.Kod).OrderBy(x => x).ToArray();

        [Theory, InlineData("optima"), InlineData("xl")]
        public void TowaryDoWyslania_BezFiltrowIZFiltramiKoduINazwy(string erp)
        {
            using (var b = new BazaErp(erp))
            {
                // With no filters, both products come back: T1 and T2.
                Assert.Equal(new[] { "T1", "T2" }, Kody(b.M.Towar.PobierzTowaryAktualizacji()));
                // The code and name filters apply together: the code filter 'T' alone would keep
                // both products, and with the name filter 'rug' only T2 remains.
                Assert.Equal(new[] { "T2" }, Kody(b.M.Towar.PobierzTowaryAktualizacji("T", "rug")));
                // An empty code filter leaves only the name filter, and that filter, made of
                // non-ASCII letters, still selects T1.
                Assert.Equal(new[] { "T1" }, Kody(b.M.Towar.PobierzTowaryAktualizacji("", "ąę")));
            }
        }

        [Theory, InlineData("optima"), InlineData("xl")]
        public void TowaryDoWyslania_TrybRoznicowy_PomijaPrzeslaneNiezmienione(string erp)
        {
            using (var b = new BazaErp(erp))
            {
                // Records ERP product 1 (T1) as sent under shop id 101; with
                // TowaryAktualizacjaRoznicowa on, this row makes the query skip T1.
                b.M.Towar.AktualizujTabeleSynchronizacjiTowaru(1, 101);
                b.S.TowaryAktualizacjaRoznicowa = true;
                Assert.Equal(new[] { "T2" }, Kody(b.M.Towar.PobierzTowaryAktualizacji()));
                // With the flag off, T1 comes back and carries the shop ids from the sync tables:
                // 101 for the product and 502 for its group.
                b.S.TowaryAktualizacjaRoznicowa = false;
                var t1 = b.M.Towar.PobierzTowaryAktualizacji("T1").Single();
                Assert.Equal((101, 502), (t1.ShopId, t1.GrupaShopId));
            }
        }

        [Theory, InlineData("optima"), InlineData("xl")]
        public void CenyTowarow_SparowanaCena_ZapisISynchronizacjaRoznicowa(string erp)
        {
            using (var b = new BazaErp(erp))
            {
                // Price 2 of T1 is net 10.00 in both ERPs: paired as gross, it gets 23 % VAT once.
                BazaErp.Sql(b.Nazwa, b.Xl ? "update cdn.TwrKarty set Twr_StawkaPodSpr = 23 where Twr_Kod = 'T1'" : "update cdn.Towary set Twr_Stawka = 23 where Twr_Kod = 'T1'");
                // Pairs ERP price 2 with shop price 5; the product sync row saved next supplies
                // the shop product id 101 seen on the price row.
                b.M.CenaSparowana.ZapiszListeSparowanychCen(new List<CenaSparowana> { new CenaSparowana { ErpId = 2, ShopId = 5 } });
                b.M.Towar.AktualizujTabeleSynchronizacjiTowaru(1, 101);
                var cena = Assert.Single(b.M.TwrCena.PobierzCenyTowarow());
                Assert.Equal((1, 101, 5, 12.30m), (cena.TowarErpId, cena.TowarShopId, cena.CenaShopId, cena.Wartosc));
                // Saving the sent price is what makes the differential run below return nothing
                // for that unchanged price.
                cena.AktualizujTabeleSynchronizacji();
                b.S.CenyAktualizacjaRoznicowa = true;
                Assert.Empty(b.M.TwrCena.PobierzCenyTowarow());
                // A second shop price paired with the same ERP price was never sent, so it still comes.
                b.M.CenaSparowana.ZapiszListeSparowanychCen(new List<CenaSparowana> { new CenaSparowana { ErpId = 2, ShopId = 5 }, new CenaSparowana { ErpId = 2, ShopId = 6 } });
                Assert.Equal(6, Assert.Single(b.M.TwrCena.PobierzCenyTowarow()).CenaShopId);
            }
        }

        [Theory, InlineData("optima"), InlineData("xl")]
        public void StanyMagazynowe_SparowanyMagazyn_ZapisISynchronizacjaRoznicowa(string erp)
        {
            using (var b = new BazaErp(erp))
            {
                // Pairs ERP warehouse 1 with shop warehouse 9; together with the product sync row,
                // the stock row carries ERP id 1, shop id 101, warehouse 9 and quantity 7.
                b.M.MagazynSparowany.ZapiszListeSparowanychMagazynow(new List<MagazynSparowany> { new MagazynSparowany { ErpId = 1, ShopId = 9 } });
                b.M.Towar.AktualizujTabeleSynchronizacjiTowaru(1, 101);
                var stan = Assert.Single(b.M.TwrStanMag.PobierzStanyMagazynowe());
                Assert.Equal((1, 101, 9, 7m), (stan.TowarErpId, stan.TowarShopId, stan.MagazynShopId, stan.StanMag));
                // Once the sent stock is saved, the differential query finds nothing left to send
                // for an unchanged stock.
                stan.AktualizujTabeleSynchronizacji();
                b.S.StanyMagAktualizacjaRoznicowa = true;
                Assert.Empty(b.M.TwrStanMag.PobierzStanyMagazynowe());
            }
        }

        [Theory, InlineData("optima"), InlineData("xl")]
        public void GrupyTowarowe_Drzewo(string erp)
        {
            using (var b = new BazaErp(erp))
            {
                // The tree maps group ids to display text; ordered by key it reads the root, then
                // G1 and G2.
                var drzewo = b.M.TwrGrupa.PobierzDrzewoGrupTowarowychErp();
                Assert.Equal(new[] { "Grupy", "G1", "G2" }, drzewo.OrderBy(x => x.Key).Select(x => x.Value.Trim()));
                // G2 sits under G1 (its parent shop id is G1's in the pairing test), and its
                // untrimmed text is longer than G1's although the trimmed names are equally long,
                // so depth shows as added whitespace.
                Assert.True(drzewo[2].Length > drzewo[1].Length);
            }
        }

        [Theory, InlineData("optima"), InlineData("xl")]
        public void GrupyTowarowe_ParowanieIWyczyszczenie(string erp)
        {
            using (var b = new BazaErp(erp))
            {
                var g1 = b.M.TwrGrupa.PobierzListeGrupErp().Single(x => x.GrupaErpId == 1);
                g1.GrupaShopId = 501;
                g1.ParentShopId = 0;
                // Saving G1 with shop id 501 and no parent lets the reverse lookup map 501 back to
                // ERP id 1.
                g1.AktualizujTabeleSynchronizacji();
                Assert.Equal(1, b.M.TwrGrupa.PobierzTwrGrupaErpIdNaPodstawieShopId(501));
                // G2 keeps its shop id 502, and its parent shop id comes out as 501, the id just
                // stored for G1.
                var g2 = b.M.TwrGrupa.PobierzGrupyDoAktualizacji().Single(x => x.GrupaErpId == 2);
                Assert.Equal((502, 501), (g2.GrupaShopId, g2.ParentShopId));
                // After clearing, no sent group is listed, not even those present before this test
                // changed anything.
                b.M.TwrGrupa.WyczyscInfoOPrzeslanychGrupach();
                Assert.Empty(b.M.TwrGrupa.PobierzListePrzeslanychGrup());
            }
        }

        [Theory, InlineData("optima"), InlineData("xl")]
        public void TowaryIGrupyDoWyslania_GrupaNadrzednaBezPodgrup_DajaPustaListe(string erp)
        {
            using (var b = new BazaErp(erp))
            {
                // Group 2 as the top group with the top group itself excluded leaves nothing,
                // because group 2 has no subgroups; products and groups both come back empty.
                b.S.TwrGrupyGrupaNadrzednaId = 2;
                b.S.TwrGrupyUwzgledniajGrupeNadrzedna = false;
                Assert.Empty(b.M.Towar.PobierzTowaryAktualizacji());
                Assert.Empty(b.M.TwrGrupa.PobierzGrupyDoAktualizacji());
            }
        }

        [Fact]
        public void Xl_StanZamowieniaINieaktualneParowania()
        {
            using (var b = new BazaErp("xl"))
            {
                // Setting the order's ZaN_Stan to 5 is reported as confirmed and not cancelled.
                b.Wstaw("cdn.ZamNag", "ZaN_Stan", 5);
                var zamowienie = b.M.Zamowienie.PobierzDaneZamowieniaErp(1);
                Assert.Equal((true, false), (zamowienie.Potwierdzone, zamowienie.Anulowane));
                b.Wstaw("norbeza.CtiECommerceSynchroTowary", "EST_ErpID,EST_ShopID", 99, 7);
                // A sync row for ERP id 99 under shop id 7 is returned as an out-of-date pairing
                // when 7 is in the list passed in.
                Assert.Equal(99, Assert.Single(b.M.Towar.PobierzNieaktualneParowania(new List<int> { 7 })).ErpId);
            }
        }

        [Fact]
        public void TabeleSynchronizacji_TowaryIProducenci_ZapisIWyczyszczenie()
        {
            using (var b = new BazaErp("optima"))
            {
                b.M.Towar.AktualizujTabeleSynchronizacjiTowaru(1, 101);
                b.M.Producent.AktualizujTabeleSynchronizacjiProducenta(1, 77);
                Assert.Equal((1, 101, 1), (b.M.Towar.PobierzTowarErpIdNaPodstawieShopId(101), b.M.Towar.PobierzTowarShopIdNaPodstawieErpId(1), b.M.Producent.PobierzProducentErpIdNaPodstawieShopId(77)));
                b.M.Towar.WyczyscInfoOPrzeslanychTowarach();
                b.M.Producent.WyczyscInfoOPrzeslanychProducentach();
                // After clearing, the product lookup gives null but the producer lookup gives 0,
                // so callers must handle both empty results.
                Assert.Null(b.M.Towar.PobierzTowarErpIdNaPodstawieShopId(101));
                Assert.Equal(0, b.M.Producent.PobierzProducentErpIdNaPodstawieShopId(77));
            }
        }

        /// <summary>
        /// The attribute type passed in differs by variant, 1 for 'optima' and 16 for 'xl', and in
        /// each the only attribute found is KOLOR.
        /// </summary>
        [Theory, InlineData("optima", 1), InlineData("xl", 16)]
        public void Listy_Atrybuty(string erp, int typ)
        {
            using (var b = new BazaErp(erp))
                Assert.Equal("KOLOR", Assert.Single(b.M.Atrybut.PobierzListeAtrybutowErp(new List<int> { typ })).Kod);
        }

        [Theory, InlineData("optima", "MAGAZYN"), InlineData("xl", "MAG")]
        public void Listy_Magazyny(string erp, string symbol)
        {
            using (var b = new BazaErp(erp))
                Assert.Equal(symbol, Assert.Single(b.M.Magazyn.PobierzMagazynyErp()).Symbol);
        }

        [Theory, InlineData("optima"), InlineData("xl")]
        public void Listy_DefinicjeCen(string erp)
        {
            using (var b = new BazaErp(erp))
                Assert.Equal(new[] { "Detaliczna", "Hurtowa" }, b.M.Cena.PobierzDefinicjeCenErp().Select(x => x.Nazwa));
        }

        [Theory, InlineData("optima"), InlineData("xl")]
        public void Listy_StawkiVat_ParowanieTrafiaDoTowaru(string erp)
        {
            using (var b = new BazaErp(erp))
            {
                // The list holds the ERP rates; the 23 entry has flag 2 and gets the shop text
                // '23%' before saving.
                var stawka = b.M.StawkaVat.PobierzListeSparowanychStawekVat().Single(x => x.ErpStawkaWartosc == 23m);
                Assert.Equal(2, stawka.ErpStawkaFlaga);
                stawka.ShopStawkaString = "23%";
                b.M.StawkaVat.ZapiszListeSparowanychStawekVat(new List<StawkaVatBase> { stawka });
                // After saving, exactly one entry has a positive EV_ID, and its shop value is 23.
                Assert.Equal(23m, b.M.StawkaVat.PobierzListeSparowanychStawekVat().Single(x => x.EV_ID > 0).ShopStawkaWartosc);
                // T1's VAT rate in the product query now comes from this pairing.
                Assert.Equal(23m, b.M.Towar.PobierzTowaryAktualizacji("T1").Single().StawkaVat);
            }
        }

        [Theory, InlineData("optima", "Przelew"), InlineData("xl", "PRZELEW BANKOWY")]
        public void Listy_FormaPlatnosciPoNazwie(string erp, string nazwa)
        {
            using (var b = new BazaErp(erp))
                Assert.Equal(1, b.M.FormaPlatnosci.PobierzFormePlatnosciErpNaPodstawieNazwy(nazwa).Id);
        }

        [Fact]
        public void Listy_DefinicjeDokumentowOptima()
        {
            using (var b = new BazaErp("optima"))
            {
                Assert.Equal("RO", Assert.Single(b.M.DokDefinicja.PobierzDokDefinicje(308)).ErpSymbol);
                // Definition 308 has the symbol RO, and its numbering scheme comes back as the
                // stored template text.
                Assert.Equal("@symbol/@numer", b.M.DokDefinicja.PobierzSchematNumeracjiSymboluDokumenu(308, "RO"));
            }
        }

        [Theory, InlineData("optima"), InlineData("xl")]
        public void Listy_SerieDokumentu(string erp)
        {
            using (var b = new BazaErp(erp))
                Assert.Equal(new[] { "A" }, b.M.Dokument.PobierzListeSeriiDokumentu(DokTypEnum.FA));
        }

        [Fact]
        public void Xl_SerieIDokumentyPowiazaneWzIRw()
        {
            using (var b = new BazaErp("xl"))
            {
                // XL numbers WZ 2001 and RW 1616.
                b.Wstaw("cdn.DokDefinicje", "Dok_GIDTyp", 2001, 1616);
                b.Wstaw("cdn.Serie", "SER_Nazwa", "W", "R");
                b.Wstaw("cdn.DokRelacje", "DoR_Id,DoR_MSTyp,DoR_MSNumer", 2, 272, 2, 3, 272, 3);
                // The WZ and RW series lists each see only the series inserted for them.
                Assert.Equal(new[] { "W" }, b.M.Dokument.PobierzListeSeriiDokumentu(DokTypEnum.WZ));
                Assert.Equal(new[] { "R" }, b.M.Dokument.PobierzListeSeriiDokumentu(DokTypEnum.RW));
                // An RW issued for order 7 counts as an RW of that order.
                b.Wstaw("cdn.TraNag", "TrN_GIDTyp,TrN_ZaNTyp,TrN_ZaNNumer,TrN_Stan", 1616, 960, 7, 3);
                // Asks for order 7 of type 2033 with only RW allowed; the single TraNag row tied
                // to order 7 is returned as an RW.
                Assert.Equal((int)TypyDokumentowRozwiazan.RW, Assert.Single(b.M.Dokument.PobierzDokumentyErpPowiazane(7, 2033, new List<int> { (int)TypyDokumentowRozwiazan.RW })).DokTyp);
            }
        }

        [Theory, InlineData("optima"), InlineData("xl")]
        public void Listy_JednostkiMiary(string erp)
        {
            using (var b = new BazaErp(erp))
                Assert.Equal(new[] { "szt." }, b.M.Towar.PobierzJednostkiMiaryErp());
        }

        [Theory, InlineData("optima"), InlineData("xl")]
        public void Listy_Uslugi(string erp)
        {
            using (var b = new BazaErp(erp))
                Assert.Equal("USL", Assert.Single(b.M.Towar.PobierzListeUslugErp()).Kod);
        }

        [Fact]
        public void Ustawienia_TestSQLTabelaUstawienIKopiaWBazie()
        {
            using (var b = new BazaErp("optima"))
            {
                string plik = Path.GetTempFileName();
                // An empty string from TestSQL means the connection works.
                Assert.Equal("", b.S.TestSQL());
                Assert.False(b.S.CheckSettingsTableExists());
                // The settings table is absent until SaveSettings runs; the file only receives the
                // save and is deleted at once, because the assertion is on the database.
                b.S.SaveSettings(plik);
                File.Delete(plik);
                Assert.True(b.S.CheckSettingsTableExists());
                b.S.ShopApiToken = "kopia";
                b.S.UtworzKopieUstawienDB();
                b.S.ShopApiToken = "zmieniony";
                // UtworzKopieUstawienDB stores the current values, and WczytajKopieUstawienDB
                // brings them back, overwriting the change made in between.
                b.S.WczytajKopieUstawienDB();
                Assert.Equal("kopia", b.S.ShopApiToken);
            }
        }

        [Fact]
        public void AktualizujSkryptyNaDB_PonownieZachowujeDane()
        {
            using (var b = new BazaErp("xl"))
            {
                b.M.Towar.AktualizujTabeleSynchronizacjiTowaru(1, 101);
                // Running AktualizujSkryptyNaDB again over a database already set up keeps the
                // sync row written before it.
                AktualizacjaSkryptowDB.AktualizujSkryptyNaDB();
                Assert.Equal(1, b.M.Towar.PobierzTowarErpIdNaPodstawieShopId(101));
            }
        }

        [Fact]
        public void BledySerwera_DochodzaJakoSqlException()
        {
            using (var b = new BazaErp("optima"))
            {
                b.S.MssqlHaslo = "zle";
                // A wrong password gives TestSQL a non-empty message, while the queries throw
                // SqlException instead of returning an empty list.
                Assert.NotEqual("", b.S.TestSQL());
                Assert.Throws<SqlException>(() => b.M.Magazyn.PobierzMagazynyErp());
                // Each setting is restored before the next case, so only one thing is wrong at a
                // time.
                b.S.MssqlHaslo = BazaErp.Haslo;
                b.S.MssqlBazaDanych = "MT_NieMa";
                Assert.Throws<SqlException>(() => b.M.Magazyn.PobierzMagazynyErp());
                b.S.MssqlBazaDanych = b.Nazwa;
                BazaErp.Sql(b.Nazwa, "drop table cdn.Magazyny");
                // 208 is SQL Server's invalid-object-name error, raised here because the table was
                // dropped.
                Assert.Equal(208, Assert.Throws<SqlException>(() => b.M.Magazyn.PobierzMagazynyErp()).Number);
            }
        }
    }
}
