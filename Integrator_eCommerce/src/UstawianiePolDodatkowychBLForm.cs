/*
 * Shows, in a Telerik grid, the SQL query set for each extra order field and keeps those settings
 * in step with the fields the shop service reports. On Load, ladowanieUstawien fetches the fields,
 * adds settings entries for new ones, drops entries for fields that are gone, then binds the
 * settings list itself to the grid. A double-click opens KonfiguracjaNazwForm for the current row
 * and writes the returned query straight into the bound settings object.
 */
using Models;
using ShopService;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Utilities.ExtentionsMethods;

namespace Integrator_eCommerce
{
    public class UstawianiePolDodatkowychBLForm : RadForm
    {
        private RadGridView polaDodatkoweZapytaniaRGV;
        /// <summary>
        /// Set to true for the length of ladowanieUstawien and reset to false on both its success
        /// and error paths.
        /// </summary>
        private bool ladowanieDanych = false;
        private IContainer components = null;

        public UstawianiePolDodatkowychBLForm()
        {
            InitializeComponent();
        }

        private async void ladowanieUstawien()
        {
            Settings settings = Settings.GetInstance();

            ladowanieDanych = true;

            // Disabled until binding finishes, so a double-click cannot edit rows mid-load.
            polaDodatkoweZapytaniaRGV.Enabled = false;

            ShopClient shopClient = ShopClient.GetInstance();
            ModelsService modelsService = ModelsService.GetInstance();

            List<PoleDodatkowe> polaDodatkoweList;
            try
            {
                // The blocking service call runs on a worker thread; the rest of the method
                // resumes on the UI thread, where the grid can be touched.
                polaDodatkoweList = await Task.Run(() =>
                {
                    return shopClient.ShopService.PobierzPolaDodatkoweZamowienia();
                });
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
                ladowanieDanych = false;
                return;
            }

            if (settings.KonfZamowieniaPoleDodatZapytanieList == null)
                settings.KonfZamowieniaPoleDodatZapytanieList = new List<PoleDodatkoweZapytanie>();

            // Example: settings hold ids {1,2} and the service returns {2,3}; id 3 is added with
            // an empty query, id 1 is removed, and id 2 keeps its query.
            List<int> aktualnePoleZapytanieList = settings.KonfZamowieniaPoleDodatZapytanieList.Select(x => x.PoleId).ToList();

            List<PoleDodatkowe> polaDoDodaniaList = polaDodatkoweList.Where(x => !aktualnePoleZapytanieList.Contains(x.Id)).ToList();
            polaDoDodaniaList.ForEach(x => settings.KonfZamowieniaPoleDodatZapytanieList.Add(new PoleDodatkoweZapytanie(x.Id, x.Nazwa, "")));

            List<PoleDodatkoweZapytanie> doUsunieciaPoleZapytanieList =
                settings.KonfZamowieniaPoleDodatZapytanieList.Where(x => !polaDodatkoweList.Select(z => z.Id).Contains(x.PoleId)).ToList();

            doUsunieciaPoleZapytanieList.ForEach(x => settings.KonfZamowieniaPoleDodatZapytanieList.Remove(x));

            polaDodatkoweZapytaniaRGV.BeginUpdate();
            // The settings list is bound directly, so edits to rows change the shared settings
            // instance.
            polaDodatkoweZapytaniaRGV.DataSource = settings.KonfZamowieniaPoleDodatZapytanieList;
            polaDodatkoweZapytaniaRGV.EndUpdate();

            polaDodatkoweZapytaniaRGV.Enabled = true;

            ladowanieDanych = false;
        }

        private void UstawianiePolDodatkowychBLForm_Load(object sender, EventArgs e)
        {
            ladowanieUstawien();
        }

        private void modyfikujZapytanie()
        {
            try
            {
                // Does nothing unless a row is both current and selected.
                if (polaDodatkoweZapytaniaRGV.CurrentRow != null && polaDodatkoweZapytaniaRGV.SelectedRows.Count > 0)
                {
                    PoleDodatkoweZapytanie pole = (PoleDodatkoweZapytanie)polaDodatkoweZapytaniaRGV.CurrentRow.DataBoundItem;

                    using (KonfiguracjaNazwForm form = new KonfiguracjaNazwForm(KonfiguracjaNazwyTrybEnum.TworzenieZawartosciPolaDodatkowego, pole.Zapytanie))
                    {
                        form.ShowDialog();
                        polaDodatkoweZapytaniaRGV.BeginUpdate();
                        // The query is read back after the dialog closes, whatever result the
                        // dialog returned.
                        pole.Zapytanie = form.PobierzAkrualneZapytanie();
                        polaDodatkoweZapytaniaRGV.EndUpdate();

                        // Redraws the row so the new query text shows.
                        polaDodatkoweZapytaniaRGV.CurrentRow.InvalidateRow();
                    }
                }
            }
            catch (Exception e)
            {
                e.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + e.Message);
            }
        }

        private void polaDodatkoweZapytaniaRGV_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            modyfikujZapytanie();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only the name and query columns are visible, and both are read-only, so a query changes
        /// only through the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            GridViewTextBoxColumn poleNazwaColumn = new GridViewTextBoxColumn();
            GridViewDecimalColumn poleIdColumn = new GridViewDecimalColumn();
            GridViewTextBoxColumn zapytanieColumn = new GridViewTextBoxColumn();
            TableViewDefinition tableViewDefinition = new TableViewDefinition();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UstawianiePolDodatkowychBLForm));
            this.polaDodatkoweZapytaniaRGV = new RadGridView();
            ((ISupportInitialize)(this.polaDodatkoweZapytaniaRGV)).BeginInit();
            ((ISupportInitialize)(this.polaDodatkoweZapytaniaRGV.MasterTemplate)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // polaDodatkoweZapytaniaRGV
            // 
            this.polaDodatkoweZapytaniaRGV.Dock = DockStyle.Fill;
            this.polaDodatkoweZapytaniaRGV.Location = new Point(0, 0);
            // 
            // 
            // 
            this.polaDodatkoweZapytaniaRGV.MasterTemplate.AllowAddNewRow = false;
            this.polaDodatkoweZapytaniaRGV.MasterTemplate.AllowDragToGroup = false;
            poleNazwaColumn.FieldName = "PoleNazwa";
            poleNazwaColumn.HeaderText = "Pole Dodatkowe";
            poleNazwaColumn.Name = "PoleNazwa";
            poleNazwaColumn.ReadOnly = true;
            poleNazwaColumn.Width = 150;
            poleIdColumn.DataType = typeof(long);
            poleIdColumn.DecimalPlaces = 0;
            poleIdColumn.FieldName = "PoleId";
            poleIdColumn.HeaderText = "column1";
            poleIdColumn.IsVisible = false;
            poleIdColumn.Name = "StatusId";
            poleIdColumn.VisibleInColumnChooser = false;
            zapytanieColumn.FieldName = "Zapytanie";
            zapytanieColumn.HeaderText = "Zapytanie SQL";
            zapytanieColumn.Name = "Zapytanie";
            zapytanieColumn.ReadOnly = true;
            zapytanieColumn.Width = 400;
            this.polaDodatkoweZapytaniaRGV.MasterTemplate.Columns.AddRange(new GridViewDataColumn[] {
            poleNazwaColumn,
            poleIdColumn,
            zapytanieColumn});
            this.polaDodatkoweZapytaniaRGV.MasterTemplate.ViewDefinition = tableViewDefinition;
            this.polaDodatkoweZapytaniaRGV.Name = "polaDodatkoweZapytaniaRGV";
            this.polaDodatkoweZapytaniaRGV.ShowGroupPanel = false;
            this.polaDodatkoweZapytaniaRGV.Size = new Size(580, 270);
            this.polaDodatkoweZapytaniaRGV.TabIndex = 4;
            this.polaDodatkoweZapytaniaRGV.CellDoubleClick += new GridViewCellEventHandler(this.polaDodatkoweZapytaniaRGV_CellDoubleClick);
            // 
            // UstawianiePolDodatkowychBLForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(580, 270);
            this.Controls.Add(this.polaDodatkoweZapytaniaRGV);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UstawianiePolDodatkowychBLForm";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Konfiguracja pól dodatkowych";
            this.Load += new EventHandler(this.UstawianiePolDodatkowychBLForm_Load);
            ((ISupportInitialize)(this.polaDodatkoweZapytaniaRGV.MasterTemplate)).EndInit();
            ((ISupportInitialize)(this.polaDodatkoweZapytaniaRGV)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
