/*
 * Pairs each shop order status with an ERP warehouse symbol in a grid and keeps the pairs in the
 * shared Settings list. Load starts ladowanieUstawien, which fetches statuses and warehouses off
 * the UI thread, reconciles the stored list with the shop and binds it. FormClosing copies the
 * bound list back only once loading has completed.
 */
namespace Integrator_eCommerce
{
    using Models;
    using Models.Magazyn;
    using ShopService;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using Telerik.WinControls.UI;

    public partial class ParowanieMagErpStatusyZeSklepuForm : RadForm
    {
        #region ladowanie
        /// <summary>
        /// True from the start of loading until the grid is bound.
        /// </summary>
        private bool ladowanieDanych = false;

        public ParowanieMagErpStatusyZeSklepuForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs as async void, so Load returns at the first await and the window can be closed
        /// mid-load.
        /// </summary>
        private async void ladowanieUstawien()
        {
            Settings s = Settings.GetInstance();
            this.ladowanieDanych = true;
            statusyMagazynyRGV.Enabled = false;
            ShopClient shopClient = ShopClient.GetInstance();
            ModelsService modelsService = ModelsService.GetInstance();
            List<StatusZamowienia> statusyList;
            List<MagazynBase> magazynyList;
            try
            {
                statusyList = await Task.Run(() => shopClient.ShopService.PobierzStatusyZamowienia());
                // Starts only after the statuses arrive; a failure in either fetch lands in the
                // catch below.
                magazynyList = await Task.Run(() => modelsService.Magazyn.PobierzMagazynyErp());
            }
            catch (Exception ex)
            {
                Utilities.ExtentionsMethods.ExceptionExtensions.ErrorLog(ex);
                MessageBox.Show("Wystąpił błąd " + ex.Message);
                // The flag stays set, so closing the window keeps the stored list.
                return;
            }
            if (s.KonfZamowieniaStatusMagazynList == null) s.KonfZamowieniaStatusMagazynList = new List<StatusMagazyn>();


            // dodawanie nowych statusów, w przypadku gdy pojawią się z sklepu
            List<int> aktualneStatusMagazynList = s.KonfZamowieniaStatusMagazynList.Select(x => x.StatusId).ToList();
            List<StatusZamowienia> statusyDoDodaniaList = statusyList.Where(x => !aktualneStatusMagazynList.Contains(x.Id)).ToList();
            // New shop statuses get an empty warehouse symbol, and existing StatusId entries keep
            // their choice: stored {5,7} with shop {7,9} adds 9 and leaves 7 as it was.
            statusyDoDodaniaList.ForEach(x => s.KonfZamowieniaStatusMagazynList.Add(new StatusMagazyn(x.Id, x.Nazwa, "")));

            // usuwanie statusów, w przypadku gdy były usunięte w sklepie
            List<StatusMagazyn> doUsunieciaStatusMagazynList = s.KonfZamowieniaStatusMagazynList.Where(x => !statusyList.Select(z => z.Id).Contains(x.StatusId)).ToList();
            // Continuing that example, 5 is removed; the removal list was built with ToList, so
            // the Settings list is not modified while it is enumerated.
            doUsunieciaStatusMagazynList.ForEach(x => s.KonfZamowieniaStatusMagazynList.Remove(x));



            (statusyMagazynyRGV.Columns["Magazyn"] as GridViewComboBoxColumn).DataSource = magazynyList.Select(x => x.Symbol).ToList();
            statusyMagazynyRGV.BeginUpdate();
            // The grid edits the StatusMagazyn objects inside the Settings list itself.
            statusyMagazynyRGV.DataSource = s.KonfZamowieniaStatusMagazynList;
            statusyMagazynyRGV.EndUpdate();
            statusyMagazynyRGV.Enabled = true;
            this.ladowanieDanych = false;
        }
        #endregion
        private void ParowanieMagErpStatusyZeSklepuForm_Load(object sender, EventArgs e)
        {
            ladowanieUstawien();
        }

        private void ParowanieMagErpStatusyZeSklepuForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stores the bound list back into Settings on close once loading has finished.
            if (this.ladowanieDanych) return;
            Settings.GetInstance().KonfZamowieniaStatusMagazynList = (List<StatusMagazyn>)statusyMagazynyRGV.DataSource;
        }
    }
}
