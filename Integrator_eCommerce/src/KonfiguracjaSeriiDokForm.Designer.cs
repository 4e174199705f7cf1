namespace Integrator_eCommerce
{
    partial class KonfiguracjaSeriiDokForm
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KonfiguracjaSeriiDokForm));
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.SerieZamSeriiOsFizycznaCB = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.SerieZamSeriiPodGospodarczyCB = new Telerik.WinControls.UI.RadDropDownList();
            this.zaawansowanaKonfSeriiZamBtn = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SerieZamSeriiOsFizycznaCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SerieZamSeriiPodGospodarczyCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zaawansowanaKonfSeriiZamBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(12, 12);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(247, 18);
            this.radLabel1.TabIndex = 34;
            this.radLabel1.Text = "Domyślna seria zamówienia dla osób fizycznych:";
            // 
            // SerieZamSeriiOsFizycznaCB
            // 
            this.SerieZamSeriiOsFizycznaCB.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.SerieZamSeriiOsFizycznaCB.Location = new System.Drawing.Point(339, 12);
            this.SerieZamSeriiOsFizycznaCB.Name = "SerieZamSeriiOsFizycznaCB";
            this.SerieZamSeriiOsFizycznaCB.Size = new System.Drawing.Size(102, 20);
            this.SerieZamSeriiOsFizycznaCB.TabIndex = 33;
            this.SerieZamSeriiOsFizycznaCB.SelectedValueChanged += new System.EventHandler(this.SerieZamSeriiOsFizycznaCB_SelectedValueChanged);
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(12, 36);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(304, 18);
            this.radLabel2.TabIndex = 36;
            this.radLabel2.Text = "Domyślna seria zamówienia dla podmiotów gospodarczych:";
            // 
            // SerieZamSeriiPodGospodarczyCB
            // 
            this.SerieZamSeriiPodGospodarczyCB.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.SerieZamSeriiPodGospodarczyCB.Location = new System.Drawing.Point(339, 36);
            this.SerieZamSeriiPodGospodarczyCB.Name = "SerieZamSeriiPodGospodarczyCB";
            this.SerieZamSeriiPodGospodarczyCB.Size = new System.Drawing.Size(102, 20);
            this.SerieZamSeriiPodGospodarczyCB.TabIndex = 35;
            this.SerieZamSeriiPodGospodarczyCB.SelectedValueChanged += new System.EventHandler(this.SerieZamSeriiPodGospodarczyCB_SelectedValueChanged);
            // 
            // zaawansowanaKonfSeriiZamBtn
            // 
            this.zaawansowanaKonfSeriiZamBtn.Location = new System.Drawing.Point(456, 6);
            this.zaawansowanaKonfSeriiZamBtn.MaximumSize = new System.Drawing.Size(262, 54);
            this.zaawansowanaKonfSeriiZamBtn.MinimumSize = new System.Drawing.Size(262, 54);
            this.zaawansowanaKonfSeriiZamBtn.Name = "zaawansowanaKonfSeriiZamBtn";
            // 
            // 
            // 
            this.zaawansowanaKonfSeriiZamBtn.RootElement.MaxSize = new System.Drawing.Size(262, 54);
            this.zaawansowanaKonfSeriiZamBtn.RootElement.MinSize = new System.Drawing.Size(262, 54);
            this.zaawansowanaKonfSeriiZamBtn.Size = new System.Drawing.Size(262, 54);
            this.zaawansowanaKonfSeriiZamBtn.TabIndex = 37;
            this.zaawansowanaKonfSeriiZamBtn.Text = "Zaawansowana konfiguracja\r\nserii zamówienia";
            this.zaawansowanaKonfSeriiZamBtn.Click += new System.EventHandler(this.zaawansowanaKonfSeriiZamBtn_Click);
            // 
            // KonfiguracjaSeriiDokForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(735, 72);
            this.Controls.Add(this.zaawansowanaKonfSeriiZamBtn);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.SerieZamSeriiPodGospodarczyCB);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.SerieZamSeriiOsFizycznaCB);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KonfiguracjaSeriiDokForm";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Konfiguracja serii dokumentów";
            this.Load += new System.EventHandler(this.KonfiguracjaSeriiDokForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SerieZamSeriiOsFizycznaCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SerieZamSeriiPodGospodarczyCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zaawansowanaKonfSeriiZamBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadDropDownList SerieZamSeriiOsFizycznaCB;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadDropDownList SerieZamSeriiPodGospodarczyCB;
        private Telerik.WinControls.UI.RadButton zaawansowanaKonfSeriiZamBtn;
    }
}
