/*
 * A Telerik WinForms dialog that edits the invoice-sending options stored in the shared Settings
 * singleton. On Load it first shows or hides controls for the configured ERP type, then fills the
 * controls from Settings and fetches the shop's invoice series in the background. Most change
 * handlers write their control's value straight into Settings. The ladowanieDanych flag stops the
 * two drop-down handlers from saving while values are being loaded. The three numeric print ids
 * are saved only when the form closes, and closing is held back until a shop invoice series has
 * been chosen.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Models;
using Utilities;
using System.Collections.Generic;
using ShopService;
using System.Threading.Tasks;

namespace Integrator_eCommerce
{
    public partial class KonfiguracjaWysylkiFakturForm : RadForm
    {
        private RadCheckBox WysylkaFakturGenerujPdfFakturyChB;
        private RadDateTimePicker WysylkaFakturDataGranicznaDTP;
        private RadDropDownList WysylkaFakturDatyZlozeniaZamowieniaCB;
        private RadLabel radLabel2;
        private RadDropDownList WysylkaFakturSeriaFakturySklepCB;
        private RadLabel radLabel1;
        private RadCheckBox WysylkaFakturWysylajFaWBuforzeChB;
        private RadCheckBox WysylkaFakturWlasnyWydrukFaChB;
        private RadSpinEditor WysylkaFakturWlasnyWydrukFaZrodloIdNum;
        private RadLabel radLabel3;
        private RadSpinEditor WysylkaFakturWlasnyWydrukFaWydrukIdNum;
        private RadLabel radLabel5;
        private RadLabel wydrukFaLabel;
        private RadSpinEditor WysylkaFakturWlasnyWydrukFaFormatIdNum;
        private RadCheckBox WysylkaFakturWlasnyStandardowyWydrukFaChB;
        private System.Windows.Forms.Panel WlasnyWydrukFaPanel;
        private RadCheckBox WysylkaFakturIndywidWydrukiDlaMarketplacowChB;
        private RadButton konfWydrukowDlaMarketpacowBtn;

        /// <summary>
        /// Set for the whole of ladowanieUstawien. Only the two SelectedValueChanged handlers read
        /// it; the checkbox and date handlers do not, so if they fire during loading they write the
        /// freshly loaded value back into Settings.
        /// </summary>
        private bool ladowanieDanych = false;//aby nie uruchamiał się SelectedValueChanged

        private System.ComponentModel.IContainer components = null;

        public KonfiguracjaWysylkiFakturForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This is async void and is called from Load without being awaited, so the form is shown
        /// while the invoice series are still being fetched. The series list stays disabled until
        /// they arrive. If the fetch fails, the error is shown and the series list stays disabled.
        /// </summary>
        private async void ladowanieUstawien()
        {
            Settings settings = Settings.GetInstance();
            // Raised before any DataSource or SelectedValue assignment below, since those can
            // raise SelectedValueChanged, which would otherwise overwrite the stored setting with
            // whatever item is selected first.
            ladowanieDanych = true;
            WysylkaFakturSeriaFakturySklepCB.Enabled = false;

            ShopClient shopClient = ShopClient.GetInstance();

            WysylkaFakturWysylajFaWBuforzeChB.Checked = settings.WysylkaFakturWysylajFaWBuforze;

            WysylkaFakturDatyZlozeniaZamowieniaCB.DataSource = Static.DataZlozeniaZamowieniaDictionary;
            // The date-mode handler skips only the save while loading; its visibility step still
            // runs, so the cutoff-date picker matches the loaded mode.
            WysylkaFakturDatyZlozeniaZamowieniaCB.SelectedValue = settings.WysylkaFakturDatyZlozeniaZamowienia;
            WysylkaFakturDataGranicznaDTP.Value = settings.WysylkaFakturDataGraniczna;
            WysylkaFakturWlasnyWydrukFaChB.Checked = settings.WysylkaFakturWlasnyWydrukFa;
            WysylkaFakturWlasnyWydrukFaZrodloIdNum.Value = settings.WysylkaFakturWydrukFaktury.ZrodloId;
            WysylkaFakturWlasnyWydrukFaWydrukIdNum.Value = settings.WysylkaFakturWydrukFaktury.WydrukId;
            WysylkaFakturWlasnyWydrukFaFormatIdNum.Value = settings.WysylkaFakturWydrukFaktury.FormatId;
            WysylkaFakturWlasnyStandardowyWydrukFaChB.Checked = settings.WysylkaFakturWydrukFaktury.Standardowy;
            WysylkaFakturGenerujPdfFakturyChB.Checked = settings.WysylkaFakturGenerujPdfFaktury;
            WysylkaFakturIndywidWydrukiDlaMarketplacowChB.Checked = settings.WysylkaFakturIndywidWydrukiDlaMarketplacow;
            
            Dictionary<int, string> serieFaktury;
            try
            {
                // The service call runs on a thread-pool thread so the window stays responsive.
                // The await resumes on the UI thread, so the control updates that follow are made
                // from the thread that owns the controls.
                serieFaktury = await Task.Run(() => shopClient.ShopService.PobierzSerieFaktur());
            }
            catch (Exception ex)
            {
                // The flag is cleared before the message box so the handlers save normally
                // afterwards. The series list stays disabled, so the series check in FormClosing
                // does not apply and the form can close without a series.
                ladowanieDanych = false;
                MessageBox.Show(ex.Message);
                return;
            }
            WysylkaFakturSeriaFakturySklepCB.DataSource = serieFaktury;
            // The flag is still set here, so selecting the stored series does not write back to
            // Settings; it is cleared only after the list is enabled.
            WysylkaFakturSeriaFakturySklepCB.SelectedValue = settings.WysylkaFakturSeriaFakturySklep;
            WysylkaFakturSeriaFakturySklepCB.Enabled = true;

            ladowanieDanych = false;
        }

        private void dostosowanieWidokuDoErp()
        {
            Settings settings = Settings.GetInstance();
            // The format id and its label appear only for WFMagazyn, and the standard-print
            // checkbox only for Optima. For any other ERP type all three stay hidden.
            wydrukFaLabel.Visible = settings.ErpTyp == ErpTypEnum.WFMagazyn ? true : false;
            WysylkaFakturWlasnyWydrukFaFormatIdNum.Visible = settings.ErpTyp == ErpTypEnum.WFMagazyn ? true : false;
            WysylkaFakturWlasnyStandardowyWydrukFaChB.Visible = settings.ErpTyp == ErpTypEnum.Optima ? true : false;
        }

        private void KonfiguracjaWysylkiFakturForm_Load(object sender, EventArgs e)
        {
            dostosowanieWidokuDoErp();
            ladowanieUstawien();
        }

        private void WysylkaFakturDataZlozeniaCB_SelectedValueChanged(object sender, EventArgs e)
        {
            int dataZlozenia = (int)WysylkaFakturDatyZlozeniaZamowieniaCB.SelectedValue;
            // The picker is shown only for the "from a given date" mode. For any other mode it is
            // hidden, and the stored cutoff date is kept.
            WysylkaFakturDataGranicznaDTP.Visible = (dataZlozenia == (int)WysylkaFakturDatyZlozeniaZamowieniaEnum.OdOkreslonejDaty) ? true : false;

            if (ladowanieDanych) return;
            Settings.GetInstance().WysylkaFakturDatyZlozeniaZamowienia = dataZlozenia;
        }

        private void WysylkaFakturDataGranicznaDTP_ValueChanged(object sender, EventArgs e)
        {
            // Any change, including the one made while loading, goes straight into Settings.
            Settings.GetInstance().WysylkaFakturDataGraniczna = WysylkaFakturDataGranicznaDTP.Value;
        }

        private void WysylkaFakturGenerujPdfFakturyChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().WysylkaFakturGenerujPdfFaktury = WysylkaFakturGenerujPdfFakturyChB.Checked;
            // The date mode and the cutoff date can be edited only while PDF generation is on;
            // turning it off greys them out but keeps their stored values.
            WysylkaFakturDataGranicznaDTP.Enabled = WysylkaFakturGenerujPdfFakturyChB.Checked;
            WysylkaFakturDatyZlozeniaZamowieniaCB.Enabled = WysylkaFakturGenerujPdfFakturyChB.Checked;
        }

        private void KonfiguracjaWysylkiFakturForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The spin editors have no change handlers, so this is the only place where their
            // values reach Settings. The decimal values are cast to int.
            Settings.GetInstance().WysylkaFakturWydrukFaktury.WydrukId = (int)WysylkaFakturWlasnyWydrukFaWydrukIdNum.Value;
            Settings.GetInstance().WysylkaFakturWydrukFaktury.ZrodloId = (int)WysylkaFakturWlasnyWydrukFaZrodloIdNum.Value;
            Settings.GetInstance().WysylkaFakturWydrukFaktury.FormatId = (int)WysylkaFakturWlasnyWydrukFaFormatIdNum.Value;
            // Closing is refused while the series list is usable, holds series and the stored shop
            // series is still 0. The series is written only by the drop-down handler once loading
            // has finished, so the user must pick a series before the window can close.
            if(WysylkaFakturSeriaFakturySklepCB.Enabled && WysylkaFakturSeriaFakturySklepCB.Items.Count > 0 && Settings.GetInstance().WysylkaFakturSeriaFakturySklep == 0)
            {
                MessageBox.Show("Proszę ustawić serię generowanej w sklepie faktury.");
                e.Cancel = true;
            }
        }

        private void WysylkaFakturSeriaFakturySklepCB_SelectedValueChanged(object sender, EventArgs e)
        {
            if (ladowanieDanych) return;

            // Runs only after loading has finished. For example, picking the series with key 3
            // stores 3, and FormClosing then lets the form close.
            Settings.GetInstance().WysylkaFakturSeriaFakturySklep = (int)WysylkaFakturSeriaFakturySklepCB.SelectedValue;
        }

        private void WysylkaFakturWysylajFaWBuforzeChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().WysylkaFakturWysylajFaWBuforze = WysylkaFakturWysylajFaWBuforzeChB.Checked;
        }

        private void WysylkaFakturWlasnyWydrukFaChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().WysylkaFakturWlasnyWydrukFa = WysylkaFakturWlasnyWydrukFaChB.Checked;
            // The panel holds the custom print id editors. Unticking only disables them; their
            // values are still saved on closing.
            WlasnyWydrukFaPanel.Enabled = WysylkaFakturWlasnyWydrukFaChB.Checked;
        }

        private void WysylkaFakturWlasnyStandardowyWydrukFaChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().WysylkaFakturWydrukFaktury.Standardowy = WysylkaFakturWlasnyStandardowyWydrukFaChB.Checked;
        }

        private void WysylkaFakturIndywidWydrukiDlaMarketplacowChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().WysylkaFakturIndywidWydrukiDlaMarketplacow = WysylkaFakturIndywidWydrukiDlaMarketplacowChB.Checked;
            // The marketplace print configuration can be opened only while individual marketplace
            // prints are enabled.
            konfWydrukowDlaMarketpacowBtn.Enabled = WysylkaFakturIndywidWydrukiDlaMarketplacowChB.Checked;
        }

        private void konfWydrukowDlaMarketpacowBtn_Click(object sender, EventArgs e)
        {
            // Shown modally. The using block disposes the child form, because a form shown with
            // ShowDialog is not disposed when it closes.
            using (IndywWydrukiFakturDlaSklepowForm konfWydrukowDlaMarketpacowForm = new IndywWydrukiFakturDlaSklepowForm())
            {
                konfWydrukowDlaMarketpacowForm.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer-created components are released only on an explicit Dispose, not when
            // called from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
