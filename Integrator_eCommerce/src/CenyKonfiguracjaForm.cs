/*
 * Load starts an async fill: the shop's price groups, the ERP price definitions and the saved
 * pairs are fetched on background threads. The saved pairs are then reconciled with the shop list
 * and bound to the grid. The decimal-places spinner writes to Settings on every change, not on
 * close. On closing, pending cell edits are committed and the bound list is handed to the saving
 * service.
 */
using Models;
using Models.Cena;
using ShopService;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Utilities.ExtentionsMethods;

namespace Integrator_eCommerce
{
    /// <summary>
    /// Pairs each shop price group with an ERP price and its percentage factor. The pairs are stored
    /// in CtiECommerceCenySparowane when the window closes.
    /// </summary>
    public partial class CenyKonfiguracjaForm : RadForm
    {
        private RadGridView cenyRGV;
        private RadLabel radLabel1;
        private RadSpinEditor CenyIloscMiejscPoPrzecinkuSE;

        public CenyKonfiguracjaForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The saved pairs are brought in line with the shop's price groups; a new group starts with
        /// ErpId 0 (the empty entry of the ERP list) and factor 100.
        /// </summary>
        private async void ladowanieUstawien()
        {
            try
            {
                var modelsService = ModelsService.GetInstance();
                CenyIloscMiejscPoPrzecinkuSE.Value = Settings.GetInstance().CenyIloscMiejscPoPrzecinku;

                // A shop that returns null is treated as having no price groups, so the
                // reconciliation below still gets a list.
                List<CenaBase> cenySklepu = await Task.Run(() => ShopClient.GetInstance().ShopService.PobierzCeny() ?? new List<CenaBase>());
                List<CenaBase> cenyErp = await Task.Run(() => modelsService.Cena.PobierzDefinicjeCenErp());
                List<CenaSparowana> sparowane = await Task.Run(() => modelsService.CenaSparowana.PobierzSparowaneCeny());
                modelsService.CenaSparowana.UzupelnijListeSparowanychCen(sparowane, cenySklepu);

                // The empty entry at index 0 lets a row with ErpId 0 show a blank cell. The combo
                // column gets its source before the grid is bound, so ErpId values display as
                // names from the start.
                cenyErp.Insert(0, modelsService.Cena.UtworzObiektCena(0, "", ""));
                (cenyRGV.Columns["ErpId"] as GridViewComboBoxColumn).DataSource = cenyErp;
                cenyRGV.DataSource = sparowane;
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        private void CenyKonfiguracjaForm_Load(object sender, EventArgs e)
        {
            ladowanieUstawien();
        }

        private void CenyIloscMiejscPoPrzecinkuSE_ValueChanged(object sender, EventArgs e)
        {
            // Setting the spinner in ladowanieUstawien raises this handler too, which writes the
            // loaded value back. The designer limits the value to at most 4.
            Settings.GetInstance().CenyIloscMiejscPoPrzecinku = (int)CenyIloscMiejscPoPrzecinkuSE.Value;
        }

        /// <summary>Saves every row; nothing is saved if loading failed.</summary>
        private void CenyKonfiguracjaForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // EndEdit commits the cell still being edited, so its value reaches the
                // CenaSparowana object before the list is saved.
                cenyRGV.EndEdit();
                // DataSource is set only at the end of a successful load, so a window closed while
                // loading is still running also saves nothing.
                if (cenyRGV.DataSource is List<CenaSparowana> pary)
                    ModelsService.GetInstance().CenaSparowana.ZapiszListeSparowanychCen(pary);
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        private void InitializeComponent()
        {
            this.cenyRGV = new Telerik.WinControls.UI.RadGridView();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.CenyIloscMiejscPoPrzecinkuSE = new Telerik.WinControls.UI.RadSpinEditor();
            this.SuspendLayout();
            // 
            // cenyRGV
            // 
            this.cenyRGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cenyRGV.MasterTemplate.AllowAddNewRow = false;
            this.cenyRGV.MasterTemplate.AllowDeleteRow = false;
            this.cenyRGV.MasterTemplate.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("ShopNazwa") { HeaderText = "Cena w sklepie", ReadOnly = true, Width = 180 });
            this.cenyRGV.MasterTemplate.Columns.Add(new Telerik.WinControls.UI.GridViewComboBoxColumn { FieldName = "ErpId", Name = "ErpId", HeaderText = "Cena ERP", DisplayMember = "Nazwa", ValueMember = "Id", Width = 180 });
            this.cenyRGV.MasterTemplate.Columns.Add(new Telerik.WinControls.UI.GridViewDecimalColumn { FieldName = "Przelicznik", Name = "Przelicznik", HeaderText = "Przelicznik %" });
            this.cenyRGV.Name = "cenyRGV";
            this.cenyRGV.ShowGroupPanel = false;
            // 
            // radLabel1
            // 
            this.radLabel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Text = "Ilość miejsc po przecinku w przesyłanych cenach";
            // 
            // CenyIloscMiejscPoPrzecinkuSE
            // 
            this.CenyIloscMiejscPoPrzecinkuSE.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.CenyIloscMiejscPoPrzecinkuSE.Maximum = 4;
            this.CenyIloscMiejscPoPrzecinkuSE.Name = "CenyIloscMiejscPoPrzecinkuSE";
            this.CenyIloscMiejscPoPrzecinkuSE.ValueChanged += new System.EventHandler(this.CenyIloscMiejscPoPrzecinkuSE_ValueChanged);
            // 
            // CenyKonfiguracjaForm
            // 
            this.ClientSize = new System.Drawing.Size(500, 280);
            this.Controls.Add(this.cenyRGV);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.CenyIloscMiejscPoPrzecinkuSE);
            this.Name = "CenyKonfiguracjaForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Konfiguracja cen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CenyKonfiguracjaForm_FormClosing);
            this.Load += new System.EventHandler(this.CenyKonfiguracjaForm_Load);
            this.ResumeLayout(false);
        }
    }
}
