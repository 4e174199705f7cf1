using Integrator_eCommerce;
using Microsoft.Win32;
using Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

namespace Towary.Tests
{
    /// <summary>
    /// The products and service tabs of the main window, driven through their buttons, with a licence set by
    /// the test, the ERP (Optima) in the SQL Server stand-in and the shop in the BaseLinker stand-in.
    /// </summary>
    public partial class TowaryTests : IDisposable
    {
        private static readonly string Port = Environment.GetEnvironmentVariable("SQLSTANDIN_PORT") ?? "14330";
        private const string Haslo = "StandIn1!";
        private static readonly string Stubs = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(TowaryTests).Assembly.Location), "../../../../stubs"));
        private readonly string baza = "CDN_Twr" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly string folder = Path.Combine(Path.GetTempPath(), "towary-" + Guid.NewGuid().ToString("N"));
        private readonly Settings s = Settings.GetInstance();
        private string Logi => Path.Combine(folder, "Logs");
        private string Zadania => Path.Combine(folder, "tasks.txt");
        private readonly Process sklep;
        private readonly string sklepUrl;
        private readonly PrimaryForm okno;
        private readonly List<string> bledy = new List<string>();
        /// <summary>Message boxes seen while clicking, and the answer they get.</summary>
        private int komunikaty;
        private DialogResult odpowiedzKomunikatu = DialogResult.Yes;

        public TowaryTests()
        {
            Directory.CreateDirectory(folder);
            Sql("master", $"EXEC sp_standin_create_erp 'optima', '{baza}', '{baza}_KNF'");
            Sql(baza + "_KNF", "INSERT INTO CDN.Operatorzy (Ope_Kod, Ope_Haslo) VALUES ('ADMIN', 'tajne')");
            Sql(baza, "INSERT INTO CDN.TwrGrupy (TwG_GIDNumer, TwG_GrONumer, TwG_GidTyp, TwG_Kod, TwG_Nazwa, TwG_CzasModyfikacji) VALUES (10, 0, -16, 'NAPOJE', 'Napoje', 0)");
            using (var klucz = Registry.CurrentUser.CreateSubKey(@"Software\ErpStandIn"))
                klucz.SetValue("Serwer", $"Data Source=127.0.0.1,{Port};User ID=sa;Password={Haslo};Encrypt=false");
            sklep = Process.Start(new ProcessStartInfo("dotnet", $"\"{Stubs}/BaseLinker/bin/Debug/BaseLinker.dll\"") { UseShellExecute = false, RedirectStandardOutput = true });
            sklepUrl = sklep.StandardOutput.ReadLine().Substring("LISTENING ".Length);
            s.ErpTyp = Utilities.ErpTypEnum.Optima;
            s.MssqlSerwer = "127.0.0.1," + Port;
            s.MssqlBazaDanych = s.ErpFirma = baza;
            s.MssqlBazaKonfiguracyjna = baza + "_KNF";
            s.MssqlUser = "sa";
            s.MssqlHaslo = Haslo;
            s.MssqlNT = s.ErpSerwerKluczaWlasny = false;
            s.ErpUser = "ADMIN";
            s.ErpHaslo = "tajne";
            s.ShopApiToken = "test-token";
            s.ShopApiUrl = sklepUrl;
            s.TowaryAktualizacjaRoznicowa = s.CenyAktualizacjaRoznicowa = s.StanyMagAktualizacjaRoznicowa = false;
            // The jobs save the settings and the service tab clears the logs: both go to the test's folder.
            var program = typeof(PrimaryForm).Assembly.GetType("Integrator_eCommerce.Program");
            program.GetField("SciezkaDoUstawien").SetValue(null, Path.Combine(folder, "settings.txt"));
            program.GetField("SciezkaDoLogow").SetValue(null, Logi);
            program.GetField("SciezkaDoZadan").SetValue(null, Zadania);
            AktualizacjaSkryptowDB.AktualizujSkryptyNaDB();
            Utilities.Logger.GetInstance().Konfiguracja(x => { }, x => { }, bledy.Add);

            okno = new PrimaryForm(true);
            okno.Show();
            Czekaj(500);
            LicencjaManager.LicencjaProgramu = new LicencjonowanieLib.Licencja { NIP = "5260250274", CL_ProcesID = 1, DataKoncaAsysty = DateTime.Today.AddYears(1) };
            okno.DostosowanieWidokuDoLicencji();
            var zakladki = Znajdz<TabControl>(okno, "zakladkiTC");
            Assert.Equal(new[] { "Połączenie ERP", "Towary", "Zamówienia", "Serwis", "Zadania" }, zakladki.TabPages.Cast<TabPage>().Select(x => x.Text));
            foreach (TabPage zakladka in zakladki.TabPages)
            {
                zakladki.SelectedTab = zakladka;
                Czekaj(300);
            }
        }

        public void Dispose()
        {
            okno.ReloadSettings = true;
            okno.Close();
            okno.Dispose();
            LicencjaManager.LicencjaProgramu = null;
            if (!sklep.HasExited) sklep.Kill();
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\ErpStandIn", false);
            SqlConnection.ClearAllPools();
            Sql("master", $"DROP DATABASE {baza}");
            Sql("master", $"DROP DATABASE {baza}_KNF");
            Directory.Delete(folder, true);
        }

        private object Sql(string bazaDanych, string zapytanie, params object[] wartosci)
        {
            using (var polaczenie = new SqlConnection($"Server=127.0.0.1,{Port};Database={bazaDanych};User ID=sa;Password={Haslo};Encrypt=false;Pooling=false"))
            using (var polecenie = new SqlCommand(zapytanie, polaczenie))
            {
                for (int i = 0; i < wartosci.Length; i++) polecenie.Parameters.AddWithValue("@p" + i, wartosci[i]);
                polaczenie.Open();
                var wynik = polecenie.ExecuteScalar();
                return wynik == DBNull.Value ? null : wynik;
            }
        }

        private int Ile(string tabela) => Convert.ToInt32(Sql(baza, "SELECT COUNT(*) FROM " + tabela));

        /// <summary>Calls the shop API directly, as the shop's own panel would.</summary>
        private JToken Api(string metoda, object parametry = null)
        {
            using (var klient = new WebClient())
            {
                var pola = new NameValueCollection { { "token", "test-token" }, { "method", metoda }, { "parameters", JsonConvert.SerializeObject(parametry ?? new { }) } };
                return JObject.Parse(System.Text.Encoding.UTF8.GetString(klient.UploadValues(sklepUrl, pola)));
            }
        }

        private int ProduktSklepu(string sku, string nazwa = "Towar") => (int)Api("addInventoryProduct", new { inventory_id = 1, sku, text_fields = new { name = nazwa } })["product_id"];
        private JToken DaneProduktu(int id) => Api("getInventoryProductsData", new { inventory_id = 1, products = new[] { id } })["products"][id.ToString()];
        private List<string> SkuWSklepie() => Api("getInventoryProductsList", new { inventory_id = 1 })["products"].Children<JProperty>().Select(x => (string)x.Value["sku"]).ToList();

        private static T Znajdz<T>(Control rodzic, string nazwa) where T : Control => (T)rodzic.Controls.Find(nazwa, true).Single();

        private static void Czekaj(int ms, Func<bool> dopoki = null)
        {
            var stoper = Stopwatch.StartNew();
            while (stoper.ElapsedMilliseconds < ms || (dopoki != null && dopoki() && stoper.ElapsedMilliseconds < 60000))
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Clicks a control later, from the message loop, so a window it opens does not block the caller.</summary>
        private static void Pozniej(Control c) => c.BeginInvoke(new Action(() => { if (c is Button b) b.PerformClick(); else ((RadCheckBox)c).Checked = !((RadCheckBox)c).Checked; }));

        /// <summary>
        /// Clicks a control of the main window and pumps until the job ends and every window it opened is closed.
        /// Each window is handed to <paramref name="okienko"/> until it returns true, then closed; message boxes get
        /// the answer set in odpowiedzKomunikatu.
        /// </summary>
        private void Kliknij(string nazwa, Func<Form, bool> okienko = null)
        {
            var zamykane = new HashSet<Form>();
            var zegar = new System.Windows.Forms.Timer { Interval = 150 };
            zegar.Tick += (o, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x != okno && x.Visible && !zamykane.Contains(x)).ToList())
                {
                    if (f.GetType().Name.Contains("MessageBox"))
                    {
                        komunikaty++;
                        zamykane.Add(f);
                        f.DialogResult = odpowiedzKomunikatu;
                    }
                    else if (okienko == null || okienko(f))
                    {
                        zamykane.Add(f);
                        f.BeginInvoke(new Action(f.Close));
                    }
                }
            };
            zegar.Start();
            var przycisk = Znajdz<Control>(okno, nazwa);
            // A button is clicked only while its tab is shown.
            for (var c = przycisk; c != null; c = c.Parent)
                if (c is TabPage zakladka) ((TabControl)zakladka.Parent).SelectedTab = zakladka;
            Pozniej(przycisk);
            Czekaj(600, () => okno.PrzetwarzanieZadan || Application.OpenForms.Count > 1);
            zegar.Stop();
            zegar.Dispose();
        }

        private static RadGridView Siatka(Form f, string nazwa) => Znajdz<RadGridView>(f, nazwa);
        private static bool Zaladowana(Form f, string nazwa) => Siatka(f, nazwa).DataSource != null;

        /// <summary>Sets one cell of a loaded grid and lets the window close; false while the grid is still loading.</summary>
        private static bool UstawKomorke(Form f, string siatka, string kolumna, object wartosc)
        {
            if (!Zaladowana(f, siatka)) return false;
            Siatka(f, siatka).Rows[0].Cells[kolumna].Value = wartosc;
            return true;
        }

        private static DataGridView Komorki(Form f, string siatka) => Siatka(f, siatka).Controls.OfType<DataGridView>().Single();

        /// <summary>
        /// Picks an item in a combo cell of a loaded grid as a user does, in the cell's editor, and leaves the edit
        /// open for the window's closing to commit; false while the grid is still loading.
        /// </summary>
        private static bool WybierzWKomorce(Form f, string siatka, string kolumna, string pozycja)
        {
            if (!Zaladowana(f, siatka)) return false;
            Siatka(f, siatka).Rows[0].Cells[kolumna].BeginEdit();
            var lista = (ComboBox)Komorki(f, siatka).EditingControl;
            lista.SelectedIndex = lista.FindStringExact(pozycja);
            return true;
        }

        private void TowarErp(string kod, string nazwa)
        {
            Sql(baza, "INSERT INTO CDN.Towary (Twr_Kod, Twr_Nazwa, Twr_Typ, Twr_Stawka, Twr_Flaga, Twr_NieAktywny, Twr_TwGGIDNumer, Twr_TS_Mod) VALUES (@p0, @p1, 1, 23, 2, 0, 10, GETDATE())", kod, nazwa);
        }

        /// <summary>An ERP product already in the shop and paired with it; returns the shop id.</summary>
        private int TowarSparowany(string kod, string nazwa)
        {
            TowarErp(kod, nazwa);
            int id = ProduktSklepu(kod, nazwa);
            Sql(baza, "INSERT INTO norbeza.CtiECommerceSynchroTowary (EST_ErpID, EST_ShopID) SELECT Twr_TwrId, @p1 FROM CDN.Towary WHERE Twr_Kod = @p0", kod, id);
            return id;
        }
    }
}
