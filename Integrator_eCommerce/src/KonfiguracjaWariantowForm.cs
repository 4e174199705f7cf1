/*
 * Edits the variant settings: whether variant goods are sent, and which ERP attribute holds the
 * representative product code. On Load the saved values go from the shared Models.Settings
 * instance into the controls, and the handlers write changes straight back. The attribute dropdown
 * is filled lazily, the first time its popup opens, from the ERP attribute list filtered by ERP
 * type. The ladowanieDanych flag keeps that filling, like the initial load, from overwriting the
 * saved attribute code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Models;
using Models.Atrybut;
using Telerik.WinControls.UI;
using Utilities;
using Utilities.ExtentionsMethods;

namespace Integrator_eCommerce
{
    public class KonfiguracjaWariantowForm : RadForm
    {
        private Telerik.WinControls.UI.RadCheckBox WariantyWysylajTwrWariantoweChB;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadDropDownList WariantyAtrybutKoduReprezentantaCB;
        private Telerik.WinControls.UI.RadButton pomocBtn;

        private bool ladowanieDanych = false;

        private System.ComponentModel.IContainer components = null;

        public KonfiguracjaWariantowForm()
        {
            this.InitializeComponent();
        }

        private async void ladowanieUstawien()
        {
            var settings = Models.Settings.GetInstance();
            this.ladowanieDanych = true;
            this.WariantyWysylajTwrWariantoweChB.Checked = settings.WariantyWysylajTwrWariantowe;
            // Only Text is set, because the dropdown has no items until its popup first opens; the
            // saved code is shown as text and reselected later in PopupOpened.
            this.WariantyAtrybutKoduReprezentantaCB.Text = settings.WariantyAtrybutKoduReprezentanta;
            this.ladowanieDanych = false;
        }

        private void KonfiguracjaWariantowForm_Load(object sender, EventArgs e)
        {
            this.ladowanieUstawien();
        }

        private void WariantyWysylajTwrWariantoweChB_CheckStateChanged(object sender, EventArgs e)
        {
            Models.Settings.GetInstance().WariantyWysylajTwrWariantowe = this.WariantyWysylajTwrWariantoweChB.Checked;
            // Setting Checked during load also fires this handler, so the dropdown (disabled in
            // the designer) becomes usable only while variants are sent.
            this.WariantyAtrybutKoduReprezentantaCB.Enabled = this.WariantyWysylajTwrWariantoweChB.Checked;
        }

        private void WariantyAtrybutKoduReprezentantaCB_PopupOpened(object sender, EventArgs e)
        {
            try
            {
                // After a non-empty list has been bound, later openings skip the ERP query; an
                // empty result is queried again on the next opening.
                if (this.WariantyAtrybutKoduReprezentantaCB.DataSource == null ||
                    this.WariantyAtrybutKoduReprezentantaCB.Items.Count == 0)
                {
                    this.ladowanieDanych = true;
                    // The default filter takes text attributes placed on goods; Subiekt GT instead
                    // uses icon-type attributes at the TowarData position.
                    var atrybutTypSlownikowy = new List<int> { (int)AtrybutTypEnum.AtrybutText };
                    var atrybutPozycjaNaLiscie = new List<int> { (int)AtrybutPozycjaEnum.Towary };
                    var settings = Models.Settings.GetInstance();
                    if (settings.ErpTyp == ErpTypEnum.SubiektGt)
                    {
                        atrybutTypSlownikowy = new List<int> { (int)AtrybutTypEnum.AtrybutIkona };
                        atrybutPozycjaNaLiscie = new List<int> { (int)AtrybutPozycjaEnum.TowarData };
                    }

                    var listaAtrybutowErp = ModelsService
                        .GetInstance().Atrybut
                        .PobierzListeAtrybutowErp(atrybutTypSlownikowy, atrybutPozycjaNaLiscie);

                    // The current text is captured before the rebind because assigning DataSource
                    // may replace the selection. It is restored through SelectedValue, which for a
                    // plain list of codes matches the code string itself.
                    var value = WariantyAtrybutKoduReprezentantaCB.Text;
                    this.WariantyAtrybutKoduReprezentantaCB.DataSource =
                        listaAtrybutowErp.Select(x => x.Kod).ToList();
                    this.WariantyAtrybutKoduReprezentantaCB.SelectedValue = value;
                }
            }
            catch (Exception ex)
            {
                // A failed ERP query is logged and shown, and the dropdown keeps whatever list it
                // had before.
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
            finally
            {
                // The flag is reset even after a failure, so later user selections are still
                // saved.
                this.ladowanieDanych = false;
            }

        }

        private void WariantyAtrybutKoduReprezentantaCB_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.ladowanieDanych) return;
            // An empty selection stores null as the attribute code.
            Models.Settings.GetInstance().WariantyAtrybutKoduReprezentanta =
                (string)this.WariantyAtrybutKoduReprezentantaCB.SelectedValue;
        }

        private void pomocBtn_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Atrybut określa relację pomiędzy wariantem, a towarem głównym. \r\nNa wariancie ‘KOSZULKA - XL’ powinien mieć on przykładowo wartość ‘KOSZULKA’,czyli kod głównego towaru.");
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KonfiguracjaWariantowForm));
            this.WariantyWysylajTwrWariantoweChB = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.WariantyAtrybutKoduReprezentantaCB = new Telerik.WinControls.UI.RadDropDownList();
            this.pomocBtn = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.WariantyWysylajTwrWariantoweChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WariantyAtrybutKoduReprezentantaCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pomocBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // WariantyWysylajTwrWariantoweChB
            // 
            this.WariantyWysylajTwrWariantoweChB.Location = new System.Drawing.Point(12, 12);
            this.WariantyWysylajTwrWariantoweChB.Name = "WariantyWysylajTwrWariantoweChB";
            this.WariantyWysylajTwrWariantoweChB.Size = new System.Drawing.Size(156, 18);
            this.WariantyWysylajTwrWariantoweChB.TabIndex = 0;
            this.WariantyWysylajTwrWariantoweChB.Text = "Wysyłaj towary wariantowe";
            this.WariantyWysylajTwrWariantoweChB.CheckStateChanged += new System.EventHandler(this.WariantyWysylajTwrWariantoweChB_CheckStateChanged);
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(12, 36);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(145, 18);
            this.radLabel1.TabIndex = 1;
            this.radLabel1.Text = "Atrybut kodu reprezentanta";
            // 
            // WariantyAtrybutKoduReprezentantaCB
            // 
            this.WariantyAtrybutKoduReprezentantaCB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.WariantyAtrybutKoduReprezentantaCB.Enabled = false;
            this.WariantyAtrybutKoduReprezentantaCB.Location = new System.Drawing.Point(163, 34);
            this.WariantyAtrybutKoduReprezentantaCB.Name = "WariantyAtrybutKoduReprezentantaCB";
            this.WariantyAtrybutKoduReprezentantaCB.Size = new System.Drawing.Size(168, 20);
            this.WariantyAtrybutKoduReprezentantaCB.TabIndex = 3;
            this.WariantyAtrybutKoduReprezentantaCB.PopupOpened += new System.EventHandler(this.WariantyAtrybutKoduReprezentantaCB_PopupOpened);
            this.WariantyAtrybutKoduReprezentantaCB.SelectedValueChanged += new System.EventHandler(this.WariantyAtrybutKoduReprezentantaCB_SelectedValueChanged);
            // 
            // pomocBtn
            // 
            this.pomocBtn.Location = new System.Drawing.Point(337, 34);
            this.pomocBtn.Name = "pomocBtn";
            this.pomocBtn.Size = new System.Drawing.Size(20, 20);
            this.pomocBtn.TabIndex = 4;
            this.pomocBtn.Text = "?";
            this.pomocBtn.Click += new System.EventHandler(this.pomocBtn_Click);
            // 
            // KonfiguracjaWariantowForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(371, 69);
            this.Controls.Add(this.pomocBtn);
            this.Controls.Add(this.WariantyAtrybutKoduReprezentantaCB);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.WariantyWysylajTwrWariantoweChB);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(379, 99);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(379, 99);
            this.Name = "KonfiguracjaWariantowForm";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.MaxSize = new System.Drawing.Size(379, 99);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Konfiguracja wariantów";
            this.Load += new System.EventHandler(this.KonfiguracjaWariantowForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.WariantyWysylajTwrWariantoweChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WariantyAtrybutKoduReprezentantaCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pomocBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
