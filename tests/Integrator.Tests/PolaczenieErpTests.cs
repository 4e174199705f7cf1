/*
 * Tests the ERP connection tab of the main window against a freshly created SQL Server database.
 * The constructor creates a uniquely named database through a server procedure, points the shared
 * Settings singleton at it and clears the licence; Dispose clears the connection pools and drops
 * the database. Each test runs inside ZOknem, which shows a PrimaryForm, pumps its message loop,
 * runs the test's action and then closes the form. Kliknij clicks a button while a WinForms timer
 * answers and closes every other visible form, so modal dialogs opened by the click do not block
 * the test.
 */
using Integrator_eCommerce;
using Models;
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Integrator.Tests
{
    /// <summary>The ERP connection tab of the main window, on the SQL Server stand-in.</summary>
    public class PolaczenieErpTests : IDisposable
    {
        /// <summary>
        /// The server port comes from SQLSTANDIN_PORT when it is set, otherwise 14330.
        /// </summary>
        private static readonly string Port = Environment.GetEnvironmentVariable("SQLSTANDIN_PORT") ?? "14330";
        private const string Haslo = "StandIn1!";
        /// <summary>
        /// Eight hex characters from a new Guid keep each test instance's database name apart from
        /// every other run.
        /// </summary>
        private readonly string baza = "CDN_Okno" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public PolaczenieErpTests()
        {
            // Runs on master because the test database does not exist yet.
            Sql("master", "EXEC sp_standin_create_erp 'optima', '" + baza + "'");
            var settings = Settings.GetInstance();
            settings.ErpTyp = Utilities.ErpTypEnum.Optima;
            settings.MssqlSerwer = "127.0.0.1," + Port;
            settings.MssqlBazaDanych = baza;
            settings.MssqlUser = "sa";
            settings.MssqlHaslo = Haslo;
            settings.MssqlNT = false;
            settings.ErpFirma = "Firma testowa";
            settings.ErpUser = "ADMIN";
            // With no licence the main window shows only the connection tab, which the tests
            // assert.
            LicencjonowanieLib.Licencja licencja = null;
            LicencjaManager.LicencjaProgramu = licencja;
        }

        public void Dispose()
        {
            // Pooled connections opened by the program keep the database in use, and DROP DATABASE
            // fails while they stay open.
            SqlConnection.ClearAllPools();
            Sql("master", "DROP DATABASE " + baza);
        }

        /// <summary>
        /// Pooling is off, so this helper leaves no open connection behind; it returns the first
        /// column of the first row, or null.
        /// </summary>
        private static object Sql(string bazaDanych, string zapytanie)
        {
            using (var polaczenie = new SqlConnection("Server=127.0.0.1," + Port + ";Database=" + bazaDanych + ";User ID=sa;Password=" + Haslo + ";Encrypt=false;Pooling=false"))
            {
                polaczenie.Open();
                return new SqlCommand(zapytanie, polaczenie).ExecuteScalar();
            }
        }

        /// <summary>Pumps the message loop while a timer answers every window that opens over the main one.</summary>
        private static void Czekaj(int ms, Action<Form> odpowiedz = null)
        {
            var stoper = Stopwatch.StartNew();
            while (stoper.ElapsedMilliseconds < ms)
            {
                // Lets the window handle its queued messages, paint and timer events while the
                // test waits.
                Application.DoEvents();
                // The open forms are copied with ToList first because the answer may close a form
                // and change OpenForms during enumeration.
                if (odpowiedz != null)
                    foreach (Form okno in Application.OpenForms.Cast<Form>().Where(x => !(x is PrimaryForm) && x.Visible).ToList())
                        odpowiedz(okno);
                // A short sleep between passes keeps the loop from spinning.
                Thread.Sleep(20);
            }
        }

        /// <summary>Clicks a button and lets every dialog it opens be answered, then closed.</summary>
        private static void Kliknij(Control przycisk, Action<Form> odpowiedz = null)
        {
            // A modal dialog opened by PerformClick blocks the call until it closes, but its modal
            // loop still raises this timer's Tick, which answers and closes the dialog.
            var zegar = new System.Windows.Forms.Timer { Interval = 200 };
            zegar.Tick += (s, e) =>
            {
                foreach (Form okno in Application.OpenForms.Cast<Form>().Where(x => !(x is PrimaryForm) && x.Visible).ToList())
                {
                    odpowiedz?.Invoke(okno);
                    okno.Close();
                }
            };
            zegar.Start();
            ((Button)przycisk).PerformClick();
            // The timer is stopped only after the click returns, and 300 ms of pumping then lets
            // the remaining work finish.
            zegar.Stop();
            zegar.Dispose();
            Czekaj(300);
        }

        private static T Znajdz<T>(Control rodzic, string nazwa) where T : Control
        {
            // Searches every descendant; Single throws when the name is missing or appears more
            // than once.
            return (T)rodzic.Controls.Find(nazwa, true).Single();
        }

        private static void ZOknem(Action<PrimaryForm> akcja)
        {
            using (var okno = new PrimaryForm(true))
            {
                okno.Show();
                // 1.5 s of pumping lets the form finish loading before the action reads its
                // controls.
                Czekaj(1500);
                // ReloadSettings is set and the window closed on every path, including a failed
                // assertion.
                try { akcja(okno); }
                finally { okno.ReloadSettings = true; okno.Close(); }
            }
        }

        [Fact]
        public void MainWindow_OpensOnTheConnectionTab_WithTheSavedSettings_AndEditsChangeThem()
        {
            ZOknem(okno =>
            {
                // The fields show the values the constructor put into Settings.
                Assert.Equal("127.0.0.1," + Port, Znajdz<Control>(okno, "mssqlSerwerCB").Text);
                Assert.Equal(baza, Znajdz<Control>(okno, "mssqlBazaDanychCB").Text);
                Assert.Equal("ADMIN", Znajdz<Control>(okno, "erpUserTxtBox").Text);
                // Without a licence only the connection tab is shown.
                Assert.Single(Znajdz<TabControl>(okno, "zakladkiTC").TabPages.Cast<TabPage>());

                // Edits go straight into the Settings singleton, with no save step, as the next
                // two assertions show.
                Znajdz<Control>(okno, "mssqlUserTxtBox").Text = "operator";
                Znajdz<Control>(okno, "erpFirmaTxtBox").Text = "Inna firma";
                Assert.Equal("operator", Settings.GetInstance().MssqlUser);
                Assert.Equal("Inna firma", Settings.GetInstance().ErpFirma);
            });
        }

        [Fact]
        public void DatabaseList_ComesFromTheServer()
        {
            ZOknem(okno => Assert.Contains(baza, Znajdz<PolaczenieErpUC>(okno, "polaczenieErpUC").downloadSQLDataBases()));
        }

        [Fact]
        public void MssqlTest_CreatesTheProgramTables_OnlyWithTheRightPassword()
        {
            ZOknem(okno =>
            {
                // With the wrong password the test button must not create the program's table;
                // with the right one the table exists, so the count goes from 0 to 1.
                Settings.GetInstance().MssqlHaslo = "zle";
                Kliknij(Znajdz<Control>(okno, "testujPolaczenieMssqlBtn"));
                Assert.Equal(0, Convert.ToInt32(Sql(baza, "SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'CtiECommerceUstawienia'")));

                Settings.GetInstance().MssqlHaslo = Haslo;
                Kliknij(Znajdz<Control>(okno, "testujPolaczenieMssqlBtn"));
                Assert.Equal(1, Convert.ToInt32(Sql(baza, "SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'CtiECommerceUstawienia'")));
            });
        }

        [Fact]
        public void ApiVersionChosenInItsForm_IsStored()
        {
            // The version is chosen only for XL, whose login panel holds the button.
            Settings.GetInstance().ErpTyp = Utilities.ErpTypEnum.Comarch;
            // Cleared so the final assertion can pass only if the form stores a version.
            Settings.GetInstance().ErpWersjaApi = null;
            // The answer picks the last item of WersjaApiCB when that combo box is in the window;
            // other windows are closed without an answer.
            ZOknem(okno => Kliknij(Znajdz<Control>(okno, "erpWyborWersjiApiBtn"), wybor =>
            {
                var lista = wybor.Controls.Find("WersjaApiCB", true).SingleOrDefault() as ComboBox;
                if (lista != null)
                    lista.SelectedIndex = lista.Items.Count - 1;
            }));
            Assert.StartsWith("XL_", Settings.GetInstance().ErpWersjaApi);
        }

        [Fact]
        public void LicenceFile_IsRefused_AndTheLicensedTabsStayHidden()
        {
            ZOknem(okno =>
            {
                // The dialogs the button opens are closed without an answer, so no licence is
                // loaded and the view stays as it was without one.
                Kliknij(Znajdz<Control>(okno, "wczytajPlikLicencjiBtn"));
                Assert.Null(LicencjaManager.LicencjaProgramu);
                Assert.Single(Znajdz<TabControl>(okno, "zakladkiTC").TabPages.Cast<TabPage>());
                Assert.Contains("Brak aktywnej licencji", Znajdz<Control>(okno, "licencjaTrescTxtBox").Text);
            });
        }
    }
}
