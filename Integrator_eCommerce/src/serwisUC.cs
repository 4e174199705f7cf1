/*
 * Backs the service panel of the integrator's main window. It loads and saves product-pairing
 * options, pairs products and product groups on worker threads, manages one background service by
 * a fixed name, and offers maintenance for logs, local transfer data and a settings backup. Each
 * option control writes straight into the shared Settings instance from its change handler, so
 * ladowanieUstawien raises wczytywanieDanych while it fills the controls, keeping those handlers
 * and the service-mode prompt from reacting to its own writes. The clean-up and backup buttons
 * start disabled and are enabled only while the service-mode box is checked, and checking it needs
 * a correct password from HasloDniaForm.
 */
using LicencjonowanieLib;
using Models;
using Models.Towar;
using ShopService;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Utilities;
using Utilities.ExtentionsMethods;

namespace Integrator_eCommerce
{
    public partial class SerwisUC : UserControl
    {
        /// <summary>
        /// Parent form, assigned in SerwisUC_Load and null until then. The pairing and restore
        /// handlers call into it, so they rely on Load having run first. It marks processing start
        /// and stop and receives the ReloadSettings flag before a restart.
        /// </summary>
        PrimaryForm primaryForm;

        /// <summary>
        /// True while ladowanieUstawien fills the controls; the combo handlers and the service-mode
        /// prompt read it to tell its changes from the user's. It stays true across that method's
        /// await, because the continuation resumes on the UI thread, and is cleared on both the
        /// success and the error path.
        /// </summary>
        bool wczytywanieDanych = false;

        /// <summary>
        /// Passed as the service name to every Usluga call and as the description on creation, so
        /// create, stop, resume and remove all address the same service; a service created under
        /// different text is not reached by these buttons.
        /// </summary>
        string opisUslugi = "Integrator BaseLinker by Northwind";

        public SerwisUC()
        {
            InitializeComponent();

            // The test button is hidden in the designer and shown only when a debugger is attached
            // at construction time.
            if (Debugger.IsAttached)
                testBtn.Visible = true;
        }

        private void SerwisUC_Load(object sender, EventArgs e)
        {
            // Load is the first point where the hosting form is known; the hard cast throws if the
            // control sits on any other form type.
            primaryForm = (PrimaryForm)(this.ParentForm);

            // The CTI test-mode button stays hidden unless the licensed NIP equals this literal.
            ctiTestModeBtn.Visible = LicencjaManager.LicencjaProgramu.NIP == "0000000000";

            // ladowanieUstawien is async void, so Load returns before the ERP field list arrives
            // and the combos are filled later.
            ladowanieUstawien();
        }

        private async void ladowanieUstawien()

        {
            try
            {
                // Raised before the checkboxes are set, because each assignment below fires a
                // CheckStateChanged handler.
                wczytywanieDanych = true;

                var settings = Settings.GetInstance();

                // These assignments fire handlers that write the same values back to Settings. The
                // Usuwaj handler also enables or disables the Pytaj box, so that box's enabled
                // state follows the saved Usuwaj value.
                SerwisParujWariantyChB.Checked = settings.SerwisParujWarianty;
                SerwisUsuwajNieaktualneParowaniaTowarowChB.Checked = settings.SerwisUsuwajNieaktualneParowaniaTowarow;
                SerwisPytajPrzedUsunieciemPowiazanTowarowChB.Checked = settings.SerwisPytajPrzedUsunieciemPowiazanTowarow;

                // The ERP field list is fetched on a worker thread so the UI stays responsive. If
                // it fails, control jumps to the catch and neither combo is filled.
                List<PoleParowaniaTowaru> polaParowaniaTowarowErpList = await Task.Run(() => ModelsService.GetInstance().Towar.PobierzListePolDoParowaniaTowarow());

                // The shop-field choices are the enum member names as strings, which is what the
                // shop-field handler later stores in SerwisPoleWSklepieParowaniaTowarow.
                SerwisPoleWSklepieParowaniaTowarowCB.DataSource = Enum.GetValues(typeof(PolaWSklepieDoParowaniaTowarowEnum))
                                                                            .Cast<PolaWSklepieDoParowaniaTowarowEnum>()
                                                                            .Select(x => x.ToString())
                                                                            .ToList();

                // Binding may select an item and fire SelectedIndexChanged while wczytywanieDanych
                // is still true. The handler then saves that item only if no ERP field is stored
                // yet, so on a fresh setup the bound selection becomes the stored default.
                SerwisPoleErpParowaniaTowarowCB.DataSource = polaParowaniaTowarowErpList;

                // Restores the stored shop field by its enum name; it is skipped when nothing is
                // stored, which leaves the binding's own selection in place.
                if (settings.SerwisPoleWSklepieParowaniaTowarow != null)
                    SerwisPoleWSklepieParowaniaTowarowCB.SelectedValue = settings.SerwisPoleWSklepieParowaniaTowarow;


                // The stored field is matched on Id and Typ rather than by reference, so an item
                // of the freshly fetched list becomes the selection; if no entry matches,
                // FirstOrDefault yields null.
                if (settings.SerwisPoleErpParowaniaTowarow != null)
                    SerwisPoleErpParowaniaTowarowCB.SelectedValue = polaParowaniaTowarowErpList.FirstOrDefault(x => x.Id == settings.SerwisPoleErpParowaniaTowarow.Id && x.Typ == settings.SerwisPoleErpParowaniaTowarow.Typ);


                // Cleared only after all selections are restored, so restore-driven selection
                // events are not saved over a value that is already stored.
                wczytywanieDanych = false;
            }
            catch (Exception ex)
            {
                // Reset here too; otherwise later user selections would keep being ignored
                // whenever a value is already stored.
                wczytywanieDanych = false;
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        /// <summary>
        /// Mirrors the service-mode box onto the eight buttons that clear local transfer data or
        /// handle the settings copy. The designer creates them disabled, so they can be used only
        /// while this box is checked.
        /// </summary>
        private void TrybSerwisowyChB_CheckStateChanged(object sender, EventArgs e)
        {
            wyczyscDaneGrupTowarowychBtn.Enabled = TrybSerwisowyChB.Checked;
            wyczyscDaneTowarowBtn.Enabled = TrybSerwisowyChB.Checked;
            wyczyscDaneZamowienBtn.Enabled = TrybSerwisowyChB.Checked;
            wyczyscDaneFakturBtn.Enabled = TrybSerwisowyChB.Checked;
            wyczyscDaneZdjecBtn.Enabled = TrybSerwisowyChB.Checked;
            wyczyscDaneProducentowBtn.Enabled = TrybSerwisowyChB.Checked;
            przywrocUstawieniaZKopiiBtn.Enabled = TrybSerwisowyChB.Checked;
            utworzKopieUstawienProgramuBtn.Enabled = TrybSerwisowyChB.Checked;
        }

        private void otworzFolderZLogamiBtn_Click(object sender, EventArgs e)
        {
            try
            {

                // Checked first so a missing folder produces a readable message instead of a shell
                // error.
                if (!Directory.Exists(Program.SciezkaDoLogow))
                {
                    MessageBox.Show("Nie istnieje scieżka do katalogu logów " + Program.SciezkaDoLogow);
                    return;
                }
                // Starting a process on a directory path lets the shell open that folder in the
                // file manager.
                Process.Start(Program.SciezkaDoLogow);

            }
            catch (Exception ex)
            {
                ex.ErrorLog();

                MessageBox.Show("Wystąpił błąd. " + ex.Message);
            }
        }

        private void wyczyscLogiBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancel, or closing the box, returns here, so nothing is deleted without OK.
                var odp = MessageBox.Show("Czy na pewno checsz usunąć wszystkie pliki logów?", "", MessageBoxButtons.OKCancel);

                if (odp == DialogResult.Cancel)
                    return;

                if (!Directory.Exists(Program.SciezkaDoLogow))
                {
                    MessageBox.Show("Nie istnieje scieżka do katalogu logów " + Program.SciezkaDoLogow);
                    return;
                }

                // Only top-level files are listed, so subfolders and their contents are kept.
                var filesList = Directory.GetFiles(Program.SciezkaDoLogow);

                // Files are deleted one by one. If one cannot be deleted, the exception ends the
                // loop, files already removed stay removed, and the error is logged and shown.
                filesList.ToList().ForEach(x => System.IO.File.Delete(x));

            }
            catch (Exception ex)
            {
                ex.ErrorLog();

                MessageBox.Show("Wystąpił błąd. " + ex.Message);
            }
        }

        private void SerwisPoleErpParowaniaTowarowCB_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            try
            {
                Settings settings = Settings.GetInstance();

                // During loading, a selection is saved only when no ERP field is stored yet; after
                // loading, every selection change is saved.
                if (wczytywanieDanych && settings.SerwisPoleErpParowaniaTowarow != null)
                    return;

                // Stores the bound PoleParowaniaTowaru object itself. SelectedItem is null when
                // nothing is selected, and the resulting exception is caught below.
                settings.SerwisPoleErpParowaniaTowarow = (PoleParowaniaTowaru)SerwisPoleErpParowaniaTowarowCB.SelectedItem.DataBoundItem;
            }
            catch (Exception ex)
            {
                ex.ErrorLog();

                MessageBox.Show("Wystąpił błąd. " + ex.Message);
            }
        }

        private void SerwisPoleWSklepieParowaniaTowarowCB_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            try
            {
                Settings settings = Settings.GetInstance();

                // Same rule as the ERP handler: while loading, it only fills an empty setting.
                if (wczytywanieDanych && settings.SerwisPoleWSklepieParowaniaTowarow != null)
                    return;

                // The bound items are the enum names from ladowanieUstawien, so the setting holds
                // a name string, not an enum value.
                settings.SerwisPoleWSklepieParowaniaTowarow = (string)SerwisPoleWSklepieParowaniaTowarowCB.SelectedItem.DataBoundItem;

            }
            catch (Exception ex)
            {
                ex.ErrorLog();

                MessageBox.Show("Wystąpił błąd. " + ex.Message);
            }
        }

        /// <summary>
        /// Runs on a worker thread and always returns true. A failure therefore reaches the caller
        /// only as an exception, which the awaiting handler rethrows and catches.
        /// </summary>
        bool parujTowary(bool parujWarianty)
        {
            ShopClient shopInstance = ShopClient.GetInstance();

            shopInstance.ShopService.ParujTowary(parujWarianty);

            return true;
        }

        private async void parujTowaryBtn_Click(object sender, EventArgs e)
        {
            // Called before the try; the finally below pairs it with Stop, so the busy state is
            // cleared even when pairing throws.
            primaryForm.PrzetwarzanieZadanStart();

            try
            {
                // The checkbox value decides whether variants are paired in this run; the saved
                // setting is not read here.
                await Task.Run(() => parujTowary(SerwisParujWariantyChB.Checked));
            }
            catch (Exception ex)
            {
                ex.ErrorLog();

                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
            finally
            {
                primaryForm.PrzetwarzanieZadanStop();
            }
        }

        /// <summary>
        /// Same pattern as parujTowary, for product groups: runs on a worker thread and reports
        /// failure only by throwing.
        /// </summary>
        bool parujGrupyTowarowe()
        {
            ShopClient shopInstance = ShopClient.GetInstance();

            shopInstance.ShopService.ParujGrupyTowarowe();

            return true;
        }

        private async void parujGrupyTowaroweBtn_Click(object sender, EventArgs e)
        {
            primaryForm.PrzetwarzanieZadanStart();

            try
            {
                await Task.Run(() => parujGrupyTowarowe());
            }
            catch (Exception ex)
            {
                ex.ErrorLog();

                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
            finally
            {
                primaryForm.PrzetwarzanieZadanStop();
            }

        }

        /// <summary>
        /// Creates the service without asking for confirmation; name and description both come from
        /// opisUslugi, and the file name is fixed.
        /// </summary>
        private void utworzNowaUslugeBtn_Click(object sender, EventArgs e)
        {
            Usluga.Usluga.UruchomUsluge(nazwaUslugi: opisUslugi, opisUslugi: opisUslugi, nazwaPliku: "IntegratorBaseLinker");
        }

        private void zatrzymajUslugeBtn_Click(object sender, EventArgs e)
        {
            // Stop, resume and remove each act only on Yes; No, or closing the box, leaves the
            // service as it is.
            var odp = MessageBox.Show("Czy na pewno chcesz zatrzymać usługę?", "", MessageBoxButtons.YesNo);

            if (odp == DialogResult.Yes)
            {
                Usluga.Usluga.ZatrzymajUslugi(nazwaUslugi: opisUslugi);
            }
        }

        private void wznowUslugeBtn_Click(object sender, EventArgs e)
        {
            var odp = MessageBox.Show("Czy na pewno chcesz wznowić usługę?", "", MessageBoxButtons.YesNo);

            if (odp == DialogResult.Yes)
            {
                Usluga.Usluga.WznowUslugi(nazwaUslugi: opisUslugi);
            }
        }

        private void usunUslugeBtn_Click(object sender, EventArgs e)
        {
            var odp = MessageBox.Show("Czy na pewno chcesz usunąć usługę?", "", MessageBoxButtons.YesNo);

            if (odp == DialogResult.Yes)
            {
                Usluga.Usluga.UsunUslugi(nazwaUslugi: opisUslugi);
            }
        }

        /// <summary>
        /// Runs synchronously on the UI thread after a Yes. The progress bar is set to a single
        /// step and filled once the clear call returns, since that call reports no partial
        /// progress.
        /// </summary>
        private void wyczyscDaneGrupTowarowychBtn_Click(object sender, EventArgs e)
        {
            try
            {
                var odp = MessageBox.Show("Czy na pewno chcesz usunąc informację o przesłanych grupach towarowych? Jeżeli grupy nadal widnieją w sklepie, to mogą zostać one przesłane przez integrator drugi raz co będzie skutkować ich zdublowaniem.", "Uwaga", MessageBoxButtons.YesNo);

                if (odp == DialogResult.Yes)
                {
                    var progressBar = Utilities.ProgressBar.GetInstance();

                    progressBar.Text("Czyszczenie informacji o przesłanych grupach towarowych.");
                    progressBar.ResetBar();
                    progressBar.Maximum(1);

                    // Clears only the local record of which groups were sent; as the warning says,
                    // groups still in the shop may then be sent again and duplicated.
                    ModelsService.GetInstance().TwrGrupa.WyczyscInfoOPrzeslanychGrupach();

                    progressBar.Text("Czyszczenie informacji o przesłanych grupach towarowych - Zakończono.");
                    progressBar.FillInBar();
                }
            }
            catch (Exception ex)
            {
                ex.ErrorLog();

                MessageBox.Show("Wystąpił błąd. " + ex.Message);
            }
        }

        /// <summary>
        /// Same sequence for products: confirm, set a one-step progress bar, clear the local
        /// record, fill the bar.
        /// </summary>
        private void wyczyscDaneTowarowBtn_Click(object sender, EventArgs e)
        {
            try
            {
                var odp = MessageBox.Show("Czy na pewno chcesz usunąc informację o przesłanych towarach? Jeżeli towary nadal widnieją w sklepie, to mogą zostać one przesłane przez integrator drugi raz co będzie skutkować ich zdublowaniem.", "Uwaga", MessageBoxButtons.YesNo);

                if (odp == DialogResult.Yes)
                {
                    var progressBar = Utilities.ProgressBar.GetInstance();

                    progressBar.Text("Czyszczenie informacji o przesłanych towarach.");
                    progressBar.ResetBar();
                    progressBar.Maximum(1);

                    ModelsService.GetInstance().Towar.WyczyscInfoOPrzeslanychTowarach();

                    progressBar.Text("Czyszczenie informacji o przesłanych towarach - Zakończono.");
                    progressBar.FillInBar();
                }
            }
            catch (Exception ex)
            {
                ex.ErrorLog();

                MessageBox.Show("Wystąpił błąd. " + ex.Message);
            }
        }

        /// <summary>
        /// Same sequence for orders, with the same duplication warning.
        /// </summary>
        private void wyczyscDaneZamowienBtn_Click(object sender, EventArgs e)
        {
            try
            {
                var odp = MessageBox.Show("Czy na pewno chcesz usunąc informację o przesłanych zamówieniach? Jeżeli zamówienia nadal widnieją w sklepie, to mogą zostać one przesłane przez integrator drugi raz co będzie skutkować ich zdublowaniem.", "Uwaga", MessageBoxButtons.YesNo);

                if (odp == DialogResult.Yes)
                {
                    var progressBar = Utilities.ProgressBar.GetInstance();

                    progressBar.Text("Czyszczenie informacji o przesłanych zamówieniach.");
                    progressBar.ResetBar();
                    progressBar.Maximum(1);

                    ModelsService.GetInstance().Zamowienie.WyczyscInfoOPrzeslanychZamowieniach();

                    progressBar.Text("Czyszczenie informacji o przesłanych zamówieniach - Zakończono.");
                    progressBar.FillInBar();
                }
            }
            catch (Exception ex)
            {
                ex.ErrorLog();

                MessageBox.Show("Wystąpił błąd. " + ex.Message);
            }
        }

        /// <summary>
        /// Unlike products, groups and orders, invoices are cleared without a duplication warning.
        /// </summary>
        private void wyczyscDaneFakturBtn_Click(object sender, EventArgs e)
        {
            try
            {
                var odp = MessageBox.Show("Czy na pewno chcesz usunąc informację o przesłanych fakturach?", "Uwaga", MessageBoxButtons.YesNo);

                if (odp == DialogResult.Yes)
                {
                    var progressBar = Utilities.ProgressBar.GetInstance();

                    progressBar.Text("Czyszczenie informacji o przesłanych fakturach.");
                    progressBar.ResetBar();
                    progressBar.Maximum(1);

                    // Invoice data is cleared through the Zamowienie model, not through a separate
                    // invoice model.
                    ModelsService.GetInstance().Zamowienie.WyczyscInfoOPrzeslanychFakturach();

                    progressBar.Text("Czyszczenie informacji o przesłanych fakturach - Zakończono.");
                    progressBar.FillInBar();
                }
            }
            catch (Exception ex)
            {
                ex.ErrorLog();

                MessageBox.Show("Wystąpił błąd. " + ex.Message);
            }
        }

        /// <summary>
        /// Same sequence for images, also without a duplication warning.
        /// </summary>
        private void wyczyscDaneZdjecBtn_Click(object sender, EventArgs e)
        {
            try
            {
                var odp = MessageBox.Show("Czy na pewno chcesz usunąc informację o przesłanych zdjęciach?", "Uwaga", MessageBoxButtons.YesNo);

                if (odp == DialogResult.Yes)
                {
                    var progressBar = Utilities.ProgressBar.GetInstance();

                    progressBar.Text("Czyszczenie informacji o przesłanych zdjęciach.");
                    progressBar.ResetBar();
                    progressBar.Maximum(1);

                    ModelsService.GetInstance().Zdjecie.WyczyscInfoOPrzeslanychZdjeciach();

                    progressBar.Text("Czyszczenie informacji o przesłanych zdjęciach - Zakończono.");
                    progressBar.FillInBar();
                }
            }
            catch (Exception ex)
            {
                ex.ErrorLog();

                MessageBox.Show("Wystąpił błąd. " + ex.Message);
            }
        }

        private void listaSparowanychTowarowBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens modally; the using block disposes the form once it closes.
                using (var listaSparowanychTowarowForm = new ListaSparowanychTowarowForm())
                {
                    listaSparowanychTowarowForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {

                ex.ErrorLog();


                MessageBox.Show("Wystąpił błąd. " + ex.Message);
            }
        }

        private void SerwisParujWariantyChB_CheckStateChanged(object sender, EventArgs e)
        {
            // Saved immediately on every change, including the changes ladowanieUstawien makes.
            Settings.GetInstance().SerwisParujWarianty = SerwisParujWariantyChB.Checked;
        }

        private void listaNiesparowanychTowarowBtn_Click(object sender, EventArgs e)
        {
            try
            {
                using (var listaNiesparowanychTowarowForm = new NiesparowaneTowaryForm())
                {
                    listaNiesparowanychTowarowForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {

                ex.ErrorLog();


                MessageBox.Show("Wystąpił błąd. " + ex.Message);
            }
        }

        /// <summary>
        /// Visible only under a debugger. It opens the same e-mail reporting form as
        /// konfRaportowaniaEmailBtn, but without that handler's error handling.
        /// </summary>
        private async void testBtn_Click(object sender, EventArgs e)
        {

            using (KonfiguracjaRaportowaniaEmailForm konfiguracjaRaportowaniaEmailForm = new KonfiguracjaRaportowaniaEmailForm())
            {
                konfiguracjaRaportowaniaEmailForm.ShowDialog();
            }
        }

        private void listaSparowanychGrupTowarowychBtn_Click(object sender, EventArgs e)
        {
            try
            {
                using (var listaSparGrupTowarowychForm = new ListaSparGrupTowarowychForm())
                {
                    listaSparGrupTowarowychForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {

                ex.ErrorLog();


                MessageBox.Show("Wystąpił błąd. " + ex.Message);
            }
        }

        private void listaNiesparowanychGrupTowarowychBtn_Click(object sender, EventArgs e)
        {
            try
            {
                using (var listaNiesparGrupTowarowychForm = new ListaNiesparGrupTowarowychForm())
                {
                    listaNiesparGrupTowarowychForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {

                ex.ErrorLog();


                MessageBox.Show("Wystąpił błąd. " + ex.Message);
            }
        }

        /// <summary>
        /// Same confirm, progress and clear sequence, for producers.
        /// </summary>
        private void wyczyscDaneProducentowBtn_Click(object sender, EventArgs e)
        {
            try
            {
                var odp = MessageBox.Show("Czy na pewno chcesz usunąc informację o przesłanych producentach?", "Uwaga", MessageBoxButtons.YesNo);

                if (odp == DialogResult.Yes)
                {
                    var progressBar = Utilities.ProgressBar.GetInstance();

                    progressBar.Text("Czyszczenie informacji o przesłanych producentach.");
                    progressBar.ResetBar();
                    progressBar.Maximum(1);

                    ModelsService.GetInstance().Producent.WyczyscInfoOPrzeslanychProducentach();

                    progressBar.Text("Czyszczenie informacji o przesłanych producentach - Zakończono.");
                    progressBar.FillInBar();
                }
            }
            catch (Exception ex)
            {
                ex.ErrorLog();

                MessageBox.Show("Wystąpił błąd. " + ex.Message);
            }
        }

        private void radScrollablePanel1_Click(object sender, EventArgs e)
        {

        }

        private void SerwisUsuwajNieaktualneParowaniaTowarowChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().SerwisUsuwajNieaktualneParowaniaTowarow = SerwisUsuwajNieaktualneParowaniaTowarowChB.Checked;

            // Turning off removal of stale pairings also disables the ask-before-removal option;
            // that option's checked value and its setting are kept.
            SerwisPytajPrzedUsunieciemPowiazanTowarowChB.Enabled = SerwisUsuwajNieaktualneParowaniaTowarowChB.Checked;
        }

        private void SerwisPytajPrzedUsunieciemPowiazanTowarowChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().SerwisPytajPrzedUsunieciemPowiazanTowarow = SerwisPytajPrzedUsunieciemPowiazanTowarowChB.Checked;
        }

        /// <summary>
        /// Runs before the box changes. Unchecking is always allowed, while checking needs the
        /// password, and args.Cancel keeps the box unchecked so CheckStateChanged, and with it the
        /// buttons, never update.
        /// </summary>
        private void TrybSerwisowyChB_CheckStateChanging(object sender, Telerik.WinControls.UI.CheckStateChangingEventArgs args)
        {

            // Skipped while loading, so programmatic changes never open the password form.
            if (wczytywanieDanych)
                return;

            if (args.NewValue == CheckState.Unchecked)
                return;

            using (HasloDniaForm hasloDniaForm = new HasloDniaForm())
            {
                hasloDniaForm.ShowDialog();

                // Closing the password form without a correct entry counts as a failure, since
                // only HasloPoprawne is checked.
                if (!hasloDniaForm.HasloPoprawne)
                    args.Cancel = true;
            }
        }

        private void ctiTestModeBtn_Click(object sender, EventArgs e)
        {
            // The button is shown only for the one NIP checked in SerwisUC_Load.
            Settings.GetInstance().SetCtiTestMode();
        }

        private void przywrocUstawieniaZKopiiBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Choosing No leaves both the settings and the running program untouched.
                var odp = MessageBox.Show("Wczytanie kopii ustawień będzie się wiązało z restartem programu. Czy chcesz przeładować program w celu ich załadowania?", "", MessageBoxButtons.YesNo);

                if (odp == DialogResult.Yes)
                {
                    // Order before restart: load the copy, write its values to the settings file
                    // and the database (the next start takes the database's over the file's),
                    // refresh the database copy from them, then flag the form so closing does not
                    // save over them.
                    Settings.GetInstance().WczytajKopieUstawienDB();
                    Settings.GetInstance().SaveSettings(Program.SciezkaDoUstawien);
                    Settings.GetInstance().UtworzKopieUstawienDB();
                    primaryForm.ReloadSettings = true;
                    Application.Restart();
                }
            }
            catch (Exception ex)
            {
                ex.ErrorLog();

                MessageBox.Show("Wystąpił błąd. " + ex.Message);
            }
        }

        private void utworzKopieUstawienProgramuBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Writes the current settings as the database copy that
                // przywrocUstawieniaZKopiiBtn later loads; no confirmation is asked.
                Settings.GetInstance().UtworzKopieUstawienDB();
            }
            catch (Exception ex)
            {
                ex.ErrorLog();

                MessageBox.Show("Wystąpił błąd. " + ex.Message);
            }
        }

        private void konfRaportowaniaEmailBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens modally, and the using block disposes the form after it closes.
                using (var konfiguracjaRaportowaniaEmailForm = new KonfiguracjaRaportowaniaEmailForm())
                {
                    konfiguracjaRaportowaniaEmailForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {

                ex.ErrorLog();


                MessageBox.Show("Wystąpił błąd. " + ex.Message);
            }
        }
    }
}
