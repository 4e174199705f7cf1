/*
 * Runs the shop jobs end to end: each test gets its own ERP and configuration databases on a local
 * SQL Server, plus a shop API process and an ExternalServices process, and the shared Settings
 * instance is pointed at all of them. The constructor resets the settings, fills in every
 * connection value, runs AktualizujSkryptyNaDB and then configures the logger, the models, the
 * shop client and the mail client in that order. The logger's third callback collects messages in
 * bledy, so most tests end by asserting it is empty. Each test seeds ERP rows with Wstaw or Sql
 * and shop data with Api, calls one IShopService job and checks both sides; Dispose kills the
 * processes and drops the databases.
 */
using DaneKontrahentaLib;
using ApiBuilder;
using ApiKlient;
using Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ShopService;
using ShopService.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Integrator_eCommerce.Helpers;
using Microsoft.Win32;
using Xunit;

namespace SklepTesty
{
    /// <summary>
    /// The shop jobs through ShopClient.GetInstance().ShopService, with the ERP in the SQL Server
    /// stand-in and the shop, the registers and the mail server in their own stand-ins, started per test.
    /// </summary>
    public class SklepTests : IDisposable
    {
        /// <summary>
        /// SQL Server port for every connection: SQLSTANDIN_PORT when set, otherwise 14330.
        /// </summary>
        private static readonly string Port = Environment.GetEnvironmentVariable("SQLSTANDIN_PORT") ?? "14330";
        /// <summary>
        /// The sa password, used by the test connections and also written to the registry and the
        /// settings.
        /// </summary>
        private const string Haslo = "StandIn1!";
        /// <summary>
        /// Folder of the built stub projects, four levels above the test assembly's folder; Uruchom
        /// starts the DLLs under it.
        /// </summary>
        private static readonly string Stubs = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(SklepTests).Assembly.Location), "../../../../stubs"));
        /// <summary>
        /// An eight-hex-digit random suffix gives each test instance its own database name, from
        /// which the _KNF and _XL names are built, so names do not repeat between tests.
        /// </summary>
        private readonly string baza = "CDN_Sklep" + Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// Mail folder passed to ExternalServices; the tests also use it for shop data and image
        /// folders, and Dispose deletes it with everything inside.
        /// </summary>
        private readonly string maile = Path.Combine(Path.GetTempPath(), "maile-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Every started process, killed in Dispose.
        /// </summary>
        private readonly List<Process> procesy = new List<Process>();
        private readonly List<string> bledy = new List<string>();
        private readonly Settings settings;
        /// <summary>
        /// Not readonly because one test starts a second shop process with its own data and points
        /// both this field and the settings at it.
        /// </summary>
        private string sklepUrl;
        /// <summary>
        /// The ExternalServices process, kept so a test can kill it and check results read from the
        /// database afterwards.
        /// </summary>
        private readonly Process rejestry;

        /// <summary>
        /// Read on each use rather than stored, so it follows whatever ShopClient.GetInstance()
        /// holds after Konfiguracja.
        /// </summary>
        private IShopService Sklep => ShopClient.GetInstance().ShopService;

        public SklepTests()
        {
            // Each test starts from the default settings.
            string puste = Path.GetTempFileName();
            // Loading '{}' through the singleton loader replaces any state an earlier test left in
            // Settings; the file is needed only for that call.
            File.WriteAllText(puste, "{}");
            Settings.LoadSettings(puste);
            File.Delete(puste);
            settings = Settings.GetInstance();
            // A server-side procedure creates the ERP database and its _KNF database; the ADMIN
            // operator inserted next is the login that ErpUser and ErpHaslo refer to below.
            Sql("EXEC sp_standin_create_erp 'optima', '" + baza + "', '" + baza + "_KNF'", "master");
            Sql("INSERT INTO CDN.Operatorzy (Ope_Kod, Ope_Haslo) VALUES ('ADMIN', 'tajne')", baza + "_KNF");
            // Stores a connection string for the same server and sa login, with encryption off,
            // under the current user's registry key.
            using (var klucz = Registry.CurrentUser.CreateSubKey(@"Software\ErpStandIn"))
                klucz.SetValue("Serwer", $"Data Source=127.0.0.1,{Port};User ID=sa;Password={Haslo};Encrypt=false");
            // Each Uruchom blocks until its process prints its address; for the shop that address
            // is the whole API URL.
            sklepUrl = Uruchom("BaseLinker", "");
            // ExternalServices prints space-separated values: the first is the base URL, extended
            // below for the VIES and GUS paths, and the third is the mail port.
            string[] zewnetrzne = Uruchom("ExternalServices", "--mail " + maile).Split(' ');
            // Uruchom appends every process to procesy, so the last one is the process just
            // started.
            rejestry = procesy.Last();
            settings.ErpTyp = Utilities.ErpTypEnum.Optima;
            settings.MssqlSerwer = "127.0.0.1," + Port;
            settings.MssqlBazaDanych = baza;
            settings.MssqlUser = "sa";
            settings.MssqlHaslo = Haslo;
            settings.MssqlNT = false;
            settings.MssqlBazaKonfiguracyjna = baza + "_KNF";
            settings.ErpFirma = baza;
            settings.ErpUser = "ADMIN";
            settings.ErpHaslo = "tajne";
            settings.ShopApiToken = "test-token";
            settings.ShopApiUrl = sklepUrl;
            settings.BialaListaApiUrl = zewnetrzne[0];
            settings.ViesApiUrl = zewnetrzne[0] + "vies/";
            settings.GusApiUrl = zewnetrzne[0] + "wsBIR/UslugaBIRzewnPubl.svc";
            settings.WysylkaEmailHost = "127.0.0.1";
            settings.WysylkaEmailPort = int.Parse(zewnetrzne[2]);
            settings.WysylkaEmailSSL = false;
            settings.WysylkaEmailAdresZrodlowy = "integrator@firma.pl";
            settings.WysylkaEmailAdresyDocelowe = "biuro@firma.pl";
            // Runs after every connection setting is filled in and before the services'
            // Konfiguracja calls, so those calls find a database already set up.
            Integrator_eCommerce.AktualizacjaSkryptowDB.AktualizujSkryptyNaDB();
            // Only the third callback keeps messages, in bledy; the first two discard theirs.
            Utilities.Logger.GetInstance().Konfiguracja(x => { }, x => { }, bledy.Add);
            ModelsService.GetInstance().Konfiguracja();
            ShopClient.GetInstance().Konfiguracja();
            EmailService.EmailClient.GetInstance().Konfiguracja(settings);
        }

        public void Dispose()
        {
            // Processes a test already killed, such as ExternalServices, are skipped by the
            // HasExited check.
            procesy.ForEach(x => { if (!x.HasExited) x.Kill(); });
            // Connections pooled by the code under test would keep the databases in use and make
            // DROP DATABASE fail, so all pools are cleared first.
            SqlConnection.ClearAllPools();
            Sql("DROP DATABASE " + baza, "master");
            Sql("DROP DATABASE " + baza + "_KNF", "master");
            // The _XL database exists only if the XL test created it, hence the guard.
            Sql("IF DB_ID('" + baza + "_XL') IS NOT NULL DROP DATABASE " + baza + "_XL", "master");
            if (Directory.Exists(maile)) Directory.Delete(maile, true);
        }

        /// <summary>Starts a built stand-in on free loopback ports and returns the address it prints.</summary>
        private string Uruchom(string nazwa, string argumenty)
        {
            // Runs the stub's Debug build with dotnet, with stdout redirected so its first line
            // can be read.
            var proces = Process.Start(new ProcessStartInfo("dotnet", $"\"{Stubs}/{nazwa}/bin/Debug/{nazwa}.dll\" {argumenty}") { UseShellExecute = false, RedirectStandardOutput = true });
            procesy.Add(proces);
            // Blocks until the first line and strips the 'LISTENING ' prefix; a process that exits
            // without printing makes ReadLine return null.
            return proces.StandardOutput.ReadLine().Substring("LISTENING ".Length);
        }

        /// <summary>
        /// Pooling is off so these connections leave nothing attached to the databases Dispose
        /// drops; without a name given, the test's ERP database is used.
        /// </summary>
        private SqlConnection Polaczenie(string bazaDanych = null) => new SqlConnection("Server=127.0.0.1," + Port + ";Database=" + (bazaDanych ?? baza) + ";User ID=sa;Password=" + Haslo + ";Encrypt=false;Pooling=false");

        private object Sql(string zapytanie, string bazaDanych = null)
        {
            using (var polaczenie = Polaczenie(bazaDanych))
            {
                polaczenie.Open();
                // ExecuteScalar returns the first column of the first row, null when there is no
                // row and DBNull.Value for a SQL NULL; the tests rely on both cases.
                return new SqlCommand(zapytanie, polaczenie).ExecuteScalar();
            }
        }

        /// <summary>Inserts rows (the values one row after another) into a table of the ERP database.</summary>
        private void Wstaw(string tabela, string kolumny, params object[] wartosci)
        {
            // Values are taken n at a time, n being the number of columns: 3 columns and 6 values
            // give (@p0,@p1,@p2),(@p3,@p4,@p5); integer division leaves trailing values out of the
            // rows.
            int n = kolumny.Split(',').Length;
            var wiersze = Enumerable.Range(0, wartosci.Length / n).Select(w => "(" + string.Join(",", Enumerable.Range(w * n, n).Select(i => "@p" + i)) + ")");
            using (var polaczenie = Polaczenie())
            using (var polecenie = new SqlCommand($"INSERT INTO {tabela} ({kolumny}) VALUES {string.Join(",", wiersze)}", polaczenie))
            {
                // A null becomes DBNull.Value, because a parameter whose value is null is sent
                // with no value at all.
                for (int i = 0; i < wartosci.Length; i++) polecenie.Parameters.AddWithValue("@p" + i, wartosci[i] ?? DBNull.Value);
                polaczenie.Open();
                polecenie.ExecuteNonQuery();
            }
        }

        /// <summary>An ERP product (Optima) already sent to the shop: the card, the shop product and the sync row; returns the shop id.</summary>
        private int TowarWSklepie(string kod)
        {
            // Three steps tie the two sides together: the ERP card, a shop product with the same
            // SKU, and a sync row linking the card's generated Twr_TwrId to the shop id.
            Wstaw("CDN.Towary", "Twr_Kod,Twr_Nazwa", kod, "Towar " + kod);
            int id = (int)Api("addInventoryProduct", new { inventory_id = 1, sku = kod, text_fields = new { name = "Towar " + kod } })["product_id"];
            Wstaw("norbeza.CtiECommerceSynchroTowary", "EST_ErpID,EST_ShopID", Convert.ToInt32(Sql("SELECT Twr_TwrId FROM CDN.Towary WHERE Twr_Kod='" + kod + "'")), id);
            return id;
        }

        /// <summary>ERP product groups: NAPOJE (10) under the company's root group, SOKI (11) under NAPOJE.</summary>
        private void GrupyErp() => Wstaw("CDN.TwrGrupy", "TwG_GIDNumer,TwG_GrONumer,TwG_GidTyp,TwG_Kod,TwG_Nazwa,TwG_CzasModyfikacji", 10, 0, -16, "NAPOJE", "Napoje", 0, 11, 10, -16, "SOKI", "Soki", 0);

        /// <summary>
        /// The shop API keys product data by the id as a string.
        /// </summary>
        private JToken ProduktWSklepie(int id) => Api("getInventoryProductsData", new { inventory_id = 1, products = new[] { id } })["products"][id.ToString()];

        /// <summary>The ERP API client as the program's tabs create it.</summary>
        private KlientAPI Klient() => new KlientAPI(new ApiDaneDoLogowania(settings.ErpFirma, settings.ErpUser, settings.ErpHaslo, WersjaApiHelper.WersjaApi(), "", settings.UtworzConnectionStringDoDB("", 400)));

        /// <summary>Waits for a job that goes on in the background (the order import awaits the VIES check) to show its end on the progress bar.</summary>
        private static void Czekaj(string koniec)
        {
            // Polls every 100 ms, at most 300 times (about 30 seconds), then asserts, so a timeout
            // fails showing the last progress text.
            for (int i = 0; i < 300 && !Utilities.ProgressBar.GetInstance().Tekst.StartsWith(koniec); i++) Thread.Sleep(100);
            Assert.StartsWith(koniec, Utilities.ProgressBar.GetInstance().Tekst);
        }

        /// <summary>A one-product order with delivery put into the shop, as a marketplace would.</summary>
        private int Zamowienie(string nip, string kraj, string kodKraju, string platnosc = "Przelew", string firma = "Firma") =>
            (int)Api("addOrder", new { order_status_id = 1, email = "kupiec@example.com", phone = "500100200", payment_method = platnosc, delivery_method = "Kurier", delivery_price = 15m, currency = "PLN",
                invoice_fullname = "Jan Nowak", invoice_company = firma, invoice_nip = nip, invoice_address = "Polna 1", invoice_postcode = "00-001", invoice_city = "Miasto", invoice_country = kraj, invoice_country_code = kodKraju,
                want_invoice = 1, products = new[] { new { sku = "SOK1", name = "Sok", price_brutto = 12.3m, tax_rate = 23, quantity = 2 } } })["order_id"];

        /// <summary>Calls the shop API directly, as the shop's own panel would.</summary>
        private JObject Api(string metoda, object parametry = null)
        {
            using (var klient = new WebClient())
            {
                // Every call posts the token, the method and JSON parameters as form fields; null
                // parameters are sent as an empty JSON object.
                var pola = new NameValueCollection { { "token", "test-token" }, { "method", metoda }, { "parameters", JsonConvert.SerializeObject(parametry ?? new { }) } };
                var odpowiedz = JObject.Parse(System.Text.Encoding.UTF8.GetString(klient.UploadValues(sklepUrl, pola)));
                // Any status other than SUCCESS fails the test here, so callers index the response
                // without checking it.
                Assert.Equal("SUCCESS", (string)odpowiedz["status"]);
                return odpowiedz;
            }
        }

        [Fact]
        public void OdczytDanychSklepu_ZwracaSlownikiIKatalog()
        {
            Api("addInventoryCategory", new { inventory_id = 1, name = "Napoje", parent_id = 0 });
            int produkt = (int)Api("addInventoryProduct", new { inventory_id = 1, sku = "SOK1", text_fields = new { name = "Sok" } })["product_id"];
            Api("addInventoryProduct", new { inventory_id = 1, parent_id = produkt, sku = "SOK1-1L", text_fields = new { name = "Sok 1 l" } });

            Assert.Contains(Sklep.PobierzStatusyZamowienia(), x => x.Id == 2 && x.Nazwa == "W realizacji");
            Assert.Equal("Numer dokumentu ERP", Sklep.PobierzPolaDodatkoweZamowienia().Single().Nazwa);
            Assert.Equal("Faktury", Sklep.PobierzSerieFaktur().Single().Value);
            Assert.Equal("Sklep internetowy", Sklep.PobierzPowiazaneSklepy()[1]);
            Assert.Equal("Magazyn domyślny", Sklep.PobierzMagazyny().Single().Nazwa);
            Assert.Equal("PLN", Sklep.PobierzCeny().Single().Waluta);
            Assert.Equal("Napoje", Sklep.PobierzGrupyTowaroweZeSklepu().Single().Nazwa);
            // true includes variants: the child product comes back flagged Wariant, with RepShopId
            // set to its parent's id.
            var towary = Sklep.PobierzTowaryZeSklepu(true);
            Assert.Equal(new[] { "SOK1", "SOK1-1L" }, towary.Select(x => x.SKU).OrderBy(x => x));
            Assert.Equal(produkt, towary.Single(x => x.Wariant).RepShopId);
            Assert.Empty(bledy);
        }

        [Fact]
        public void BlednyToken_KonczyZadanieBledemApi()
        {
            settings.ShopApiToken = "zly-token";
            Sklep.AktualizujGrupyTowarowe();
            Sklep.AktualizujStatusyZamowien();
            // With a wrong token, both jobs return normally and the API's message reaches bledy
            // instead of an exception.
            Assert.Contains(bledy, x => x.Contains("Invalid user token"));
        }

        [Fact]
        public void PrzesylanieGrupTowarowych_TworzyKategorieWSklepie()
        {
            GrupyErp();

            Sklep.AktualizujGrupyTowarowe();

            var kategorie = Api("getInventoryCategories", new { inventory_id = 1 })["categories"];
            int napoje = (int)kategorie.Single(x => (string)x["name"] == "NAPOJE")["category_id"];
            // SOKI's parent in the shop is the category made for NAPOJE, so the parent's shop id
            // is known when the child is sent.
            Assert.Equal(napoje, (int)kategorie.Single(x => (string)x["name"] == "SOKI")["parent_id"]);
            // Both ERP groups end up with shop ids in the sync table.
            Assert.Equal(2, Convert.ToInt32(Sql("SELECT COUNT(*) FROM norbeza.CtiECommerceSynchroTwrGrupy WHERE ESG_ShopID IS NOT NULL")));
            Assert.Empty(bledy);
        }

        [Fact]
        public void PrzesylanieTowarow_TworzyProduktZProducentem()
        {
            Sql("INSERT INTO CDN.TwrGrupy (TwG_GIDNumer, TwG_GrONumer, TwG_GidTyp, TwG_Kod, TwG_Nazwa, TwG_CzasModyfikacji) VALUES (10, 0, -16, 'NAPOJE', 'Napoje', 0)");
            Sql("INSERT INTO CDN.Producenci (Prd_Kod, Prd_Nazwa) VALUES ('SADY', 'Sady Polskie')");
            // Twr_PrdID 1 and Twr_TwGGIDNumer 10 point at the producer and group inserted just
            // above.
            Sql("INSERT INTO CDN.Towary (Twr_Kod, Twr_Nazwa, Twr_EAN, Twr_Opis, Twr_PrdID, Twr_TwGGIDNumer, Twr_NieAktywny, Twr_Stawka, Twr_Flaga, Twr_TS_Mod) VALUES ('SOK1', 'Sok jabłkowy', '5901234123457', 'Opis', 1, 10, 0, 23, 2, GETDATE())");
            // The chained assignment turns on all four creation options at once.
            settings.PrzesTowTworzenieKod = settings.PrzesTowTworzenieEan = settings.PrzesTowTworzenieProducent = settings.PrzesTowTworzenieOpis = true;

            Sklep.AktualizujTowary();

            var produkty = Api("getInventoryProductsList", new { inventory_id = 1, page = 1 })["products"];
            // The only product in the list is the one just sent.
            int id = (int)produkty.First.First["id"];
            var produkt = ProduktWSklepie(id);
            Assert.Equal("SOK1", (string)produkt["sku"]);
            Assert.Equal("Sok jabłkowy", (string)produkt["text_fields"]["name"]);
            Assert.Equal("Opis", (string)produkt["text_fields"]["description"]);
            Assert.Equal("Sady Polskie", (string)Api("getInventoryManufacturers")["manufacturers"].Single(x => (int)x["manufacturer_id"] == (int)produkt["manufacturer_id"])["name"]);
            Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM norbeza.CtiECommerceSynchroTowary WHERE EST_ShopID IS NOT NULL")));

            // An update with the description unticked keeps the shop's own description.
            Api("addInventoryProduct", new { inventory_id = 1, product_id = id, text_fields = new { description = "Opis sklepu" } });
            // No WHERE clause is needed: the only card is renamed.
            Sql("UPDATE CDN.Towary SET Twr_Nazwa = 'Sok z jabłek'");
            // Only the name update is turned on, so the second run changes the name and leaves the
            // description alone.
            settings.PrzesTowAktualizujNazwa = true;
            Sklep.AktualizujTowary();

            produkt = ProduktWSklepie(id);
            Assert.Equal("Sok z jabłek", (string)produkt["text_fields"]["name"]);
            Assert.Equal("Opis sklepu", (string)produkt["text_fields"]["description"]);
            Assert.Empty(bledy);
        }

        [Fact]
        public void PrzesylanieCenIStanow_WedlugSparowanychGrupCenIMagazynow()
        {
            // ERP ids come out as 1 and 2 in insert order, and the price and stock rows below use
            // them.
            int produkt = TowarWSklepie("SOK1"), netto = TowarWSklepie("SOK2");
            Sql("UPDATE CDN.Towary SET Twr_Stawka = 5 WHERE Twr_Kod = 'SOK2'");
            // SOK2's price is net: 3.00 at 5 % reaches the gross shop price as 3.15, VAT added once.
            Wstaw("CDN.TwrCeny", "TwC_TwrID,TwC_TwCNumer,TwC_Typ,TwC_Wartosc", 1, 2, 2, 12.3456m, 2, 2, 1, 3m);
            // Pairs ERP price 2 with shop price group 1, with EC_Przelicznik 100; the shop's price
            // key '1' asserted below is that group.
            Wstaw("norbeza.CtiECommerceCenySparowane", "EC_ErpID,EC_ShopID,EC_ShopCenaTyp,EC_Przelicznik", 2, 1, 2, 100m);
            // The stock row is dated yesterday; its 7 reaches the shop under warehouse key bl_1
            // through the pairing with shop warehouse 1.
            Wstaw("CDN.TwrIlosci", "TwI_TwrId,TwI_MagId,TwI_Data,TwI_Ilosc", 1, 1, DateTime.Today.AddDays(-1), 7m);
            Wstaw("norbeza.CtiECommerceMagazynySparowane", "EM_ErpID,EM_ShopID", 1, 1);

            Sklep.AktualizujCeny();
            Sklep.AktualizujStanyMagazynowe();

            var dane = ProduktWSklepie(produkt);
            // 12.3456 arrives as 12.35, rounded to two decimals with no VAT added, since SOK1's
            // price row has the type that differs from SOK2's net one.
            Assert.Equal(12.35m, (decimal)dane["prices"]["1"]);
            Assert.Equal(3.15m, (decimal)ProduktWSklepie(netto)["prices"]["1"]);
            Assert.Equal(7m, (decimal)dane["stock"]["bl_1"]);
            // One sync row per price sent, and one stock row recording 7.
            Assert.Equal(2, Convert.ToInt32(Sql("SELECT COUNT(*) FROM norbeza.CtiECommerceSynchroTwrCeny")));
            Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM norbeza.CtiECommerceSynchroStanyMag WHERE ESM_StanMagErp = 7")));
            Assert.Empty(bledy);
        }

        [Fact]
        public void ParowanieGrupITowarow_ZWariantamiIBez()
        {
            GrupyErp();
            int napoje = (int)Api("addInventoryCategory", new { inventory_id = 1, name = "NAPOJE", parent_id = 0 })["category_id"];
            int soki = (int)Api("addInventoryCategory", new { inventory_id = 1, name = "SOKI", parent_id = napoje })["category_id"];
            Wstaw("CDN.Towary", "Twr_Kod,Twr_Nazwa", "SOK1", "Sok", "SOK1-1L", "Sok 1 l");
            int produkt = (int)Api("addInventoryProduct", new { inventory_id = 1, sku = "SOK1" })["product_id"];
            int wariant = (int)Api("addInventoryProduct", new { inventory_id = 1, parent_id = produkt, sku = "SOK1-1L" })["product_id"];

            Sklep.ParujGrupyTowarowe();
            // Without variants, only the parent SOK1 is paired; SOK1-1L waits for
            // ParujTowary(true).
            Sklep.ParujTowary(false);
            Assert.Equal(produkt, Convert.ToInt32(Sql("SELECT EST_ShopID FROM norbeza.CtiECommerceSynchroTowary WHERE EST_ErpID = 1")));
            // Null here means there is no sync row at all for ERP id 2, not a row whose shop id is
            // NULL.
            Assert.Null(Sql("SELECT EST_ShopID FROM norbeza.CtiECommerceSynchroTowary WHERE EST_ErpID = 2"));
            Sklep.ParujTowary(true);

            Assert.Equal(wariant, Convert.ToInt32(Sql("SELECT EST_ShopID FROM norbeza.CtiECommerceSynchroTowary WHERE EST_ErpID = 2")));
            // The group pairing stores SOKI's shop id together with its parent's shop id, the
            // NAPOJE category.
            Assert.Equal(soki, Convert.ToInt32(Sql("SELECT ESG_ShopID FROM norbeza.CtiECommerceSynchroTwrGrupy WHERE ESG_ErpID = 11 AND ESG_ShopParentID = " + napoje)));
            Assert.Empty(bledy);
        }

        [Fact]
        public void PobieranieZamowien_TworzyLubDopasowujeKontrahentaIDokumentOrazRaport()
        {
            // SOK1 (Twr_Typ 1, rate 23) matches the order's SKU, and KURIER (Twr_Typ 0, rate 8)
            // matches its delivery method.
            Wstaw("CDN.Towary", "Twr_Kod,Twr_Nazwa,Twr_Typ,Twr_Stawka", "SOK1", "Sok", 1, 23m, "KURIER", "Kurier", 0, 8m);
            Wstaw("CDN.FormyPlatnosci", "FPl_Nazwa", "PRZELEW");
            settings.KonfZamowieniaUstawiajMagazynNaPodstawieStatusuZeSklepu = true;
            // Orders in shop status 1 get warehouse MAGAZYN, which is why each document's source
            // warehouse id is checked as 1.
            settings.KonfZamowieniaStatusMagazynList = new List<StatusMagazyn> { new StatusMagazyn(1, "Nowe zamówienia", "MAGAZYN") };
            Wstaw("CDN.Kontrahenci", "Knt_Kod,Knt_Nip,Knt_Nazwa1", "STALY", "7770001111", "Stały klient");
            // Four orders: a Polish NIP written with dashes, a foreign company with a long name,
            // the existing STALY customer's NIP, and one paid by 'Gotówka', a form missing from
            // the ERP.
            int pl = Zamowienie("526-025-02-74", "Polska", "PL"), eu = Zamowienie("12345678", "Czechy", "CZ", firma: "Przedsiębiorstwo-Produkcyjno-Handlowo-Usługowe-Eksport-Import s.r.o."), staly = Zamowienie("7770001111", "Polska", "PL"), zle = Zamowienie("", "Polska", "PL", "Gotówka");
            settings.ZamowieniaPobieraneStatusy = new List<StatusZamowienia> { new StatusZamowienia(1, "Nowe zamówienia") };
            // Extra field 101 is filled by a query that selects @NrZamERP; the loop below expects
            // the document's full number there.
            settings.KonfZamowieniaPoleDodatZapytanieList = new List<PoleDodatkoweZapytanie> { new PoleDodatkoweZapytanie(101, "Numer dokumentu ERP", "select @NrZamERP") };
            settings.KontrahenciIdentyfikujPoNip = settings.KontrahenciWeryfikujWBialejLiscie = settings.KontrahenciPodatnikVatPodmiotGosp = settings.RaportowanieEmaiImportZamowien = true;

            Sklep.PobierzZamowienia(Klient());
            // PobierzZamowienia returns before the import is over, so Czekaj waits for the
            // progress text.
            Czekaj("Import zamówień - Zakończono");

            // The dashed NIP is stored as digits only.
            Assert.Equal(1, Convert.ToInt32(Sql("SELECT Knt_PodatekVat FROM CDN.Kontrahenci WHERE Knt_Nip = '5260250274'")));
            Assert.Equal(1, Convert.ToInt32(Sql("SELECT Knt_PodatekVat FROM CDN.Kontrahenci WHERE Knt_Nip = '12345678'")));
            // A first word longer than a name field is cut at the field's 50 characters.
            Assert.Equal("Przedsiębiorstwo-Produkcyjno-Handlowo-Usługowe-Eks|port-Import s.r.o. Jan Nowak|", Sql("SELECT Knt_Nazwa1 + '|' + Knt_Nazwa2 + '|' + Knt_Nazwa3 FROM CDN.Kontrahenci WHERE Knt_Nip = '12345678'"));
            // Three customers in all: two created, plus STALY, matched by NIP; the order with the
            // unknown payment form adds none.
            Assert.Equal(3, Convert.ToInt32(Sql("SELECT COUNT(*) FROM CDN.Kontrahenci")));
            foreach (int zamowienie in new[] { pl, eu, staly })
            {
                int dokument = Convert.ToInt32(Sql("SELECT ESZ_ErpID FROM norbeza.CtiECommerceSynchroZamowienia WHERE ESZ_ShopID = " + zamowienie));
                Assert.Equal(2, Convert.ToInt32(Sql("SELECT COUNT(*) FROM CDN.TraElem WHERE TrE_TrNId = " + dokument)));
                // The delivery line, given no VAT rate, is the service's with the rate of its card; the warehouse follows the order's status.
                Assert.Equal(8m, Convert.ToDecimal(Sql("SELECT TrE_Stawka FROM CDN.TraElem WHERE TrE_TwrKod = 'KURIER' AND TrE_TwrTyp = 0 AND TrE_TrNId = " + dokument)));
                Assert.Equal(1, Convert.ToInt32(Sql("SELECT TrN_MagZrdId FROM CDN.TraNag WHERE TrN_TrNID = " + dokument)));
                // The ERP document's full number was written back to the order's extra field 101
                // in the shop.
                Assert.Equal(Sql("SELECT TrN_NumerPelny FROM CDN.TraNag WHERE TrN_TrNID = " + dokument), (string)Api("getOrders", new { order_id = zamowienie, include_custom_extra_fields = true })["orders"][0]["custom_extra_fields"]["101"]);
            }
            Assert.Equal("STALY", Sql("SELECT Knt_Kod FROM CDN.Kontrahenci JOIN CDN.TraNag ON TrN_PodmiotID = Knt_KntId JOIN norbeza.CtiECommerceSynchroZamowienia ON ESZ_ErpID = TrN_TrNID WHERE ESZ_ShopID = " + staly));
            string mail = File.ReadAllText(Directory.GetFiles(maile).Single());
            // Exactly one mail is written; its body after the header's blank line is Base64 and
            // names the failed order and the payment form in upper case.
            Assert.Equal($"Zamówienie id={zle} - nie znaleziono w ERP formy płatności GOTÓWKA", System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(mail.Substring(mail.IndexOf("\r\n\r\n")))).Trim());
        }

        [Fact]
        public void PobieranieZamowienJakoParagony_ZNumeremParagonuISymbolemDefinicjiKlasy()
        {
            // A shop whose first order has the fiscal receipt PAR/41/2026.
            string plik = Path.Combine(maile, "sklep.json");
            var dane = JObject.Parse(File.ReadAllText(Path.Combine(Stubs, "BaseLinker", "data.json")));
            // The shop's seed data is copied with one receipt for order 1 and served by a second
            // shop process, so the order added next must be the first one.
            dane["receipts"] = JArray.FromObject(new[] { new { receipt_id = 1, order_id = 1, series_id = 2, receipt_full_nr = "PAR/41/2026", external_receipt_number = "F41", date_add = 1767261600 } });
            Directory.CreateDirectory(maile);
            File.WriteAllText(plik, dane.ToString());
            // The first shop process stays up until Dispose; only the address in use changes.
            sklepUrl = settings.ShopApiUrl = Uruchom("BaseLinker", "--data " + plik);
            Wstaw("CDN.Towary", "Twr_Kod,Twr_Nazwa,Twr_Typ", "SOK1", "Sok", 1, "KURIER", "Kurier", 0);
            Wstaw("CDN.FormyPlatnosci", "FPl_Nazwa", "PRZELEW");
            int zamowienie = Zamowienie("", "Polska", "PL");
            settings.ZamowieniaPobieraneStatusy = new List<StatusZamowienia> { new StatusZamowienia(1, "Nowe zamówienia") };
            settings.KonfZamowieniaTypTworzonegoDok = Models.Enums.TypTworzonegoDokEnum.Paragon;
            settings.KonfZamowieniaUstawiajNrDokumentuZgodnyZeSklepem = true;

            Sklep.PobierzZamowienia(Klient());
            Czekaj("Import zamówień - Zakończono");

            // With Paragon and shop-matching numbers, the receipt's 41 is kept in 'PA/41/', while
            // the year is the current one, not the receipt's.
            Assert.Equal("PA/41/" + DateTime.Today.Year, Sql("SELECT TrN_NumerPelny FROM CDN.TraNag JOIN norbeza.CtiECommerceSynchroZamowienia ON ESZ_ErpID = TrN_TrNID WHERE TrN_TypDokumentu = 305 AND ESZ_ShopID = " + zamowienie));
        }

        [Fact]
        public void AktualizacjaStatusow_UstawiaOstatniOsiagnietyStatus()
        {
            int zamowienie = Zamowienie("", "Polska", "PL"), usuniete = Zamowienie("", "Polska", "PL");
            Wstaw("CDN.TraNag", "TrN_TypDokumentu,TrN_NumerPelny,TrN_NrListuPrzewozowego,TrN_Bufor", 308, "RO/1/2024", "PKG1", 0, 302, "FA/1/2024", "", 0);
            Wstaw("CDN.TraNagRelacje", "TrR_TrNId,TrR_RelTrNId", 1, 2);
            // The first pairing names a document deleted from the ERP: only that order is skipped.
            Wstaw("norbeza.CtiECommerceSynchroZamowienia", "ESZ_ErpID,ESZ_ShopID,ESZ_ShopStatusID,ESZ_DataDodaniaDoErp,ESZ_Kierunek", 99, usuniete, 1, DateTime.Now, 0, 1, zamowienie, 1, DateTime.Now, 0);
            // Although StatusyPoPobraniu is 2, the order ends at 4 and later at 3: each run sets
            // the status of the last stage its documents have reached.
            settings.StatusyPoPobraniu = 2;
            // A confirmed invoice made from the downloaded order (RO) sets its status.
            settings.StatusyPotwierdzenieDokSprzedazay = 4;
            Sklep.AktualizujStatusyZamowien();
            Assert.Equal(4, (int)Api("getOrders", new { order_id = zamowienie })["orders"][0]["order_status_id"]);
            // RO/1/2024 already has PKG1, so once this status is set the next run moves the order
            // on to 3 and stores 3 in the sync row.
            settings.StatusyNadanieNrPrzewozowego = 3;

            Sklep.AktualizujStatusyZamowien();

            Assert.Equal(3, (int)Api("getOrders", new { order_id = zamowienie })["orders"][0]["order_status_id"]);
            Assert.Equal(3, Convert.ToInt32(Sql("SELECT ESZ_ShopStatusID FROM norbeza.CtiECommerceSynchroZamowienia WHERE ESZ_ErpID = 1")));
            // The deleted document 99 gives exactly one logged error and nothing else.
            Assert.Equal(new[] { "AktualizujStatusyZamowien - nie udało się pobrać zamówienia erpId = 99" }, bledy);
        }

        [Fact]
        public void PrzesylanieFaktur_WystawiaFaktureIPrzesylaWydrukSerweraWydrukow()
        {
            int zamowienie = Zamowienie("", "Polska", "PL");
            Wstaw("CDN.TraNag", "TrN_TypDokumentu,TrN_Rodzaj,TrN_NumerPelny", 308, 308000, "RO/1/2024", 302, 302000, "FA/1/2024");
            // FA/1/2024 is tied to the order document RO/1/2024, which the sync row links to the
            // shop order.
            Wstaw("CDN.TraNagRelacje", "TrR_TrNId,TrR_RelTrNId", 1, 2);
            Wstaw("norbeza.CtiECommerceSynchroZamowienia", "ESZ_ErpID,ESZ_ShopID,ESZ_ShopStatusID,ESZ_DataDodaniaDoErp,ESZ_Kierunek", 1, zamowienie, 1, DateTime.Now, 0);
            settings.WysylkaFakturSeriaFakturySklep = 1;
            settings.WysylkaFakturGenerujPdfFaktury = true;

            Sklep.PrzeslijFaktury(Klient());

            var faktura = Api("getInvoices", new { order_id = zamowienie })["invoices"].Single();
            Assert.Equal("FA/1/2024", (string)faktura["external_invoice_number"]);
            // The invoice reaches the shop under its ERP number, and the invoice-sending table
            // records that its printout was sent as well.
            Assert.True((bool)Sql("SELECT EWF_PrzeslanoWydruk FROM norbeza.CtiECommerceWysylkaFaktur WHERE EWF_ShopID = " + (int)faktura["invoice_id"]));
            Assert.Empty(bledy);
        }

        [Fact]
        public void PrzesylanieZamowien_TworzyZamowienieWSklepie()
        {
            Wstaw("CDN.TraNag", "TrN_TypDokumentu,TrN_NumerPelny,TrN_DataWys,TrN_Waluta,TrN_OdbEmail,TrN_OdbMiasto,TrN_OdbKraj", 308, "RO/1/2024", DateTime.Today, "PLN", "kupiec@example.com", "Kraków", "Polska");
            // Two lines: SOK1 of type 1, and KURIER of type 0, which becomes the delivery method
            // and price rather than a product.
            Wstaw("CDN.TraElem", "TrE_TrNId,TrE_TwrKod,TrE_TwrNazwa,TrE_TwrTyp,TrE_Ilosc,TrE_WartoscBruttoWal,TrE_Stawka", 1, "SOK1", "Sok", 1, 2m, 24.6m, 23m, 1, "KURIER", "Kurier", 0, 1m, 15m, 23m);
            settings.WysylkaZamRezerwacjeBufor = settings.WysylkaZamRezerwacjePotwierdzone = true;
            settings.WysylkaZamStatusPrzeslanegoZamowienia = new StatusZamowienia(2, "W realizacji");

            Sklep.PrzeslijZamowienia();

            int zamowienie = Convert.ToInt32(Sql("SELECT ESZ_ShopID FROM norbeza.CtiECommerceSynchroZamowienia WHERE ESZ_ErpID = 1 AND ESZ_Kierunek = 1"));
            var dane = Api("getOrders", new { order_id = zamowienie })["orders"][0];
            // 24.6 gross for 2 pieces arrives as a unit price of 12.3, and the single product line
            // shows KURIER was not sent as a product.
            Assert.Equal(new object[] { 2, "KURIER", 15m, "Kraków", "SOK1", 2m, 12.3m }, new object[] { (int)dane["order_status_id"], (string)dane["delivery_method"], (decimal)dane["delivery_price"], (string)dane["delivery_city"], (string)dane["products"].Single()["sku"], (decimal)dane["products"][0]["quantity"], (decimal)dane["products"][0]["price_brutto"] });
            Assert.Empty(bledy);
        }

        [Fact]
        public void ListyPrzewozowe_WysylaneDoSklepuIPobieraneDoErp()
        {
            int wyslany = Zamowienie("", "Polska", "PL"), pobierany = Zamowienie("", "Polska", "PL");
            Wstaw("CDN.TraNag", "TrN_TypDokumentu,TrN_NumerPelny,TrN_NrListuPrzewozowego", 308, "RO/1/2024", "PKG1", 308, "RO/2/2024", "");
            Wstaw("CDN.TraElem", "TrE_TrNId,TrE_TwrKod,TrE_TwrTyp", 1, "KURIER", 0);
            // Both shop orders are paired with ERP documents 1 and 2; document 1 carries PKG1 and
            // a KURIER line, which the courier list below maps to the code dpd.
            Wstaw("norbeza.CtiECommerceSynchroZamowienia", "ESZ_ErpID,ESZ_ShopID,ESZ_ShopStatusID,ESZ_DataDodaniaDoErp,ESZ_Kierunek", 1, wyslany, 1, DateTime.Now, 0, 2, pobierany, 1, DateTime.Now, 0);
            // The second order gets a package in the shop, to be copied into document 2.
            Api("createPackageManual", new { order_id = pobierany, courier_code = "inpost", package_number = "PKG2", pickup_date = 0 });
            settings.ZamKonfDodatPrzesylajNrListuZErp = true;
            settings.ZamKonfDodatPoleListPrzewozowy = Utilities.PoleListPrzewozowyErpEnum.Naglowek;
            settings.ZamKonfDodatPoleKurier = Utilities.PoleKurierErpEnum.UslugaTransportowa;
            settings.ZamKonfDodatUslugaErpKurierList = new List<UslugaErpKurier> { new UslugaErpKurier(2, "KURIER", "dpd") };
            // Only orders of the last week: the documents, saved today, are among them.
            settings.ZamKonfDodatDatyZamDoPrzesylaniaListowPrzew = 2;

            Sklep.PrzeslijListPrzewozowy();
            Sklep.PobierzListPrzewozowy(Klient());

            var paczka = Api("getOrderPackages", new { order_id = wyslany })["packages"].Single();
            Assert.Equal("PKG1 dpd", (string)paczka["courier_package_nr"] + " " + (string)paczka["courier_code"]);
            Assert.Equal("PKG2", Sql("SELECT TrN_NrListuPrzewozowego FROM CDN.TraNag WHERE TrN_TrNID = 2"));
            // Each direction leaves one row in the shipping-number sync table.
            Assert.Equal(2, Convert.ToInt32(Sql("SELECT COUNT(*) FROM norbeza.GalleRiaSynchroListyPrzew")));
            Assert.Empty(bledy);
        }

        [Fact]
        public void PobieranieTowarowDoErp_TworzyKartotekiZProducentemICena()
        {
            int producent = (int)Api("addInventoryManufacturer", new { name = "Acme" })["manufacturer_id"];
            foreach (var kod in new[] { "NOWY1", "NOWY2" })
                Api("addInventoryProduct", new { inventory_id = 1, sku = kod, ean = "590" + kod, tax_rate = 23, manufacturer_id = producent, prices = new Dictionary<string, decimal> { { "1", 19.99m } }, text_fields = new { name = "Towar " + kod } });
            Api("addInventoryProduct", new { inventory_id = 1, sku = "BEZPRD", manufacturer_id = 0, text_fields = new { name = "Bez producenta" } });
            // Pairing ERP price 2 with shop group 1 is how 19.99 becomes TwC_TwCNumer 2 on the new
            // cards.
            Wstaw("norbeza.CtiECommerceCenySparowane", "EC_ErpID,EC_ShopID,EC_ShopCenaTyp,EC_Przelicznik", 2, 1, 2, 100m);
            settings.PobTowarowDomyslnaJm = "kg";
            settings.PobTowarowDomyslnyTyp = (int)ApiNORBEZA.Slowniki.TwrTyp.Produkt;

            Sklep.PobierzTowaryDoErp(Klient());

            Assert.Equal(2, Convert.ToInt32(Sql("SELECT COUNT(*) FROM CDN.Towary JOIN CDN.Producenci ON Prd_PrdId = Twr_PrdID JOIN CDN.TwrCeny ON TwC_TwrID = Twr_TwrId AND TwC_TwCNumer = 2 " +
                "JOIN norbeza.CtiECommerceSynchroTowary ON EST_ErpID = Twr_TwrId WHERE Prd_Nazwa = 'Acme' AND TwC_Wartosc = 19.99 AND Twr_Nazwa = 'Towar ' + Twr_Kod AND Twr_EAN = '590' + Twr_Kod " +
                "AND Twr_JM = 'kg' AND Twr_Typ = 1 AND Twr_Produkt = 1")));
            // Acme is created once though two products name it, and manufacturer 0 creates no
            // producer and leaves Twr_PrdID NULL.
            Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM CDN.Producenci")));
            Assert.Equal(DBNull.Value, Sql("SELECT Twr_PrdID FROM CDN.Towary WHERE Twr_Kod = 'BEZPRD'"));
            Assert.Empty(bledy);
        }

        [Fact]
        public void PobieranieTowarowDoErpXl_ZapisujeOpisKartotekiIJegoZmiane()
        {
            string xl = baza + "_XL";
            Sql("EXEC sp_standin_create_erp 'xl', '" + xl + "'", "master");
            Sql("INSERT INTO CDN.OpeKarty (Ope_Ident, Ope_Haslo) VALUES ('ADMIN', 'tajne')", xl);
            settings.ErpTyp = Utilities.ErpTypEnum.Comarch;
            settings.MssqlBazaDanych = settings.ErpFirma = xl;
            // The database and ERP type changed, so the scripts and the model configuration run
            // again; the shop process stays the same.
            Integrator_eCommerce.AktualizacjaSkryptowDB.AktualizujSkryptyNaDB();
            ModelsService.GetInstance().Konfiguracja();
            int produkt = (int)Api("addInventoryProduct", new { inventory_id = 1, sku = "NOWY1", text_fields = new { name = "Nowy", description = "Sok z jabłek" } })["product_id"];
            settings.PobTowarowDomyslnaJm = "szt.";
            const string opis = "SELECT TwO_Opis FROM CDN.TwrOpisy JOIN CDN.TwrKarty ON Twr_GIDNumer = TwO_TwrNumer WHERE Twr_Kod = 'NOWY1' AND TwO_Jezyk = 0";

            Sklep.PobierzTowaryDoErp(Klient());
            Assert.Equal("Sok z jabłek", Sql(opis, xl));
            Api("addInventoryProduct", new { inventory_id = 1, product_id = produkt, text_fields = new { description = "Sok z gruszek" } });
            // The existing card's description changes only once both updating existing cards and
            // the description option are on.
            settings.PobTowarowAktualizujIstniejaceKartoteki = settings.PobTowarowOpis = true;
            Sklep.PobierzTowaryDoErp(Klient());

            Assert.Equal("Sok z gruszek", Sql(opis, xl));
            Assert.Empty(bledy);
        }

        [Fact]
        public void PrzesylanieZdjec_ZFolderuTowaru()
        {
            int produkt = TowarWSklepie("SOK1");
            string folder = Path.Combine(maile, "zdjecia");
            Directory.CreateDirectory(Path.Combine(folder, "SOK1"));
            // Images are read from a folder named after the product code under the configured
            // path.
            File.WriteAllBytes(Path.Combine(folder, "SOK1", "1.jpg"), new byte[] { 0xFF, 0xD8, 0xFF, 0xE0, 1, 2, 3 });
            settings.KonfZdjeciaZrodlo = Models.Zdjecie.ZrodloZdjecEnum.Folder;
            settings.KonfZdjeciaSciezkaFolderu = folder;

            Sklep.PrzeslijZdjecia();

            Assert.Equal("data:/9j/4AECAw==", (string)ProduktWSklepie(produkt)["images"]["0"]);
            // The file name is recorded in the image sync table.
            Assert.Equal("1.jpg", Sql("SELECT ESZ_Nazwa FROM norbeza.CtiECommerceSynchroZdjecia"));
            Assert.Empty(bledy);
        }

        [Fact]
        public void PrzesylanieZdjec_ZAtrybutuBinarnegoOptimy()
        {
            int produkt = TowarWSklepie("SOK1");
            Wstaw("CDN.DefAtrybuty", "DeA_Kod,DeA_Format", "ZDJECIE", 5);
            Wstaw("CDN.DaneBinarne", "DAB_Nazwa,DAB_Dane", "1.jpg", new byte[] { 0xFF, 0xD8, 0xFF, 0xE0, 1, 2, 3 });
            // Links the product to attribute 1 (ZDJECIE) and to binary data row 1, which holds
            // 1.jpg; AtrybutZdjecia below names that attribute as the image source.
            Wstaw("CDN.TwrAtrybuty", "TwA_TwrId,TwA_DeAId,TwA_DABID", Convert.ToInt32(Sql("SELECT Twr_TwrId FROM CDN.Towary")), 1, 1);
            settings.KonfZdjeciaZrodlo = Models.Zdjecie.ZrodloZdjecEnum.Atrybut;
            settings.KonfZdjeciaAtrybutyList = new List<Models.AtrybutZdjecia> { new Models.AtrybutZdjecia(1, 1, "ZDJECIE") };

            Sklep.PrzeslijZdjecia();

            Assert.Equal("data:/9j/4AECAw==", (string)ProduktWSklepie(produkt)["images"]["0"]);
            Assert.Empty(bledy);
        }

        [Fact]
        public void GusService_ZwracaDaneFirmyIZapamietujeJe()
        {
            var wynik = GusService.PobierzDaneKontrahentaSerwisuGus("526-025-02-74");
            Assert.Equal("Warszawa", wynik.kontrahentDane.Single().Miejscowosc);
            // The dashed NIP is stored in CtiKontrahentGusDane as digits only.
            Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM norbeza.CtiKontrahentGusDane WHERE KGD_Nip = '5260250274'")));

            rejestry.Kill();
            // With the ExternalServices process killed, the stored NIP is still answered from the
            // database, while an unknown NIP gives null data instead of an exception.
            Assert.Equal("000012345", GusService.PobierzDaneKontrahentaSerwisuGus("5260250274").kontrahentDane.Single().Regon);
            Assert.Null(GusService.PobierzDaneKontrahentaSerwisuGus("1112223332").kontrahentDane);
        }
    }
}
