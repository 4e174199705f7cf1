/*
 * Pairs each shop order status with an ERP attribute code in a grid and keeps the pairs in the
 * shared Settings list. Load starts ladowanieUstawien, which fetches statuses and attributes off
 * the UI thread, reconciles the stored list with the shop and binds it. FormClosing writes the
 * bound list back unless loading is still flagged.
 */
namespace Integrator_eCommerce
{
    using Models;
    using Models.Atrybut;
    using ShopService;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using Telerik.WinControls.UI;
    using Utilities;

    public partial class ParowanieAtrErpStatusyZeSklepuForm : RadForm
    {
        #region ladowanie
        private bool ladowanieDanych = false;

        public ParowanieAtrErpStatusyZeSklepuForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs as async void from Load, so the form is already shown and can be closed before this
        /// method finishes.
        /// </summary>
        private async void ladowanieUstawien()
        {
            Settings s = Settings.GetInstance();
            this.ladowanieDanych = true;
            statusyAtrybutyRGV.Enabled = false;
            ShopClient shopClient = ShopClient.GetInstance();
            ModelsService modelsService = ModelsService.GetInstance();
            List<StatusZamowienia> statusyList;
            List<AtrybutBase> atrybutyList;
            try
            {
                statusyList = await Task.Run(() => shopClient.ShopService.PobierzStatusyZamowienia());
                List<int> atrTyp = new List<int>() { (int)AtrybutERP.Zamowienie };
                // For Comarch the attribute type is replaced by the Datasoft order type rather
                // than added to it.
                if (Settings.GetInstance().ErpTyp == ErpTypEnum.Comarch) atrTyp = new List<int>() { (int)AtrybutERP.Datasoft_zamowienia };
                atrybutyList = await Task.Run(() => modelsService.Atrybut.PobierzListeAtrybutowErp(atrTyp));
            }
            catch (Exception ex)
            {
                Utilities.ExtentionsMethods.ExceptionExtensions.ErrorLog(ex);
                MessageBox.Show("Wystąpił błąd " + ex.Message);
                // The flag stays set, so closing the window keeps the stored list.
                return;
            }
            if (s.KonfZamowieniaStatusAtrybutList == null) s.KonfZamowieniaStatusAtrybutList = new List<StatusAtrybut>();


            // dodawanie nowych statusów, w przypadku gdy pojawią się z sklepu
            List<int> aktualneStatusAtrybutList = s.KonfZamowieniaStatusAtrybutList.Select(x => x.StatusId).ToList();
            // Example: stored ids {1,2,3} and shop ids {2,3,4} give status 4, which is added with
            // an empty code, while 2 and 3 keep their chosen codes.
            List<StatusZamowienia> statusyDoDodaniaList = statusyList.Where(x => !aktualneStatusAtrybutList.Contains(x.Id)).ToList();
            statusyDoDodaniaList.ForEach(x => s.KonfZamowieniaStatusAtrybutList.Add(new StatusAtrybut(x.Id, x.Nazwa, "")));

            // usuwanie statusów, w przypadku gdy były usunięte w sklepie
            List<StatusAtrybut> doUsunieciaStatusAtrybutList = s.KonfZamowieniaStatusAtrybutList.Where(x => !statusyList.Select(z => z.Id).Contains(x.StatusId)).ToList();
            // Status 1 from that example is removed here; ToList above builds the removal list
            // first, so the Settings list is not changed while it is being enumerated.
            doUsunieciaStatusAtrybutList.ForEach(x => s.KonfZamowieniaStatusAtrybutList.Remove(x));

            
            (statusyAtrybutyRGV.Columns["Atrybut"] as GridViewComboBoxColumn).DataSource = atrybutyList.Select(x => x.Kod).ToList();
            statusyAtrybutyRGV.BeginUpdate();
            // Binds the same list instance held in Settings, so choices made in the grid change
            // its StatusAtrybut items directly.
            statusyAtrybutyRGV.DataSource = s.KonfZamowieniaStatusAtrybutList;
            statusyAtrybutyRGV.EndUpdate();
            statusyAtrybutyRGV.Enabled = true;
            this.ladowanieDanych = false;
        }
        #endregion

        private void ParowanieAtrErpStatusyZeSklepuForm_Load(object sender, EventArgs e)
        {
            ladowanieUstawien();
        }

        private void ParowanieAtrErpStatusyZeSklepuForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stores the bound list back into Settings when the window closes after loading has
            // finished, whatever the close reason.
            if (this.ladowanieDanych) return;
            // The cast holds because the flag is cleared only after DataSource has been set to
            // this List<StatusAtrybut>.
            Settings.GetInstance().KonfZamowieniaStatusAtrybutList = (List<StatusAtrybut>)statusyAtrybutyRGV.DataSource;
        }
    }
}
