using Models;
using System;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Integrator_eCommerce
{
    /// <summary>
    /// Window that chooses which data of a recognised customer's card the order download
    /// overwrites with the order's data (Settings.KontrahenciAktualizuj*). Each check box is named
    /// after the Settings property it edits, followed by "ChB".
    /// </summary>
    public class KonfiguracjaDanychKontrahentaForm : RadForm
    {
        private System.ComponentModel.IContainer components = null;

        public KonfiguracjaDanychKontrahentaForm()
        {
            InitializeComponent();
        }

        private void KonfiguracjaDanychKontrahentaForm_Load(object sender, EventArgs e)
        {
            Settings settings = Settings.GetInstance();
            foreach (RadCheckBox pole in Controls.OfType<RadCheckBox>())
                pole.Checked = (bool)typeof(Settings).GetProperty(pole.Name.Replace("ChB", "")).GetValue(settings);
        }

        private void KontrahenciAktualizujChB_CheckStateChanged(object sender, EventArgs e)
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
            this.SuspendLayout();
            string[,] pola = { { "Nazwa", "Nazwa" }, { "Nip", "NIP" }, { "KodKraju", "Kod kraju (prefiks NIP)" }, { "Telefon", "Telefon" }, { "Email", "E-mail" },
                { "Ulica", "Ulica" }, { "KodPocztowy", "Kod pocztowy" }, { "Miasto", "Miasto" }, { "Kraj", "Kraj" } };
            for (int i = 0; i < pola.GetLength(0); i++)
            {
                RadCheckBox pole = new RadCheckBox();
                pole.AutoSize = true;
                pole.Location = new System.Drawing.Point(12, 12 + i * 24);
                pole.Name = "KontrahenciAktualizuj" + pola[i, 0] + "ChB";
                pole.Text = pola[i, 1];
                pole.CheckStateChanged += new EventHandler(this.KontrahenciAktualizujChB_CheckStateChanged);
                this.Controls.Add(pole);
            }
            // 
            // KonfiguracjaDanychKontrahentaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 20 + pola.GetLength(0) * 24);
            this.Name = "KonfiguracjaDanychKontrahentaForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Aktualizowane dane kontrahenta";
            this.Load += new EventHandler(this.KonfiguracjaDanychKontrahentaForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
