/*
 * A dialog for choosing which ERP product attributes are sent. On Load it queries the ERP
 * attributes in the background, ticks those whose ErpId is already in the saved export list, and
 * binds them to a filterable grid sorted by Kod. Two buttons tick or untick every row still
 * visible after filtering. On closing, the ErpIds of the ticked rows replace the export list held
 * in Settings. Closing relies on the grid's DataSource being the list assigned during loading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Models;
using Telerik.WinControls.UI;
using Utilities;
using Utilities.ExtentionsMethods;

namespace Integrator_eCommerce
{
    public class WyborWysylanychAtrybutowTowaruForm : RadForm
    {
        private RadGridView atrybutyRGV;
        private bool ladowanieDanych = false;
        private IContainer components = null;
        private RadGroupBox radGroupBox1;
        private RadButton zaznaczWszystkieBtn;
        private RadButton odzaznaczWszystkieBtn;

        public WyborWysylanychAtrybutowTowaruForm()
        {
            InitializeComponent();
            // Hides the operator text in filter cells.
            this.atrybutyRGV.MasterTemplate.ShowFilterCellOperatorText = false;
        }

        /// <summary>
        /// Async void, called from Load; ladowanieDanych is true only while the list loads.
        /// </summary>
        private async void ladowanieUstawien()
        {
            // The lambda below reads the saved export list through this captured instance.
            Settings settings = Settings.GetInstance();

            this.ladowanieDanych = true;
            this.atrybutyRGV.Enabled = false;

            ModelsService modelsService = ModelsService.GetInstance();
            List<int> atrTypList = new List<int> { 1 };
            List<int> atrFormat = new List<int> { 1, 2, 3, 4 };
            // Subiekt uses type 16 and drops format 1; every other ERP uses type 1 with formats 1
            // to 4.
            if (Settings.GetInstance().ErpTyp == ErpTypEnum.Subiekt)
            {
                atrTypList = new List<int> { 16 };
                atrFormat = new List<int> { 2, 3, 4 };
            }
            // The ERP query runs off the UI thread; the grid stays disabled until the list is
            // bound.
            List<AtrybutExportExtended> atrybutyList;
            try
            {
                // After the await, execution resumes on the UI thread, so the grid can be bound
                // directly below.
                atrybutyList = await System.Threading.Tasks.Task.Run(() =>
                    {
                        var atrTmpList = modelsService.Atrybut.PobierzListeAtrybutowErp(atrTypList, atrFormat);
                        // A row starts ticked when its ErpId is already in the saved export list, so
                        // reopening shows the previous choice.
                        return atrTmpList.Select(x => new AtrybutExportExtended(x, settings.PrzesTowAtrybutyExportList.Contains(x.ErpId)))
                                             .OrderBy(x => x.Kod).ToList();
                    }); 
            }
            catch (Exception ex)
            {
                // On failure, the grid keeps no DataSource and stays disabled.
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
                this.ladowanieDanych = false;
                return;
            }

            // BeginUpdate and EndUpdate bind the whole list in one grid refresh.
            this.atrybutyRGV.BeginUpdate();
            this.atrybutyRGV.DataSource = atrybutyList;
            this.atrybutyRGV.EndUpdate();

            this.atrybutyRGV.Enabled = true;

            this.ladowanieDanych = false;
        }

        private void WyborWysylanychAtrybutowTowaruForm_Load(object sender, EventArgs e)
        {
            // The call returns at its first await, so the form appears while the attributes are
            // still loading.
            ladowanieUstawien();
        }

        private void WyborWysylanychAtrybutowTowaruForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Commits a checkbox still in edit mode, so the last click counts before the
                // selection is read.
                this.atrybutyRGV.EndEdit();
                // Only rows with Wybrany set are saved; an empty list is stored when nothing is
                // ticked. The cast holds only because ladowanieUstawien assigns a
                // List<AtrybutExportExtended>.
                List<int> atrybutyExportList = ((List<AtrybutExportExtended>)this.atrybutyRGV.DataSource)
                    .Where(x => x.Wybrany)
                    .Select(x => x.ErpId)
                    .ToList();

                // This replaces the whole export list rather than merging into it. For example, a
                // saved {3, 7} with 7 unticked and 9 ticked becomes {3, 9}, in the grid's Kod
                // order.
                Settings.GetInstance().PrzesTowAtrybutyExportList = atrybutyExportList;
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        private void zaznaczWszystkieBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The row objects raise no change notifications, so the grid shows the new flags
                // when EndUpdate refreshes it.
                this.atrybutyRGV.BeginUpdate();
                // ChildRows holds only the rows left after filtering, so hidden rows keep their
                // current state.
                this.atrybutyRGV.ChildRows.ToList().ForEach(x => ((AtrybutExportExtended)x.DataBoundItem).Wybrany = true);
                this.atrybutyRGV.EndUpdate();
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        private void odzaznaczWszystkieBtn_Click(object sender, EventArgs e)
        {
            try
            {
                this.atrybutyRGV.BeginUpdate();
                // Acts on filtered rows only, as in zaznaczWszystkieBtn_Click.
                this.atrybutyRGV.ChildRows.ToList().ForEach(x => ((AtrybutExportExtended)x.DataBoundItem).Wybrany = false);
                this.atrybutyRGV.EndUpdate();
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        /// <summary>
        /// Releases the designer's component container, then the base form's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each column's FieldName must match an AtrybutExportExtended property name for binding.
        /// Wybrany is the only editable column, and ErpTyp is bound but hidden from both the grid
        /// and the column chooser.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn1 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn2 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WyborWysylanychAtrybutowTowaruForm));
            this.atrybutyRGV = new Telerik.WinControls.UI.RadGridView();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.zaznaczWszystkieBtn = new Telerik.WinControls.UI.RadButton();
            this.odzaznaczWszystkieBtn = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.atrybutyRGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.atrybutyRGV.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zaznaczWszystkieBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.odzaznaczWszystkieBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // atrybutyRGV
            // 
            this.atrybutyRGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atrybutyRGV.Location = new System.Drawing.Point(0, 0);
            // 
            // 
            // 
            this.atrybutyRGV.MasterTemplate.AllowAddNewRow = false;
            this.atrybutyRGV.MasterTemplate.AllowDragToGroup = false;
            gridViewCheckBoxColumn1.FieldName = "Wybrany";
            gridViewCheckBoxColumn1.HeaderText = "Wybierz";
            gridViewCheckBoxColumn1.Name = "Wybrany";
            gridViewDecimalColumn1.DataType = typeof(int);
            gridViewDecimalColumn1.DecimalPlaces = 0;
            gridViewDecimalColumn1.FieldName = "ErpId";
            gridViewDecimalColumn1.HeaderText = "ID";
            gridViewDecimalColumn1.Name = "ID";
            gridViewDecimalColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.FieldName = "Kod";
            gridViewTextBoxColumn1.HeaderText = "Kod";
            gridViewTextBoxColumn1.Name = "Kod";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 200;
            gridViewDecimalColumn2.DataType = typeof(int);
            gridViewDecimalColumn2.FieldName = "ErpTyp";
            gridViewDecimalColumn2.HeaderText = "ErpTyp";
            gridViewDecimalColumn2.IsVisible = false;
            gridViewDecimalColumn2.Name = "ErpTyp";
            gridViewDecimalColumn2.VisibleInColumnChooser = false;
            gridViewDecimalColumn2.DecimalPlaces = 0;
            this.atrybutyRGV.MasterTemplate.Columns.Add(gridViewCheckBoxColumn1);
            this.atrybutyRGV.MasterTemplate.Columns.Add(gridViewDecimalColumn1);
            this.atrybutyRGV.MasterTemplate.Columns.Add(gridViewTextBoxColumn1);
            this.atrybutyRGV.MasterTemplate.Columns.Add(gridViewDecimalColumn2);
            this.atrybutyRGV.MasterTemplate.EnableFiltering = true;
            this.atrybutyRGV.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.atrybutyRGV.Name = "atrybutyRGV";
            this.atrybutyRGV.ShowGroupPanel = false;
            this.atrybutyRGV.Size = new System.Drawing.Size(488, 230);
            this.atrybutyRGV.TabIndex = 12;
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.odzaznaczWszystkieBtn);
            this.radGroupBox1.Controls.Add(this.zaznaczWszystkieBtn);
            this.radGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radGroupBox1.HeaderText = "";
            this.radGroupBox1.Location = new System.Drawing.Point(0, 230);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(488, 40);
            this.radGroupBox1.TabIndex = 13;
            // 
            // zaznaczWszystkieBtn
            // 
            this.zaznaczWszystkieBtn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.zaznaczWszystkieBtn.Location = new System.Drawing.Point(10, 6);
            this.zaznaczWszystkieBtn.Name = "zaznaczWszystkieBtn";
            this.zaznaczWszystkieBtn.Size = new System.Drawing.Size(120, 26);
            this.zaznaczWszystkieBtn.TabIndex = 29;
            this.zaznaczWszystkieBtn.Text = "Zaznacz wszystkie";
            this.zaznaczWszystkieBtn.Click += new System.EventHandler(this.zaznaczWszystkieBtn_Click);
            // 
            // odzaznaczWszystkieBtn
            // 
            this.odzaznaczWszystkieBtn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.odzaznaczWszystkieBtn.Location = new System.Drawing.Point(136, 6);
            this.odzaznaczWszystkieBtn.Name = "odzaznaczWszystkieBtn";
            this.odzaznaczWszystkieBtn.Size = new System.Drawing.Size(120, 26);
            this.odzaznaczWszystkieBtn.TabIndex = 30;
            this.odzaznaczWszystkieBtn.Text = "Odzaznacz wszystkie";
            this.odzaznaczWszystkieBtn.Click += new System.EventHandler(this.odzaznaczWszystkieBtn_Click);
            // 
            // WyborWysylanychAtrybutowTowaruForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(233, 240, 249);
            this.ClientSize = new System.Drawing.Size(488, 270);
            this.Controls.Add(this.atrybutyRGV);
            this.Controls.Add(this.radGroupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WyborWysylanychAtrybutowTowaruForm";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Wybór przesyłanych atrybutów";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WyborWysylanychAtrybutowTowaruForm_FormClosing);
            this.Load += new System.EventHandler(this.WyborWysylanychAtrybutowTowaruForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.atrybutyRGV.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.atrybutyRGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zaznaczWszystkieBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.odzaznaczWszystkieBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

    }

    /// <summary>
    /// One grid row: an ERP attribute plus its Wybrany flag, bound by field name to the grid
    /// columns.
    /// </summary>
    public class AtrybutExportExtended
    {
        /// <summary>
        /// Bound to the checkbox column. FormClosing reads it to build the export list, and the two
        /// buttons set it.
        /// </summary>
        public bool Wybrany { get; set; }
        public string Kod { get; set; }
        /// <summary>
        /// This is the value saved to PrzesTowAtrybutyExportList and matched against it when the
        /// form loads.
        /// </summary>
        public int ErpId { get; set; }
        public int ErpTyp { get; set; }

        public AtrybutExportExtended()
        {
        }

        /// <summary>
        /// Copies the identifying fields from the ERP attribute. Wybrany is supplied by the caller,
        /// from whether ErpId is in the saved list.
        /// </summary>
        public AtrybutExportExtended(Models.Atrybut.AtrybutBase atrybutBase, bool wybrany)
        {
            this.Wybrany = wybrany;
            this.ErpId = atrybutBase.ErpId;
            this.ErpTyp = atrybutBase.ErpTyp;
            this.Kod = atrybutBase.Kod;
        }
    }
}
