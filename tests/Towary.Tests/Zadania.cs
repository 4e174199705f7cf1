/*
 * Drives the scheduled-task feature of the main window. Tasks are added through the task tab's
 * editor or written straight to the tasks file with Models.Zadanie.Zadanie.SaveTasks, and a fresh
 * PrimaryForm from NoweOkno reads that file on load. Uruchom calls WykonajZaplanowaneZadania with
 * a chosen clock time, so due-ness and rescheduling can be tested without waiting. Afterwards the
 * file is read back with LoadTasks to see which tasks stayed and when they run next. The static
 * checks CzyZadanieDoWykonania and NastepnyCzasWykonania are called directly to test hour windows
 * and weekdays.
 */
using Integrator_eCommerce;
using Models.Zadanie;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

namespace Towary.Tests
{
    /// <summary>The scheduled tasks: the list on their tab and the runner of PrimaryForm.</summary>
    public partial class TowaryTests
    {
        /// <summary>
        /// Uses the task type as Id, so a list built with this helper has distinct ids only while
        /// its types differ. coMin is the repeat interval in minutes and stays 0 for tasks that do
        /// not repeat.
        /// </summary>
        private static Zadanie Zadanie(ZadanieTypEnum typ, CzasWykonaniaTypEnum czas, DateTime planowany, int coMin = 0) =>
            new Zadanie { Id = (int)typ, ZadanieTyp = typ, CzasWykonaniaTyp = czas, PlanowanyCzasWykonania = planowany, PowtarzanieCoMin = coMin };

        private static void Uruchom(PrimaryForm f, DateTime teraz)
        {
            // The run is asynchronous. Czekaj is given a condition that holds while the returned
            // task is unfinished, so the assertions that follow see the file and grid as they are
            // after the run.
            Task zadania = f.WykonajZaplanowaneZadania(teraz);
            Czekaj(100, () => !zadania.IsCompleted);
        }

        /// <summary>A main window started anew, which reads the tasks file on load; the test's licence is set again after it.</summary>
        private PrimaryForm NoweOkno()
        {
            okno.ReloadSettings = true;
            var nowe = new PrimaryForm(true);
            nowe.Show();
            Czekaj(500);
            nowe.ReloadSettings = true;
            LicencjaManager.LicencjaProgramu = new LicencjonowanieLib.Licencja { NIP = "5260250274", CL_ProcesID = 1, DataKoncaAsysty = DateTime.Today.AddYears(1) };
            // Applies the licence just assigned to the new window's view, so the controls it
            // governs match the test's licence.
            nowe.DostosowanieWidokuDoLicencji();
            return nowe;
        }

        [Fact]
        public void Zadanie_DodaneNaLiscie_ZapisujeSieIWracaPrzyNastepnymStarcie()
        {
            // The task tab is opened and given 300 ms before its editor controls are set.
            Znajdz<TabControl>(okno, "zakladkiTC").SelectedTab = Znajdz<TabPage>(okno, "zadaniaTP");
            Czekaj(300);
            Znajdz<RadDropDownList>(okno, "zadanieTypCB").SelectedValue = ZadanieTypEnum.PrzesylanieCen;
            Znajdz<RadDropDownList>(okno, "czasWykonaniaTypCB").SelectedValue = CzasWykonaniaTypEnum.CoMin;
            Znajdz<RadSpinEditor>(okno, "powtarzanieCoMinSE").Text = "15";
            // Adding writes the task at once. The file is read back right after the click and must
            // hold exactly one task, with the chosen type and the 15-minute interval.
            Kliknij("dodajBtn");

            var zapisane = Models.Zadanie.Zadanie.LoadTasks(Zadania).Single();
            Assert.Equal(ZadanieTypEnum.PrzesylanieCen, zapisane.ZadanieTyp);
            Assert.Equal(15, zapisane.PowtarzanieCoMin);
            // A second window shows the task survives a restart, because that window only knows
            // the task from the file it loads.
            using (var nastepne = NoweOkno())
            {
                Znajdz<TabControl>(nastepne, "zakladkiTC").SelectedTab = Znajdz<TabPage>(nastepne, "zadaniaTP");
                Czekaj(300);
                var lista = Znajdz<RadGridView>(nastepne, "zadaniaRGV");
                // The grid row is bound to a Zadanie, and the PrzesylanieCen type is shown by its
                // display name.
                Assert.Equal("Eksport cen towarów", ((Zadanie)lista.Rows.Single().DataBoundItem).NazwaZadania);
                nastepne.Close();
            }
        }

        [Fact]
        public void ZadaniaDoWykonania_EksportGrupIZdjec_PowtarzaneWracajaJednorazoweNie()
        {
            // The photo task needs a paired product and a folder source. One image file is written
            // under a subfolder named after the product's code, and the settings point the photo
            // source at that folder.
            int produkt = TowarSparowany("SOK1", "Sok");
            string zdjecia = Path.Combine(folder, "zdjecia");
            Directory.CreateDirectory(Path.Combine(zdjecia, "SOK1"));
            File.WriteAllBytes(Path.Combine(zdjecia, "SOK1", "1.jpg"), new byte[] { 0xFF, 0xD8, 0xFF, 0xE0, 1, 2, 3 });
            s.KonfZdjeciaZrodlo = Models.Zdjecie.ZrodloZdjecEnum.Folder;
            s.KonfZdjeciaSciezkaFolderu = zdjecia;
            // One clock value drives every run below, so planned times compare exactly. Both tasks
            // are planned a minute before it, so both are due at the first run.
            DateTime teraz = DateTime.Now;
            Models.Zadanie.Zadanie.SaveTasks(Zadania, new List<Zadanie> {
                Zadanie(ZadanieTypEnum.PrzesylanieGrupTowarowych, CzasWykonaniaTypEnum.CoMin, teraz.AddMinutes(-1), 10),
                Zadanie(ZadanieTypEnum.PrzesylanieZdjec, CzasWykonaniaTypEnum.Jednorazowo, teraz.AddMinutes(-1)) });
            using (var nowe = NoweOkno())
            {
                Znajdz<TabControl>(nowe, "zakladkiTC").SelectedTab = Znajdz<TabPage>(nowe, "zadaniaTP");
                Czekaj(300);
                // What the user is typing in the task editor stays through the run.
                Znajdz<RadDropDownList>(nowe, "zadanieTypCB").SelectedValue = ZadanieTypEnum.PrzesylanieCen;
                Znajdz<RadSpinEditor>(nowe, "powtarzanieCoMinSE").Text = "33";
                Uruchom(nowe, teraz);

                // The repeating task exported the goods groups, which appear as a NAPOJE shop
                // category. The one-off task sent the folder image as the product's first image.
                Assert.Contains(Api("getInventoryCategories", new { inventory_id = 1 })["categories"], x => (string)x["name"] == "NAPOJE");
                Assert.Equal("data:/9j/4AECAw==", (string)DaneProduktu(produkt)["images"]["0"]);
                var pozostale = Models.Zadanie.Zadanie.LoadTasks(Zadania);
                // Only the repeating task is left in the file. Its next time is counted from the
                // run time, not the planned one: planned at teraz-1 min and run at teraz, it comes
                // next at teraz+10 min rather than teraz+9.
                Assert.Equal(teraz.AddMinutes(10), pozostale.Single().PlanowanyCzasWykonania);
                // The task list shows what the file now holds.
                Assert.Equal(teraz.AddMinutes(10), (DateTime)Znajdz<RadGridView>(nowe, "zadaniaRGV").Rows.Single().Cells["PlanowanyCzasWykonania"].Value);
                Assert.Equal(ZadanieTypEnum.PrzesylanieCen, Znajdz<RadDropDownList>(nowe, "zadanieTypCB").SelectedValue);
                Assert.Equal(33m, Znajdz<RadSpinEditor>(nowe, "powtarzanieCoMinSE").Value);

                // Before its interval the repeating task waits; after it, it runs again.
                Uruchom(nowe, teraz.AddMinutes(5));
                // At teraz+5 min the planned teraz+10 has not been reached, so nothing runs and
                // the file is unchanged.
                Assert.Equal(teraz.AddMinutes(10), Models.Zadanie.Zadanie.LoadTasks(Zadania).Single().PlanowanyCzasWykonania);
                Uruchom(nowe, teraz.AddMinutes(10));
                // At teraz+10 the task runs, and its next time moves on by the 10-minute interval
                // to teraz+20.
                Assert.Equal(teraz.AddMinutes(20), Models.Zadanie.Zadanie.LoadTasks(Zadania).Single().PlanowanyCzasWykonania);
                nowe.Close();
            }
        }

        [Fact]
        public void ZadanieDoWykonania_TylkoWSwoichGodzinachIDniach_IGdyNicNieTrwa()
        {
            // A Monday at noon. The task runs daily between 8:00 and 16:00 on Mondays only, and
            // was planned for 11:00 that day.
            var poniedzialek = new DateTime(2026, 12, 14, 12, 0, 0);
            var zadanie = Zadanie(ZadanieTypEnum.PrzesylanieGrupTowarowych, CzasWykonaniaTypEnum.Codziennie, poniedzialek.AddHours(-1));
            zadanie.GodzinaOd = TimeSpan.FromHours(8);
            zadanie.GodzinaDo = TimeSpan.FromHours(16);
            zadanie.PowtarzanieDniList = new List<int> { (int)DayOfWeek.Monday };
            // At 12:00 every condition holds. At 10:00 the hour is inside the window, but the
            // planned 11:00 has not been reached. At 17:00 the hour is outside the window. Tuesday
            // at 12:00 is not a listed day.
            Assert.True(PrimaryForm.CzyZadanieDoWykonania(zadanie, poniedzialek));
            Assert.False(PrimaryForm.CzyZadanieDoWykonania(zadanie, poniedzialek.AddHours(-2)));
            Assert.False(PrimaryForm.CzyZadanieDoWykonania(zadanie, poniedzialek.AddHours(5)));
            Assert.False(PrimaryForm.CzyZadanieDoWykonania(zadanie, poniedzialek.AddDays(1)));
            // The daily next time keeps the planned 11:00 and moves one day on: Monday 12:00 plus
            // 23 hours is Tuesday 11:00.
            Assert.Equal(poniedzialek.AddHours(23), PrimaryForm.NastepnyCzasWykonania(zadanie, poniedzialek));

            // While a job started by hand runs, a due task waits.
            Models.Zadanie.Zadanie.SaveTasks(Zadania, new List<Zadanie> { Zadanie(ZadanieTypEnum.PrzesylanieGrupTowarowych, CzasWykonaniaTypEnum.Jednorazowo, DateTime.Now.AddMinutes(-1)) });
            // The shop's category count before the run is the baseline that shows the group export
            // did not run.
            int kategorie = Api("getInventoryCategories", new { inventory_id = 1 })["categories"].Count();
            using (var nowe = NoweOkno())
            {
                // Between PrzetwarzanieZadanStart and PrzetwarzanieZadanStop, the due one-off task
                // is passed over. It stays in the file and the category count is unchanged.
                nowe.PrzetwarzanieZadanStart();
                Uruchom(nowe, DateTime.Now);
                nowe.PrzetwarzanieZadanStop();
                Assert.Single(Models.Zadanie.Zadanie.LoadTasks(Zadania));
                Assert.Equal(kategorie, Api("getInventoryCategories", new { inventory_id = 1 })["categories"].Count());
                nowe.Close();
            }
        }
    }
}
