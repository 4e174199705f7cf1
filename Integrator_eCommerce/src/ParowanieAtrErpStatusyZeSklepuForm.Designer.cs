namespace Integrator_eCommerce {
    partial class ParowanieAtrErpStatusyZeSklepuForm {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParowanieAtrErpStatusyZeSklepuForm));
            this.statusyAtrybutyRGV = new Telerik.WinControls.UI.RadGridView();
            ((System.ComponentModel.ISupportInitialize)(this.statusyAtrybutyRGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusyAtrybutyRGV.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // statusyAtrybutyRGV
            // 
            this.statusyAtrybutyRGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusyAtrybutyRGV.Location = new System.Drawing.Point(0, 0);
            // 
            // statusyAtrybutyRGV
            // 
            this.statusyAtrybutyRGV.MasterTemplate.AllowAddNewRow = false;
            this.statusyAtrybutyRGV.MasterTemplate.AllowDragToGroup = false;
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
            gridViewComboBoxColumn1.FieldName = "Atrybut";
            gridViewComboBoxColumn1.HeaderText = "Atrybut ERP";
            gridViewComboBoxColumn1.Name = "Atrybut";
            gridViewComboBoxColumn1.Width = 150;
            this.statusyAtrybutyRGV.MasterTemplate.Columns.Add(gridViewTextBoxColumn1);
            this.statusyAtrybutyRGV.MasterTemplate.Columns.Add(gridViewDecimalColumn1);
            this.statusyAtrybutyRGV.MasterTemplate.Columns.Add(gridViewComboBoxColumn1);
            this.statusyAtrybutyRGV.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.statusyAtrybutyRGV.Name = "statusyAtrybutyRGV";
            this.statusyAtrybutyRGV.ShowGroupPanel = false;
            this.statusyAtrybutyRGV.Size = new System.Drawing.Size(352, 270);
            this.statusyAtrybutyRGV.TabIndex = 2;
            // 
            // ParowanieAtrErpStatusyZeSklepuForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(352, 270);
            this.Controls.Add(this.statusyAtrybutyRGV);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(360, 300);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(360, 300);
            this.Name = "ParowanieAtrErpStatusyZeSklepuForm";
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.MaxSize = new System.Drawing.Size(360, 300);
            this.RootElement.MinSize = new System.Drawing.Size(360, 300);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Parowanie statusów ze sklepu z atrybutami ERP";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ParowanieAtrErpStatusyZeSklepuForm_FormClosing);
            this.Load += new System.EventHandler(this.ParowanieAtrErpStatusyZeSklepuForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.statusyAtrybutyRGV.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusyAtrybutyRGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        private Telerik.WinControls.UI.RadGridView statusyAtrybutyRGV;
    }
}
