/*
 * Load asynchronously fetches the ERP attributes and adds one row per attribute, carrying its
 * saved SQL query. The query column is read-only, so queries change only through a double-click,
 * which opens KonfiguracjaNazwForm as a modal dialog and writes its result back to the row. The
 * ladowanieDanych flag blocks saving while the fetch runs. Closing keeps only rows with a
 * non-empty query and replaces the whole setting with them.
 */
using Models;
using Models.Atrybut;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Utilities.ExtentionsMethods;

namespace Integrator_eCommerce
{
    /// <summary>
    /// Window that gives the ERP order attributes an SQL query whose result the order download
    /// writes into them (Settings.ZamKonfDodatAtrybutyDodatkoweList). Attributes left without a
    /// query are not added.
    /// </summary>
    public class KonfiguracjaAtrybutowForm : RadForm
    {
        private RadGridView atrybutyZapytaniaRGV;
        /// <summary>
        /// If the fetch throws, this flag stays true, so the grid stays disabled and closing leaves
        /// the saved list untouched.
        /// </summary>
        private bool ladowanieDanych = false;
        private IContainer components = null;

        public KonfiguracjaAtrybutowForm()
        {
            InitializeComponent();
        }

        private async void ladowanieUstawien()
        {
            try
            {
                ladowanieDanych = true;
                atrybutyZapytaniaRGV.Enabled = false;
                Settings settings = Settings.GetInstance();

                // The order attributes, as the other attribute lists of the additional configuration
                // read them.
                List<AtrybutBase> atrybuty = await Task.Run(() => ModelsService.GetInstance().Atrybut.PobierzListeAtrybutowErp(new List<int> { 4 }, new List<int> { 1 }));

                // Every ERP attribute gets a row with its saved query; saved entries of attributes
                // no longer in the ERP are dropped when the window closes.
                foreach (AtrybutBase atrybut in atrybuty)
                {
                    // Saved entries are matched by ErpId, and the first match wins if there are
                    // duplicates.
                    AtrybutDoDodania zapisany = settings.ZamKonfDodatAtrybutyDodatkoweList?.FirstOrDefault(x => x.ErpId == atrybut.ErpId);
                    // A missing saved query becomes an empty string, so every Zapytanie cell holds
                    // a string for the casts used later.
                    atrybutyZapytaniaRGV.Rows.Add(atrybut.ErpId, atrybut.Kod, zapisany?.WartoscString ?? "");
                }

                atrybutyZapytaniaRGV.Enabled = true;
                ladowanieDanych = false;
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        private void KonfiguracjaAtrybutowForm_Load(object sender, EventArgs e)
        {
            ladowanieUstawien();
        }

        private void atrybutyZapytaniaRGV_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            try
            {
                // The row is taken from CurrentRow, not from the event arguments, and no action is
                // taken when no row is current.
                if (atrybutyZapytaniaRGV.CurrentRow == null)
                    return;

                // The query is edited in the query window, as the extra fields' queries are.
                GridViewRowInfo wiersz = atrybutyZapytaniaRGV.CurrentRow;
                // The row's current query is passed in as the dialog's starting text.
                using (KonfiguracjaNazwForm form = new KonfiguracjaNazwForm(KonfiguracjaNazwyTrybEnum.TworzenieZawartosciAtrybutu, (string)wiersz.Cells["Zapytanie"].Value))
                {
                    form.ShowDialog();
                    // The dialog's result is not checked, so whatever the form returns replaces
                    // the cell. A null result becomes empty, which drops that attribute on
                    // closing.
                    wiersz.Cells["Zapytanie"].Value = form.PobierzAkrualneZapytanie() ?? "";
                }
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        private void KonfiguracjaAtrybutowForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A window closed before its list arrived keeps the saved list.
            if (ladowanieDanych)
                return;

            // The filter skips rows with an empty query, and each remaining row becomes an
            // AtrybutDoDodania built from its hidden ErpId and its query text.
            Settings.GetInstance().ZamKonfDodatAtrybutyDodatkoweList = atrybutyZapytaniaRGV.Rows
                .Where(x => !string.IsNullOrEmpty((string)x.Cells["Zapytanie"].Value))
                .Select(x => new AtrybutDoDodania(Convert.ToInt32(x.Cells["ErpId"].Value), (string)x.Cells["Zapytanie"].Value))
                .ToList();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            GridViewDecimalColumn erpIdColumn = new GridViewDecimalColumn();
            GridViewTextBoxColumn kodColumn = new GridViewTextBoxColumn();
            GridViewTextBoxColumn zapytanieColumn = new GridViewTextBoxColumn();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(KonfiguracjaAtrybutowForm));
            this.atrybutyZapytaniaRGV = new RadGridView();
            this.SuspendLayout();
            // 
            // atrybutyZapytaniaRGV
            // 
            this.atrybutyZapytaniaRGV.Dock = DockStyle.Fill;
            this.atrybutyZapytaniaRGV.MasterTemplate.AllowAddNewRow = false;
            this.atrybutyZapytaniaRGV.MasterTemplate.AllowDeleteRow = false;
            erpIdColumn.DecimalPlaces = 0;
            erpIdColumn.FieldName = "ErpId";
            erpIdColumn.IsVisible = false;
            erpIdColumn.Name = "ErpId";
            kodColumn.FieldName = "Kod";
            kodColumn.HeaderText = "Atrybut ERP";
            kodColumn.Name = "Kod";
            kodColumn.ReadOnly = true;
            kodColumn.Width = 150;
            zapytanieColumn.FieldName = "Zapytanie";
            zapytanieColumn.HeaderText = "Zapytanie SQL";
            zapytanieColumn.Name = "Zapytanie";
            zapytanieColumn.ReadOnly = true;
            zapytanieColumn.Width = 400;
            this.atrybutyZapytaniaRGV.MasterTemplate.Columns.AddRange(new GridViewDataColumn[] { erpIdColumn, kodColumn, zapytanieColumn });
            this.atrybutyZapytaniaRGV.Name = "atrybutyZapytaniaRGV";
            this.atrybutyZapytaniaRGV.ShowGroupPanel = false;
            this.atrybutyZapytaniaRGV.CellDoubleClick += new GridViewCellEventHandler(this.atrybutyZapytaniaRGV_CellDoubleClick);
            // 
            // KonfiguracjaAtrybutowForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(580, 270);
            this.Controls.Add(this.atrybutyZapytaniaRGV);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "KonfiguracjaAtrybutowForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Konfiguracja atrybutów dodatkowych";
            this.FormClosing += new FormClosingEventHandler(this.KonfiguracjaAtrybutowForm_FormClosing);
            this.Load += new EventHandler(this.KonfiguracjaAtrybutowForm_Load);
            this.ResumeLayout(false);
        }
    }
}
