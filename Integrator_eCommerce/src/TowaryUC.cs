/*
 * A WinForms user control that starts product synchronisation between the ERP and the shop and
 * opens modal configuration dialogs. Checkbox, text box and drop-down handlers write their values
 * straight into the in-memory Settings singleton, and ladowanieUstawien copies those settings back
 * into the controls when the control loads. Each sync button saves the settings to
 * Program.SciezkaDoUstawien and runs the shop operation on a thread-pool task. The host form's
 * PrzetwarzanieZadanStart/Stop calls bracket that task. The host form reference is only assigned
 * in Load, so the control must be placed on a PrimaryForm and loaded before any sync button is
 * used.
 */
using Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Utilities;
using Utilities.ExtentionsMethods;

namespace Integrator_eCommerce
{
    public partial class TowaryUC : UserControl
    {
        /// <summary>
        /// Host form, assigned in Load by casting ParentForm; the cast throws if the control sits
        /// on any other form type.
        /// </summary>
        private PrimaryForm primaryForm;
        /// <summary>
        /// True while code, rather than the user, is filling controls. Only the attribute
        /// drop-down's SelectedValueChanged handler checks it; the checkbox and text handlers still
        /// run during loading and write the same values back.
        /// </summary>
        bool ladowanieDanych = false;

        public TowaryUC()
        {
            InitializeComponent();
        }

        #region Magazyny

        /// <summary>
        /// Opens the warehouse configuration dialog modally; the using block disposes it once
        /// ShowDialog returns. Any exception is logged and shown instead of reaching the caller.
        /// </summary>
        private void konfiguracjaMagazynowBtn_Click(object sender, EventArgs e)
        {
            try
            {
                using (MagazynyKonfiguracjaForm frm = new MagazynyKonfiguracjaForm())
                {
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }
        #endregion

        #region Towary

        /// <summary>
        /// Sends products to the shop, filtered by the code and name entered in the "send" group
        /// box. Exceptions pass to the caller unchanged; it returns true only when the service call
        /// completes.
        /// </summary>
        public bool PrzesylanieTowarow()
        {
            try
            {
                var shopClient = ShopService.ShopClient.GetInstance();
                shopClient.ShopService.AktualizujTowary(PrzesTowarowFiltrKoduTxtBox.Text, PrzesTowarowFiltrNazwyTxtBox.Text);
                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Settings are saved before the task starts, so values changed through the checkboxes are
        /// on disk when the operation runs. An exception inside Task.Run is rethrown at the await
        /// and lands in the catch. The finally block ends the processing state whether the
        /// operation succeeds or fails.
        /// </summary>
        private async void przesylanieTowarowBtn_Click(object sender, EventArgs e)
        {
            primaryForm.PrzetwarzanieZadanStart();
            try
            {
                Settings.GetInstance().SaveSettings(Program.SciezkaDoUstawien);
                await Task.Run(() => PrzesylanieTowarow());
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
        /// Changes only the in-memory setting; it reaches disk on the next SaveSettings call made
        /// by a sync button.
        /// </summary>
        private void TowaryAktualizacjaRoznicowaChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().TowaryAktualizacjaRoznicowa = TowaryAktualizacjaRoznicowaChB.Checked;
        }
        #endregion Towary

        private void TowaryUC_Load(object sender, EventArgs e)
        {
            // Must run before any sync button handler, because those call primaryForm before their
            // try block.
            primaryForm = (PrimaryForm)this.ParentForm;

            ladowanieUstawien();
        }

        /// <summary>
        /// Copies the stored settings into the controls, raising their change handlers as each
        /// value is assigned.
        /// </summary>
        private async void ladowanieUstawien()
        {
            try
            {
                ladowanieDanych = true;
                Settings settings = Settings.GetInstance();
                TowaryAktualizacjaRoznicowaChB.Checked = settings.TowaryAktualizacjaRoznicowa;
                CenyAktualizacjaRoznicowaChB.Checked = settings.CenyAktualizacjaRoznicowa;
                StanyMagAktualizacjaRoznicowaChB.Checked = settings.StanyMagAktualizacjaRoznicowa;

                TowaryPrzesylanieAtrybutowChB.Checked = settings.TowaryPrzesylanieAtrybutow;

                // The attribute filter flag is set before the exact-value flag, so its handler has
                // already enabled the exact-value checkbox when the next line raises its own handler.
                TowaryPrzesFiltrAtrybutuChB.Checked = settings.TowaryPrzesFiltrAtrybutu;
                TowaryPrzesFiltrAtrybutuUwzglWartoscChB.Checked = settings.TowaryPrzesFiltrAtrybutuUwzglWartosc;
                TowaryPrzesFiltrAtrybutulWartoscTxtBox.Text = settings.TowaryPrzesFiltrAtrybutulWartosc;
                // The drop-down has no items until its popup opens, so the stored code is shown
                // through Text. PopupOpened later reads that Text back to reselect the matching
                // item.
                TowaryPrzesFiltrAtrybutuKodCB.Text = settings.TowaryPrzesFiltrAtrybutuKod;

                ladowanieDanych = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        /// <summary>
        /// Opens the price configuration dialog modally and disposes it afterwards; errors are
        /// logged and shown.
        /// </summary>
        private void konfiguracjaCenBtn_Click(object sender, EventArgs e)
        {
            try
            {
                using (CenyKonfiguracjaForm frm = new CenyKonfiguracjaForm())
                {
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        private void CenyAktualizacjaRoznicowaChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().CenyAktualizacjaRoznicowa = CenyAktualizacjaRoznicowaChB.Checked;
        }

        #region Ceny

        /// <summary>
        /// Uses the same code and name filters as product sending, taken from the "send" group box.
        /// </summary>
        public bool PrzesylanieCen()
        {
            try
            {
                var shopClient = ShopService.ShopClient.GetInstance();
                shopClient.ShopService.AktualizujCeny(PrzesTowarowFiltrKoduTxtBox.Text, PrzesTowarowFiltrNazwyTxtBox.Text);
                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        private async void przesylanieCenBtn_Click(object sender, EventArgs e)
        {
            primaryForm.PrzetwarzanieZadanStart();
            try
            {
                Settings.GetInstance().SaveSettings(Program.SciezkaDoUstawien);
                await Task.Run(() => PrzesylanieCen());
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
        #endregion Ceny
        #region Stany

        /// <summary>
        /// Sends stock levels with the same "send" group filters as products and prices.
        /// </summary>
        public bool PrzesylanieStanowMagazynowych()
        {
            try
            {
                var shopClient = ShopService.ShopClient.GetInstance();
                shopClient.ShopService.AktualizujStanyMagazynowe(PrzesTowarowFiltrKoduTxtBox.Text, PrzesTowarowFiltrNazwyTxtBox.Text);
                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        private async void przesylanieStanowMagazynowychBtn_Click(object sender, EventArgs e)
        {
            primaryForm.PrzetwarzanieZadanStart();
            try
            {
                Settings.GetInstance().SaveSettings(Program.SciezkaDoUstawien);
                await Task.Run(() => PrzesylanieStanowMagazynowych());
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
        #endregion Stany

        private void StanyMagAktualizacjaRoznicowaChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().StanyMagAktualizacjaRoznicowa = StanyMagAktualizacjaRoznicowaChB.Checked;
        }

        #region PobieranieTowarow

        /// <summary>
        /// Builds ERP login data from the settings: company, user, password, the API version from
        /// the helper and a connection string. The key server value is passed only when the
        /// own-key-server flag is set; otherwise an empty string is passed. The resulting client
        /// goes to the shop service together with the filters from the "fetch" group box.
        /// </summary>
        public bool PobierzTowary()
        {
            try
            {
                var settings = Settings.GetInstance();

                var apiDaneDoLogowania = new ApiBuilder.ApiDaneDoLogowania(settings.ErpFirma,
                                                                            settings.ErpUser,
                                                                            settings.ErpHaslo,
                                                                            Helpers.WersjaApiHelper.WersjaApi(),
                                                                            settings.ErpSerwerKluczaWlasny ? settings.ErpSerwerKlucza : "",
                                                                            settings.UtworzConnectionStringDoDB("", 400));

                var apiKlient = new ApiKlient.KlientAPI(apiDaneDoLogowania);
                var shopClient = ShopService.ShopClient.GetInstance();
                shopClient.ShopService.PobierzTowaryDoErp(apiKlient, PobTowarowFiltrKoduTxtBox.Text, PobTowarowFiltrNazwyTxtBox.Text);
                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// For an InsERT ERP, a separate client is built on the UI thread and tested first. A
        /// failing Test throws into the catch, so the background fetch never starts. Other ERP
        /// types skip the test.
        /// </summary>
        private async void pobierzTowaryBtn_Click(object sender, EventArgs e)
        {
            primaryForm.PrzetwarzanieZadanStart();
            try
            {
                Settings.GetInstance().SaveSettings(Program.SciezkaDoUstawien);
                Settings settings = Settings.GetInstance();
                if (settings.ErpTyp == ErpTypEnum.InsERT)
                {
                    var apiDaneDoLogowania = new ApiBuilder.ApiDaneDoLogowania(settings.ErpFirma, settings.ErpUser, settings.ErpHaslo, Helpers.WersjaApiHelper.WersjaApi(), settings.ErpSerwerKluczaWlasny ? settings.ErpSerwerKlucza : "", settings.UtworzConnectionStringDoDB("", 400));

                    var apiKlient = new ApiKlient.KlientAPI(apiDaneDoLogowania);
                    apiKlient.Test();
                }
                await Task.Run(() => PobierzTowary());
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
        #endregion PobieranieTowarow

        /// <summary>
        /// Opens the product-fetch configuration dialog modally and disposes it afterwards; errors
        /// are logged and shown.
        /// </summary>
        private void konfiguracjaPobieraniaTowarowBtn_Click(object sender, EventArgs e)
        {
            try
            {
                using (KonfiguracjaPobieraniaTowarowForm frm = new KonfiguracjaPobieraniaTowarowForm())
                {
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        private void konfiguracjaStawkiVatBtn_Click(object sender, EventArgs e)
        {
            try
            {
                using (KonfiguracjaStawekVatForm frm = new KonfiguracjaStawekVatForm())
                {
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        private void konfiguracjaPrzesylaniaTowarowBtn_Click(object sender, EventArgs e)
        {
            try
            {
                using (KonfiguracjaPrzesylaniaTowarowForm frm = new KonfiguracjaPrzesylaniaTowarowForm())
                {
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        private void konfiguracjaWariantowBtn_Click(object sender, EventArgs e)
        {
            try
            {
                using (KonfiguracjaWariantowForm frm = new KonfiguracjaWariantowForm())
                {
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        /// <summary>
        /// Opens the image-source configuration dialog modally and disposes it afterwards; errors
        /// are logged and shown.
        /// </summary>
        private void konfiguracjaZdjecBtn_Click(object sender, EventArgs e)
        {
            try
            {
                using (KonfiguracjaZrodlaZdjecForm frm = new KonfiguracjaZrodlaZdjecForm())
                {
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        private void TowaryPrzesylanieAtrybutowChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().TowaryPrzesylanieAtrybutow = TowaryPrzesylanieAtrybutowChB.Checked;
        }

        /// <summary>
        /// The exact-value checkbox and the attribute drop-down follow the filter checkbox. The
        /// value text box is enabled only when both the filter and the exact-value box are checked.
        /// Example: the filter is turned off while exact-value is on, so the text box is disabled.
        /// When the filter is turned back on, the text box is re-enabled because exact-value kept
        /// its checked state.
        /// </summary>
        private void TowaryPrzesFiltrAtrybutuChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().TowaryPrzesFiltrAtrybutu = TowaryPrzesFiltrAtrybutuChB.Checked;

            TowaryPrzesFiltrAtrybutuUwzglWartoscChB.Enabled = TowaryPrzesFiltrAtrybutuChB.Checked;
            TowaryPrzesFiltrAtrybutuKodCB.Enabled = TowaryPrzesFiltrAtrybutuChB.Checked;

            if (TowaryPrzesFiltrAtrybutuChB.Checked)
            {
                if (TowaryPrzesFiltrAtrybutuUwzglWartoscChB.Checked)
                    TowaryPrzesFiltrAtrybutulWartoscTxtBox.Enabled = true;

            }
            else
            {
                TowaryPrzesFiltrAtrybutulWartoscTxtBox.Enabled = false;
            }
        }

        /// <summary>
        /// The text box follows this checkbox alone; the filter checkbox is not rechecked here.
        /// </summary>
        private void TowaryPrzesFiltrAtrybutuUwzglWartoscChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().TowaryPrzesFiltrAtrybutuUwzglWartosc = TowaryPrzesFiltrAtrybutuUwzglWartoscChB.Checked;
            TowaryPrzesFiltrAtrybutulWartoscTxtBox.Enabled = TowaryPrzesFiltrAtrybutuUwzglWartoscChB.Checked;
        }

        /// <summary>
        /// Skipped while the list is being rebuilt, so a temporary selection change does not
        /// overwrite the stored attribute code. A selection that is not a string stores null.
        /// </summary>
        private void TowaryPrzesFiltrAtrybutuKodCB_SelectedValueChanged(object sender, EventArgs e)
        {
            if (ladowanieDanych)
                return;

            Settings.GetInstance().TowaryPrzesFiltrAtrybutuKod = TowaryPrzesFiltrAtrybutuKodCB.SelectedValue as string;
        }

        /// <summary>
        /// Rebuilds the attribute list from the ERP each time the popup opens, with different
        /// attribute-type and value-type lists for InsERT. The current Text is captured before
        /// DataSource is replaced, because replacing it resets the selection. The captured value is
        /// then reselected. The flag is cleared in finally, so it resets even when loading the list
        /// fails.
        /// </summary>
        private void TowaryPrzesFiltrAtrybutuKodCB_PopupOpened(object sender, EventArgs e)
        {
            try
            {
                ladowanieDanych = true;

                var typyAtrybutow = new List<int> { 1 };
                var typyWartosci = new List<int> { 1, 3 };

                if (Settings.GetInstance().ErpTyp == ErpTypEnum.InsERT)
                {
                    typyAtrybutow = new List<int> { 16 };
                    typyWartosci = new List<int> { 2, 4 };
                }

                var atrybuty = ModelsService.GetInstance().Atrybut.PobierzListeAtrybutowErp(typyAtrybutow, typyWartosci);
                var selectedAtrybut = TowaryPrzesFiltrAtrybutuKodCB.Text;

                TowaryPrzesFiltrAtrybutuKodCB.DataSource = atrybuty.Select(x => x.Kod).ToList();

                TowaryPrzesFiltrAtrybutuKodCB.SelectedValue = selectedAtrybut;
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
            finally
            {
                ladowanieDanych = false;
            }
        }

        /// <summary>
        /// Writes on every text change, including the assignment made while settings load.
        /// </summary>
        private void TowaryPrzesFiltrAtrybutulWartoscTxtBox_TextChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().TowaryPrzesFiltrAtrybutulWartosc = TowaryPrzesFiltrAtrybutulWartoscTxtBox.Text;
        }
    }
}
