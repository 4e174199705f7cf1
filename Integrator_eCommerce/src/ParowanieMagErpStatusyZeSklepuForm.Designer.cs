namespace Integrator_eCommerce {
    partial class ParowanieMagErpStatusyZeSklepuForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn1 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn1 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParowanieMagErpStatusyZeSklepuForm));
            this.statusyMagazynyRGV = new Telerik.WinControls.UI.RadGridView();
            ((System.ComponentModel.ISupportInitialize)(this.statusyMagazynyRGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusyMagazynyRGV.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // statusyMagazynyRGV
            // 
            this.statusyMagazynyRGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusyMagazynyRGV.Location = new System.Drawing.Point(0, 0);
            // 
            // statusyMagazynyRGV
            // 
            this.statusyMagazynyRGV.MasterTemplate.AllowAddNewRow = false;
            this.statusyMagazynyRGV.MasterTemplate.AllowDragToGroup = false;
            gridViewTextBoxColumn1.FieldName = "StatusNazwa";
            gridViewTextBoxColumn1.HeaderText = "Status";
            gridViewTextBoxColumn1.Name = "StatusNazwa";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 150;
            gridViewDecimalColumn1.DataType = typeof(long);
            gridViewDecimalColumn1.DecimalPlaces = 0;
            gridViewDecimalColumn1.FieldName = "StatusId";
            gridViewDecimalColumn1.HeaderText = "column1";
            gridViewDecimalColumn1.IsVisible = false;
            gridViewDecimalColumn1.Name = "StatusId";
            gridViewDecimalColumn1.VisibleInColumnChooser = false;
            gridViewComboBoxColumn1.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            gridViewComboBoxColumn1.FieldName = "Magazyn";
            gridViewComboBoxColumn1.HeaderText = "Magazyn ERP";
            gridViewComboBoxColumn1.Name = "Magazyn";
            gridViewComboBoxColumn1.Width = 150;
            this.statusyMagazynyRGV.MasterTemplate.Columns.Add(gridViewTextBoxColumn1);
            this.statusyMagazynyRGV.MasterTemplate.Columns.Add(gridViewDecimalColumn1);
            this.statusyMagazynyRGV.MasterTemplate.Columns.Add(gridViewComboBoxColumn1);
            this.statusyMagazynyRGV.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.statusyMagazynyRGV.Name = "statusyMagazynyRGV";
            this.statusyMagazynyRGV.ShowGroupPanel = false;
            this.statusyMagazynyRGV.Size = new System.Drawing.Size(352, 270);
            this.statusyMagazynyRGV.TabIndex = 1;
            // 
            // ParowanieMagErpStatusyZeSklepuForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(352, 270);
            this.Controls.Add(this.statusyMagazynyRGV);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ParowanieMagErpStatusyZeSklepuForm";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Parowanie statusów ze sklepu z magazynami ERP";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ParowanieMagErpStatusyZeSklepuForm_FormClosing);
            this.Load += new System.EventHandler(this.ParowanieMagErpStatusyZeSklepuForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.statusyMagazynyRGV.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusyMagazynyRGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        private Telerik.WinControls.UI.RadGridView statusyMagazynyRGV;
    }
}
