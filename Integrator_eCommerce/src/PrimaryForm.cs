using Models;
using System;
using System.Windows.Forms;
using Utilities.ExtentionsMethods;

namespace Integrator_eCommerce
{
    /// <summary>
    /// The main window. Hosts the program's tabs, configures the services on load, locks the tabs
    /// while a job runs and saves the settings on close.
    /// </summary>
    public partial class PrimaryForm : Telerik.WinControls.UI.RadForm
    {
        private readonly bool czyPoprawneWczytanieUstawien;
        /// <summary>Jobs started and not yet stopped; the tabs unlock when it drops back to 0.</summary>
        private int uruchomioneZadania = 0;

        /// <summary>
        /// Set just before Application.Restart(): the settings file was restored or rewritten, so
        /// closing must not write the in-memory settings over it.
        /// </summary>
        public bool ReloadSettings { get; set; }

        /// <summary>True while a job runs; the scheduler starts nothing meanwhile.</summary>
        public bool PrzetwarzanieZadan => uruchomioneZadania > 0;

        public PrimaryForm(bool czyPoprawneWczytanieUstawien)
        {
            InitializeComponent();
            // Licensed tabs, in the order they are shown.
            zakladkiLicencjonowane.Add(towaryTP);
            zakladkiLicencjonowane.Add(zamowieniaTP);
            zakladkiLicencjonowane.Add(serwisTP);
            zakladkiLicencjonowane.Add(zadaniaTP);
            this.czyPoprawneWczytanieUstawien = czyPoprawneWczytanieUstawien;
            Utilities.ProgressBar.GetInstance().Zmiana += postepZmiana;
        }

        private void PrimaryForm_Load(object sender, EventArgs e)
        {
            try
            {
                if (!czyPoprawneWczytanieUstawien)
                    MessageBox.Show("Nie udało się wczytać ustawień programu. Uzupełnij ustawienia połączenia z bazą danych.");

                ModelsService.GetInstance().Konfiguracja();
                ShopService.ShopClient.GetInstance().Konfiguracja();
                EmailService.EmailClient.GetInstance().Konfiguracja(Settings.GetInstance(), "Integrator eCommerce");
                LicencjaManager.PobierzLicencjeProgramu();
                DostosowanieWidokuDoLicencji();
                uruchomHarmonogram();
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        /// <summary>
        /// Shows the tabs that need a licence only while LicencjaManager.LicencjaProgramu is set.
        /// </summary>
        public void DostosowanieWidokuDoLicencji()
        {
            var licencja = LicencjaManager.LicencjaProgramu;
            bool jestLicencja = licencja != null;
            polaczenieErpUC.UstawTrescLicencji(jestLicencja
                ? "NIP: " + licencja.NIP + ", asysta do: " + licencja.DataKoncaAsysty.ToString("yyyy-MM-dd")
                : "Brak aktywnej licencji programu.");
            polaczenieErpUC.DostosowanieWidokuDoTypuErp();
            foreach (TabPage zakladka in zakladkiLicencjonowane)
            {
                bool widoczna = zakladkiTC.TabPages.Contains(zakladka);
                if (jestLicencja && !widoczna)
                    zakladkiTC.TabPages.Add(zakladka);
                else if (!jestLicencja && widoczna)
                    zakladkiTC.TabPages.Remove(zakladka);
            }
        }

        public void PrzetwarzanieZadanStart()
        {
            uruchomioneZadania++;
            zakladkiTC.Enabled = false;
            postepPB.Visible = true;
            UseWaitCursor = true;
        }

        public void PrzetwarzanieZadanStop()
        {
            if (uruchomioneZadania > 0)
                uruchomioneZadania--;
            if (uruchomioneZadania > 0)
                return;
            zakladkiTC.Enabled = true;
            postepPB.Visible = false;
            // The label keeps the job's closing summary (with its error count) in view.
            UseWaitCursor = false;
        }

        /// <summary>Mirrors Utilities.ProgressBar, which the jobs drive from worker threads.</summary>
        private void postepZmiana()
        {
            if (IsDisposed)
                return;
            if (InvokeRequired)
            {
                BeginInvoke(new Action(postepZmiana));
                return;
            }
            var postep = Utilities.ProgressBar.GetInstance();
            postepPB.Maximum = Math.Max(postep.Maksimum, 1);
            postepPB.Value = Math.Min(postep.Wartosc, postepPB.Maximum);
            postepLbl.Text = postep.Tekst;
        }

        private void PrimaryForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (!ReloadSettings)
                    Settings.GetInstance().SaveSettings(Program.SciezkaDoUstawien);
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
            }
        }
    }
}
