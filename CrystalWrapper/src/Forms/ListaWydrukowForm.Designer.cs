using IconSetter;

namespace CrystalWrapper.Forms
{
    partial class ListaWydrukowForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListaWydrukowForm));
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.buttonUsun = new Telerik.WinControls.UI.RadButton();
            this.buttonZamknij = new Telerik.WinControls.UI.RadButton();
            this.buttonEdytuj = new Telerik.WinControls.UI.RadButton();
            this.buttonDodaj = new Telerik.WinControls.UI.RadButton();
            this.gridWydruki = new Telerik.WinControls.UI.RadGridView();
            this.buttonChoose = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonUsun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonZamknij)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdytuj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonDodaj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridWydruki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridWydruki.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonChoose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.buttonChoose);
            this.radGroupBox1.Controls.Add(this.buttonUsun);
            this.radGroupBox1.Controls.Add(this.buttonZamknij);
            this.radGroupBox1.Controls.Add(this.buttonEdytuj);
            this.radGroupBox1.Controls.Add(this.buttonDodaj);
            this.radGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radGroupBox1.HeaderText = "";
            this.radGroupBox1.Location = new System.Drawing.Point(0, 341);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Padding = new System.Windows.Forms.Padding(0);
            this.radGroupBox1.Size = new System.Drawing.Size(782, 56);
            this.radGroupBox1.TabIndex = 8;
            // 
            // buttonUsun
            // 
            this.buttonUsun.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonUsun.Image = global::CrystalWrapper.Properties.Resources.garbage;
            this.buttonUsun.Location = new System.Drawing.Point(220, 0);
            this.buttonUsun.Name = "buttonUsun";
            this.buttonUsun.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.buttonUsun.Size = new System.Drawing.Size(110, 56);
            this.buttonUsun.TabIndex = 3;
            this.buttonUsun.Text = "Usuń";
            this.buttonUsun.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonUsun.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonUsun.Click += new System.EventHandler(this.buttonUsun_Click);
            // 
            // buttonZamknij
            // 
            this.buttonZamknij.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonZamknij.Image = global::CrystalWrapper.Properties.Resources.cancel2;
            this.buttonZamknij.Location = new System.Drawing.Point(672, 0);
            this.buttonZamknij.Name = "buttonZamknij";
            this.buttonZamknij.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.buttonZamknij.Size = new System.Drawing.Size(110, 56);
            this.buttonZamknij.TabIndex = 1;
            this.buttonZamknij.Text = "Zamknij";
            this.buttonZamknij.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonZamknij.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonZamknij.Click += new System.EventHandler(this.buttonZamknij_Click);
            // 
            // buttonEdytuj
            // 
            this.buttonEdytuj.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonEdytuj.Image = global::CrystalWrapper.Properties.Resources.design;
            this.buttonEdytuj.Location = new System.Drawing.Point(110, 0);
            this.buttonEdytuj.Name = "buttonEdytuj";
            this.buttonEdytuj.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.buttonEdytuj.Size = new System.Drawing.Size(110, 56);
            this.buttonEdytuj.TabIndex = 4;
            this.buttonEdytuj.Text = "Edytuj";
            this.buttonEdytuj.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonEdytuj.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonEdytuj.Click += new System.EventHandler(this.buttonEdytuj_Click);
            // 
            // buttonDodaj
            // 
            this.buttonDodaj.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonDodaj.Image = global::CrystalWrapper.Properties.Resources.add_button;
            this.buttonDodaj.Location = new System.Drawing.Point(0, 0);
            this.buttonDodaj.Name = "buttonDodaj";
            this.buttonDodaj.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.buttonDodaj.Size = new System.Drawing.Size(110, 56);
            this.buttonDodaj.TabIndex = 2;
            this.buttonDodaj.Text = "Dodaj";
            this.buttonDodaj.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonDodaj.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonDodaj.Click += new System.EventHandler(this.buttonDodaj_Click);
            // 
            // gridWydruki
            // 
            this.gridWydruki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridWydruki.Location = new System.Drawing.Point(0, 0);
            // 
            // 
            // 
            this.gridWydruki.MasterTemplate.AllowAddNewRow = false;
            this.gridWydruki.MasterTemplate.AllowColumnChooser = false;
            this.gridWydruki.MasterTemplate.AllowDragToGroup = false;
            this.gridWydruki.MasterTemplate.AllowEditRow = false;
            gridViewTextBoxColumn1.HeaderText = "ID";
            gridViewTextBoxColumn1.IsVisible = false;
            gridViewTextBoxColumn1.Name = "ID";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.VisibleInColumnChooser = false;
            gridViewTextBoxColumn2.HeaderText = "Nazwa";
            gridViewTextBoxColumn2.Name = "Nazwa";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.Width = 200;
            gridViewTextBoxColumn3.HeaderText = "Typ dokumentu";
            gridViewTextBoxColumn3.Name = "Typ dokumentu";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.Width = 280;
            gridViewTextBoxColumn4.HeaderText = "Nazwa pliku";
            gridViewTextBoxColumn4.Name = "Nazwa pliku";
            gridViewTextBoxColumn4.ReadOnly = true;
            gridViewTextBoxColumn4.Width = 280;
            this.gridWydruki.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewTextBoxColumn4});
            this.gridWydruki.MasterTemplate.EnableGrouping = false;
            this.gridWydruki.MasterTemplate.ShowRowHeaderColumn = false;
            this.gridWydruki.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gridWydruki.Name = "gridWydruki";
            this.gridWydruki.ShowGroupPanel = false;
            this.gridWydruki.Size = new System.Drawing.Size(782, 341);
            this.gridWydruki.TabIndex = 9;
            this.gridWydruki.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.gridWydruki_CellDoubleClick);
            // 
            // buttonChoose
            // 
            this.buttonChoose.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonChoose.Image = global::CrystalWrapper.Properties.Resources.save3;
            this.buttonChoose.Location = new System.Drawing.Point(562, 0);
            this.buttonChoose.Name = "buttonChoose";
            this.buttonChoose.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.buttonChoose.Size = new System.Drawing.Size(110, 56);
            this.buttonChoose.TabIndex = 5;
            this.buttonChoose.Text = "Wybierz";
            this.buttonChoose.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonChoose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonChoose.Click += new System.EventHandler(this.buttonChoose_Click);
            // 
            // ListaWydrukowForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(782, 397);
            this.Controls.Add(this.gridWydruki);
            this.Controls.Add(this.radGroupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ListaWydrukowForm";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "Lista wydruków Crystal Reports";
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonUsun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonZamknij)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdytuj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonDodaj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridWydruki.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridWydruki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonChoose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        [Icon(IconType.Close, "", 12)]
        private Telerik.WinControls.UI.RadButton buttonZamknij;
        private Telerik.WinControls.UI.RadGridView gridWydruki;
        [Icon(IconType.Add, "", 12)]
        private Telerik.WinControls.UI.RadButton buttonDodaj;
        [Icon(IconType.Delete, "", 12)]
        private Telerik.WinControls.UI.RadButton buttonUsun;
        [Icon(IconType.Edit, "", 12)]
        private Telerik.WinControls.UI.RadButton buttonEdytuj;
        [Icon(IconType.Choose, "", 12)]
        private Telerik.WinControls.UI.RadButton buttonChoose;
    }
}
