namespace Integrator_eCommerce
{
    partial class KonfiguracjaKntAdresowForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KonfiguracjaKntAdresowForm));
            this.radGroupBox4 = new Telerik.WinControls.UI.RadGroupBox();
            this.parametryGB = new Telerik.WinControls.UI.RadGroupBox();
            this.KntAdresZgodnyNazwaChB = new Telerik.WinControls.UI.RadCheckBox();
            this.KntAdresZgodnaKodPocztowyChB = new Telerik.WinControls.UI.RadCheckBox();
            this.KntAdresZgodnaUlicaChB = new Telerik.WinControls.UI.RadCheckBox();
            this.KntAdresZgodneMiastoChB = new Telerik.WinControls.UI.RadCheckBox();
            this.KntAdresPrzypisujDoIstniejacegoRB = new Telerik.WinControls.UI.RadRadioButton();
            this.KntAdresZawszeTworzNowyRB = new Telerik.WinControls.UI.RadRadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox4)).BeginInit();
            this.radGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.parametryGB)).BeginInit();
            this.parametryGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.KntAdresZgodnyNazwaChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KntAdresZgodnaKodPocztowyChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KntAdresZgodnaUlicaChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KntAdresZgodneMiastoChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KntAdresPrzypisujDoIstniejacegoRB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KntAdresZawszeTworzNowyRB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radGroupBox4
            // 
            this.radGroupBox4.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox4.Controls.Add(this.parametryGB);
            this.radGroupBox4.Controls.Add(this.KntAdresPrzypisujDoIstniejacegoRB);
            this.radGroupBox4.Controls.Add(this.KntAdresZawszeTworzNowyRB);
            this.radGroupBox4.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.radGroupBox4.HeaderText = "Tworzenie adresów kontrahenta";
            this.radGroupBox4.Location = new System.Drawing.Point(12, 12);
            this.radGroupBox4.Name = "radGroupBox4";
            this.radGroupBox4.Size = new System.Drawing.Size(268, 142);
            this.radGroupBox4.TabIndex = 31;
            this.radGroupBox4.Text = "Tworzenie adresów kontrahenta";
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.radGroupBox4.GetChildAt(0).GetChildAt(1))).GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.radGroupBox4.GetChildAt(0).GetChildAt(1))).Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            // 
            // parametryGB
            // 
            this.parametryGB.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.parametryGB.Controls.Add(this.KntAdresZgodnyNazwaChB);
            this.parametryGB.Controls.Add(this.KntAdresZgodnaKodPocztowyChB);
            this.parametryGB.Controls.Add(this.KntAdresZgodnaUlicaChB);
            this.parametryGB.Controls.Add(this.KntAdresZgodneMiastoChB);
            this.parametryGB.Enabled = false;
            this.parametryGB.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.parametryGB.HeaderText = "";
            this.parametryGB.Location = new System.Drawing.Point(30, 69);
            this.parametryGB.Name = "parametryGB";
            this.parametryGB.Size = new System.Drawing.Size(199, 64);
            this.parametryGB.TabIndex = 32;
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.parametryGB.GetChildAt(0).GetChildAt(1))).GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.parametryGB.GetChildAt(0).GetChildAt(1))).Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            // 
            // KntAdresZgodnyNazwaChB
            // 
            this.KntAdresZgodnyNazwaChB.Location = new System.Drawing.Point(6, 32);
            this.KntAdresZgodnyNazwaChB.Name = "KntAdresZgodnyNazwaChB";
            this.KntAdresZgodnyNazwaChB.Size = new System.Drawing.Size(53, 18);
            this.KntAdresZgodnyNazwaChB.TabIndex = 1;
            this.KntAdresZgodnyNazwaChB.Text = "Nazwa";
            this.KntAdresZgodnyNazwaChB.CheckStateChanged += new System.EventHandler(this.KntAdresZgodnyNazwaChB_CheckStateChanged);
            // 
            // KntAdresZgodnaKodPocztowyChB
            // 
            this.KntAdresZgodnaKodPocztowyChB.Location = new System.Drawing.Point(65, 32);
            this.KntAdresZgodnaKodPocztowyChB.Name = "KntAdresZgodnaKodPocztowyChB";
            this.KntAdresZgodnaKodPocztowyChB.Size = new System.Drawing.Size(91, 18);
            this.KntAdresZgodnaKodPocztowyChB.TabIndex = 1;
            this.KntAdresZgodnaKodPocztowyChB.Text = "Kod pocztowy";
            this.KntAdresZgodnaKodPocztowyChB.CheckStateChanged += new System.EventHandler(this.KntAdresZgodnaKodPocztowyChB_CheckStateChanged);
            // 
            // KntAdresZgodnaUlicaChB
            // 
            this.KntAdresZgodnaUlicaChB.Location = new System.Drawing.Point(65, 8);
            this.KntAdresZgodnaUlicaChB.Name = "KntAdresZgodnaUlicaChB";
            this.KntAdresZgodnaUlicaChB.Size = new System.Drawing.Size(44, 18);
            this.KntAdresZgodnaUlicaChB.TabIndex = 1;
            this.KntAdresZgodnaUlicaChB.Text = "Ulica";
            this.KntAdresZgodnaUlicaChB.CheckStateChanged += new System.EventHandler(this.KntAdresZgodnaUlicaChB_CheckStateChanged);
            // 
            // KntAdresZgodneMiastoChB
            // 
            this.KntAdresZgodneMiastoChB.Location = new System.Drawing.Point(5, 8);
            this.KntAdresZgodneMiastoChB.Name = "KntAdresZgodneMiastoChB";
            this.KntAdresZgodneMiastoChB.Size = new System.Drawing.Size(54, 18);
            this.KntAdresZgodneMiastoChB.TabIndex = 2;
            this.KntAdresZgodneMiastoChB.Text = "Miasto";
            this.KntAdresZgodneMiastoChB.CheckStateChanged += new System.EventHandler(this.KntAdresZgodneMiastoChB_CheckStateChanged);
            // 
            // KntAdresPrzypisujDoIstniejacegoRB
            // 
            this.KntAdresPrzypisujDoIstniejacegoRB.Location = new System.Drawing.Point(12, 45);
            this.KntAdresPrzypisujDoIstniejacegoRB.Name = "KntAdresPrzypisujDoIstniejacegoRB";
            this.KntAdresPrzypisujDoIstniejacegoRB.Size = new System.Drawing.Size(217, 18);
            this.KntAdresPrzypisujDoIstniejacegoRB.TabIndex = 3;
            this.KntAdresPrzypisujDoIstniejacegoRB.TabStop = false;
            this.KntAdresPrzypisujDoIstniejacegoRB.Text = "Przypisuj do istniejącego, jeżeli zgodne:";
            // 
            // KntAdresZawszeTworzNowyRB
            // 
            this.KntAdresZawszeTworzNowyRB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.KntAdresZawszeTworzNowyRB.Location = new System.Drawing.Point(12, 21);
            this.KntAdresZawszeTworzNowyRB.Name = "KntAdresZawszeTworzNowyRB";
            this.KntAdresZawszeTworzNowyRB.Size = new System.Drawing.Size(147, 18);
            this.KntAdresZawszeTworzNowyRB.TabIndex = 2;
            this.KntAdresZawszeTworzNowyRB.TabStop = false;
            this.KntAdresZawszeTworzNowyRB.Text = "Zawsze twórz nowy adres";
            this.KntAdresZawszeTworzNowyRB.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.KntAdresZawszeTworzNowyRB.CheckStateChanged += new System.EventHandler(this.KntAdresZawszeTworzNowyRB_CheckStateChanged);
            // 
            // KonfiguracjaKntAdresowForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(292, 160);
            this.Controls.Add(this.radGroupBox4);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(300, 190);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 190);
            this.Name = "KonfiguracjaKntAdresowForm";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.MaxSize = new System.Drawing.Size(300, 190);
            this.RootElement.MinSize = new System.Drawing.Size(300, 190);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Konfiguracja adresów kontrahenta";
            this.Load += new System.EventHandler(this.KonfiguracjaKntAdresowForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox4)).EndInit();
            this.radGroupBox4.ResumeLayout(false);
            this.radGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.parametryGB)).EndInit();
            this.parametryGB.ResumeLayout(false);
            this.parametryGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.KntAdresZgodnyNazwaChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KntAdresZgodnaKodPocztowyChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KntAdresZgodnaUlicaChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KntAdresZgodneMiastoChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KntAdresPrzypisujDoIstniejacegoRB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KntAdresZawszeTworzNowyRB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        private Telerik.WinControls.UI.RadGroupBox radGroupBox4;
        private Telerik.WinControls.UI.RadRadioButton KntAdresZawszeTworzNowyRB;
        private Telerik.WinControls.UI.RadRadioButton KntAdresPrzypisujDoIstniejacegoRB;
        private Telerik.WinControls.UI.RadGroupBox parametryGB;
        private Telerik.WinControls.UI.RadCheckBox KntAdresZgodnyNazwaChB;
        private Telerik.WinControls.UI.RadCheckBox KntAdresZgodnaUlicaChB;
        private Telerik.WinControls.UI.RadCheckBox KntAdresZgodneMiastoChB;
        private Telerik.WinControls.UI.RadCheckBox KntAdresZgodnaKodPocztowyChB;
    }
}
