namespace Integrator_eCommerce
{
    partial class ParowanieUslugErpZKurieramiForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn1 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParowanieUslugErpZKurieramiForm));
            this.uslugaKurierRGV = new Telerik.WinControls.UI.RadGridView();
            ((System.ComponentModel.ISupportInitialize)(this.uslugaKurierRGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uslugaKurierRGV.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // uslugaKurierRGV
            // 
            this.uslugaKurierRGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uslugaKurierRGV.Location = new System.Drawing.Point(0, 0);
            // 
            // 
            // 
            this.uslugaKurierRGV.MasterTemplate.AllowAddNewRow = false;
            this.uslugaKurierRGV.MasterTemplate.AllowDeleteRow = false;
            this.uslugaKurierRGV.MasterTemplate.AllowDragToGroup = false;
            gridViewTextBoxColumn1.FieldName = "UslugaErpKod";
            gridViewTextBoxColumn1.HeaderText = "Usługa";
            gridViewTextBoxColumn1.Name = "UslugaErpKod";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 150;
            gridViewDecimalColumn1.DataType = typeof(long);
            gridViewDecimalColumn1.DecimalPlaces = 0;
            gridViewDecimalColumn1.FieldName = "UslugaErpId";
            gridViewDecimalColumn1.HeaderText = "column1";
            gridViewDecimalColumn1.IsVisible = false;
            gridViewDecimalColumn1.Name = "UslugaErpId";
            gridViewDecimalColumn1.VisibleInColumnChooser = false;
            gridViewTextBoxColumn2.FieldName = "Kurier";
            gridViewTextBoxColumn2.HeaderText = "Kurier";
            gridViewTextBoxColumn2.Name = "Kurier";
            gridViewTextBoxColumn2.Width = 200;
            this.uslugaKurierRGV.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewDecimalColumn1,
            gridViewTextBoxColumn2});
            this.uslugaKurierRGV.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.uslugaKurierRGV.Name = "uslugaKurierRGV";
            this.uslugaKurierRGV.ShowGroupPanel = false;
            this.uslugaKurierRGV.Size = new System.Drawing.Size(384, 270);
            this.uslugaKurierRGV.TabIndex = 2;
            // 
            // ParowanieUslugErpZKurieramiForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 270);
            this.Controls.Add(this.uslugaKurierRGV);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(392, 300);
            this.MinimumSize = new System.Drawing.Size(392, 300);
            this.Name = "ParowanieUslugErpZKurieramiForm";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.MaxSize = new System.Drawing.Size(392, 300);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Parowanie usług ERP z kurierami";
            this.Load += new System.EventHandler(this.ParowanieUslugErpZKurieramiForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uslugaKurierRGV.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uslugaKurierRGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        private Telerik.WinControls.UI.RadGridView uslugaKurierRGV;
    }
}
