/*
 * Shows the e-mail report settings held by the Settings singleton and writes each control change
 * straight back to it. Load copies every setting into its control while ladowanieDanych is raised,
 * because those assignments fire the same change events the handlers listen to. Each handler
 * writes its control's value back only when the flag is down. A load error is logged and shown,
 * and the flag is cleared afterwards in any case.
 */
using Models;
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Utilities.ExtentionsMethods;

namespace Integrator_eCommerce
{
    /// <summary>
    /// The e-mail report settings: whether the order download sends its report, and the SMTP
    /// account EmailService sends it with. Each change goes straight into the settings.
    /// </summary>
    public partial class KonfiguracjaRaportowaniaEmailForm : RadForm
    {
        private RadCheckBox RaportowanieEmaiImportZamowienChB;
        private RadTextBox WysylkaEmailHostTxtBox;
        private RadLabel WysylkaEmailHostLbl;
        private RadSpinEditor WysylkaEmailPortSE;
        private RadLabel WysylkaEmailPortLbl;
        private RadCheckBox WysylkaEmailSSLChB;
        private RadTextBox WysylkaEmailAdresZrodlowyTxtBox;
        private RadLabel WysylkaEmailAdresZrodlowyLbl;
        private RadTextBox WysylkaEmailHasloTxtBox;
        private RadLabel WysylkaEmailHasloLbl;
        private RadTextBox WysylkaEmailAdresyDoceloweTxtBox;
        private RadLabel WysylkaEmailAdresyDoceloweLbl;
        /// <summary>
        /// True only while Load fills the controls; every change handler skips its write while it
        /// is set.
        /// </summary>
        private bool ladowanieDanych = false;

        public KonfiguracjaRaportowaniaEmailForm()
        {
            InitializeComponent();
        }

        private void KonfiguracjaRaportowaniaEmailForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Raised before the first assignment, since each one fires TextChanged,
                // CheckStateChanged or ValueChanged, and the handlers would otherwise write the
                // values being loaded straight back into the settings.
                ladowanieDanych = true;
                var settings = Settings.GetInstance();
                RaportowanieEmaiImportZamowienChB.Checked = settings.RaportowanieEmaiImportZamowien;
                WysylkaEmailHostTxtBox.Text = settings.WysylkaEmailHost;
                WysylkaEmailPortSE.Value = settings.WysylkaEmailPort;
                WysylkaEmailSSLChB.Checked = settings.WysylkaEmailSSL;
                WysylkaEmailAdresZrodlowyTxtBox.Text = settings.WysylkaEmailAdresZrodlowy;
                WysylkaEmailHasloTxtBox.Text = settings.WysylkaEmailHaslo;
                WysylkaEmailAdresyDoceloweTxtBox.Text = settings.WysylkaEmailAdresyDocelowe;
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
            finally
            {
                // Cleared in finally so that a failed load still leaves the handlers active and
                // later edits are saved.
                ladowanieDanych = false;
            }
        }

        private void RaportowanieEmaiImportZamowienChB_CheckStateChanged(object sender, EventArgs e)
        {
            // Checked gives a plain bool, so an indeterminate check state is stored as false.
            if (!ladowanieDanych) Settings.GetInstance().RaportowanieEmaiImportZamowien = RaportowanieEmaiImportZamowienChB.Checked;
        }

        private void WysylkaEmailHostTxtBox_TextChanged(object sender, EventArgs e)
        {
            if (!ladowanieDanych) Settings.GetInstance().WysylkaEmailHost = WysylkaEmailHostTxtBox.Text;
        }

        private void WysylkaEmailPortSE_ValueChanged(object sender, EventArgs e)
        {
            // The spin editor's Value is a decimal; the cast drops any fraction, and the 65535
            // maximum set in InitializeComponent keeps it within int range.
            if (!ladowanieDanych) Settings.GetInstance().WysylkaEmailPort = (int)WysylkaEmailPortSE.Value;
        }

        private void WysylkaEmailSSLChB_CheckStateChanged(object sender, EventArgs e)
        {
            if (!ladowanieDanych) Settings.GetInstance().WysylkaEmailSSL = WysylkaEmailSSLChB.Checked;
        }

        private void WysylkaEmailAdresZrodlowyTxtBox_TextChanged(object sender, EventArgs e)
        {
            if (!ladowanieDanych) Settings.GetInstance().WysylkaEmailAdresZrodlowy = WysylkaEmailAdresZrodlowyTxtBox.Text;
        }

        private void WysylkaEmailHasloTxtBox_TextChanged(object sender, EventArgs e)
        {
            if (!ladowanieDanych) Settings.GetInstance().WysylkaEmailHaslo = WysylkaEmailHasloTxtBox.Text;
        }

        private void WysylkaEmailAdresyDoceloweTxtBox_TextChanged(object sender, EventArgs e)
        {
            if (!ladowanieDanych) Settings.GetInstance().WysylkaEmailAdresyDocelowe = WysylkaEmailAdresyDoceloweTxtBox.Text;
        }

        /// <summary>
        /// Builds and places the controls and attaches each handler; Load is attached last, so
        /// filling the controls happens only once the form is shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.RaportowanieEmaiImportZamowienChB = new Telerik.WinControls.UI.RadCheckBox();
            this.WysylkaEmailHostLbl = new Telerik.WinControls.UI.RadLabel();
            this.WysylkaEmailHostTxtBox = new Telerik.WinControls.UI.RadTextBox();
            this.WysylkaEmailPortLbl = new Telerik.WinControls.UI.RadLabel();
            this.WysylkaEmailPortSE = new Telerik.WinControls.UI.RadSpinEditor();
            this.WysylkaEmailSSLChB = new Telerik.WinControls.UI.RadCheckBox();
            this.WysylkaEmailAdresZrodlowyLbl = new Telerik.WinControls.UI.RadLabel();
            this.WysylkaEmailAdresZrodlowyTxtBox = new Telerik.WinControls.UI.RadTextBox();
            this.WysylkaEmailHasloLbl = new Telerik.WinControls.UI.RadLabel();
            this.WysylkaEmailHasloTxtBox = new Telerik.WinControls.UI.RadTextBox();
            this.WysylkaEmailAdresyDoceloweLbl = new Telerik.WinControls.UI.RadLabel();
            this.WysylkaEmailAdresyDoceloweTxtBox = new Telerik.WinControls.UI.RadTextBox();
            this.SuspendLayout();
            // 
            // RaportowanieEmaiImportZamowienChB
            // 
            this.RaportowanieEmaiImportZamowienChB.Location = new System.Drawing.Point(10, 10);
            this.RaportowanieEmaiImportZamowienChB.Name = "RaportowanieEmaiImportZamowienChB";
            this.RaportowanieEmaiImportZamowienChB.Size = new System.Drawing.Size(380, 20);
            this.RaportowanieEmaiImportZamowienChB.Text = "Wysyłaj raport z pobierania zamówień";
            this.RaportowanieEmaiImportZamowienChB.CheckStateChanged += new System.EventHandler(this.RaportowanieEmaiImportZamowienChB_CheckStateChanged);
            // 
            // WysylkaEmailHostTxtBox
            // 
            this.WysylkaEmailHostLbl.Location = new System.Drawing.Point(10, 42);
            this.WysylkaEmailHostLbl.Name = "WysylkaEmailHostLbl";
            this.WysylkaEmailHostLbl.Text = "Serwer SMTP";
            this.WysylkaEmailHostTxtBox.Location = new System.Drawing.Point(170, 40);
            this.WysylkaEmailHostTxtBox.Name = "WysylkaEmailHostTxtBox";
            this.WysylkaEmailHostTxtBox.Size = new System.Drawing.Size(220, 20);
            this.WysylkaEmailHostTxtBox.TextChanged += new System.EventHandler(this.WysylkaEmailHostTxtBox_TextChanged);
            // 
            // WysylkaEmailPortSE
            // 
            this.WysylkaEmailPortLbl.Location = new System.Drawing.Point(10, 70);
            this.WysylkaEmailPortLbl.Name = "WysylkaEmailPortLbl";
            this.WysylkaEmailPortLbl.Text = "Port";
            this.WysylkaEmailPortSE.Location = new System.Drawing.Point(170, 68);
            this.WysylkaEmailPortSE.Name = "WysylkaEmailPortSE";
            this.WysylkaEmailPortSE.Size = new System.Drawing.Size(220, 20);
            this.WysylkaEmailPortSE.Maximum = 65535;
            this.WysylkaEmailPortSE.ValueChanged += new System.EventHandler(this.WysylkaEmailPortSE_ValueChanged);
            // 
            // WysylkaEmailSSLChB
            // 
            this.WysylkaEmailSSLChB.Location = new System.Drawing.Point(170, 96);
            this.WysylkaEmailSSLChB.Text = "SSL";
            this.WysylkaEmailSSLChB.Name = "WysylkaEmailSSLChB";
            this.WysylkaEmailSSLChB.Size = new System.Drawing.Size(220, 20);
            this.WysylkaEmailSSLChB.CheckStateChanged += new System.EventHandler(this.WysylkaEmailSSLChB_CheckStateChanged);
            // 
            // WysylkaEmailAdresZrodlowyTxtBox
            // 
            this.WysylkaEmailAdresZrodlowyLbl.Location = new System.Drawing.Point(10, 126);
            this.WysylkaEmailAdresZrodlowyLbl.Name = "WysylkaEmailAdresZrodlowyLbl";
            this.WysylkaEmailAdresZrodlowyLbl.Text = "Adres nadawcy (login)";
            this.WysylkaEmailAdresZrodlowyTxtBox.Location = new System.Drawing.Point(170, 124);
            this.WysylkaEmailAdresZrodlowyTxtBox.Name = "WysylkaEmailAdresZrodlowyTxtBox";
            this.WysylkaEmailAdresZrodlowyTxtBox.Size = new System.Drawing.Size(220, 20);
            this.WysylkaEmailAdresZrodlowyTxtBox.TextChanged += new System.EventHandler(this.WysylkaEmailAdresZrodlowyTxtBox_TextChanged);
            // 
            // WysylkaEmailHasloTxtBox
            // 
            this.WysylkaEmailHasloLbl.Location = new System.Drawing.Point(10, 154);
            this.WysylkaEmailHasloLbl.Name = "WysylkaEmailHasloLbl";
            this.WysylkaEmailHasloLbl.Text = "Hasło";
            this.WysylkaEmailHasloTxtBox.Location = new System.Drawing.Point(170, 152);
            this.WysylkaEmailHasloTxtBox.Name = "WysylkaEmailHasloTxtBox";
            this.WysylkaEmailHasloTxtBox.Size = new System.Drawing.Size(220, 20);
            this.WysylkaEmailHasloTxtBox.UseSystemPasswordChar = true;
            this.WysylkaEmailHasloTxtBox.TextChanged += new System.EventHandler(this.WysylkaEmailHasloTxtBox_TextChanged);
            // 
            // WysylkaEmailAdresyDoceloweTxtBox
            // 
            this.WysylkaEmailAdresyDoceloweLbl.Location = new System.Drawing.Point(10, 182);
            this.WysylkaEmailAdresyDoceloweLbl.Name = "WysylkaEmailAdresyDoceloweLbl";
            this.WysylkaEmailAdresyDoceloweLbl.Text = "Adres odbiorcy raportów";
            this.WysylkaEmailAdresyDoceloweTxtBox.Location = new System.Drawing.Point(170, 180);
            this.WysylkaEmailAdresyDoceloweTxtBox.Name = "WysylkaEmailAdresyDoceloweTxtBox";
            this.WysylkaEmailAdresyDoceloweTxtBox.Size = new System.Drawing.Size(220, 20);
            this.WysylkaEmailAdresyDoceloweTxtBox.TextChanged += new System.EventHandler(this.WysylkaEmailAdresyDoceloweTxtBox_TextChanged);
            // 
            // KonfiguracjaRaportowaniaEmailForm
            // 
            this.ClientSize = new System.Drawing.Size(400, 215);
            this.Controls.Add(this.RaportowanieEmaiImportZamowienChB);
            this.Controls.Add(this.WysylkaEmailHostLbl);
            this.Controls.Add(this.WysylkaEmailHostTxtBox);
            this.Controls.Add(this.WysylkaEmailPortLbl);
            this.Controls.Add(this.WysylkaEmailPortSE);
            this.Controls.Add(this.WysylkaEmailSSLChB);
            this.Controls.Add(this.WysylkaEmailAdresZrodlowyLbl);
            this.Controls.Add(this.WysylkaEmailAdresZrodlowyTxtBox);
            this.Controls.Add(this.WysylkaEmailHasloLbl);
            this.Controls.Add(this.WysylkaEmailHasloTxtBox);
            this.Controls.Add(this.WysylkaEmailAdresyDoceloweLbl);
            this.Controls.Add(this.WysylkaEmailAdresyDoceloweTxtBox);
            this.Name = "KonfiguracjaRaportowaniaEmailForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Konfiguracja raportowania email";
            this.Load += new System.EventHandler(this.KonfiguracjaRaportowaniaEmailForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
