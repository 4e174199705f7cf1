namespace Integrator_eCommerce
{
    partial class ParowaniePolaDodatZAtrErpForm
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
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn1 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParowaniePolaDodatZAtrErpForm));
            this.polaDodatkoweAtrybutyRGV = new Telerik.WinControls.UI.RadGridView();
            ((System.ComponentModel.ISupportInitialize)(this.polaDodatkoweAtrybutyRGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.polaDodatkoweAtrybutyRGV.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // polaDodatkoweAtrybutyRGV
            // 
            this.polaDodatkoweAtrybutyRGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.polaDodatkoweAtrybutyRGV.Location = new System.Drawing.Point(0, 0);
            // 
            // 
            // 
            this.polaDodatkoweAtrybutyRGV.MasterTemplate.AllowAddNewRow = false;
            this.polaDodatkoweAtrybutyRGV.MasterTemplate.AllowDragToGroup = false;
            gridViewTextBoxColumn1.FieldName = "PoleNazwa";
            gridViewTextBoxColumn1.HeaderText = "Pole Dodatkowe";
            gridViewTextBoxColumn1.Name = "PoleNazwa";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 150;
            gridViewDecimalColumn1.DataType = typeof(long);
            gridViewDecimalColumn1.DecimalPlaces = 0;
            gridViewDecimalColumn1.FieldName = "PoleId";
            gridViewDecimalColumn1.HeaderText = "column1";
            gridViewDecimalColumn1.IsVisible = false;
            gridViewDecimalColumn1.Name = "StatusId";
            gridViewDecimalColumn1.VisibleInColumnChooser = false;
            gridViewComboBoxColumn1.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            gridViewComboBoxColumn1.FieldName = "Atrybut";
            gridViewComboBoxColumn1.HeaderText = "Atrybut ERP";
            gridViewComboBoxColumn1.Name = "Atrybut";
            gridViewComboBoxColumn1.Width = 150;
            this.polaDodatkoweAtrybutyRGV.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewDecimalColumn1,
            gridViewComboBoxColumn1});
            this.polaDodatkoweAtrybutyRGV.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.polaDodatkoweAtrybutyRGV.Name = "polaDodatkoweAtrybutyRGV";
            this.polaDodatkoweAtrybutyRGV.ShowGroupPanel = false;
            this.polaDodatkoweAtrybutyRGV.Size = new System.Drawing.Size(340, 270);
            this.polaDodatkoweAtrybutyRGV.TabIndex = 3;
            // 
            // ParowaniePolaDodatZAtrErpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 270);
            this.Controls.Add(this.polaDodatkoweAtrybutyRGV);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ParowaniePolaDodatZAtrErpForm";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Parowanie pól dodatkowych z atrybutami ERP";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ParowaniePolaDodatZAtrErpForm_FormClosing);
            this.Load += new System.EventHandler(this.ParowaniePolaDodatZAtrErpForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.polaDodatkoweAtrybutyRGV.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.polaDodatkoweAtrybutyRGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        private Telerik.WinControls.UI.RadGridView polaDodatkoweAtrybutyRGV;
    }
}
