/*
 * Shows, in a grid, the product groups that are not paired between the ERP and the shop. When the
 * form loads, it fetches ERP groups and shop groups off the UI thread. It then combines the ERP
 * groups that have no shop id with the shop groups whose id no paired ERP group refers to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using Models.TwrGrupa;

using ShopService;

using Utilities.ExtentionsMethods;

namespace Integrator_eCommerce {
    public partial class ListaNiesparGrupTowarowychForm : Telerik.WinControls.UI.RadForm {
        private Telerik.WinControls.UI.RadGridView niesparowaneGrupyRGV;
        private Telerik.WinControls.UI.RadWaitingBar otwieranieOknaWaitingBar;
        private Telerik.WinControls.UI.DotsRingWaitingBarIndicatorElement dotsRingWaitingBarIndicatorElement1;
        private System.ComponentModel.IContainer components = null;

        public ListaNiesparGrupTowarowychForm() {
            InitializeComponent();
        }

        /// <summary>
        /// This is async void, so its own catch handles errors. Example: ERP groups with shop ids 3
        /// and null, and shop groups 3 and 7, give the null-id ERP group and shop group 7.
        /// </summary>
        private async void ladowanieDanych() {
            try {
                otwieranieOknaWaitingBar.StartWaiting();
                Models.Settings settings = Models.Settings.GetInstance();
                ShopClient shopClient = ShopClient.GetInstance();
                Models.ModelsService modelsService = Models.ModelsService.GetInstance();

                List<TwrGrupaBase> grupyErp = await Task.Run(() => modelsService.TwrGrupa.PobierzListeGrupErp(false));

                List<TwrGrupaBase> sparowaneGrupyErp = grupyErp.Where(x => x.GrupaShopId != null).ToList();
                // These ids are the shop groups already claimed by a pairing, used to filter the
                // shop list below.
                List<int?> sparowaneGrupyIdList = await Task.Run(() => sparowaneGrupyErp.Select(x => x.GrupaShopId).ToList());
                List<TwrGrupaBase> grupySklep = await Task.Run(() => shopClient.ShopService.PobierzGrupyTowaroweZeSklepu());

                List<TwrGrupaBase> grupyNiesparowaneSklep = grupySklep.Where(x => !sparowaneGrupyIdList.Contains(x.GrupaShopId)).ToList();
                List<TwrGrupaBase> niesparowaneGrupyErp = grupyErp.Where(x => x.GrupaShopId == null).ToList();
                // ERP-only groups come first, followed by the shop-only groups.
                niesparowaneGrupyErp.AddRange(grupyNiesparowaneSklep);

                // This runs after the awaits, back on the UI thread, so binding the grid is
                // allowed here.
                niesparowaneGrupyRGV.DataSource = niesparowaneGrupyErp;

            } catch (Exception ex) {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            } finally {
                // Runs on success or failure, so the waiting bar never keeps spinning.
                otwieranieOknaWaitingBar.StopWaiting();
            }
        }
        private void ListaNiesparGrupTowarowychForm_Load(object sender, EventArgs e) {
            // This call is not awaited, so the form finishes loading while the data loads.
            ladowanieDanych();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
