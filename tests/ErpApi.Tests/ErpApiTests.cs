using ApiBuilder;
using ApiKlient;
using Integrator_eCommerce.Helpers;
using Microsoft.Win32;
using Models;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Utilities;
using Xunit;

namespace ErpApi.Tests
{
    /// <summary>
    /// The ERP API layer through KlientAPI as the program creates it, on the API stand-ins whose
    /// saves land in a fresh ERP database of the SQL Server stand-in.
    /// </summary>
    public class ErpApiTests : IDisposable
    {
        private static readonly string Port = Environment.GetEnvironmentVariable("SQLSTANDIN_PORT") ?? "14330";
        private const string Haslo = "StandIn1!";
        /// <summary>
        /// xUnit creates a new instance of the class for each test, so each test gets its own
        /// database name, for example ERP_3f9a0c1b: the prefix plus the first 8 hex digits of a new
        /// GUID.
        /// </summary>
        private readonly string baza = "ERP_" + Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// Set by Firma. It picks the table names, the extra calls and the expected values that
        /// differ between the two ERPs.
        /// </summary>
        private bool optima;

        /// <summary>
        /// Only an Optima company gets this configuration database, but Dispose tries to drop it
        /// for XL as well; its DB_ID guard turns that into a no-op.
        /// </summary>
        private string Knf => baza + "_KNF";

        /// <summary>
        /// Creates the company (an Optima one has its own configuration database) with the operator
        /// ADMIN, points the ERP installation at the SQL stand-in and the program's settings at
        /// the company.
        /// </summary>
        private void Firma(string erp)
        {
            optima = erp == "optima";
            Sql("master", $"EXEC sp_standin_create_erp '{erp}', '{baza}'" + (optima ? $", '{Knf}'" : ""));
            Sql(optima ? Knf : baza, optima ? "INSERT INTO CDN.Operatorzy (Ope_Kod, Ope_Haslo) VALUES ('ADMIN', 'tajne')"
                : "INSERT INTO CDN.OpeKarty (Ope_Ident, Ope_Haslo) VALUES ('ADMIN', 'tajne')");
            // This is the key and value ErpBaza reads: a connection string without a database, to
            // which ErpBaza appends Initial Catalog with the company name.
            using (var klucz = Registry.CurrentUser.CreateSubKey(@"Software\ErpStandIn"))
                klucz.SetValue("Serwer", $"Data Source=127.0.0.1,{Port};User ID=sa;Password={Haslo};Encrypt=false");
            // Settings is one instance shared by every test, so each field the API reads is
            // overwritten here and nothing from a previous test is carried over.
            // ErpSerwerKluczaWlasny set to false makes Klient pass an empty key server.
            var s = Settings.GetInstance();
            s.ErpTyp = optima ? ErpTypEnum.Optima : ErpTypEnum.Comarch;
            s.ErpWersjaApi = null;
            s.MssqlSerwer = "127.0.0.1," + Port;
            s.MssqlBazaDanych = baza;
            s.MssqlUser = "sa";
            s.MssqlHaslo = Haslo;
            s.MssqlNT = false;
            s.ErpFirma = baza;
            s.ErpUser = "ADMIN";
            s.ErpHaslo = "tajne";
            s.ErpSerwerKluczaWlasny = false;
        }

        public void Dispose()
        {
            // The false argument stops the call from throwing when the key is already gone.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\ErpStandIn", false);
            // Connections that the program's code opened may still sit in the pool holding the
            // database, so the pools are cleared before the drop.
            SqlConnection.ClearAllPools();
            foreach (var b in new[] { baza, Knf })
                Sql("master", $"IF DB_ID('{b}') IS NOT NULL DROP DATABASE {b}");
        }

        private static object Sql(string bazaDanych, string zapytanie, params object[] parametry)
        {
            // Pooling=false makes each helper call really close its connection, so these calls
            // never keep a database in use.
            using (var c = new SqlConnection($"Server=127.0.0.1,{Port};Database={bazaDanych};User ID=sa;Password={Haslo};Encrypt=false;Pooling=false"))
            {
                c.Open();
                var cmd = new SqlCommand(zapytanie, c);
                // Parameters are named by position: the first extra argument is @p0, the second
                // @p1, and so on.
                for (int i = 0; i < parametry.Length; i++) cmd.Parameters.AddWithValue("@p" + i, parametry[i]);
                // Only the first column of the first row is returned. A database NULL comes back
                // as null.
                var w = cmd.ExecuteScalar();
                return w == DBNull.Value ? null : w;
            }
        }

        private object Erp(string zapytanie, params object[] parametry) => Sql(baza, zapytanie, parametry);

        /// <summary>As the program's tabs create it.</summary>
        private static KlientAPI Klient()
        {
            var s = Settings.GetInstance();
            // Settings is read at each call rather than once, which is why the wrong-password test
            // can change ErpHaslo and then build a second client.
            return new KlientAPI(new ApiDaneDoLogowania(s.ErpFirma, s.ErpUser, s.ErpHaslo, WersjaApiHelper.WersjaApi(), s.ErpSerwerKluczaWlasny ? s.ErpSerwerKlucza : "", s.UtworzConnectionStringDoDB("", 400)));
        }

        private static ComarchApi Fasada()
        {
            var s = Settings.GetInstance();
            return new ComarchApi(s.ErpFirma, s.ErpUser, s.ErpHaslo, WersjaApiHelper.WersjaApi(), "", s.UtworzConnectionStringDoDB("", 400));
        }

        private int Kontrahent(KlientAPI api, string akronim)
        {
            // A fresh session is opened before each new customer, so the helper can be called
            // several times on one client.
            api.Kontrahent.UtworzNowaSesje();
            // The NIP has a correct check digit: with weights 6,5,7,2,3,4,5,6,7 the first nine
            // digits give 30+10+42+0+0+0+5+12+28 = 127, and 127 mod 11 = 6, the last digit.
            var k = api.Kontrahent.DodajNowegoKontrahenta().Akronim(akronim).Nazwa1("Jan Kowalski").Nazwa2("").Nazwa3("")
                .NipKraj("PL").Nip("5260001246").Telefon("500100200").Email("jan@example.com");
            // Optima takes the country as a name and XL as a code.
            k.DodajAdresKontrahenta().Ulica("Polna 1").KodPocztowy("00-001").Miasto("Warszawa").Kraj(optima ? "Polska" : "PL");
            return k.Zapisz().Knt_Id;
        }

        private int Towar(KlientAPI api, string kod)
        {
            var t = api.Towar.DodajNowyTowar().Kod(kod).Nazwa("Kubek " + kod).Jm("szt");
            // Optima takes the VAT rate as a number plus flags; XL takes it as a rate code text.
            if (optima) t.StawkaVat(23m, true, true, 2); else t.StawkaVat("A 23,00");
            return t.Zapisz().Twr_Id;
        }

        [Theory, InlineData("optima"), InlineData("xl")]
        public void Test_LogsIn_AndAWrongPasswordGivesTheErpError(string erp)
        {
            Firma(erp);
            // The first login must succeed before the failing one counts as a password error
            // rather than a setup error.
            Klient().Test();
            Settings.GetInstance().ErpHaslo = "zle";
            var ex = Assert.ThrowsAny<Exception>(() => Klient().Test());
            // Each ERP reports a bad password in its own words, so the expected fragment depends
            // on the ERP.
            Assert.Contains(optima ? "Nieprawidłowe hasło" : "Błąd logowania: -5", ex.Message);
        }

        [Theory, InlineData("optima"), InlineData("xl")]
        public void Customer_IsCreatedWithItsAddress(string erp)
        {
            Firma(erp);
            int id;
            using (var api = Klient()) id = Kontrahent(api, "JANK");
            // The returned id is matched against each ERP's own key column, together with the
            // code, so a wrong id or a wrong customer both fail the assert.
            Assert.Equal("Warszawa", optima ? Erp("SELECT Knt_Miasto FROM CDN.Kontrahenci WHERE Knt_KntId=@p0 AND Knt_Kod='JANK'", id)
                : Erp("SELECT Knt_Miasto FROM CDN.KntKarty WHERE Knt_GIDNumer=@p0 AND Knt_Akronim='JANK'", id));
        }

        [Theory, InlineData("optima"), InlineData("xl")]
        public void Product_IsCreatedWithProducerGroupVatAndPrice(string erp)
        {
            Firma(erp);
            const int grupa = 5;
            // Group 5 is inserted by hand with type -16. The XL check below looks for the
            // product's row of type 16 that points back to this group.
            Erp("INSERT INTO CDN.TwrGrupy (TwG_GIDNumer, TwG_GIDTyp, TwG_GrONumer, TwG_Kod, TwG_Nazwa) VALUES (5, -16, 0, 'KUBKI', 'Kubki')");
            using (var api = Klient())
            {
                var p = api.Producent.UtworzNowegoProducenta();
                p.Kod("ACME").Nazwa("Acme sp. z o.o.");
                int prd = p.Zapisz().Prd_PrdId;
                // XL keeps a producer as a contractor card, so its code is read from KntKarty
                // there.
                Assert.Equal("ACME", optima ? Erp("SELECT Prd_Kod FROM CDN.Producenci WHERE Prd_PrdId=@p0", prd) : Erp("SELECT Knt_Akronim FROM CDN.KntKarty WHERE Knt_GIDNumer=@p0", prd));

                var t = api.Towar.DodajNowyTowar().Kod("KUB1").Nazwa("Kubek").Jm("szt").Grupa(grupa);
                if (optima) t.StawkaVat(23m, true, true, 2).Producent(prd).WartoscCeny(2, 19.99m);
                else t.StawkaVat("A 23,00");
                int id = t.Zapisz().Twr_Id;
                // XL writes the producer and prices into the card once it exists, as the shop sync does.
                if (!optima) api.Towar.ModyfikujTowar("KUB1").Producent(prd).WartoscCeny(2, 19.99m).Zapisz();

                if (optima)
                {
                    // A single count checks the product, producer, group and VAT rate together;
                    // Optima keeps the group on the product row itself.
                    Assert.Equal(1L, Convert.ToInt64(Erp("SELECT COUNT(*) FROM CDN.Towary WHERE Twr_TwrId=@p0 AND Twr_PrdID=@p1 AND Twr_TwGGIDNumer=@p2 AND Twr_Stawka=23", id, prd, grupa)));
                    Assert.Equal(19.99m, Convert.ToDecimal(Erp("SELECT TwC_Wartosc FROM CDN.TwrCeny WHERE TwC_TwrID=@p0 AND TwC_TwCNumer=2", id)));
                }
                else
                {
                    Assert.Equal(1L, Convert.ToInt64(Erp("SELECT COUNT(*) FROM CDN.TwrKarty WHERE Twr_GIDNumer=@p0 AND Twr_PrdNumer=@p1 AND Twr_StawkaPod=23", id, prd)));
                    // In XL the product belongs to the group through its own TwrGrupy row, whose
                    // parent number is the group.
                    Assert.Equal(grupa, Convert.ToInt32(Erp("SELECT TwG_GrONumer FROM CDN.TwrGrupy WHERE TwG_GIDNumer=@p0 AND TwG_GIDTyp=16", id)));
                    // Both ERPs are checked on price number 2, the one WartoscCeny set.
                    Assert.Equal(19.99m, Convert.ToDecimal(Erp("SELECT TwC_Wartosc FROM CDN.TwrCeny WHERE TwC_TwrNumer=@p0 AND TwC_TwrLp=2", id)));
                }
            }
        }

        /// <summary>
        /// The order as the shop sync builds it (a product line and a delivery line given no VAT
        /// rate), then reopened for the waybill number: Optima keeps it on the document, XL in a
        /// document attribute. XL's own order query then finds the order.
        /// </summary>
        [Theory, InlineData("optima"), InlineData("xl")]
        public void Order_IsCreatedWithLinesBuyerRecipientAndAttributes_ThenGetsItsWaybill(string erp)
        {
            Firma(erp);
            // The attribute definitions must exist before the document sets KANAL and LIST.
            // DeA_Typ 4 is taken as it stands.
            if (optima) Erp("INSERT INTO CDN.DefAtrybuty (DeA_Kod, DeA_Typ) VALUES ('KANAL', 4), ('LIST', 4)");
            else Erp("INSERT INTO CDN.AtrybutyKlasy (AtK_Nazwa) VALUES ('KANAL'), ('LIST')");
            using (var api = Klient())
            {
                // Buyer and recipient are separate customers, so the asserts can tell their
                // columns apart.
                int kupujacy = Kontrahent(api, "KUP"), odbiorca = Kontrahent(api, "ODB"), towar = Towar(api, "KUB2");
                // The courier is a service item at 8% VAT. The delivery line below gives no rate,
                // and both ERPs are expected to take this 8% from the item.
                var kurier = api.Towar.DodajNowyTowar().Kod("KUR").Nazwa("Kurier").Jm("szt").Typ(ApiNORBEZA.Slowniki.TwrTyp.Usluga);
                int usluga = (optima ? kurier.StawkaVat(8m, true, true, 2) : kurier.StawkaVat("A 8,00")).Zapisz().Twr_Id;
                api.Dokumenty.UtworzNowaSesje();
                // The document type numbers differ: 308 for Optima and 6 for XL, the same pair the
                // delete test uses.
                var dok = api.Dokumenty.TypPrzetwarzanegoDokumentu((ApiNORBEZA.Slowniki.DokXlTyp)1)
                    .DodajNowyDokument(optima ? 308 : 6).UstawKontrahenta(kupujacy).UstawOdbiorce(odbiorca).UstawTypNettoBrutto(2)
                    .UstawOdbiorcaNazwa("Przedsiębiorstwo-Produkcyjno-Handlowo-Usługowe-Eksport-Import Anna Nowak").UstawWalute("PLN").UstawUwagi("Zamówienie 7").UstawNumerObcy("Zamówienie 7").UstawMagazynZrodlowy(optima ? "MAGAZYN" : "MAG");
                // XL numbers the order when its header is saved; the sync then reopens it for the lines.
                if (!optima) { dok.ZapiszNaglowekDokumentu(); dok = api.Dokumenty.OtworzDokument(dok.ZapiszDokument().TrN_ID, 6); }
                // Only Optima gets a recipient address on the document; its city is asserted as
                // TrN_OdbMiasto.
                if (optima) dok.DodajAdresOdbiorcy().Ulica("Leśna 2").KodPocztowy("30-001").Miasto("Kraków").Kraj("Polska");
                // Three units worth 59.97 in total. XL's agreed price is asserted as 19.99, which
                // is 59.97 / 3.
                dok.DodajPozycjeDokumentu().UstawIdTowaru(towar).UstawIlosc(3).UstawStawkeVAT(optima ? 23m : (decimal?)null, optima ? "" : "A 23,00").UstawWartosc(59.97m, true, true);
                dok.ZapiszPozycjeDokumentu();
                dok.DodajPozycjeDokumentu().UstawIdTowaru(usluga).UstawIlosc(1).UstawWartosc(15m, true, true);
                dok.ZapiszPozycjeDokumentu();
                // The KANAL attribute is set before the first full save. LIST is added only after
                // the order is reopened.
                dok.DodajAtrybut().Kod("KANAL").Wartosc("sklep").Zapisz();
                var wynik = dok.ZapiszDokument();

                // The order is reopened with type 0 for Optima and 6 for XL.
                var doc = api.Dokumenty.OtworzDokument(wynik.TrN_ID, optima ? 0 : 6);
                if (optima) doc.UstawNrListuPrzewozowego("PX123");
                else doc.DodajAtrybut().Kod("LIST").Wartosc("PX123").Zapisz();
                doc.ZapiszDokument();

                if (optima)
                {
                    // Warehouse MAGAZYN is expected to have id 1 in a fresh company; the transfer
                    // test relies on the same fact.
                    Assert.Equal(1L, Convert.ToInt64(Erp("SELECT COUNT(*) FROM CDN.TraNag WHERE TrN_TrNID=@p0 AND TrN_PodmiotID=@p1 AND TrN_OdbID=@p2 AND TrN_OdbMiasto='Kraków' AND TrN_NrListuPrzewozowego='PX123' AND TrN_MagZrdId=1", wynik.TrN_ID, kupujacy, odbiorca)));
                    // A first word longer than a name field is cut at the field's 50 characters.
                    Assert.Equal("Przedsiębiorstwo-Produkcyjno-Handlowo-Usługowe-Eks|port-Import Anna Nowak|", Erp("SELECT TrN_OdbNazwa1 + '|' + TrN_OdbNazwa2 + '|' + TrN_OdbNazwa3 FROM CDN.TraNag WHERE TrN_TrNID=@p0", wynik.TrN_ID));
                    Assert.Equal(3m, Convert.ToDecimal(Erp("SELECT TrE_Ilosc FROM CDN.TraElem WHERE TrE_TrNId=@p0 AND TrE_TwrId=@p1 AND TrE_TwrKod='KUB2'", wynik.TrN_ID, towar)));
                    Assert.Equal(8m, Convert.ToDecimal(Erp("SELECT TrE_Stawka FROM CDN.TraElem WHERE TrE_TrNId=@p0 AND TrE_TwrKod='KUR' AND TrE_TwrTyp=0", wynik.TrN_ID)));
                    Assert.Equal("sklep", Erp("SELECT DAt_WartoscTxt FROM CDN.DokAtrybuty JOIN CDN.DefAtrybuty ON DeA_DeAId=DAt_DeAId WHERE DAt_TrNId=@p0 AND DeA_Kod='KANAL'", wynik.TrN_ID));
                }
                else
                {
                    Assert.Equal(1L, Convert.ToInt64(Erp("SELECT COUNT(*) FROM CDN.ZamNag WHERE ZaN_GIDNumer=@p0 AND ZaN_KntNumer=@p1 AND ZaN_KnDNumer=@p2 AND ZaN_DokumentObcy='Zamówienie 7'", wynik.TrN_ID, kupujacy, odbiorca)));
                    Assert.Equal(19.99m, Convert.ToDecimal(Erp("SELECT ZaE_CenaUzgodniona FROM CDN.ZamElem WHERE ZaE_GIDNumer=@p0 AND ZaE_TwrNumer=@p1 AND ZaE_Ilosc=3", wynik.TrN_ID, towar)));
                    Assert.Equal(8m, Convert.ToDecimal(Erp("SELECT ZaE_StawkaPod FROM CDN.ZamElem WHERE ZaE_GIDNumer=@p0 AND ZaE_TwrNumer=@p1", wynik.TrN_ID, usluga)));
                    // The ERP's own query of sales orders to send to the shop.
                    Settings.GetInstance().WysylkaZamRezerwacjeBufor = Settings.GetInstance().WysylkaZamRezerwacjePotwierdzone = true;
                    // The configuration is loaded and the database scripts are applied to the
                    // fresh database before the sales-order query runs.
                    ModelsService.GetInstance().Konfiguracja();
                    Integrator_eCommerce.AktualizacjaSkryptowDB.AktualizujSkryptyNaDB();
                    // Single fails if the query finds no order or more than one, so it also proves
                    // that exactly this order is selected.
                    var zamowienie = ModelsService.GetInstance().Zamowienie.PobierzZamowieniaDoWysylki().Single();
                    // The delivery line becomes the delivery method (the courier item's code) and
                    // its cost, 15. All four values are compared in one assert.
                    Assert.Equal(new object[] { wynik.TrN_ID, "Zamówienie 7", "KUR", 15d }, new object[] { zamowienie.ErpId, zamowienie.Opis, zamowienie.MetodaDostawy, zamowienie.KosztDostawy });
                    Assert.Equal("PX123", Erp("SELECT Atr_Wartosc FROM CDN.Atrybuty JOIN CDN.AtrybutyKlasy ON AtK_ID=Atr_AtkId WHERE Atr_ObiNumer=@p0 AND AtK_Nazwa='LIST'", wynik.TrN_ID));
                }
            }
        }

        [Theory, InlineData("optima"), InlineData("xl")]
        public void Documents_AreDeletedAndCancelledThroughComarchApi(string erp)
        {
            Firma(erp);
            int typ = optima ? 308 : 6;
            // Two orders are created: the first is deleted and the second is cancelled.
            var ids = new int[2];
            using (var api = Klient())
            {
                int knt = Kontrahent(api, "KUP"), towar = Towar(api, "KUB3");
                for (int i = 0; i < 2; i++)
                {
                    api.Dokumenty.UtworzNowaSesje();
                    var dok = api.Dokumenty.TypPrzetwarzanegoDokumentu((ApiNORBEZA.Slowniki.DokXlTyp)1).DodajNowyDokument(typ).UstawKontrahenta(knt);
                    // The same XL pattern as in the order test: save the header, then reopen the
                    // order for its lines.
                    if (!optima) { dok.ZapiszNaglowekDokumentu(); dok = api.Dokumenty.OtworzDokument(dok.ZapiszDokument().TrN_ID, 6); }
                    dok.DodajPozycjeDokumentu().UstawIdTowaru(towar).UstawIlosc(1);
                    dok.ZapiszPozycjeDokumentu();
                    ids[i] = dok.ZapiszDokument().TrN_ID;
                }
            }
            // A façade made afterwards for another company leaves this one's login as it was.
            var fasada = Fasada();
            // The instance is discarded; only its effect on the earlier façade is tested.
            new ComarchApi("INNA", "ADMIN", "", WersjaApiHelper.WersjaApi());
            // The deleted document's id comes back in the result.
            Assert.Equal(ids[0], fasada.UsunDokument(ids[0], typ).TrN_ID);
            // A new façade cancels the second order.
            Fasada().AnulujDokument(ids[1], typ);
            // The string ends with the key column, so each query below only appends =@p0.
            string tabela = optima ? "CDN.TraNag WHERE TrN_TrNID" : "CDN.ZamNag WHERE ZaN_GIDNumer";
            Assert.Equal(0L, Convert.ToInt64(Erp($"SELECT COUNT(*) FROM {tabela}=@p0", ids[0])));
            // Cancelling is expected to leave TrN_Bufor at -1 in Optima and ZaN_Stan at 19 in XL;
            // the values are taken as they stand.
            Assert.Equal(optima ? -1 : 19, Convert.ToInt32(Erp($"SELECT {(optima ? "TrN_Bufor" : "ZaN_Stan")} FROM {tabela}=@p0", ids[1])));
        }

        /// <summary>
        /// An Optima transfer (MM) through ComarchApi keeps both warehouses and its category, and,
        /// with no symbol given, is numbered by the definition of its class.
        /// </summary>
        [Fact]
        public void OptimaTransfer_KeepsWarehousesAndCategory_AndTakesItsClassSymbol()
        {
            Firma("optima");
            // SKLEP follows the default warehouse, so it gets id 2. The category INNA goes in
            // first, which gives SKLEP id 2 as well, so choosing the wrong category would fail the
            // assert.
            Erp("INSERT INTO CDN.Magazyny (Mag_Symbol) VALUES ('SKLEP'); INSERT INTO CDN.Kategorie (Kat_KodSzczegol) VALUES ('INNA'), ('SKLEP'); INSERT INTO CDN.DokDefinicje (DDf_Symbol, DDf_Klasa) VALUES ('MM', 312)");
            int knt;
            using (var api = Klient()) knt = Kontrahent(api, "KUP");

            // No symbol is given, so the number must come from the class 312 definition inserted
            // above.
            int id = Fasada().UtworzDokument(new ApiNORBEZA.DokNag(312) { KntId = knt, MagZKod = "MAGAZYN", MagDKod = "SKLEP", KategoriaKod = "SKLEP", CzyBufor = true }).TrN_ID;

            // The first document of the class is numbered MM/1/ followed by the current year.
            Assert.Equal(1L, Convert.ToInt64(Erp("SELECT COUNT(*) FROM CDN.TraNag WHERE TrN_TrNID=@p0 AND TrN_MagZrdId=1 AND TrN_MagDocId=2 AND TrN_KatID=2 AND TrN_NumerPelny=@p1", id, "MM/1/" + DateTime.Today.Year)));
        }

        [Fact]
        public void XlPrint_GoesToTheGivenFile()
        {
            Firma("xl");
            // A unique temporary path, so parallel runs do not collide. The finally block deletes
            // the file even when an assert fails.
            var plik = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            try
            {
                using (var api = Klient())
                {
                    // The source, print and format ids and the filter are passed through as they
                    // stand; the test checks only where the file lands.
                    var w = api.Wydruk.UtworzNowyWydruk().ZrodloId(1).WydrukId(2).FormatId(3).FiltrSql("ZaN_GIDNumer=1").SciezkaDocelowa(plik).Wygeneruj();
                    Assert.Equal(plik, w.Sciezka);
                }
                // A PDF file begins with the %PDF header, so this shows a PDF was written to the
                // given path.
                Assert.StartsWith("%PDF", File.ReadAllText(plik));
            }
            finally { File.Delete(plik); }
        }
    }
}
