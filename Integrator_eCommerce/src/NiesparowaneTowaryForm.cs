/*
 * On load, starts the waiting bar and fetches ERP products without a pair, the ShopIds of paired
 * products and the shop's products, with variants per the SerwisParujWarianty setting, each off
 * the UI thread. The lists are merged and bound to a read-only grid; the finally block stops the
 * bar whether loading succeeds or fails.
 */
using Models;
using Models.Towar;
using ShopService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Utilities.ExtentionsMethods;

namespace Integrator_eCommerce
{
    /// <summary>
    /// Lists the products that are not paired: ERP products with no sync record (ShopId empty),
    /// followed by shop products whose id no ERP product is paired with (ErpId 0).
    /// </summary>
    public partial class NiesparowaneTowaryForm : RadForm
    {
        private RadGridView niesparowaneTowaryRGV;
        private RadWaitingBar otwieranieOknaWaitingBar;

        public NiesparowaneTowaryForm()
        {
            InitializeComponent();
        }

        private async void ladowanieDanych()
        {
            try
            {
                otwieranieOknaWaitingBar.StartWaiting();
                var towar = ModelsService.GetInstance().Towar;
                bool warianty = Settings.GetInstance().SerwisParujWarianty;

                List<TowarBase> niesparowaneErp = await Task.Run(() => towar.PobierzNiesparowaneTowary());
                // Only ShopIds are kept; Contains scans this list once per shop product.
                List<int?> sparowaneShopId = await Task.Run(() => towar.PobierzSparowaneTowary(false).Select(x => x.ShopId).ToList());
                List<TowarBase> towarySklepu = await Task.Run(() => ShopClient.GetInstance().ShopService.PobierzTowaryZeSklepu(warianty) ?? new List<TowarBase>());

                // Shop products are appended after the ERP ones; with shop ShopIds 5, 7, 9 and
                // paired ShopIds 5 and 9, only the product with 7 is added.
                niesparowaneErp.AddRange(towarySklepu.Where(x => !sparowaneShopId.Contains(x.ShopId)));
                niesparowaneTowaryRGV.DataSource = niesparowaneErp;
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
            finally
            {
                otwieranieOknaWaitingBar.StopWaiting();
            }
        }

        private void NiesparowaneTowaryForm_Load(object sender, EventArgs e)
        {
            ladowanieDanych();
        }

        private void InitializeComponent()
        {
            this.niesparowaneTowaryRGV = new Telerik.WinControls.UI.RadGridView();
            this.otwieranieOknaWaitingBar = new Telerik.WinControls.UI.RadWaitingBar();
            this.SuspendLayout();
            // 
            // niesparowaneTowaryRGV
            // 
            this.niesparowaneTowaryRGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.niesparowaneTowaryRGV.MasterTemplate.AllowAddNewRow = false;
            this.niesparowaneTowaryRGV.MasterTemplate.EnableFiltering = true;
            this.niesparowaneTowaryRGV.MasterTemplate.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("ErpId") { HeaderText = "ID ERP" });
            this.niesparowaneTowaryRGV.MasterTemplate.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("Kod") { HeaderText = "Kod ERP", Width = 150 });
            this.niesparowaneTowaryRGV.MasterTemplate.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("ShopId") { HeaderText = "ID w sklepie" });
            this.niesparowaneTowaryRGV.MasterTemplate.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("SKU") { HeaderText = "SKU w sklepie", Width = 150 });
            this.niesparowaneTowaryRGV.Name = "niesparowaneTowaryRGV";
            this.niesparowaneTowaryRGV.ReadOnly = true;
            this.niesparowaneTowaryRGV.ShowGroupPanel = false;
            // 
            // otwieranieOknaWaitingBar
            // 
            this.otwieranieOknaWaitingBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.otwieranieOknaWaitingBar.Name = "otwieranieOknaWaitingBar";
            this.otwieranieOknaWaitingBar.Size = new System.Drawing.Size(600, 18);
            this.otwieranieOknaWaitingBar.WaitingStyle = Telerik.WinControls.UI.WaitingBarStyles.DotsRing;
            // 
            // NiesparowaneTowaryForm
            // 
            this.ClientSize = new System.Drawing.Size(600, 450);
            this.Controls.Add(this.niesparowaneTowaryRGV);
            this.Controls.Add(this.otwieranieOknaWaitingBar);
            this.Name = "NiesparowaneTowaryForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lista niesparowanych towarów";
            this.Load += new System.EventHandler(this.NiesparowaneTowaryForm_Load);
            this.ResumeLayout(false);
        }
    }
}
