namespace Integrator_eCommerce
{
    partial class KonfiguracjaSymboliDokForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KonfiguracjaSymboliDokForm));
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.SymboleZamSymbolOsFizycznaCB = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.SymboleZamSymbolPodGospodarczyCB = new Telerik.WinControls.UI.RadDropDownList();
            this.zaawansowanaKonfSymboluZamBtn = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SymboleZamSymbolOsFizycznaCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SymboleZamSymbolPodGospodarczyCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zaawansowanaKonfSymboluZamBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(12, 12);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(259, 18);
            this.radLabel1.TabIndex = 34;
            this.radLabel1.Text = "Domyślny symbol zamówienia dla osób fizycznych:";
            // 
            // SymboleZamSymbolOsFizycznaCB
            // 
            this.SymboleZamSymbolOsFizycznaCB.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.SymboleZamSymbolOsFizycznaCB.Location = new System.Drawing.Point(339, 12);
            this.SymboleZamSymbolOsFizycznaCB.Name = "SymboleZamSymbolOsFizycznaCB";
            this.SymboleZamSymbolOsFizycznaCB.Size = new System.Drawing.Size(102, 20);
            this.SymboleZamSymbolOsFizycznaCB.TabIndex = 33;
            this.SymboleZamSymbolOsFizycznaCB.SelectedValueChanged += new System.EventHandler(this.SymboleZamSymbolOsFizycznaCB_SelectedValueChanged);
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(12, 36);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(317, 18);
            this.radLabel2.TabIndex = 36;
            this.radLabel2.Text = "Domyślny symbol zamówienia dla podmiotów gospodarczych:";
            // 
            // SymboleZamSymbolPodGospodarczyCB
            // 
            this.SymboleZamSymbolPodGospodarczyCB.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.SymboleZamSymbolPodGospodarczyCB.Location = new System.Drawing.Point(339, 36);
            this.SymboleZamSymbolPodGospodarczyCB.Name = "SymboleZamSymbolPodGospodarczyCB";
            this.SymboleZamSymbolPodGospodarczyCB.Size = new System.Drawing.Size(102, 20);
            this.SymboleZamSymbolPodGospodarczyCB.TabIndex = 35;
            this.SymboleZamSymbolPodGospodarczyCB.SelectedValueChanged += new System.EventHandler(this.SymboleZamSymbolPodGospodarczyCB_SelectedValueChanged);
            // 
            // zaawansowanaKonfSymboluZamBtn
            // 
            this.zaawansowanaKonfSymboluZamBtn.Location = new System.Drawing.Point(456, 6);
            this.zaawansowanaKonfSymboluZamBtn.MaximumSize = new System.Drawing.Size(262, 54);
            this.zaawansowanaKonfSymboluZamBtn.MinimumSize = new System.Drawing.Size(262, 54);
            this.zaawansowanaKonfSymboluZamBtn.Name = "zaawansowanaKonfSymboluZamBtn";
            this.zaawansowanaKonfSymboluZamBtn.RootElement.MaxSize = new System.Drawing.Size(262, 54);
            this.zaawansowanaKonfSymboluZamBtn.RootElement.MinSize = new System.Drawing.Size(262, 54);
            this.zaawansowanaKonfSymboluZamBtn.Size = new System.Drawing.Size(262, 54);
            this.zaawansowanaKonfSymboluZamBtn.TabIndex = 37;
            this.zaawansowanaKonfSymboluZamBtn.Text = "Zaawansowana konfiguracja\r\nsymbolu zamówienia";
            this.zaawansowanaKonfSymboluZamBtn.Click += new System.EventHandler(this.zaawansowanaKonfSymboluZamBtn_Click);
            // 
            // KonfiguracjaSymboliDokForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(735, 72);
            this.Controls.Add(this.zaawansowanaKonfSymboluZamBtn);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.SymboleZamSymbolPodGospodarczyCB);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.SymboleZamSymbolOsFizycznaCB);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KonfiguracjaSymboliDokForm";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Konfiguracja symboli dokumentów";
            this.Load += new System.EventHandler(this.KonfiguracjaSymboliDokForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SymboleZamSymbolOsFizycznaCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SymboleZamSymbolPodGospodarczyCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zaawansowanaKonfSymboluZamBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadDropDownList SymboleZamSymbolOsFizycznaCB;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadDropDownList SymboleZamSymbolPodGospodarczyCB;
        private Telerik.WinControls.UI.RadButton zaawansowanaKonfSymboluZamBtn;
    }
}
