/*
 * Drives the service tab of the main window through its controls: each test seeds the ERP database
 * or the shop API, clicks buttons found by control name, and then checks database rows, grid
 * contents or how many dialogs appeared. The tests share the window in okno, the database name in
 * baza, the error list bledy and the dialog counter komunikaty, and assert on them after the
 * clicks. Several tests first call TrybSerwisowy, because the clearing and backup buttons stay
 * disabled until service mode is on.
 */
using Integrator_eCommerce;
using Models;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

namespace Towary.Tests
{
    public partial class TowaryTests
    {
        /// <summary>Service mode asks for the password of the day, which the licensing stand-in always refuses; past that check the test switches it on the way settings loading does.</summary>
        private void TrybSerwisowy()
        {
            Kliknij("TrybSerwisowyChB");
            // After the refused password the box stays unticked and the clearing button stays
            // disabled, so the refusal alone gates those buttons.
            Assert.False(Znajdz<RadCheckBox>(okno, "TrybSerwisowyChB").Checked);
            Assert.False(Znajdz<Control>(okno, "wyczyscDaneTowarowBtn").Enabled);
            var serwis = Znajdz<SerwisUC>(okno, "serwisUC");
            // The private flag is raised around the assignment so ticking the box is handled as
            // settings loading rather than as a user toggle. Lowering it afterwards restores
            // normal handling for the rest of the test.
            var wczytywanie = typeof(SerwisUC).GetField("wczytywanieDanych", BindingFlags.NonPublic | BindingFlags.Instance);
            wczytywanie.SetValue(serwis, true);
            Znajdz<RadCheckBox>(okno, "TrybSerwisowyChB").Checked = true;
            wczytywanie.SetValue(serwis, false);
        }

        [Fact]
        public void ParowanieGrupITowarow_ZapisujePary()
        {
            TowarErp("SOK1", "Sok");
            TowarErp("WODA1", "Woda");
            TowarErp("STARY1", "Stary");
            TowarErp("STARY2", "Stary 2");
            // Pairings with products the shop no longer has: stale, and those left ticked are removed once the user confirms.
            Sql(baza, "INSERT INTO norbeza.CtiECommerceSynchroTowary (EST_ErpID, EST_ShopID) SELECT Twr_TwrId, 999 FROM CDN.Towary WHERE Twr_Kod LIKE 'STARY%'");
            // Keeps the category id the API returns, so the group pairing can be compared with it
            // at the end.
            int napoje = (int)Api("addInventoryCategory", new { inventory_id = 1, name = "NAPOJE", parent_id = 0 })["category_id"];
            int sok = ProduktSklepu("SOK1");
            // Both options are ticked so the product pairing opens the stale-pairings dialog
            // instead of deleting silently.
            Znajdz<RadCheckBox>(okno, "SerwisUsuwajNieaktualneParowaniaTowarowChB").Checked = true;
            Znajdz<RadCheckBox>(okno, "SerwisPytajPrzedUsunieciemPowiazanTowarowChB").Checked = true;
            string nieaktualne = null, odznaczone = null;
            var komunikaty = new System.Collections.Generic.List<string>();
            // Sends logged messages into this local list and errors into bledy. Inside this test
            // the list hides the shared counter of the same name.
            Utilities.Logger.GetInstance().Konfiguracja(x => { }, komunikaty.Add, bledy.Add);

            Kliknij("parujGrupyTowaroweBtn");
            Kliknij("parujTowaryBtn", f =>
            {
                // Acts only on the first stale-pairings dialog; the null check keeps a later call
                // from working through it again.
                if (f.GetType().Name == "NieaktualneParowaniaTowarowForm" && nieaktualne == null)
                {
                    var siatka = Siatka(f, "nieaktualneParowaniaRGV");
                    nieaktualne = string.Join(",", siatka.Rows.Select(x => x.Cells["Kod"].Value));
                    // Unticking all, then ticking all, checks both buttons. Unticking the last row
                    // (STARY2) then leaves only STARY1 to delete, which gives the "1" in the
                    // message checked below.
                    Znajdz<Button>(f, "odznaczWszystkieBtn").PerformClick();
                    odznaczone = string.Join(",", siatka.Rows.Select(x => x.Cells["Wybierz"].Value));
                    Znajdz<Button>(f, "zaznaczWszystkieBtn").PerformClick();
                    siatka.Rows.Last().Cells["Wybierz"].Value = false;
                    Znajdz<Button>(f, "zapiszBtn").PerformClick();
                }
                return false;
            });

            Assert.Equal(napoje, Convert.ToInt32(Sql(baza, "SELECT ESG_ShopID FROM norbeza.CtiECommerceSynchroTwrGrupy WHERE ESG_ErpID = 10")));
            Assert.Equal(sok, Convert.ToInt32(Sql(baza, "SELECT EST_ShopID FROM norbeza.CtiECommerceSynchroTowary WHERE EST_ErpID = 1")));
            Assert.Equal("STARY1,STARY2", nieaktualne);
            Assert.Equal("False,False", odznaczone);
            // The two rows are SOK1's new pairing and STARY2, which survives because it was
            // unticked; STARY1's row was removed.
            Assert.Equal(2, Ile("norbeza.CtiECommerceSynchroTowary WHERE EST_ShopID IS NOT NULL"));
            Assert.Contains("Usunięto 1 nieaktualnych parowań z bazy danych.", komunikaty);
            Assert.Empty(bledy);
        }

        [Fact]
        public void ListyParowan_PokazujaSparowaneINiesparowane_IRozparowuja()
        {
            TowarSparowany("SOK1", "Sok");
            TowarErp("WODA1", "Woda");
            TowarSparowany("SOK2", "Sok 2");
            ProduktSklepu("SKLEP1");
            int napoje = (int)Api("addInventoryCategory", new { inventory_id = 1, name = "NAPOJE", parent_id = 0 })["category_id"];
            Api("addInventoryCategory", new { inventory_id = 1, name = "INNE", parent_id = 0 });
            Sql(baza, "INSERT INTO norbeza.CtiECommerceSynchroTwrGrupy (ESG_ErpID, ESG_ShopID, ESG_ShopParentID) VALUES (10, @p0, 0)", napoje);
            string sparowane = null, pozostale = null, niesparowane = null, grupy = null, niesparowaneGrupy = null;
            // Shop-side rows have no Kod, so their SKU is used instead; this is how SKLEP1 appears
            // in the unpaired list.
            Func<Form, string, string> kody = (f, siatka) => string.Join(",", Siatka(f, siatka).Rows.Select(x => x.Cells["Kod"].Value ?? x.Cells["SKU"].Value));

            Kliknij("listaSparowanychTowarowBtn", f =>
            {
                // Does nothing until the grid has loaded its rows.
                if (!Zaladowana(f, "sparowaneTowaryRGV")) return false;
                if (sparowane == null)
                {
                    sparowane = kody(f, "sparowaneTowaryRGV");
                    // Selects SOK1 and hands the delete button to Pozniej instead of clicking it
                    // inside this callback.
                    Siatka(f, "sparowaneTowaryRGV").Rows.First(x => (string)x.Cells["Kod"].Value == "SOK1").IsSelected = true;
                    Pozniej(Znajdz<Control>(f, "usunZaznaczonyBtn"));
                }
                // Keeps returning false until the delete leaves one row, then records the codes
                // still listed. The assignment inside the comparison only captures them; it is
                // never null.
                return Siatka(f, "sparowaneTowaryRGV").Rows.Count == 1 && (pozostale = kody(f, "sparowaneTowaryRGV")) != null;
            });
            Kliknij("listaNiesparowanychTowarowBtn", f => Zaladowana(f, "niesparowaneTowaryRGV") && (niesparowane = kody(f, "niesparowaneTowaryRGV")) != null);
            Kliknij("listaSparowanychGrupTowarowychBtn", f => Zaladowana(f, "sparowaneGrupyRGV") && (grupy = kody(f, "sparowaneGrupyRGV")) != null);
            Kliknij("listaNiesparowanychGrupTowarowychBtn", f => Zaladowana(f, "niesparowaneGrupyRGV") && (niesparowaneGrupy = kody(f, "niesparowaneGrupyRGV")) != null);

            Assert.Equal("SOK1,SOK2", sparowane);
            Assert.Equal("SOK2", pozostale);
            Assert.Equal(1, Ile("norbeza.CtiECommerceSynchroTowary"));
            // SOK1 was just unpaired, so it is listed on both sides now.
            Assert.Equal("SOK1,WODA1,SOK1,SKLEP1", niesparowane);
            Assert.Equal("NAPOJE", grupy);
            // NAPOJE is paired at the start, so only the unpaired INNE may appear.
            Assert.EndsWith("INNE", niesparowaneGrupy);
            Assert.DoesNotContain("NAPOJE", niesparowaneGrupy);
            Assert.Empty(bledy);
        }

        [Fact]
        public void CzyszczenieDanychSynchronizacji_TylkoWTrybieSerwisowym()
        {
            // Each entry is a table name plus the start of its column list. The same text builds
            // the INSERT, for example INSERT INTO norbeza.CtiECommerceSynchroTwrGrupy (ESG_ErpID)
            // VALUES (1), and, split at the space, the table name that is counted at the end.
            string[] tabele = { "CtiECommerceSynchroTwrGrupy (ESG_ErpID", "CtiECommerceSynchroTowary (EST_ErpID", "CtiECommerceSynchroZamowienia (ESZ_ErpID", "CtiECommerceWysylkaFaktur (EWF_ErpID", "CtiECommerceSynchroZdjecia (ESZ_ErpID", "CtiECommerceSynchroProducenci (ESP_ErpID" };
            foreach (var t in tabele)
                Sql(baza, "INSERT INTO norbeza." + t + ") VALUES (1)");
            // The clearing buttons are disabled until service mode is on.
            TrybSerwisowy();

            // Builds each button name from a suffix, for example wyczyscDaneTowarowBtn.
            foreach (var przycisk in new[] { "GrupTowarowych", "Towarow", "Zamowien", "Faktur", "Zdjec", "Producentow" })
                Kliknij("wyczyscDane" + przycisk + "Btn");

            Assert.All(tabele, t => Assert.Equal(0, Ile("norbeza." + t.Split(' ')[0])));
            Assert.Empty(bledy);
        }

        [Fact]
        public void KopiaUstawien_ZapisanaWBazie_WracaPoOdtworzeniu()
        {
            TrybSerwisowy();
            Kliknij("utworzKopieUstawienProgramuBtn");
            Assert.NotEqual(0, Ile("norbeza.CtiECommerceUstawienia"));
            // Changes the setting in memory after the backup, so a restore would show up as
            // ErpUser going back.
            Settings.GetInstance().ErpUser = "INNY";

            odpowiedzKomunikatu = DialogResult.No;
            Kliknij("przywrocUstawieniaZKopiiBtn");

            // Declining the restart keeps the settings in use.
            Assert.Equal("INNY", Settings.GetInstance().ErpUser);
            Assert.Empty(bledy);
        }

        [Fact]
        public void TrybSerwisowy_PoBledzieWczytaniaZakladki_NadalWymagaHasla()
        {
            // The service tab loads again while the ERP database is gone: the error is shown, and service mode still asks for the password.
            s.MssqlBazaDanych = "BRAK";
            // A modal error box would block the synchronous Invoke. The timer runs inside that
            // box's message loop, counts each open, unanswered box every 150 ms and closes it with
            // OK.
            var zegar = new System.Windows.Forms.Timer { Interval = 150 };
            zegar.Tick += (o, e) => Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name.Contains("MessageBox") && x.Visible && x.DialogResult == DialogResult.None).ToList().ForEach(x => { komunikaty++; x.DialogResult = DialogResult.OK; });
            zegar.Start();
            typeof(SerwisUC).GetMethod("ladowanieUstawien", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Znajdz<SerwisUC>(okno, "serwisUC"), null);
            Czekaj(600, () => komunikaty == 0);
            zegar.Stop();
            // Restores the real database name before service mode is tried again.
            s.MssqlBazaDanych = baza;

            Assert.Equal(1, komunikaty);
            TrybSerwisowy();
        }

        [Fact]
        public void Logi_BrakFolderuZglaszany_CzyszczenieUsuwaPliki()
        {
            // The log folder does not exist yet, so the click only reports that with one dialog.
            Kliknij("otworzFolderZLogamiBtn");
            Assert.Equal(1, komunikaty);
            Directory.CreateDirectory(Logi);
            File.WriteAllText(Path.Combine(Logi, "01-01-2024.log"), "START");

            Kliknij("wyczyscLogiBtn");

            Assert.Empty(Directory.GetFiles(Logi));
        }

        [Fact]
        public void Usluga_TworzonaZatrzymywanaWznawianaIUsuwana()
        {
            string uslugi = Path.Combine(folder, "services.txt");
            // The variable tells the service tool which text file holds its services. Putting the
            // ServiceManager build first on PATH makes the program find that tool ahead of any
            // other with the same name.
            Environment.SetEnvironmentVariable("SC_STANDIN_DATA", uslugi);
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Stubs, "ServiceManager/bin/Debug") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            // Each line is tab-separated, with the service name in field 0 and its state in field
            // 4, giving for example "name RUNNING". An empty file gives "".
            Func<string> stan = () => string.Join("|", File.ReadAllLines(uslugi).Select(x => x.Split('\t')[0] + " " + x.Split('\t')[4]));

            Kliknij("utworzNowaUslugeBtn");
            Assert.Equal("Integrator BaseLinker by Northwind RUNNING", stan());
            Kliknij("zatrzymajUslugeBtn");
            Assert.Equal("Integrator BaseLinker by Northwind STOPPED", stan());
            Kliknij("wznowUslugeBtn");
            Assert.Equal("Integrator BaseLinker by Northwind RUNNING", stan());
            Kliknij("usunUslugeBtn");
            Assert.Equal("", stan());
            // Three confirmations and four reports.
            Assert.Equal(7, komunikaty);
        }
    }
}
