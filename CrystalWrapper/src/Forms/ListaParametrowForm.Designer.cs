namespace CrystalWrapper.Forms {
    partial class ListaParametrowForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListaParametrowForm));
            this.gridParametry = new Telerik.WinControls.UI.RadGridView();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.buttonUsun = new Telerik.WinControls.UI.RadButton();
            this.buttonZamknij = new Telerik.WinControls.UI.RadButton();
            this.buttonEdytuj = new Telerik.WinControls.UI.RadButton();
            this.buttonDodaj = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridParametry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridParametry.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonUsun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonZamknij)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdytuj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonDodaj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // gridParametry
            // 
            this.gridParametry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridParametry.Location = new System.Drawing.Point(0, 0);
            // 
            // 
            // 
            this.gridParametry.MasterTemplate.AllowAddNewRow = false;
            this.gridParametry.MasterTemplate.AllowColumnChooser = false;
            this.gridParametry.MasterTemplate.AllowDragToGroup = false;
            this.gridParametry.MasterTemplate.AllowEditRow = false;
            gridViewTextBoxColumn1.HeaderText = "ID";
            gridViewTextBoxColumn1.IsVisible = false;
            gridViewTextBoxColumn1.Name = "ID";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.VisibleInColumnChooser = false;
            gridViewTextBoxColumn2.HeaderText = "Nazwa";
            gridViewTextBoxColumn2.Name = "Nazwa";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.Width = 200;
            gridViewTextBoxColumn3.HeaderText = "Typ";
            gridViewTextBoxColumn3.Name = "Typ";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.Width = 150;
            gridViewTextBoxColumn4.HeaderText = "Definicja";
            gridViewTextBoxColumn4.Name = "Definicja";
            gridViewTextBoxColumn4.ReadOnly = true;
            gridViewTextBoxColumn4.Width = 350;
            this.gridParametry.MasterTemplate.Columns.Add(gridViewTextBoxColumn1);
            this.gridParametry.MasterTemplate.Columns.Add(gridViewTextBoxColumn2);
            this.gridParametry.MasterTemplate.Columns.Add(gridViewTextBoxColumn3);
            this.gridParametry.MasterTemplate.Columns.Add(gridViewTextBoxColumn4);
            this.gridParametry.MasterTemplate.EnableGrouping = false;
            this.gridParametry.MasterTemplate.ShowRowHeaderColumn = false;
            this.gridParametry.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gridParametry.Name = "gridParametry";
            this.gridParametry.ShowGroupPanel = false;
            this.gridParametry.Size = new System.Drawing.Size(704, 295);
            this.gridParametry.TabIndex = 11;
            this.gridParametry.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.gridParametry_CellDoubleClick);
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.buttonUsun);
            this.radGroupBox1.Controls.Add(this.buttonZamknij);
            this.radGroupBox1.Controls.Add(this.buttonEdytuj);
            this.radGroupBox1.Controls.Add(this.buttonDodaj);
            this.radGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radGroupBox1.HeaderText = "";
            this.radGroupBox1.Location = new System.Drawing.Point(0, 295);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Padding = new System.Windows.Forms.Padding(0);
            this.radGroupBox1.Size = new System.Drawing.Size(704, 56);
            this.radGroupBox1.TabIndex = 10;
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
            this.buttonZamknij.Location = new System.Drawing.Point(594, 0);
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
            // ListaParametrowForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 351);
            this.Controls.Add(this.gridParametry);
            this.Controls.Add(this.radGroupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ListaParametrowForm";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "Lista parametrów wydruku";
            ((System.ComponentModel.ISupportInitialize)(this.gridParametry.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridParametry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonUsun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonZamknij)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdytuj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonDodaj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.RadGridView gridParametry;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;       
        [IconSetter.Icon(IconSetter.IconType.Remove12, "", 12)]
        private Telerik.WinControls.UI.RadButton buttonUsun;
        [IconSetter.Icon(IconSetter.IconType.Exit12, "", 12)]
        private Telerik.WinControls.UI.RadButton buttonZamknij;
        [IconSetter.Icon(IconSetter.IconType.ChangeMonitor12, "", 12)]
        private Telerik.WinControls.UI.RadButton buttonEdytuj;
        [IconSetter.Icon(IconSetter.IconType.Add12, "", 12)]
        private Telerik.WinControls.UI.RadButton buttonDodaj;
    }
}
