/*
 * Shows and edits how integrator events map to shop order statuses, storing every choice in the
 * Settings singleton. On load, ladowanieUstawien fetches the shop's status list on a background
 * task and gives each dropdown its own cloned copy. It then selects the stored values and
 * re-enables the group box. While loading, the ladowanieDanych flag stops the SelectedValueChanged
 * handlers from writing back. After that, each handler writes the selected Id straight into
 * Settings, with no separate save step.
 */
using Models;
using ShopService;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Utilities.ExtentionsMethods;
using Utilities;
using static System.Net.Mime.MediaTypeNames;

namespace Integrator_eCommerce
{
    public partial class KonfiguracjaStatusowForm : RadForm
    {
        /// <summary>
        /// Stays true from just before the data sources are bound until every stored value has been
        /// selected. Binding and setting SelectedValue raise SelectedValueChanged, and without this
        /// flag those events would overwrite Settings with the first list item or intermediate
        /// values.
        /// </summary>
        bool ladowanieDanych = false;

        public KonfiguracjaStatusowForm()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Returns the shop's statuses with a "Brak" entry first, so each rule can be switched off.
        /// On any exception it logs and returns an empty list, which leaves every dropdown empty,
        /// without even the "Brak" entry.
        /// </summary>
        private List<StatusZamowienia> pobierzListeStatusowZamowien()
        {
            try
            {
                var shopClient = ShopClient.GetInstance();

                var result = shopClient.ShopService.PobierzStatusyZamowienia();
                result.Insert(0, new StatusZamowienia((int)StatusyZamowienia.Brak, "Brak (nie stosuj reguły)"));
                return result;
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                return new List<StatusZamowienia>();
            }
        }

        private void KonfiguracjaStatusowForm_Load(object sender, EventArgs e)
        {
            ladowanieUstawien();
        }

        /// <summary>
        /// Runs from the Load event, so it is async void. The service call runs on a thread-pool
        /// thread via Task.Run, and the code after the await resumes on the UI thread, where
        /// setting control properties is allowed.
        /// </summary>
        private async void ladowanieUstawien()
        {
            var settings = Settings.GetInstance();

            // For the Rax ERP the RW and WZ rows are only hidden. Their lists are still bound, and
            // their stored values are still selected below.
            if (settings.ErpTyp == ErpTypEnum.Rax)
            {
                StatusyUtworzenieRwLabel.Visible = false;
                utworzenieWzLabel.Visible = false;
                zatwierdzenieWzLabel.Visible = false;
                StatusyUtworzenieRwCB.Visible = false;
                StatusyUtworzenieWzCB.Visible = false;
                StatusyZatwierdzenieWzCB.Visible = false;
            }

            // Only the group box is disabled during the fetch. The date-range dropdown, day
            // counter and checkbox sit outside it and stay usable.
            parowanieStatusowGB.Enabled = false;
            ladowanieDanych = true;
            // Bound before the await while the flag is already set. Its handler still updates the
            // day counter's visibility, because that step comes before the flag check.
            StatusyAktualizacjaDatyZamowieniaCB.DataSource = Static.AktualizacjaStatusowDataZamowieniaDictionary;

            var statusyList = await Task.Run(() => pobierzListeStatusowZamowien());

            // Each dropdown gets a separate list of cloned items, so no two controls share list or
            // item objects.
            StatusyPoPobraniuCB.DataSource = statusyList.Select(x => (StatusZamowienia)x.Clone()).ToList();
            StatusyPotwierdzenieZamowieniaCB.DataSource = statusyList.Select(x => (StatusZamowienia)x.Clone()).ToList();
            StatusyUtworzenieRwCB.DataSource = statusyList.Select(x => (StatusZamowienia)x.Clone()).ToList();
            StatusyUtworzenieDokSprzedazyCB.DataSource = statusyList.Select(x => (StatusZamowienia)x.Clone()).ToList();
            StatusyPotwierdzenieDokSprzedazayCB.DataSource = statusyList.Select(x => (StatusZamowienia)x.Clone()).ToList();
            StatusyUtworzenieWzCB.DataSource = statusyList.Select(x => (StatusZamowienia)x.Clone()).ToList();
            StatusyZatwierdzenieWzCB.DataSource = statusyList.Select(x => (StatusZamowienia)x.Clone()).ToList();
            StatusyNadanieNrPrzewozowegoCB.DataSource = statusyList.Select(x => (StatusZamowienia)x.Clone()).ToList();
            StatusyAnulowanieZamowieniaCB.DataSource = statusyList.Select(x => (StatusZamowienia)x.Clone()).ToList();

            // SelectedValue is matched against each item's Id, because ValueMember is "Id".
            StatusyPoPobraniuCB.SelectedValue = settings.StatusyPoPobraniu;
            StatusyPotwierdzenieZamowieniaCB.SelectedValue = settings.StatusyPotwierdzenieZamowienia;
            StatusyUtworzenieRwCB.SelectedValue = settings.StatusyUtworzenieRw;

            StatusyPotwierdzenieDokSprzedazayCB.SelectedValue = settings.StatusyPotwierdzenieDokSprzedazay;
            StatusyUtworzenieDokSprzedazyCB.SelectedValue = settings.StatusyUtworzenieDokSprzedazy;
            StatusyUtworzenieWzCB.SelectedValue = settings.StatusyUtworzenieWz;
            StatusyZatwierdzenieWzCB.SelectedValue = settings.StatusyZatwierdzenieWz;
            StatusyNadanieNrPrzewozowegoCB.SelectedValue = settings.StatusyNadanieNrPrzewozowego;
            StatusyAnulowanieZamowieniaCB.SelectedValue = settings.StatusyAnulowanieZamowienia;
            StatusyAktualizacjaDatyZamowieniaCB.SelectedValue = settings.StatusyAktualizacjaDatyZamowienia;
            // The spin and checkbox handlers do not check ladowanieDanych. These two assignments
            // can therefore raise their change events and write the same stored values back into
            // Settings.
            StatusyAktualizacjaZOstatnichXDniNum.Value = settings.StatusyAktualizacjaZOstatnichXDni;
            StatusyPrzesylajPoPobraniuZamowienChB.Checked = settings.StatusyPrzesylajPoPobraniuZamowien;

            // Cleared only after every assignment, so user changes made from here on are
            // persisted.
            ladowanieDanych = false;
            parowanieStatusowGB.Enabled = true;
        }

        /// <summary>
        /// SelectedValue is the Id of the chosen status. Picking "Brak" stores
        /// (int)StatusyZamowienia.Brak, and the other dropdown handlers follow the same pattern.
        /// </summary>
        private void StatusyPoPobraniuCB_SelectedValueChanged(object sender, EventArgs e)
        {
            if (ladowanieDanych) return;

            Settings.GetInstance().StatusyPoPobraniu = (int)StatusyPoPobraniuCB.SelectedValue;
        }

        private void StatusyPotwierdzenieZamowieniaCB_SelectedValueChanged(object sender, EventArgs e)
        {
            if (ladowanieDanych) return;

            Settings.GetInstance().StatusyPotwierdzenieZamowienia = (int)StatusyPotwierdzenieZamowieniaCB.SelectedValue;
        }

        private void StatusyUtworzenieDokSprzedazyCB_SelectedValueChanged(object sender, EventArgs e)
        {
            if (ladowanieDanych) return;

            Settings.GetInstance().StatusyUtworzenieDokSprzedazy = (int)StatusyUtworzenieDokSprzedazyCB.SelectedValue;
        }

        private void StatusyPotwierdzenieDokSprzedazayCB_SelectedValueChanged(object sender, EventArgs e)
        {
            if (ladowanieDanych) return;

            Settings.GetInstance().StatusyPotwierdzenieDokSprzedazay = (int)StatusyPotwierdzenieDokSprzedazayCB.SelectedValue;
        }

        private void StatusyUtworzenieWzCB_SelectedValueChanged(object sender, EventArgs e)
        {
            if (ladowanieDanych) return;

            Settings.GetInstance().StatusyUtworzenieWz = (int)StatusyUtworzenieWzCB.SelectedValue;
        }

        private void StatusyZatwierdzenieWzCB_SelectedValueChanged(object sender, EventArgs e)
        {
            if (ladowanieDanych) return;

            Settings.GetInstance().StatusyZatwierdzenieWz = (int)StatusyZatwierdzenieWzCB.SelectedValue;
        }

        private void StatusyNadanieNrPrzewozowegoCB_SelectedValueChanged(object sender, EventArgs e)
        {
            if (ladowanieDanych) return;

            Settings.GetInstance().StatusyNadanieNrPrzewozowego = (int)StatusyNadanieNrPrzewozowegoCB.SelectedValue;
        }

        private void StatusyAnulowanieZamowieniaCB_SelectedValueChanged(object sender, EventArgs e)
        {
            if (ladowanieDanych) return;

            Settings.GetInstance().StatusyAnulowanieZamowienia = (int)StatusyAnulowanieZamowieniaCB.SelectedValue;
        }

        private void StatusyAktualizacjaDatyZamowieniaCB_SelectedValueChanged(object sender, EventArgs e)
        {
            // The value comes from the dictionary's Key (ValueMember "Key"). The day counter is
            // shown only when that key equals OstatnieX, and this visibility step also runs during
            // loading.
            StatusyAktualizacjaZOstatnichXDniNum.Visible = (int)StatusyAktualizacjaDatyZamowieniaCB.SelectedValue == (int)DatyAktualizacjiStatusowZamowien.OstatnieX;
            if (ladowanieDanych) return;

            Settings.GetInstance().StatusyAktualizacjaDatyZamowienia = (int)StatusyAktualizacjaDatyZamowieniaCB.SelectedValue;
        }

        private void StatusyAktualizacjaZOstatnichXDniNum_ValueChanged(object sender, EventArgs e)
        {
            // Converts the spin editor's decimal value to int. The designer caps it at 1000, and
            // fractional parts would be dropped, so 4.7 would be stored as 4.
            Settings.GetInstance().StatusyAktualizacjaZOstatnichXDni = (int)StatusyAktualizacjaZOstatnichXDniNum.Value;
        }

        private void StatusyUtworzenieRwCB_SelectedValueChanged(object sender, EventArgs e)
        {
            if (ladowanieDanych) return;

            Settings.GetInstance().StatusyUtworzenieRw = (int)StatusyUtworzenieRwCB.SelectedValue;
        }

        private void StatusyPrzesylajPoPobraniuZamowienChB_CheckStateChanged(object sender, EventArgs e)
        {
            // Writes on every check-state change, including the one raised while settings are
            // loading.
            Settings.GetInstance().StatusyPrzesylajPoPobraniuZamowien = StatusyPrzesylajPoPobraniuZamowienChB.Checked;
        }
    }
}
