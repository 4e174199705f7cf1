/*
 * On load, reads shop warehouses, ERP warehouses and the saved pairs off the UI thread, then binds
 * one row per shop warehouse to a grid whose ERP column is a combo box keyed by warehouse Id. The
 * reservations checkbox writes to Settings on each change, while warehouse pairs are written only
 * in FormClosing. Loading and saving each catch any exception, log it and show its message.
 */
using Models;
using Models.Magazyn;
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
    /// Pairs each shop warehouse with the ERP warehouse whose stock it gets. The pairs are stored in
    /// CtiECommerceMagazynySparowane when the window closes.
    /// </summary>
    public partial class MagazynyKonfiguracjaForm : RadForm
    {
        private RadGridView magazynyRGV;
        private RadCheckBox MagazynyUwzgledniajRezerwacjeChB;

        public MagazynyKonfiguracjaForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// One row per shop warehouse; a saved pair keeps its ERP warehouse, the others start
        /// unpaired (ErpId 0, the empty entry of the ERP list).
        /// </summary>
        private async void ladowanieUstawien()
        {
            try
            {
                var modelsService = ModelsService.GetInstance();
                MagazynyUwzgledniajRezerwacjeChB.Checked = Settings.GetInstance().MagazynyUwzgledniajRezerwacje;

                // The three awaits run one after another, not in parallel; the ?? turns a null
                // shop reply into an empty grid instead of an exception in Select below.
                List<MagazynBase> magazynySklepu = await Task.Run(() => ShopClient.GetInstance().ShopService.PobierzMagazyny() ?? new List<MagazynBase>());
                List<MagazynBase> magazynyErp = await Task.Run(() => modelsService.Magazyn.PobierzMagazynyErp());
                List<MagazynSparowany> sparowane = await Task.Run(() => modelsService.MagazynSparowany.PobierzSparowaneMagazyny());

                // The Id 0 entry must be in the list before it becomes the column's DataSource, so
                // rows with ErpId 0 show a blank cell and the user can pick the blank to undo a
                // pair.
                magazynyErp.Insert(0, modelsService.Magazyn.UtworzObiektMagazyn(0, "", ""));
                (magazynyRGV.Columns["ErpId"] as GridViewComboBoxColumn).DataSource = magazynyErp;
                magazynyRGV.DataSource = magazynySklepu.Select(sklep =>
                {
                    // A saved pair object is reused so its ErpId shows in the combo; if several
                    // saved pairs share a ShopId, only the first is shown and edited. ShopNazwa is
                    // always refreshed from the shop's current name.
                    var para = sparowane.FirstOrDefault(x => x.ShopId == sklep.Id) ?? new MagazynSparowany { ShopId = sklep.Id };
                    para.ShopNazwa = sklep.Nazwa;
                    return para;
                }).ToList();
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        private void MagazynyKonfiguracjaForm_Load(object sender, EventArgs e)
        {
            ladowanieUstawien();
        }

        private void MagazynyUwzgledniajRezerwacjeChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().MagazynyUwzgledniajRezerwacje = MagazynyUwzgledniajRezerwacjeChB.Checked;
        }

        /// <summary>Saves the rows that have an ERP warehouse chosen; nothing is saved if loading failed.</summary>
        private void MagazynyKonfiguracjaForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Commits the cell still in edit, so a combo choice made just before closing
                // reaches the bound MagazynSparowany.
                magazynyRGV.EndEdit();
                // Rows left at ErpId 0 are dropped from the list passed to the save call; with
                // three rows holding ErpId 2, 0 and 5, only two are passed.
                if (magazynyRGV.DataSource is List<MagazynSparowany> pary)
                    ModelsService.GetInstance().MagazynSparowany.ZapiszListeSparowanychMagazynow(pary.Where(x => x.ErpId != 0).ToList());
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        private void InitializeComponent()
        {
            this.magazynyRGV = new Telerik.WinControls.UI.RadGridView();
            this.MagazynyUwzgledniajRezerwacjeChB = new Telerik.WinControls.UI.RadCheckBox();
            this.SuspendLayout();
            // 
            // magazynyRGV
            // 
            this.magazynyRGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.magazynyRGV.MasterTemplate.AllowAddNewRow = false;
            this.magazynyRGV.MasterTemplate.AllowDeleteRow = false;
            this.magazynyRGV.MasterTemplate.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("ShopNazwa") { HeaderText = "Magazyn w sklepie", ReadOnly = true, Width = 200 });
            this.magazynyRGV.MasterTemplate.Columns.Add(new Telerik.WinControls.UI.GridViewComboBoxColumn { FieldName = "ErpId", Name = "ErpId", HeaderText = "Magazyn ERP", DisplayMember = "Symbol", ValueMember = "Id", Width = 200 });
            this.magazynyRGV.Name = "magazynyRGV";
            this.magazynyRGV.ShowGroupPanel = false;
            // 
            // MagazynyUwzgledniajRezerwacjeChB
            // 
            this.MagazynyUwzgledniajRezerwacjeChB.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.MagazynyUwzgledniajRezerwacjeChB.Name = "MagazynyUwzgledniajRezerwacjeChB";
            this.MagazynyUwzgledniajRezerwacjeChB.Text = "Uwzględniaj rezerwacje w stanach magazynowych";
            this.MagazynyUwzgledniajRezerwacjeChB.CheckStateChanged += new System.EventHandler(this.MagazynyUwzgledniajRezerwacjeChB_CheckStateChanged);
            // 
            // MagazynyKonfiguracjaForm
            // 
            this.ClientSize = new System.Drawing.Size(430, 280);
            this.Controls.Add(this.magazynyRGV);
            this.Controls.Add(this.MagazynyUwzgledniajRezerwacjeChB);
            this.Name = "MagazynyKonfiguracjaForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Konfiguracja magazynów";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MagazynyKonfiguracjaForm_FormClosing);
            this.Load += new System.EventHandler(this.MagazynyKonfiguracjaForm_Load);
            this.ResumeLayout(false);
        }
    }
}
