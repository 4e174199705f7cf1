/*
 * Fills the grid with the paired VAT rates when the form loads and saves them back when it closes.
 * The list is fetched on a worker thread and bound to the grid once the await resumes on the UI
 * thread. On closing, any pending cell edit is committed first, and the list is saved only if the
 * grid holds a List<StawkaVatBase>. Errors in either step are logged and shown.
 */
using Models;
using Models.StawkaVat;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Utilities.ExtentionsMethods;

namespace Integrator_eCommerce
{
    /// <summary>
    /// Lists the ERP VAT rates with the shop rate text paired with each ("23", "8%", "ZW"). The
    /// pairs are stored in CtiECommerceStawkiVatSparowane when the window closes.
    /// </summary>
    public partial class KonfiguracjaStawekVatForm : RadForm
    {
        private RadGridView stawkiVatRGV;

        public KonfiguracjaStawekVatForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// async void, so nothing outside can await it or catch its exceptions; they are handled
        /// here.
        /// </summary>
        private async void ladowanieUstawien()
        {
            try
            {
                stawkiVatRGV.DataSource = await Task.Run(() => ModelsService.GetInstance().StawkaVat.PobierzListeSparowanychStawekVat());
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        private void KonfiguracjaStawekVatForm_Load(object sender, EventArgs e)
        {
            ladowanieUstawien();
        }

        /// <summary>Saves every rate; nothing is saved if loading failed.</summary>
        private void KonfiguracjaStawekVatForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Commits the cell being edited so the typed shop rate reaches the bound object
                // before the list is saved.
                stawkiVatRGV.EndEdit();
                // DataSource is null until the fetch completes, so closing before then skips the
                // save as well.
                if (stawkiVatRGV.DataSource is List<StawkaVatBase> stawki)
                    ModelsService.GetInstance().StawkaVat.ZapiszListeSparowanychStawekVat(stawki);
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        private void InitializeComponent()
        {
            this.stawkiVatRGV = new Telerik.WinControls.UI.RadGridView();
            this.SuspendLayout();
            // 
            // stawkiVatRGV
            // 
            this.stawkiVatRGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stawkiVatRGV.MasterTemplate.AllowAddNewRow = false;
            this.stawkiVatRGV.MasterTemplate.AllowDeleteRow = false;
            this.stawkiVatRGV.MasterTemplate.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("Opis") { HeaderText = "Stawka ERP", ReadOnly = true, Width = 150 });
            this.stawkiVatRGV.MasterTemplate.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("ShopStawkaString") { HeaderText = "Stawka w sklepie", Width = 150 });
            this.stawkiVatRGV.Name = "stawkiVatRGV";
            this.stawkiVatRGV.ShowGroupPanel = false;
            // 
            // KonfiguracjaStawekVatForm
            // 
            this.ClientSize = new System.Drawing.Size(330, 260);
            this.Controls.Add(this.stawkiVatRGV);
            this.Name = "KonfiguracjaStawekVatForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Konfiguracja stawek VAT";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KonfiguracjaStawekVatForm_FormClosing);
            this.Load += new System.EventHandler(this.KonfiguracjaStawekVatForm_Load);
            this.ResumeLayout(false);
        }
    }
}
