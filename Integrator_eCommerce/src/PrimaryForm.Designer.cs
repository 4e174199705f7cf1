namespace Integrator_eCommerce
{
    partial class PrimaryForm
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
            if (disposing)
            {
                Utilities.ProgressBar.GetInstance().Zmiana -= postepZmiana;
                // The scheduler stops with its window; a started timer would otherwise go on ticking.
                harmonogramTimer?.Dispose();
                if (components != null)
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
            this.zakladkiTC = new System.Windows.Forms.TabControl();
            this.statusSS = new System.Windows.Forms.StatusStrip();
            this.postepPB = new System.Windows.Forms.ToolStripProgressBar();
            this.postepLbl = new System.Windows.Forms.ToolStripStatusLabel();
            this.polaczenieErpTP = new System.Windows.Forms.TabPage();
            this.polaczenieErpUC = new Integrator_eCommerce.PolaczenieErpUC();
            this.zamowieniaTP = new System.Windows.Forms.TabPage();
            this.zamowieniaUC = new Integrator_eCommerce.ZamowieniaUC();
            this.towaryTP = new System.Windows.Forms.TabPage();
            this.towaryUC = new Integrator_eCommerce.TowaryUC();
            this.serwisTP = new System.Windows.Forms.TabPage();
            this.zadaniaTP = new System.Windows.Forms.TabPage();
            this.zadaniaUC = new Integrator_eCommerce.ZadaniaUC();
            this.serwisUC = new Integrator_eCommerce.SerwisUC();
            this.zakladkiTC.SuspendLayout();
            this.polaczenieErpTP.SuspendLayout();
            this.zamowieniaTP.SuspendLayout();
            this.towaryTP.SuspendLayout();
            this.serwisTP.SuspendLayout();
            this.zadaniaTP.SuspendLayout();
            this.statusSS.SuspendLayout();
            this.SuspendLayout();
            // 
            // zakladkiTC
            // 
            this.zakladkiTC.Controls.Add(this.polaczenieErpTP);
            this.zakladkiTC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zakladkiTC.Name = "zakladkiTC";
            this.zakladkiTC.TabIndex = 0;
            // 
            // polaczenieErpTP
            // 
            this.polaczenieErpTP.Controls.Add(this.polaczenieErpUC);
            this.polaczenieErpTP.Name = "polaczenieErpTP";
            this.polaczenieErpTP.Text = "Połączenie ERP";
            // 
            // polaczenieErpUC
            // 
            this.polaczenieErpUC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.polaczenieErpUC.Name = "polaczenieErpUC";
            // 
            // zamowieniaTP (added to zakladkiTC only while a licence is loaded)
            // 
            this.zamowieniaTP.Controls.Add(this.zamowieniaUC);
            this.zamowieniaTP.Name = "zamowieniaTP";
            this.zamowieniaTP.Text = "Zamówienia";
            // 
            // zamowieniaUC
            // 
            this.zamowieniaUC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zamowieniaUC.Name = "zamowieniaUC";
            // 
            // towaryTP (shown only with a licence, see zakladkiLicencjonowane)
            // 
            this.towaryTP.Controls.Add(this.towaryUC);
            this.towaryTP.Name = "towaryTP";
            this.towaryTP.Text = "Towary";
            // 
            // towaryUC
            // 
            this.towaryUC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.towaryUC.Name = "towaryUC";
            // 
            // zadaniaTP (shown only with a licence, see zakladkiLicencjonowane)
            // 
            this.zadaniaTP.Controls.Add(this.zadaniaUC);
            this.zadaniaTP.Name = "zadaniaTP";
            this.zadaniaTP.Text = "Zadania";
            // 
            // zadaniaUC
            // 
            this.zadaniaUC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zadaniaUC.Name = "zadaniaUC";
            // 
            // serwisTP (shown only with a licence, see zakladkiLicencjonowane)
            // 
            this.serwisTP.Controls.Add(this.serwisUC);
            this.serwisTP.Name = "serwisTP";
            this.serwisTP.Text = "Serwis";
            // 
            // serwisUC
            // 
            this.serwisUC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.serwisUC.Name = "serwisUC";
            // 
            // statusSS
            // 
            this.statusSS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.postepPB,
            this.postepLbl});
            this.statusSS.Name = "statusSS";
            this.statusSS.TabIndex = 1;
            // 
            // postepPB
            // 
            this.postepPB.Name = "postepPB";
            this.postepPB.Size = new System.Drawing.Size(200, 16);
            this.postepPB.Visible = false;
            // 
            // postepLbl
            // 
            this.postepLbl.Name = "postepLbl";
            // 
            // PrimaryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 560);
            this.Controls.Add(this.zakladkiTC);
            this.Controls.Add(this.statusSS);
            this.Name = "PrimaryForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Integrator eCommerce";
            this.Load += new System.EventHandler(this.PrimaryForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PrimaryForm_FormClosing);
            this.polaczenieErpTP.ResumeLayout(false);
            this.zamowieniaTP.ResumeLayout(false);
            this.towaryTP.ResumeLayout(false);
            this.serwisTP.ResumeLayout(false);
            this.zadaniaTP.ResumeLayout(false);
            this.zakladkiTC.ResumeLayout(false);
            this.statusSS.ResumeLayout(false);
            this.statusSS.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl zakladkiTC;
        private System.Windows.Forms.StatusStrip statusSS;
        private System.Windows.Forms.ToolStripProgressBar postepPB;
        private System.Windows.Forms.ToolStripStatusLabel postepLbl;
        private System.Windows.Forms.TabPage polaczenieErpTP;
        private System.Windows.Forms.TabPage zadaniaTP;
        private ZadaniaUC zadaniaUC;
        private PolaczenieErpUC polaczenieErpUC;
        private System.Windows.Forms.TabPage zamowieniaTP;
        private ZamowieniaUC zamowieniaUC;
        private System.Windows.Forms.TabPage towaryTP;
        private TowaryUC towaryUC;
        private System.Windows.Forms.TabPage serwisTP;
        private SerwisUC serwisUC;
        /// <summary>Tabs shown only while a licence is loaded.</summary>
        private readonly System.Collections.Generic.List<System.Windows.Forms.TabPage> zakladkiLicencjonowane = new System.Collections.Generic.List<System.Windows.Forms.TabPage>();
    }
}
