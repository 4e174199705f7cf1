/*
 * Edits the order-sending options held by the shared Settings instance, with no separate save
 * step: each control's change handler writes its value straight into Settings. On Load the form
 * first adjusts one caption to the ERP type, then fills the controls from Settings while the
 * shop's order statuses and the ERP service list are fetched in the background. The
 * ladowanieDanych flag keeps the two drop-down handlers from writing back while their lists are
 * bound. Closing is refused while sending is on but no status has been chosen.
 */
using EmailService;
using Microsoft.Win32;
using Models;
using NLog;
using ShopService;
using System;
using System.Linq;
using System.Threading.Tasks;
using Telerik.WinControls.UI;
using Utilities;

namespace Integrator_eCommerce
{
    public partial class KonfiguracjaWysylkiZamowienForm: RadForm
    {
        /// <summary>
        /// True only while ladowanieUstawien fills the controls; binding a DataSource or setting
        /// SelectedIndex raises SelectedValueChanged, which without this guard would overwrite the
        /// saved choice.
        /// </summary>
        bool ladowanieDanych = false;
        public KonfiguracjaWysylkiZamowienForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs un-awaited from Load, so the form is already shown while the lists load. The
        /// 1900-01-01 date is replaced by today before the picker receives it.
        /// </summary>
        async private void ladowanieUstawien()
        {
            var settings = Settings.GetInstance();
            ladowanieDanych = true; 
            if(settings.WysylkaZamRezerwacjeDataOd == new DateTime(1900, 1, 1))
                settings.WysylkaZamRezerwacjeDataOd = DateTime.Today;
            var shop = ShopClient.GetInstance();
            var models = ModelsService.GetInstance();
            // Both calls run in one task off the UI thread; if either throws, the task faults and
            // neither list is used.
            var listyTask = Task.Run(() => Tuple.Create(shop.ShopService.PobierzStatusyZamowienia(), models.Towar.PobierzListeUslugErp()));
            try
            {
                // The continuation resumes on the UI thread, so the controls below can be set
                // directly.
                await listyTask;
            }
            catch (Exception ex)
            {
                // The error is only shown; loading continues so the check boxes and date still get
                // their saved values.
                System.Windows.Forms.MessageBox.Show("Nie udało się pobrać danych: " + ex.Message);
            }
            WysylkaZamPrzesylajZamDoSklepuChB.Checked = settings.WysylkaZamPrzesylajZamDoSklepu;
            WysylkaZamWysylajRezerwacjeChB.Checked = settings.WysylkaZamWysylajRezerwacje;
            WysylkaZamRezerwacjeBuforChB.Checked = settings.WysylkaZamRezerwacjeBufor;
            WysylkaZamRezerwacjePotwierdzoneChB.Checked = settings.WysylkaZamRezerwacjePotwierdzone;
            WysylkaZamRezerwacjeDataOdDTP.Value = settings.WysylkaZamRezerwacjeDataOd;
            WysylkaZamPytajPrzedPrzeslaniemChB.Checked = settings.WysylkaZamPytajPrzedPrzeslaniem;
            // Without the two lists the drop-downs stay empty; the check boxes are loaded anyway.
            if (listyTask.Status == TaskStatus.RanToCompletion)
            {
                var statusyList = listyTask.Result.Item1;
                var uslugiList = listyTask.Result.Item2;
                // The list holds plain code strings, so the saved code string selects its matching
                // entry.
                WysylkaZamDomyslnaMetodaDostawyCB.DataSource = uslugiList.Select(x => x.Kod).ToList();
                if (string.IsNullOrEmpty(settings.WysylkaZamDomyslnaMetodaDostawy))
                    WysylkaZamDomyslnaMetodaDostawyCB.SelectedIndex = -1;
                else
                    WysylkaZamDomyslnaMetodaDostawyCB.SelectedValue = settings.WysylkaZamDomyslnaMetodaDostawy;
                WysylkaZamStatusPrzeslanegoZamowieniaCB.DataSource = statusyList;
                // Statuses are matched by Id (ValueMember), not by object reference.
                if (settings.WysylkaZamStatusPrzeslanegoZamowienia == null)
                    WysylkaZamStatusPrzeslanegoZamowieniaCB.SelectedIndex = -1;
                else
                    WysylkaZamStatusPrzeslanegoZamowieniaCB.SelectedValue = settings.WysylkaZamStatusPrzeslanegoZamowienia.Id;
            }

            ladowanieDanych = false;
        }

        private void dostosowanieDoWersjiErp()
        {
            var settings = Settings.GetInstance();
            // Only the caption changes; the same setting is still stored.
            if (settings.ErpTyp == ErpTypEnum.ERP_YAYMAX)
            {
                WysylkaZamWysylajRezerwacjeChB.Text = "Zamówienie sprzedaży";
            }
        }

        private void KonfiguracjaWysylkiZamowienForm_Load(object sender, EventArgs e)
        {
            dostosowanieDoWersjiErp();
            ladowanieUstawien();
        }

        private void WysylkaZamPrzesylajZamDoSklepuChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().WysylkaZamPrzesylajZamDoSklepu = WysylkaZamPrzesylajZamDoSklepuChB.Checked;
        }

        private void WysylkaZamWysylajRezerwacjeChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().WysylkaZamWysylajRezerwacje = WysylkaZamWysylajRezerwacjeChB.Checked;
            // The buffer, confirmed and date options apply only to reservations, so their group
            // follows this box. It starts disabled, and a saved true value enables it when loading
            // sets Checked.
            roGB.Enabled = WysylkaZamWysylajRezerwacjeChB.Checked;
        }

        private void WysylkaZamRezerwacjeBuforChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().WysylkaZamRezerwacjeBufor = WysylkaZamRezerwacjeBuforChB.Checked;
        }

        private void WysylkaZamRezerwacjePotwierdzoneChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().WysylkaZamRezerwacjePotwierdzone = WysylkaZamRezerwacjePotwierdzoneChB.Checked;
        }

        private void WysylkaZamRezerwacjeDataOdDTP_ValueChanged(object sender, EventArgs e)
        {
            // Only the date part is kept, e.g. 17.11.2021 14:48 is stored as 17.11.2021 00:00.
            Settings.GetInstance().WysylkaZamRezerwacjeDataOd = WysylkaZamRezerwacjeDataOdDTP.Value.Date;
        }

        private void WysylkaZamPytajPrzedPrzeslaniemChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().WysylkaZamPytajPrzedPrzeslaniem = WysylkaZamPytajPrzedPrzeslaniemChB.Checked;
        }

        private void WysylkaZamStatusPrzeslanegoZamowieniaCB_SelectedValueChanged(object sender, EventArgs e)
        {
            if (ladowanieDanych)
                return;

            // No selection stores null, which FormClosing then rejects if sending is on.
            Settings.GetInstance().WysylkaZamStatusPrzeslanegoZamowienia = (StatusZamowienia)WysylkaZamStatusPrzeslanegoZamowieniaCB.SelectedItem?.DataBoundItem;
        }

        private void WysylkaZamDomyslnaMetodaDostawyCB_SelectedValueChanged(object sender, EventArgs e)
        {
            if (ladowanieDanych)
                return;

            Settings.GetInstance().WysylkaZamDomyslnaMetodaDostawy = (string)WysylkaZamDomyslnaMetodaDostawyCB.SelectedItem?.DataBoundItem;
        }

        private void KonfiguracjaWysylkiZamowienForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            var settings = Settings.GetInstance();
            // E.g. sending checked and status null: the message appears and the form stays open;
            // unchecking sending or picking a status lets it close.
            if (settings.WysylkaZamPrzesylajZamDoSklepu && settings.WysylkaZamStatusPrzeslanegoZamowienia == null)
            {
                System.Windows.Forms.MessageBox.Show("Proszę ustawić status przesyłanych zamówień albo wyłączyć opcję wysyłania zamówień do sklepu.");
                e.Cancel = true;
            }
        }
    }
}
