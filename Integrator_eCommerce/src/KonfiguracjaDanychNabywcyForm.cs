using Models;
using System;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Integrator_eCommerce
{
    /// <summary>
    /// Window that chooses which buyer and recipient data the order download sets on the ERP
    /// document from the order (Settings.KonfZamowienia{Nabywca,Odbiorca}Aktualizuj*). Each check
    /// box is named after the Settings property it edits, followed by "ChB".
    /// </summary>
    public class KonfiguracjaDanychNabywcyForm : RadForm
    {
        private RadGroupBox nabywcaGB;
        private RadGroupBox odbiorcaGB;
        private System.ComponentModel.IContainer components = null;

        public KonfiguracjaDanychNabywcyForm()
        {
            InitializeComponent();
        }

        private void KonfiguracjaDanychNabywcyForm_Load(object sender, EventArgs e)
        {
            Settings settings = Settings.GetInstance();
            foreach (RadCheckBox pole in nabywcaGB.Controls.OfType<RadCheckBox>().Concat(odbiorcaGB.Controls.OfType<RadCheckBox>()))
                pole.Checked = (bool)typeof(Settings).GetProperty(pole.Name.Replace("ChB", "")).GetValue(settings);
        }

        private void KonfZamowieniaAktualizujChB_CheckStateChanged(object sender, EventArgs e)
        {
            RadCheckBox pole = (RadCheckBox)sender;
            typeof(Settings).GetProperty(pole.Name.Replace("ChB", "")).SetValue(Settings.GetInstance(), pole.Checked);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.nabywcaGB = new RadGroupBox();
            this.odbiorcaGB = new RadGroupBox();
            this.SuspendLayout();
            string[,] pola = { { "Nazwa", "Nazwa" }, { "Nip", "NIP" }, { "Email", "E-mail" }, { "Ulica", "Ulica" }, { "KodPocztowy", "Kod pocztowy" }, { "Miasto", "Miasto" }, { "Kraj", "Kraj" } };
            foreach (RadGroupBox grupa in new[] { this.nabywcaGB, this.odbiorcaGB })
            {
                string rola = grupa == this.nabywcaGB ? "Nabywca" : "Odbiorca";
                grupa.HeaderText = rola;
                grupa.Name = rola.ToLower() + "GB";
                grupa.Location = new System.Drawing.Point(grupa == this.nabywcaGB ? 12 : 200, 12);
                grupa.Size = new System.Drawing.Size(180, 30 + pola.GetLength(0) * 24);
                for (int i = 0; i < pola.GetLength(0); i++)
                {
                    // The buyer's e-mail is not set on the document.
                    if (grupa == this.nabywcaGB && pola[i, 0] == "Email")
                        continue;
                    RadCheckBox pole = new RadCheckBox();
                    pole.AutoSize = true;
                    pole.Location = new System.Drawing.Point(10, 22 + i * 24);
                    pole.Name = "KonfZamowienia" + rola + "Aktualizuj" + pola[i, 0] + "ChB";
                    pole.Text = pola[i, 1];
                    pole.CheckStateChanged += new EventHandler(this.KonfZamowieniaAktualizujChB_CheckStateChanged);
                    grupa.Controls.Add(pole);
                }
                this.Controls.Add(grupa);
            }
            // 
            // KonfiguracjaDanychNabywcyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 54 + pola.GetLength(0) * 24);
            this.Name = "KonfiguracjaDanychNabywcyForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Dane nabywcy i odbiorcy na dokumencie";
            this.Load += new EventHandler(this.KonfiguracjaDanychNabywcyForm_Load);
            this.ResumeLayout(false);
        }
    }
}
