/*
 * Drives the orders tab of the application's main window end to end, checking the results in both
 * the ERP database and the shop's API. For each test it starts a shop service process, resets
 * settings to defaults, points them at a fresh SQL Server database and seeds ERP tables. It then
 * clicks job buttons and scripts configuration windows. The helpers form layers: raw SQL and shop
 * API calls at the bottom, a message-pumping wait that also harvests message boxes, and window and
 * job scripting built on that wait. Every test calls Firma before opening the tab. Error log lines
 * collect in bledy and message box texts in komunikaty, and the tests assert on both.
 */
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

namespace Zamowienia.Tests
{
    /// <summary>
    /// The orders tab of the main window, with a licence set by the test, the ERP in the SQL Server
    /// stand-in (and its API stand-in) and the shop in the BaseLinker stand-in.
    /// </summary>
    public class ZamowieniaTests : IDisposable
    {
        /// <summary>
        /// Only the port is read from the environment; the password is fixed and must match the
        /// server's.
        /// </summary>
        private static readonly string Port = Environment.GetEnvironmentVariable("SQLSTANDIN_PORT") ?? "14330";
        private const string Haslo = "StandIn1!";
        /// <summary>
        /// Resolves the stubs folder four directory levels above the test assembly's folder; the
        /// shop service build is taken from there.
        /// </summary>
        private static readonly string Stubs = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(ZamowieniaTests).Assembly.Location), "../../../../stubs"));
        /// <summary>
        /// xUnit creates a new class instance per test, so each test gets its own random database
        /// name, plus a second database with the "_KNF" suffix.
        /// </summary>
        private readonly string baza = "ZAM_" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly Process sklep;
        private readonly string sklepUrl;
        private readonly Settings settings;
        /// <summary>
        /// bledy receives every message passed to the logger's third callback (set in the
        /// constructor); komunikaty receives message box texts read by ZamknijKomunikaty.
        /// </summary>
        private readonly List<string> bledy = new List<string>(), komunikaty = new List<string>();
        private PrimaryForm okno;

        public ZamowieniaTests()
        {
            // Standard output is redirected, which needs UseShellExecute = false, so the service's
            // address can be read from it.
            sklep = Process.Start(new ProcessStartInfo("dotnet", $"\"{Stubs}/BaseLinker/bin/Debug/BaseLinker.dll\"") { UseShellExecute = false, RedirectStandardOutput = true });
            sklepUrl = sklep.StandardOutput.ReadLine().Substring("LISTENING ".Length);
            // Each test starts from the default settings.
            string puste = Path.GetTempFileName();
            // Loading "{}" from a temporary file goes through the normal load path with no stored
            // values; the file is removed right after loading.
            File.WriteAllText(puste, "{}");
            Settings.LoadSettings(puste);
            File.Delete(puste);
            // Tests later assert on this same object after using the windows, so the assignments
            // below configure the application under test.
            settings = Settings.GetInstance();
            using (var klucz = Registry.CurrentUser.CreateSubKey(@"Software\ErpStandIn"))
                klucz.SetValue("Serwer", $"Data Source=127.0.0.1,{Port};User ID=sa;Password={Haslo};Encrypt=false");
            settings.MssqlSerwer = "127.0.0.1," + Port;
            // The ERP company name and the SQL database are the same per-test database.
            settings.MssqlBazaDanych = settings.ErpFirma = baza;
            settings.MssqlUser = "sa";
            settings.MssqlHaslo = Haslo;
            settings.MssqlNT = settings.ErpSerwerKluczaWlasny = false;
            settings.ErpUser = "ADMIN";
            settings.ErpHaslo = "tajne";
            settings.ErpWersjaApi = null;
            settings.ShopApiToken = "test-token";
            settings.ShopApiUrl = sklepUrl;
            // Starts with no chosen statuses; tests either tick one in the status list or add one
            // directly.
            settings.ZamowieniaPobieraneStatusy = new List<StatusZamowienia>();
            // The first two callbacks discard their messages.
            Utilities.Logger.GetInstance().Konfiguracja(x => { }, x => { }, bledy.Add);
        }

        public void Dispose()
        {
            // ReloadSettings is set before the window is closed, then the form is disposed so no
            // window carries over into the next test.
            if (okno != null) { okno.ReloadSettings = true; okno.Close(); okno.Dispose(); }
            // The licence is static, so it would otherwise leak into the next test.
            LicencjaManager.LicencjaProgramu = null;
            // The shop process is killed only if it is still running; Kill on a process that has
            // already exited would throw.
            if (!sklep.HasExited) sklep.Kill();
            // Pooled connections from the application would keep the databases in use and make the
            // drops below fail.
            SqlConnection.ClearAllPools();
            // Each drop is guarded by DB_ID because not every test creates both databases; the
            // 'xl' call in Firma names no "_KNF" database.
            foreach (var b in new[] { baza, baza + "_KNF" })
                Sql("master", $"IF DB_ID('{b}') IS NOT NULL DROP DATABASE {b}");
        }

        /// <summary>Creates the ERP company with the operator ADMIN (an Optima one has its configuration database).</summary>
        private void Firma(string erp = "optima")
        {
            // Any value other than "optima" takes the second branch, e.g. "xl" passes a single
            // database name and sets ErpTypEnum.Comarch.
            bool optima = erp == "optima";
            Sql("master", $"EXEC sp_standin_create_erp '{erp}', '{baza}'" + (optima ? $", '{baza}_KNF'" : ""));
            // The operator's table and database depend on the kind: CDN.Operatorzy in baza_KNF, or
            // CDN.OpeKarty in baza itself.
            Sql(optima ? baza + "_KNF" : baza, optima ? "INSERT INTO CDN.Operatorzy (Ope_Kod, Ope_Haslo) VALUES ('ADMIN', 'tajne')" : "INSERT INTO CDN.OpeKarty (Ope_Ident, Ope_Haslo) VALUES ('ADMIN', 'tajne')");
            settings.ErpTyp = optima ? Utilities.ErpTypEnum.Optima : Utilities.ErpTypEnum.Comarch;
            // This is set for both kinds, even though the 'xl' call above names no such database.
            settings.MssqlBazaKonfiguracyjna = baza + "_KNF";
            // Called last, once the ERP type and database names are already in settings.
            AktualizacjaSkryptowDB.AktualizujSkryptyNaDB();
        }

        private static object Sql(string bazaDanych, string zapytanie, params object[] parametry)
        {
            // Pooling=false gives each call its own physical connection, closed at the end of the
            // using block, so these helper calls leave nothing pooled behind.
            using (var c = new SqlConnection($"Server=127.0.0.1,{Port};Database={bazaDanych};User ID=sa;Password={Haslo};Encrypt=false;Pooling=false"))
            {
                c.Open();
                var cmd = new SqlCommand(zapytanie, c);
                // Parameters are named by position: the first extra argument is @p0, the second
                // @p1, and so on.
                for (int i = 0; i < parametry.Length; i++) cmd.Parameters.AddWithValue("@p" + i, parametry[i]);
                // ExecuteScalar gives the first column of the first row, or null when there is no
                // row; a SQL NULL comes back as DBNull and is turned into null, so Assert.Null
                // covers both cases.
                var w = cmd.ExecuteScalar();
                return w == DBNull.Value ? null : w;
            }
        }

        /// <summary>
        /// Runs against the test's own company database.
        /// </summary>
        private object Erp(string zapytanie, params object[] parametry) => Sql(baza, zapytanie, parametry);

        /// <summary>Calls the shop API directly, as the shop's own panel would.</summary>
        private JObject Api(string metoda, object parametry = null)
        {
            using (var klient = new WebClient())
            {
                // Sends token, method and JSON-encoded parameters ("{}" when none) as a form post
                // to the shop's URL, and parses the reply as JSON.
                var pola = new NameValueCollection { { "token", "test-token" }, { "method", metoda }, { "parameters", JsonConvert.SerializeObject(parametry ?? new { }) } };
                return JObject.Parse(System.Text.Encoding.UTF8.GetString(klient.UploadValues(sklepUrl, pola)));
            }
        }

        /// <summary>An order with one product and a delivery put into the shop, as a marketplace would.</summary>
        private int Zamowienie(int status, string nip) => (int)Api("addOrder", new
        {
            order_status_id = status, email = "kupiec@example.com", phone = "500100200", payment_method = "Przelew", delivery_method = "Kurier", delivery_price = 15m, currency = "PLN",
            delivery_fullname = "Jan Nowak", delivery_address = "Polna 1", delivery_postcode = "00-001", delivery_city = "Miasto", delivery_country_code = "PL",
            invoice_fullname = "Jan Nowak", invoice_company = "Firma " + nip, invoice_nip = nip, invoice_address = "Polna 1", invoice_postcode = "00-001", invoice_city = "Miasto", invoice_country = "Polska", invoice_country_code = "PL",
            want_invoice = 1, products = new[] { new { sku = "SOK1", name = "Sok", price_brutto = 12.3m, tax_rate = 23, quantity = 2 } }
        })["order_id"];

        /// <summary>An order already in the ERP: a reservation (RO), its line, and the sync row that pairs it with a shop order.</summary>
        private int ZamowienieWErp(int shopId, string nrListu = null)
        {
            // A null nrListu is passed as DBNull, because AddWithValue with a plain null leaves
            // the parameter unsent and the command fails. The document number embeds the shop id,
            // e.g. shopId 42 gives 'RO/42/2024'.
            Erp("INSERT INTO CDN.TraNag (TrN_TypDokumentu, TrN_Rodzaj, TrN_NumerPelny, TrN_DataWys, TrN_Waluta, TrN_NrListuPrzewozowego, TrN_PodNazwa1, TrN_OdbNazwa1) VALUES (308, 308000, 'RO/' + CAST(@p0 AS varchar) + '/2024', GETDATE(), 'PLN', @p1, 'Jan Nowak', 'Jan Nowak')", shopId, (object)nrListu ?? DBNull.Value);
            // The new header's id is read back as the highest TrN_TrNID, so no other TraNag insert
            // may happen in between.
            int id = Convert.ToInt32(Erp("SELECT MAX(TrN_TrNID) FROM CDN.TraNag"));
            // The line mirrors the shop order's product: SOK1, quantity 2, gross 24.6 = 2 × 12.3,
            // rate 23.
            Erp("INSERT INTO CDN.TraElem (TrE_TrNId, TrE_TwrKod, TrE_TwrNazwa, TrE_TwrTyp, TrE_Ilosc, TrE_WartoscBruttoWal, TrE_Stawka) VALUES (@p0, 'SOK1', 'Sok', 1, 2, 24.6, 23)", id);
            // With shopId 0 the order stays ERP-only, with no sync row; the test that sends orders
            // to the shop uses this. The row written here has ESZ_Kierunek 0, while that test
            // looks up a row with ESZ_Kierunek 1.
            if (shopId > 0)
                Erp("INSERT INTO norbeza.CtiECommerceSynchroZamowienia (ESZ_ErpID, ESZ_ShopID, ESZ_ShopStatusID, ESZ_DataDodaniaDoErp, ESZ_Kierunek) VALUES (@p0, @p1, 1, GETDATE(), 0)", id, shopId);
            return id;
        }

        /// <summary>Pumps the message loop; message boxes are read and closed as they come.</summary>
        private void Czekaj(int ms, Func<bool> koniec = null)
        {
            var stoper = Stopwatch.StartNew();
            // The loop ends when ms have elapsed or koniec returns true, whichever comes first;
            // without koniec it always waits the full time.
            while (stoper.ElapsedMilliseconds < ms && !(koniec?.Invoke() ?? false))
            {
                // DoEvents runs queued window messages and timer ticks on this thread while the
                // test waits.
                Application.DoEvents();
                ZamknijKomunikaty();
                // A 20 ms pause between passes keeps the loop from spinning.
                Thread.Sleep(20);
            }
        }

        private void ZamknijKomunikaty()
        {
            // Forms are matched by type name and visibility. ToList takes a copy first, because
            // closing a form changes OpenForms during the loop.
            foreach (Form o in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name == "MessageBoxForm" && x.Visible).ToList())
            {
                // The text is read by reflection from the private field msgbox_text before the box
                // is closed.
                komunikaty.Add((string)o.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(o));
                o.Close();
            }
        }

        /// <summary>
        /// Searches all nested controls by name and takes the first match. First throws when there
        /// is none, and the cast throws when the control is of another type.
        /// </summary>
        private static T Znajdz<T>(Control rodzic, string nazwa) where T : Control => (T)rodzic.Controls.Find(nazwa, true).First();

        /// <summary>Opens the main window on the orders tab, with a licence for the given NIP.</summary>
        private Control Zakladka(string nip = "1234567890")
        {
            // Kept in the field so Dispose can close the window even when the test fails.
            okno = new PrimaryForm(true);
            // Message boxes are modal: a timer reads and closes them wherever they open.
            var zamykanie = new System.Windows.Forms.Timer { Interval = 100 };
            zamykanie.Tick += (s, e) => ZamknijKomunikaty();
            zamykanie.Start();
            // Disposing the timer with the window stops it from ticking after the form is gone.
            okno.FormClosed += (s, e) => zamykanie.Dispose();
            okno.Show();
            // One second of message pumping lets the window load before the licence is applied.
            Czekaj(1000);
            // The licence is set only after the window is shown, then applied through
            // DostosowanieWidokuDoLicencji. Assistance ends one year from today, and the NIP
            // defaults to 1234567890.
            LicencjaManager.LicencjaProgramu = new LicencjonowanieLib.Licencja { NIP = nip, CL_ProcesID = 1, DataKoncaAsysty = DateTime.Today.AddYears(1) };
            okno.DostosowanieWidokuDoLicencji();
            var zakladki = Znajdz<TabControl>(okno, "zakladkiTC");
            // Single throws unless exactly one tab has this caption.
            zakladki.SelectedTab = zakladki.TabPages.Cast<TabPage>().Single(x => x.Text == "Zamówienia");
            Czekaj(500);
            return zakladki.SelectedTab;
        }

        /// <summary>Runs a job button and waits until the job ends and the tabs unlock.</summary>
        private void Zadanie(Control zakladka, string przycisk)
        {
            ((Button)Znajdz<Control>(zakladka, przycisk)).PerformClick();
            // Waits up to 60 s for zakladkiTC to be enabled again; the assertion then fails the
            // test if it is still disabled.
            Czekaj(60000, () => okno.Controls.Find("zakladkiTC", true)[0].Enabled);
            Assert.True(okno.Controls.Find("zakladkiTC", true)[0].Enabled);
        }

        /// <summary>Clicks a button that opens a window, lets it load, does akcja on it, then closes it.</summary>
        private void Okno(Control rodzic, string przycisk, Action<Form> akcja) => Okno(() => ((Button)Znajdz<Control>(rodzic, przycisk)).PerformClick(), akcja, przycisk);

        /// <summary>
        /// The click may not return until the opened window closes, as with a modal dialog, so the
        /// work happens in a timer tick that fires during the click. Forms open before the click
        /// are recorded so the new one can be told apart. Once otworz returns, the timer is
        /// disposed, so only a window opened while the click runs is handled.
        /// </summary>
        private void Okno(Action otworz, Action<Form> akcja, string przycisk = null)
        {
            var przed = Application.OpenForms.Cast<Form>().ToList();
            var zegar = new System.Windows.Forms.Timer { Interval = 100 };
            Exception blad = null;
            bool otwarte = false;
            zegar.Tick += (s, e) =>
            {
                // Forms open before the click, hidden forms and message boxes are skipped; nowe[0]
                // is the window under test.
                var nowe = Application.OpenForms.Cast<Form>().Where(x => !przed.Contains(x) && x.Visible && x.GetType().Name != "MessageBoxForm").ToList();
                if (nowe.Count == 0) return;
                // Stopped first, so the Czekaj calls below, and any nested Okno inside akcja,
                // which pump messages, do not run this handler again.
                zegar.Stop();
                otwarte = true;
                // Exceptions from akcja, including failed asserts, are caught and stored, because
                // an exception thrown in a timer tick would not reach the test method. They are
                // rethrown after otworz returns. Whatever happens, the window is then closed and
                // given 300 ms; if it is still visible, open message boxes are closed and the form
                // is disposed.
                try { Czekaj(1500); akcja(nowe[0]); }
                catch (Exception ex) { blad = ex; }
                finally { nowe[0].Close(); Czekaj(300); if (nowe[0].Visible) { ZamknijKomunikaty(); nowe[0].Dispose(); } }
            };
            zegar.Start();
            otworz();
            zegar.Dispose();
            // A short pump lets the closed window's remaining messages run before the checks.
            Czekaj(200);
            // The exception is wrapped with the same message, and the original is kept as
            // InnerException.
            if (blad != null) throw new Exception(blad.Message, blad);
            // Fails with the button's name when no new window appeared while the click ran.
            Assert.True(otwarte, "Nie otworzyło się okno " + przycisk);
        }

        /// <summary>
        /// Sets a name template in KonfiguracjaNazwForm the way a user would: the default query,
        /// its test (which runs it on the ERP) and saving it; returns the test's result.
        /// </summary>
        private string Szablon(Control rodzic, string przycisk)
        {
            // Assigned inside the callback, which runs before Okno returns; if no window opens,
            // Okno fails before anything is returned.
            string wynik = null;
            Okno(rodzic, przycisk, f =>
            {
                ((Button)Znajdz<Control>(f, "przywrocDomyslneZapytanieBtn")).PerformClick();
                ((Button)Znajdz<Control>(f, "testZapytaniaBtn")).PerformClick();
                // Read after the test click and before saving, so this is the output of the
                // default query run on the ERP.
                wynik = Znajdz<Control>(f, "wynikZapytaniaTxtBox").Text;
                ((Button)Znajdz<Control>(f, "zapiszZapytanieBtn")).PerformClick();
            });
            return wynik;
        }

        /// <summary>
        /// Three shop orders are created: two in status 1, one of them with the NIP of the seeded
        /// contractor STALY, and one in status 2. Only status 1 is chosen below.
        /// </summary>
        [Fact]
        public void PobieranieZamowien_WybraneStatusy_SzablonyNazw_KontrahentNowyLubRozpoznany_PotemJednoPoId()
        {
            Firma();
            Erp("INSERT INTO CDN.Towary (Twr_Kod, Twr_Nazwa, Twr_Typ) VALUES ('SOK1', 'Sok', 1), ('KURIER', 'Kurier', 0)");
            Erp("INSERT INTO CDN.FormyPlatnosci (FPl_Nazwa) VALUES ('PRZELEW')");
            Erp("INSERT INTO CDN.Kontrahenci (Knt_Kod, Knt_Nip, Knt_Nazwa1) VALUES ('STALY', '7770001111', 'Stały klient')");
            // wRealizacji has status 2 and no NIP; the sync-row count of 2 below shows it was
            // skipped.
            int nowy = Zamowienie(1, "5260250274"), staly = Zamowienie(1, "7770001111"), wRealizacji = Zamowienie(2, "");
            var zakladka = Zakladka();

            ((Button)Znajdz<Control>(zakladka, "wczytajListeStatusowZamowienBtn")).PerformClick();
            // After loading, the list holds "Wszystkie" followed by the shop's four statuses, so
            // item 1 is "Nowe zamówienia", which settings records as Id 1.
            var statusy = Znajdz<RadCheckedDropDownList>(zakladka, "StatusZamowieniaChBList");
            Assert.Equal(new[] { "Wszystkie", "Nowe zamówienia", "W realizacji", "Wysłane", "Anulowane" }, statusy.Items.Select(x => x.Text));
            statusy.Items[1].Checked = true;
            Assert.Equal(1, settings.ZamowieniaPobieraneStatusy.Single().Id);

            // A query naming a parameter the template does not have gets the SQL error; the next one works.
            Okno(zakladka, "parowanieFormPlatnosciBtn", f =>
            {
                Znajdz<Control>(f, "zapytanieSqlTxtBox").Text = "select @Nieznany";
                ((Button)Znajdz<Control>(f, "testZapytaniaBtn")).PerformClick();
            });
            // The SQL error arrives as a message box; its text quotes the unknown parameter name.
            Assert.Contains(komunikaty, x => x.Contains("\"@Nieznany\""));
            // The default payment query returns the name seeded in CDN.FormyPlatnosci.
            Assert.Equal("PRZELEW", Szablon(zakladka, "parowanieFormPlatnosciBtn"));
            // Only saving the default delivery query matters here; its test result is not checked.
            Szablon(zakladka, "parowanieUslugDostawyBtn");
            Okno(zakladka, "pobieranieKontrahentowBtn", f =>
            {
                // With NIP matching on, the order carrying 7770001111 is tied to STALY, while the
                // order with the other NIP gets a new contractor.
                Znajdz<RadCheckBox>(f, "KontrahenciIdentyfikujPoNipChB").Checked = true;
                Szablon(f, "konfTworzeniaNazwyNabywcyBtn");
                Szablon(f, "konfTworzeniaKodowKontrahentaBtn");
            });
            Zadanie(zakladka, "pobieranieZamowienBtn");

            Assert.Empty(bledy);
            // Two rows, not three: the order in status 2 was not fetched.
            Assert.Equal(2, Convert.ToInt32(Erp("SELECT COUNT(*) FROM norbeza.CtiECommerceSynchroZamowienia")));
            Assert.Equal("STALY", Erp("SELECT Knt_Kod FROM CDN.Kontrahenci JOIN CDN.TraNag ON TrN_PodmiotID = Knt_KntId JOIN norbeza.CtiECommerceSynchroZamowienia ON ESZ_ErpID = TrN_TrNID WHERE ESZ_ShopID = @p0", staly));
            // The new contractor's name is the invoice company followed by the full name, e.g.
            // "Firma 5260250274" + " " + "Jan Nowak".
            Assert.Equal("Firma 5260250274 Jan Nowak", Erp("SELECT Knt_Nazwa1 FROM CDN.Kontrahenci JOIN CDN.TraNag ON TrN_PodmiotID = Knt_KntId JOIN norbeza.CtiECommerceSynchroZamowienia ON ESZ_ErpID = TrN_TrNID WHERE ESZ_ShopID = @p0", nowy));

            // One order by its id: only that one of the new orders in the chosen statuses comes.
            int jedno = Zamowienie(1, ""), inne = Zamowienie(1, "");
            // A non-zero order id limits the next run to that one order, so inne, though also in
            // status 1, gets no sync row.
            Znajdz<NumericUpDown>(zakladka, "IdKonkretnegoZamowieniaNum").Value = jedno;
            Zadanie(zakladka, "pobieranieZamowienBtn");
            Assert.NotNull(Erp("SELECT ESZ_ErpID FROM norbeza.CtiECommerceSynchroZamowienia WHERE ESZ_ShopID = @p0", jedno));
            Assert.Null(Erp("SELECT ESZ_ErpID FROM norbeza.CtiECommerceSynchroZamowienia WHERE ESZ_ShopID = @p0", inne));
        }

        [Fact]
        public void PobieranieZamowien_BledneHasloErp_KonczySieKomunikatemErp_IZakladkiSaOdblokowane()
        {
            // Uses the 'xl' kind with a wrong operator password; the job must still end with the
            // tabs re-enabled, which Zadanie asserts.
            Firma("xl");
            settings.ErpHaslo = "zle";
            var zakladka = Zakladka();
            Zadanie(zakladka, "pobieranieZamowienBtn");
            // The failure shows as a message box starting with "Wystąpił błąd" and containing the
            // login error, and no order is written.
            Assert.Contains(komunikaty, x => x.StartsWith("Wystąpił błąd") && x.Contains("Błąd logowania"));
            Assert.Equal(0, Convert.ToInt32(Erp("SELECT COUNT(*) FROM norbeza.CtiECommerceSynchroZamowienia")));
        }

        [Fact]
        public void AktualizacjaStatusow_WedlugStatusuWybranegoWKonfiguracji()
        {
            Firma();
            int zamowienie = Zamowienie(1, "");
            ZamowienieWErp(zamowienie);
            var zakladka = Zakladka();
            // Value 2 becomes the status set after fetching; the next line shows the choice
            // reached settings.
            Okno(zakladka, "parowanieStatusowBtn", f => Znajdz<RadDropDownList>(f, "StatusyPoPobraniuCB").SelectedValue = 2);
            Assert.Equal(2, settings.StatusyPoPobraniu);

            // The shop order is paired through the sync row that ZamowienieWErp wrote.
            Zadanie(zakladka, "aktualizujStatusyZamBtn");

            // The order created in status 1 must now have status 2 in the shop.
            Assert.Equal(2, (int)Api("getOrders", new { order_id = zamowienie })["orders"][0]["order_status_id"]);
            Assert.Empty(bledy);
        }

        [Fact]
        public void PrzesylanieFaktur_DoSeriiWybranejWKonfiguracji_ZWydrukamiDlaSklepow()
        {
            Firma();
            int zamowienie = Zamowienie(1, "");
            int ro = ZamowienieWErp(zamowienie);
            // The invoice header is linked to the RO through CDN.TraNagRelacje; the MAX subquery
            // picks the invoice just inserted.
            Erp("INSERT INTO CDN.TraNag (TrN_TypDokumentu, TrN_Rodzaj, TrN_NumerPelny, TrN_DataWys) VALUES (302, 302000, 'FA/1/2024', GETDATE())");
            Erp("INSERT INTO CDN.TraNagRelacje (TrR_TrNId, TrR_RelTrNId) VALUES (@p0, (SELECT MAX(TrN_TrNID) FROM CDN.TraNag))", ro);
            var zakladka = Zakladka();
            Okno(zakladka, "konfiguracjaWysylkiFakturBtn", f =>
            {
                // Only one series, "Faktury", is offered, and it has value 1.
                Assert.Equal("Faktury", Znajdz<RadDropDownList>(f, "WysylkaFakturSeriaFakturySklepCB").Items.Single().Text);
                Znajdz<RadDropDownList>(f, "WysylkaFakturSeriaFakturySklepCB").SelectedValue = 1;
                // PDF generation is switched off.
                Znajdz<RadCheckBox>(f, "WysylkaFakturGenerujPdfFakturyChB").Checked = false;
                Znajdz<RadCheckBox>(f, "WysylkaFakturIndywidWydrukiDlaMarketplacowChB").Checked = true;
                Okno(f, "konfWydrukowDlaMarketpacowBtn", w =>
                {
                    var sklepy = Znajdz<RadGridView>(w, "wydrukiSklepowRGV");
                    // The marketplace grid lists two shop sources, compared here sorted by name.
                    // The "Sklep internetowy" row gets print id 7, which settings stores for shop
                    // id 1.
                    Assert.Equal(new[] { "Osobiście/tel.", "Sklep internetowy" }, sklepy.Rows.Select(x => (string)x.Cells["SklepNazwa"].Value).OrderBy(x => x));
                    sklepy.Rows.Single(x => (string)x.Cells["SklepNazwa"].Value == "Sklep internetowy").Cells["WydrukId"].Value = 7;
                });
            });
            Assert.Equal(1, settings.WysylkaFakturSeriaFakturySklep);
            Assert.Equal(7, settings.WysylkaFakturIndywWydrukDlaSklepuList.Single(x => x.SklepId == 1).Wydruk.WydrukId);

            Zadanie(zakladka, "przeslijFakturyBtn");

            // The shop holds exactly one invoice for the order, in series 1, and the ERP records
            // one sent invoice.
            Assert.Equal(1, (int)Api("getInvoices", new { order_id = zamowienie })["invoices"].Single()["series_id"]);
            Assert.Equal(1, Convert.ToInt32(Erp("SELECT COUNT(*) FROM norbeza.CtiECommerceWysylkaFaktur")));
            Assert.Empty(bledy);
        }

        [Fact]
        public void PrzesylanieZamowienErp_DoSklepuZeStatusemZKonfiguracji()
        {
            Firma();
            // An RO with no shop id and no sync row, so the job has to send it as a new shop
            // order.
            int ro = ZamowienieWErp(0);
            var zakladka = Zakladka();
            // The send button must be visible under the licence set by Zakladka.
            Assert.True(Znajdz<Control>(zakladka, "przeslijZamowieniaBtn").Visible);
            Okno(zakladka, "konfiguracjaWysylkaZamowienBtn", f =>
            {
                Znajdz<RadCheckBox>(f, "WysylkaZamPrzesylajZamDoSklepuChB").Checked = true;
                Znajdz<RadCheckBox>(f, "WysylkaZamWysylajRezerwacjeChB").Checked = true;
                Znajdz<RadCheckBox>(f, "WysylkaZamRezerwacjeBuforChB").Checked = true;
                Znajdz<RadCheckBox>(f, "WysylkaZamRezerwacjePotwierdzoneChB").Checked = true;
                // The date filter starts yesterday, so the RO dated today with GETDATE() falls
                // inside it.
                Znajdz<DateTimePicker>(f, "WysylkaZamRezerwacjeDataOdDTP").Value = DateTime.Today.AddDays(-1);
                // Value 3 is the status the sent order should get in the shop.
                Znajdz<RadDropDownList>(f, "WysylkaZamStatusPrzeslanegoZamowieniaCB").SelectedValue = 3;
            });

            Zadanie(zakladka, "przeslijZamowieniaBtn");

            // The job records the sent order with ESZ_Kierunek = 1 and its new shop id; that shop
            // order must have status 3.
            int shopId = Convert.ToInt32(Erp("SELECT ESZ_ShopID FROM norbeza.CtiECommerceSynchroZamowienia WHERE ESZ_ErpID = @p0 AND ESZ_Kierunek = 1", ro));
            Assert.Equal(3, (int)Api("getOrders", new { order_id = shopId })["orders"][0]["order_status_id"]);
            Assert.Empty(bledy);
        }

        [Fact]
        public void ListyPrzewozowe_PrzeslanieZErpIPobranieZeSklepu()
        {
            Firma();
            int wyslane = Zamowienie(1, ""), odebrane = Zamowienie(1, "");
            // wyslane's RO carries list number PKG1 and courier type 7. odebrane's RO has no
            // number; instead the shop gets package DPD777 for it.
            Erp("UPDATE CDN.TraNag SET TrN_NrListuPrzewozowegoTypKuriera = 7 WHERE TrN_TrNID = @p0", ZamowienieWErp(wyslane, "PKG1"));
            int ro = ZamowienieWErp(odebrane);
            Api("createPackageManual", new { order_id = odebrane, courier_code = "dpd", package_number = "DPD777", pickup_date = 0 });
            var zakladka = Zakladka();
            Okno(zakladka, "konfiguracjaDodatkowaBtn", f =>
            {
                Znajdz<RadRadioButton>(f, "ZamKonfDodatPoleListPrzewozowyPoleListuRB").IsChecked = true;
                Znajdz<RadRadioButton>(f, "ZamKonfDodatPoleKurierPoleKurierRB").IsChecked = true;
                Znajdz<RadCheckBox>(f, "ZamKonfDodatPrzesylajNrListuZErpChB").Checked = true;
                Znajdz<RadRadioButton>(f, "ZamKonfDodatDokPrzechowujacyNrListuRoRB").IsChecked = true;
            });

            // Sending runs before fetching, each as its own job.
            Zadanie(zakladka, "przeslijNrListowPrzewozowychBtn");
            Zadanie(zakladka, "pobierzNrListowPrzewozowychBtn");

            // PKG1 must reach the shop for wyslane, and DPD777 must come back into the RO of
            // odebrane.
            Assert.Equal("PKG1", (string)Api("getOrderPackages", new { order_id = wyslane })["packages"][0]["courier_package_nr"]);
            Assert.Equal("DPD777", Erp("SELECT TrN_NrListuPrzewozowego FROM CDN.TraNag WHERE TrN_TrNID = @p0", ro));
            Assert.Empty(bledy);
        }
            [Fact]
        public void PobieranieZamowien_ZAtrybutemPolemDodatkowymIAktualizacjaKontrahenta_UstawionymiWOknachKonfiguracji()
        {
            Firma();
            Erp("INSERT INTO CDN.Towary (Twr_Kod, Twr_Nazwa, Twr_Typ) VALUES ('SOK1', 'Sok', 1), ('KURIER', 'Kurier', 0)");
            Erp("INSERT INTO CDN.FormyPlatnosci (FPl_Nazwa) VALUES ('PRZELEW')");
            Erp("INSERT INTO CDN.Kontrahenci (Knt_Kod, Knt_Nip, Knt_Nazwa1, Knt_Miasto, Knt_Ulica, Knt_KodPocztowy) VALUES ('STALY', '7770001111', 'Stały klient', 'Stare', 'Stara 5', '11-111')");
            // Defines the document attribute UWAGI that the attribute query below fills.
            Erp("INSERT INTO CDN.DefAtrybuty (DeA_Kod, DeA_Typ, DeA_Format) VALUES ('UWAGI', 4, 1)");
            int zamowienie = Zamowienie(1, "7770001111");
            // Status 1 is added to settings directly instead of through the status list.
            settings.ZamowieniaPobieraneStatusy.Add(new StatusZamowienia(1, "Nowe zamówienia"));
            // The payment, delivery and buyer templates stay as a new settings file has them: the job runs the defaults their windows show.
            var zakladka = Zakladka();

            Okno(zakladka, "pobieranieKontrahentowBtn", f =>
            {
                Znajdz<RadCheckBox>(f, "KontrahenciIdentyfikujPoNipChB").Checked = true;
                Znajdz<RadCheckBox>(f, "KontrahenciAktualizujKartotekiChB").Checked = true;
                // Of the contractor fields, only the city is chosen for updating.
                Okno(f, "konfAktualizowanychDanychBtn", d => Znajdz<RadCheckBox>(d, "KontrahenciAktualizujMiastoChB").Checked = true);
                Okno(f, "konfTworzeniaNazwyOdbiorcyBtn", n =>
                {
                    // The recipient-name query joins the buyer's full name and the shop order id,
                    // e.g. "ODB: Jan Nowak 17" for order 17.
                    Znajdz<Control>(n, "zapytanieSqlTxtBox").Text = "select 'ODB: '+@ImieNazwisko+' '+@IdZamówienia";
                    ((Button)Znajdz<Control>(n, "zapiszZapytanieBtn")).PerformClick();
                });
            });
            // These two flags are set in settings directly rather than through their windows.
            settings.KonfZamowieniaUstawiajDaneKntNaDokumencie = settings.KonfZamowieniaOdbiorcaAktualizujNazwa = true;
            Okno(zakladka, "konfiguracjaDodatkowaBtn", f =>
            {
                Znajdz<RadCheckBox>(f, "ZamKonfDodatDodawajAtrybutyDodatkoweChB").Checked = true;
                // The UWAGI row gets a constant query, so the attribute value is "PILNE".
                Okno(f, "konfguratorAtrybutowDodatkowychBtn", a => Znajdz<RadGridView>(a, "atrybutyZapytaniaRGV").Rows.Single(x => (string)x.Cells["Kod"].Value == "UWAGI").Cells["Zapytanie"].Value = "select 'PILNE'");
            });
            Okno(zakladka, "konfPolDodatkowychBtn", f =>
            {
                var pola = Znajdz<RadGridView>(f, "polaDodatkoweZapytaniaRGV");
                // The grid's single row is made current and selected, so the private method
                // modyfikujZapytanie, invoked by reflection, opens the query window for that row.
                pola.Rows.Single().IsCurrent = pola.Rows.Single().IsSelected = true;
                Okno(() => f.GetType().GetMethod("modyfikujZapytanie", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f, null), n =>
                {
                    Znajdz<Control>(n, "zapytanieSqlTxtBox").Text = "select 'ERP-' + @NrZamERP";
                    ((Button)Znajdz<Control>(n, "zapiszZapytanieBtn")).PerformClick();
                });
            });
            // Exactly one extra field ends up with a non-empty query, and it is field 101.
            Assert.Equal(101, settings.KonfZamowieniaPoleDodatZapytanieList.Single(x => x.Zapytanie != "").PoleId);

            Zadanie(zakladka, "pobieranieZamowienBtn");

            // Besides errors, the shop layer logs the extra fields it sends at error level.
            Assert.DoesNotContain(bledy, x => !x.StartsWith("{"));
            // Only the city was chosen for updating: "Miasto" comes from the order, while the
            // street and postcode keep the seeded "Stara 5" and "11-111".
            Assert.Equal("Miasto Stara 5 11-111", Erp("SELECT Knt_Miasto + ' ' + Knt_Ulica + ' ' + Knt_KodPocztowy FROM CDN.Kontrahenci WHERE Knt_Kod = 'STALY'"));
            Assert.Equal("PILNE", Erp("SELECT DAt_WartoscTxt FROM CDN.DokAtrybuty JOIN CDN.DefAtrybuty ON DeA_DeAId = DAt_DeAId WHERE DeA_Kod = 'UWAGI'"));
            // A single TraNag row exists, so this reads the recipient name written for the fetched
            // order.
            Assert.Equal("ODB: Jan Nowak " + zamowienie, Erp("SELECT TrN_OdbNazwa1 FROM CDN.TraNag"));
            string numer = (string)Erp("SELECT TrN_NumerPelny FROM CDN.TraNag");
            // Field 101 in the shop holds "ERP-" followed by the ERP document number, read back
            // from that single TraNag row.
            Assert.Equal("ERP-" + numer, (string)Api("getOrders", new { order_id = zamowienie, include_custom_extra_fields = true })["orders"][0]["custom_extra_fields"]["101"]);
        }

        [Fact]
        public void PobieranieZamowienXl_ZAdresemDocelowymUstawionymWOknieKontrahentow()
        {
            Firma("xl");
            // The 'xl' kind uses CDN.TwrKarty and CDN.KntKarty instead of the tables seeded in the
            // other tests.
            Erp("INSERT INTO CDN.TwrKarty (Twr_Kod, Twr_Nazwa, Twr_Typ) VALUES ('SOK1', 'Sok', 1), ('KURIER', 'Kurier', 4)");
            // Two CDN.Konfig values under the same number; the payment query below returns
            // "PRZELEW BANKOWY", yet the order ends up with "Przelew bankowy 14 dni".
            Erp("INSERT INTO CDN.Konfig (Kon_Numer, Kon_Wartosc) VALUES (736, 'Przelew bankowy 14 dni'), (736, 'Gotówka')");
            // Pairs ERP id 1 with shop rate 23, the product's rate; the next test leaves this out
            // on purpose.
            Erp("INSERT INTO norbeza.CtiECommerceStawkiVatSparowane (EV_ErpID, EV_ShopStawkaWartosc) VALUES (1, 23)");
            Erp("INSERT INTO CDN.KntKarty (Knt_Akronim, Knt_Nip, Knt_Nazwa1) VALUES ('STALY', '7770001111', 'Stały klient')");
            Zamowienie(1, "7770001111");
            settings.ZamowieniaPobieraneStatusy.Add(new StatusZamowienia(1, "Nowe zamówienia"));
            settings.KonfZamowieniaUstawiajMagazynNaPodstawieStatusuZeSklepu = true;
            // Orders in status 1 are assigned warehouse MAG.
            settings.KonfZamowieniaStatusMagazynList = new List<StatusMagazyn> { new StatusMagazyn(1, "Nowe zamówienia", "MAG") };
            settings.ZamowieniaTworzenieNazwyFormyPlatnosci.Zapytanie = "select 'PRZELEW BANKOWY'";
            settings.ZamowieniaTworzenieKoduUslugiDostawy.Zapytanie = "select 'KURIER'";
            var zakladka = Zakladka();
            Okno(zakladka, "pobieranieKontrahentowBtn", f =>
            {
                Znajdz<RadCheckBox>(f, "KontrahenciIdentyfikujPoNipChB").Checked = true;
                var adresDocelowy = Znajdz<RadCheckBox>(f, "KontrahenciUstawiajAdresDocelowyChB");
                // In this case the target-address option must be shown.
                Assert.True(adresDocelowy.Visible);
                adresDocelowy.Checked = true;
                // Only the city has to match when comparing addresses.
                Okno(f, "konfAdresowKontahentaBtn", a => Znajdz<RadCheckBox>(a, "KntAdresZgodneMiastoChB").Checked = true);
            });

            Zadanie(zakladka, "pobieranieZamowienBtn");

            Assert.Empty(bledy);
            // Exactly one order header is written.
            Assert.Equal(1, Convert.ToInt32(Erp("SELECT COUNT(*) FROM CDN.ZamNag")));
            // The order names its payment method, the new delivery address and the warehouse.
            Assert.Equal("Polna 1 Przelew bankowy 14 dni MAG", Erp("SELECT KnA_Ulica + ' ' + ZaN_FormaNazwa + ' ' + MAG_Kod FROM CDN.ZamNag JOIN CDN.KntAdresy ON KnA_GIDNumer = ZaN_AdwNumer " +
                "JOIN CDN.KntKarty ON Knt_GIDNumer = KnA_KntNumer JOIN CDN.Magazyny ON MAG_GIDNumer = ZaN_MagNumer WHERE Knt_Akronim = 'STALY' AND KnA_Miasto = 'Miasto'"));
        }

        [Fact]
        public void PobieranieZamowienXl_BladPozycji_NieZostawiaZapisanegoNaglowka()
        {
            Firma("xl");
            // Products and payment are seeded as in the previous test, but no VAT pairing is
            // added.
            Erp("INSERT INTO CDN.TwrKarty (Twr_Kod, Twr_Nazwa, Twr_Typ) VALUES ('SOK1', 'Sok', 1), ('KURIER', 'Kurier', 4)");
            Erp("INSERT INTO CDN.Konfig (Kon_Numer, Kon_Wartosc) VALUES (736, 'Przelew bankowy 14 dni')");
            Zamowienie(1, "7770001111");
            settings.ZamowieniaPobieraneStatusy.Add(new StatusZamowienia(1, "Nowe zamówienia"));
            settings.ZamowieniaTworzenieNazwyFormyPlatnosci.Zapytanie = "select 'PRZELEW BANKOWY'";
            settings.ZamowieniaTworzenieKoduUslugiDostawy.Zapytanie = "select 'KURIER'";
            var zakladka = Zakladka();

            // No VAT rate is paired, so the order fails at its first line, after its header is saved.
            Zadanie(zakladka, "pobieranieZamowienBtn");
            // Running the job a second time checks that a retry also leaves no header or sync row
            // behind.
            Zadanie(zakladka, "pobieranieZamowienBtn");

            // The error about the missing VAT pairing is logged instead of shown, and both tables
            // stay empty.
            Assert.Contains(bledy, x => x.Contains("Nie znaleziono sparowanej stawki VAT"));
            Assert.Equal(0, Convert.ToInt32(Erp("SELECT COUNT(*) FROM CDN.ZamNag")));
            Assert.Equal(0, Convert.ToInt32(Erp("SELECT COUNT(*) FROM norbeza.CtiECommerceSynchroZamowienia")));
        }

        [Fact]
        public void OknaKonfiguracji_LadujaListyIZapisujaWybor()
        {
            Firma();
            Erp("INSERT INTO CDN.DefAtrybuty (DeA_Kod, DeA_Typ, DeA_Format) VALUES ('KNT', 2, 1)");
            Erp("INSERT INTO CDN.Towary (Twr_Kod, Twr_Nazwa, Twr_Typ) VALUES ('KURIER', 'Kurier', 0)");
            // A sales-invoice definition with a numbering template, so the configuration lists
            // have an ERP document to offer.
            Erp("INSERT INTO CDN.DokDefinicje (DDf_Symbol, DDf_Klasa, DDf_Numeracja) VALUES ('FS', 302, '@symbol/@numer')");
            var zakladka = Zakladka();
            // Returns the item texts of a named drop-down in the given window.
            Func<Form, string, List<string>> pozycje = (f, lista) => Znajdz<RadDropDownList>(f, lista).Items.Select(x => x.Text).ToList();

            Okno(zakladka, "konfiguracjaSymboleBtn", f =>
            {
                // The symbol list starts with "Domyślny", followed by the RO symbol.
                Assert.Equal(new[] { "Domyślny", "RO" }, pozycje(f, "SymboleZamSymbolPodGospodarczyCB"));
                // The advanced symbol template must produce a result when run on the ERP.
                Assert.NotNull(Szablon(f, "zaawansowanaKonfSymboluZamBtn"));
            });
            // The series list also starts with "Domyślny".
            Okno(zakladka, "konfiguracjaSerieBtn", f => Assert.Equal("Domyślny", pozycje(f, "SerieZamSeriiOsFizycznaCB")[0]));
            Assert.NotNull(Szablon(zakladka, "zaawansowanaKonfOpisuZamowieniaBtn"));
            Okno(zakladka, "konfiguracjaZamowienBtn", f =>
            {
                Znajdz<RadCheckBox>(f, "KonfZamowieniaUstawiajMagazynNaPodstawieStatusuZeSklepuChB").Checked = true;
                Znajdz<RadCheckBox>(f, "KonfZamowieniaUstawiajAtrybutNaPodstawieStatusuZeSklepuChB").Checked = true;
                Okno(f, "ParowanieStatusyZeSklepuMagErpBtn", m =>
                {
                    // Picked in the cell's editor and left open: closing the window commits it.
                    var siatka = Znajdz<RadGridView>(m, "statusyMagazynyRGV");
                    // BeginEdit opens the cell's editor; the grid hosts a DataGridView whose
                    // editing control is a ComboBox, and its "MAGAZYN" entry is selected.
                    siatka.Rows.First().Cells["Magazyn"].BeginEdit();
                    var lista = (ComboBox)siatka.Controls.OfType<DataGridView>().Single().EditingControl;
                    lista.SelectedIndex = lista.FindStringExact("MAGAZYN");
                });
                // One row for each of the four statuses the shop lists.
                Okno(f, "ParowanieStatusyZeSklepuAtrErpBtn", a => Assert.Equal(4, Znajdz<RadGridView>(a, "statusyAtrybutyRGV").Rows.Count));
                Znajdz<RadCheckBox>(f, "KonfZamowieniaUstawiajDaneKntNaDokumencieChB").Checked = true;
                Okno(f, "konfAktualizowanychDanychNabywcyOdbiorcyBtn", d => Znajdz<RadCheckBox>(d, "KonfZamowieniaOdbiorcaAktualizujEmailChB").Checked = true);
            });
            // The warehouse chosen in the cell editor reached settings for the first status.
            Assert.Equal("MAGAZYN", settings.KonfZamowieniaStatusMagazynList.First().Magazyn);
            Assert.True(settings.KonfZamowieniaOdbiorcaAktualizujEmail);
            Okno(zakladka, "konfiguracjaDodatkowaBtn", f =>
            {
                Znajdz<RadRadioButton>(f, "ZamKonfDodatPoleKurierNaPodstawieUslugiRB").IsChecked = true;
                // The service-to-courier grid shows the single service item seeded above, KURIER.
                Okno(f, "ZamKonfDodatParowanieUslugZKurieremBtn", u => Assert.Equal("KURIER", (string)Znajdz<RadGridView>(u, "uslugaKurierRGV").Rows.Single().Cells["UslugaErpKod"].Value));
            });
            Okno(zakladka, "pobieranieKontrahentowBtn", f => Okno(f, "konfTworzeniaKntWErpBtn", t => Znajdz<RadCheckBox>(t, "KontrahenciWeryfikujWBialejLiscieChB").Checked = true));
            // The white-list check set in a window nested two levels deep reaches settings.
            Assert.True(settings.KontrahenciWeryfikujWBialejLiscie);
            Assert.Empty(bledy);
        }
    }
}
