using DaneKontrahentaLib;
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
using Xunit;

namespace SklepTesty
{
    /// <summary>
    /// The shop jobs through ShopClient.GetInstance().ShopService, with the ERP in the SQL Server
    /// stand-in and the shop, the registers and the mail server in their own stand-ins, started per test.
    /// </summary>
    public class SklepTests : IDisposable
    {
        private static readonly string Port = Environment.GetEnvironmentVariable("SQLSTANDIN_PORT") ?? "14330";
        private const string Haslo = "StandIn1!";
        private static readonly string Stubs = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(SklepTests).Assembly.Location), "../../../../stubs"));
        private readonly string baza = "CDN_Sklep" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly string maile = Path.Combine(Path.GetTempPath(), "maile-" + Guid.NewGuid().ToString("N"));
        private readonly List<Process> procesy = new List<Process>();
        private readonly List<string> bledy = new List<string>();
        private readonly Settings settings = Settings.GetInstance();
        private readonly string sklepUrl;
        private readonly Process rejestry;

        private IShopService Sklep => ShopClient.GetInstance().ShopService;

        public SklepTests()
        {
            Sql("EXEC sp_standin_create_erp 'optima', '" + baza + "'", "master");
            sklepUrl = Uruchom("BaseLinker", "");
            string[] zewnetrzne = Uruchom("ExternalServices", "--mail " + maile).Split(' ');
            rejestry = procesy.Last();
            settings.ErpTyp = Utilities.ErpTypEnum.Optima;
            settings.MssqlSerwer = "127.0.0.1," + Port;
            settings.MssqlBazaDanych = baza;
            settings.MssqlUser = "sa";
            settings.MssqlHaslo = Haslo;
            settings.MssqlNT = false;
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
            Integrator_eCommerce.AktualizacjaSkryptowDB.AktualizujSkryptyNaDB();
            Utilities.Logger.GetInstance().Konfiguracja(x => { }, x => { }, bledy.Add);
            ModelsService.GetInstance().Konfiguracja();
            ShopClient.GetInstance().Konfiguracja();
            EmailService.EmailClient.GetInstance().Konfiguracja(settings);
        }

        public void Dispose()
        {
            procesy.ForEach(x => { if (!x.HasExited) x.Kill(); });
            SqlConnection.ClearAllPools();
            Sql("DROP DATABASE " + baza, "master");
        }

        /// <summary>Starts a built stand-in on free loopback ports and returns the address it prints.</summary>
        private string Uruchom(string nazwa, string argumenty)
        {
            var proces = Process.Start(new ProcessStartInfo("dotnet", $"\"{Stubs}/{nazwa}/bin/Debug/{nazwa}.dll\" {argumenty}") { UseShellExecute = false, RedirectStandardOutput = true });
            procesy.Add(proces);
            return proces.StandardOutput.ReadLine().Substring("LISTENING ".Length);
        }

        private object Sql(string zapytanie, string bazaDanych = null)
        {
            using (var polaczenie = new SqlConnection("Server=127.0.0.1," + Port + ";Database=" + (bazaDanych ?? baza) + ";User ID=sa;Password=" + Haslo + ";Encrypt=false;Pooling=false"))
            {
                polaczenie.Open();
                return new SqlCommand(zapytanie, polaczenie).ExecuteScalar();
            }
        }

        /// <summary>Calls the shop API directly, as the shop's own panel would.</summary>
        private JObject Api(string metoda, object parametry = null)
        {
            using (var klient = new WebClient())
            {
                var pola = new NameValueCollection { { "token", "test-token" }, { "method", metoda }, { "parameters", JsonConvert.SerializeObject(parametry ?? new { }) } };
                var odpowiedz = JObject.Parse(System.Text.Encoding.UTF8.GetString(klient.UploadValues(sklepUrl, pola)));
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
            Assert.Contains(bledy, x => x.Contains("Invalid user token"));
        }

        [Fact]
        public void PrzesylanieGrupTowarowych_TworzyKategorieWSklepie()
        {
            Sql("INSERT INTO CDN.TwrGrupy (TwG_GIDNumer, TwG_GrONumer, TwG_GidTyp, TwG_Kod, TwG_Nazwa, TwG_CzasModyfikacji) VALUES (0, -1, -16, 'Grupy', 'Grupy', 0), (10, 0, -16, 'NAPOJE', 'Napoje', 0), (11, 10, -16, 'SOKI', 'Soki', 0)");

            Sklep.AktualizujGrupyTowarowe();

            var kategorie = Api("getInventoryCategories", new { inventory_id = 1 })["categories"];
            int napoje = (int)kategorie.Single(x => (string)x["name"] == "NAPOJE")["category_id"];
            Assert.Equal(napoje, (int)kategorie.Single(x => (string)x["name"] == "SOKI")["parent_id"]);
            Assert.Equal(2, Convert.ToInt32(Sql("SELECT COUNT(*) FROM norbeza.CtiECommerceSynchroTwrGrupy WHERE ESG_ShopID IS NOT NULL")));
            Assert.Empty(bledy);
        }

        [Fact]
        public void PrzesylanieTowarow_TworzyProduktZProducentem()
        {
            Sql("INSERT INTO CDN.TwrGrupy (TwG_GIDNumer, TwG_GrONumer, TwG_GidTyp, TwG_Kod, TwG_Nazwa, TwG_CzasModyfikacji) VALUES (0, -1, -16, 'Grupy', 'Grupy', 0), (10, 0, -16, 'NAPOJE', 'Napoje', 0)");
            Sql("INSERT INTO CDN.Producenci (Prd_Kod, Prd_Nazwa) VALUES ('SADY', 'Sady Polskie')");
            Sql("INSERT INTO CDN.Towary (Twr_Kod, Twr_Nazwa, Twr_EAN, Twr_Opis, Twr_PrdID, Twr_TwGGIDNumer, Twr_NieAktywny, Twr_Stawka, Twr_Flaga, Twr_TS_Mod) VALUES ('SOK1', 'Sok jabłkowy', '5901234123457', 'Opis', 1, 10, 0, 23, 2, GETDATE())");
            settings.PrzesTowTworzenieKod = settings.PrzesTowTworzenieEan = settings.PrzesTowTworzenieProducent = true;

            Sklep.AktualizujTowary();

            var produkty = Api("getInventoryProductsList", new { inventory_id = 1, page = 1 })["products"];
            var produkt = Api("getInventoryProductsData", new { inventory_id = 1, products = new[] { (int)produkty.First.First["id"] } })["products"].First.First;
            Assert.Equal("SOK1", (string)produkt["sku"]);
            Assert.Equal("Sok jabłkowy", (string)produkt["text_fields"]["name"]);
            Assert.Equal("Sady Polskie", (string)Api("getInventoryManufacturers")["manufacturers"].Single(x => (int)x["manufacturer_id"] == (int)produkt["manufacturer_id"])["name"]);
            Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM norbeza.CtiECommerceSynchroTowary WHERE EST_ShopID IS NOT NULL")));
            Assert.Empty(bledy);
        }

        [Fact]
        public void GusService_ZwracaDaneFirmyIZapamietujeJe()
        {
            var wynik = GusService.PobierzDaneKontrahentaSerwisuGus("526-025-02-74");
            Assert.Equal("Warszawa", wynik.kontrahentDane.Single().Miejscowosc);
            Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM norbeza.CtiKontrahentGusDane WHERE KGD_Nip = '5260250274'")));

            rejestry.Kill();
            Assert.Equal("000012345", GusService.PobierzDaneKontrahentaSerwisuGus("5260250274").kontrahentDane.Single().Regon);
            Assert.Null(GusService.PobierzDaneKontrahentaSerwisuGus("1112223332").kontrahentDane);
        }
    }
}
