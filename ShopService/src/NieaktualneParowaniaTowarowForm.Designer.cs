namespace ShopService
{
    partial class NieaktualneParowaniaTowarowForm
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
            Telerik.WinControls.UI.GridViewCheckBoxColumn wybierzColumn = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn kodColumn = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn erpIdColumn = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn shopIdColumn = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn idColumn = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NieaktualneParowaniaTowarowForm));
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.zaznaczWszystkieBtn = new Telerik.WinControls.UI.RadButton();
            this.zapiszBtn = new Telerik.WinControls.UI.RadButton();
            this.nieaktualneParowaniaRGV = new Telerik.WinControls.UI.RadGridView();
            this.odznaczWszystkieBtn = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zaznaczWszystkieBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zapiszBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nieaktualneParowaniaRGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nieaktualneParowaniaRGV.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.odznaczWszystkieBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.odznaczWszystkieBtn);
            this.radGroupBox1.Controls.Add(this.zaznaczWszystkieBtn);
            this.radGroupBox1.Controls.Add(this.zapiszBtn);
            this.radGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radGroupBox1.HeaderText = "";
            this.radGroupBox1.Location = new System.Drawing.Point(0, 333);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(585, 40);
            this.radGroupBox1.TabIndex = 4;
            // 
            // zaznaczWszystkieBtn
            // 
            this.zaznaczWszystkieBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zaznaczWszystkieBtn.Location = new System.Drawing.Point(8, 6);
            this.zaznaczWszystkieBtn.Name = "zaznaczWszystkieBtn";
            this.zaznaczWszystkieBtn.Size = new System.Drawing.Size(120, 26);
            this.zaznaczWszystkieBtn.TabIndex = 30;
            this.zaznaczWszystkieBtn.Text = "Zaznacz wszystkie";
            this.zaznaczWszystkieBtn.Click += new System.EventHandler(this.zaznaczWszystkieBtn_Click);
            // 
            // zapiszBtn
            // 
            this.zapiszBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zapiszBtn.Location = new System.Drawing.Point(453, 6);
            this.zapiszBtn.Name = "zapiszBtn";
            this.zapiszBtn.Size = new System.Drawing.Size(120, 26);
            this.zapiszBtn.TabIndex = 29;
            this.zapiszBtn.Text = "Zapisz";
            this.zapiszBtn.Click += new System.EventHandler(this.zapiszBtn_Click);
            // 
            // nieaktualneParowaniaRGV
            // 
            this.nieaktualneParowaniaRGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nieaktualneParowaniaRGV.Location = new System.Drawing.Point(0, 0);
            // 
            // 
            // 
            this.nieaktualneParowaniaRGV.MasterTemplate.AllowAddNewRow = false;
            this.nieaktualneParowaniaRGV.MasterTemplate.AllowDragToGroup = false;
            wybierzColumn.Checked = Telerik.WinControls.Enumerations.ToggleState.On;
            wybierzColumn.HeaderText = "Wybierz";
            wybierzColumn.MaxWidth = 50;
            wybierzColumn.MinWidth = 50;
            wybierzColumn.Name = "Wybierz";
            kodColumn.FieldName = "Kod";
            kodColumn.HeaderText = "Kod";
            kodColumn.Name = "Kod";
            kodColumn.ReadOnly = true;
            kodColumn.Width = 150;
            erpIdColumn.DataType = typeof(long);
            erpIdColumn.DecimalPlaces = 0;
            erpIdColumn.FieldName = "ErpId";
            erpIdColumn.HeaderText = "ErpId";
            erpIdColumn.Name = "ErpId";
            erpIdColumn.ReadOnly = true;
            erpIdColumn.VisibleInColumnChooser = false;
            erpIdColumn.Width = 120;
            shopIdColumn.DataType = typeof(ulong);
            shopIdColumn.FieldName = "ShopId";
            shopIdColumn.HeaderText = "ShopId";
            shopIdColumn.Name = "ShopId";
            shopIdColumn.ReadOnly = true;
            shopIdColumn.Width = 120;
            idColumn.DataType = typeof(long);
            idColumn.DecimalPlaces = 0;
            idColumn.HeaderText = "Id";
            idColumn.IsVisible = false;
            idColumn.Name = "Id";
            idColumn.ReadOnly = true;
            idColumn.VisibleInColumnChooser = false;
            this.nieaktualneParowaniaRGV.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            wybierzColumn,
            kodColumn,
            erpIdColumn,
            shopIdColumn,
            idColumn});
            this.nieaktualneParowaniaRGV.MasterTemplate.EnableFiltering = true;
            this.nieaktualneParowaniaRGV.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.nieaktualneParowaniaRGV.Name = "nieaktualneParowaniaRGV";
            this.nieaktualneParowaniaRGV.ShowGroupPanel = false;
            this.nieaktualneParowaniaRGV.Size = new System.Drawing.Size(585, 333);
            this.nieaktualneParowaniaRGV.TabIndex = 2;
            // 
            // odznaczWszystkieBtn
            // 
            this.odznaczWszystkieBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.odznaczWszystkieBtn.Location = new System.Drawing.Point(134, 6);
            this.odznaczWszystkieBtn.Name = "odznaczWszystkieBtn";
            this.odznaczWszystkieBtn.Size = new System.Drawing.Size(120, 26);
            this.odznaczWszystkieBtn.TabIndex = 31;
            this.odznaczWszystkieBtn.Text = "Odznacz wszystkie";
            this.odznaczWszystkieBtn.Click += new System.EventHandler(this.odznaczWszystkieBtn_Click);
            // 
            // NieaktualneParowaniaTowarowForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(585, 373);
            this.Controls.Add(this.nieaktualneParowaniaRGV);
            this.Controls.Add(this.radGroupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "NieaktualneParowaniaTowarowForm";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Usuwanie powiązań towarów";
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zaznaczWszystkieBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zapiszBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nieaktualneParowaniaRGV.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nieaktualneParowaniaRGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.odznaczWszystkieBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private Telerik.WinControls.UI.RadButton zapiszBtn;
        private Telerik.WinControls.UI.RadGridView nieaktualneParowaniaRGV;
        private Telerik.WinControls.UI.RadButton zaznaczWszystkieBtn;
        private Telerik.WinControls.UI.RadButton odznaczWszystkieBtn;
    }
}
