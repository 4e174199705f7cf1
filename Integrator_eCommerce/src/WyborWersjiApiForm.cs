/*
 * Lets the user pick an ERP API version and writes the choice straight into the shared Settings
 * singleton. On Load, ladowanieUstawien fills the drop-down with version names and restores the
 * saved one while ladowanieDanych is set. After that, each selection change is saved at once, with
 * no confirm step. The link label opens the terms document.
 */
using ApiNORBEZA.Slowniki;
using Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls;

namespace Integrator_eCommerce
{
    public class WyborWersjiApiForm : RadForm
    {
        private RadLabel radLabel1;
        private RadLabel radLabel2;
        private LinkLabel warunkiLinkLabel;
        private RadLabel radLabel3;
        private RadDropDownList WersjaApiCB;
        /// <summary>
        /// True while ladowanieUstawien fills the list; WersjaApiCB_SelectedValueChanged skips
        /// saving while it is set.
        /// </summary>
        private bool ladowanieDanych = false;
        private IContainer components = null;

        public WyborWersjiApiForm()
        {
            InitializeComponent();
        }

        private void warunkiLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The address is handed to Process.Start, so the system picks the program that opens
            // it.
            ProcessStartInfo sInfo = new ProcessStartInfo("https://www.vendorsoft.example/warunki_xl.pdf");
            Process.Start(sInfo);
        }

        /// <summary>
        /// Contains no await, so all of it runs on the UI thread during Load.
        /// </summary>
        private async void ladowanieUstawien()
        {
            try
            {
                Settings settings = Settings.GetInstance();

                ladowanieDanych = true;

                // Only XL_ versions are offered; XL_Najnowszy is left out, so only a concrete
                // version can be saved.
                List<string> wersjaApiList = Enum.GetValues(typeof(ApiWersja)).Cast<ApiWersja>()
                    .Where(x => x.ToString().Contains("XL_") && !x.ToString().Contains("XL_Najnowszy")).Select(v => v.ToString()).Distinct().ToList();

                // Binding the list can raise SelectedValueChanged; the loading flag keeps that
                // from overwriting the saved setting.
                WersjaApiCB.DataSource = wersjaApiList;

                // Stays null when no saved value is usable, which leads to the cleared selection
                // below.
                ApiWersja? apiWersja = null;
                // A saved value that is no longer listed is ignored and the list is left with no
                // selection.
                if (!string.IsNullOrEmpty(settings.ErpWersjaApi) && wersjaApiList.Contains(settings.ErpWersjaApi))
                {
                    ApiWersja apiWersjaTemp;
                    // The Contains check has already matched an enum name, so this parse converts
                    // the saved text back to the enum value.
                    if (Enum.TryParse(settings.ErpWersjaApi, out apiWersjaTemp))
                        apiWersja = apiWersjaTemp;
                }

                // The list items are plain strings, so the saved name is matched against them as
                // text.
                if (apiWersja != null)
                    WersjaApiCB.SelectedValue = apiWersja.Value.ToString();
                else
                    WersjaApiCB.SelectedIndex = -1;

                // If an exception occurs above, the flag stays set and later selections are not
                // saved.
                ladowanieDanych = false;
            }
            catch (Exception e)
            {
                MessageBox.Show("Wystąpił błąd. " + e.Message);
            }
        }

        private void WyborWersjiApiForm_Load(object sender, EventArgs e)
        {
            ladowanieUstawien();
        }

        /// <summary>
        /// Each selection is written to Settings as soon as it is made, so closing the form needs
        /// no save step.
        /// </summary>
        private void WersjaApiCB_SelectedValueChanged(object sender, EventArgs e)
        {
            // Changes raised while loading would write the bound default back into Settings.
            if (ladowanieDanych) return;

            // Clearing the selection stores null.
            Settings.GetInstance().ErpWersjaApi = WersjaApiCB.SelectedValue?.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Equal minimum and maximum sizes keep the window at a fixed size.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WyborWersjiApiForm));
            this.radLabel1 = new RadLabel();
            this.radLabel2 = new RadLabel();
            this.warunkiLinkLabel = new LinkLabel();
            this.radLabel3 = new RadLabel();
            this.WersjaApiCB = new RadDropDownList();
            ((ISupportInitialize)(this.radLabel1)).BeginInit();
            ((ISupportInitialize)(this.radLabel2)).BeginInit();
            ((ISupportInitialize)(this.radLabel3)).BeginInit();
            ((ISupportInitialize)(this.WersjaApiCB)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new Point(12, 12);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new Size(56, 18);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = "Zgodnie z";
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new Point(12, 62);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new Size(384, 33);
            this.radLabel2.TabIndex = 0;
            this.radLabel2.Text = "przypominamy, że Integrator by Vendorsoft podlega gwarancji wynikającej z asysty\r\nw obrębie współpracy z trzema ostatnimi wersjami Comarch ERP XL.";
            // 
            // warunkiLinkLabel
            // 
            this.warunkiLinkLabel.AutoSize = true;
            this.warunkiLinkLabel.Location = new Point(12, 33);
            this.warunkiLinkLabel.Name = "warunkiLinkLabel";
            this.warunkiLinkLabel.Size = new Size(385, 26);
            this.warunkiLinkLabel.TabIndex = 1;
            this.warunkiLinkLabel.TabStop = true;
            this.warunkiLinkLabel.Text = "Warunkami korzystania z Oprogramowania i Asysty Vendorsoft współpracującego\r\nz Comarch ERP XL";
            this.warunkiLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.warunkiLinkLabel_LinkClicked);
            // 
            // radLabel3
            // 
            this.radLabel3.ForeColor = Color.SeaGreen;
            this.radLabel3.Location = new Point(12, 118);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new Size(88, 18);
            this.radLabel3.TabIndex = 2;
            this.radLabel3.Text = "Wybrana wersja:";
            // 
            // WersjaApiCB
            // 
            this.WersjaApiCB.DropDownStyle = RadDropDownStyle.DropDownList;
            this.WersjaApiCB.Location = new Point(106, 118);
            this.WersjaApiCB.Name = "WersjaApiCB";
            this.WersjaApiCB.Size = new Size(138, 20);
            this.WersjaApiCB.TabIndex = 4;
            this.WersjaApiCB.SelectedValueChanged += new EventHandler(this.WersjaApiCB_SelectedValueChanged);
            // 
            // WyborWersjiApiForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(233, 240, 249);
            this.ClientSize = new Size(403, 149);
            this.Controls.Add(this.WersjaApiCB);
            this.Controls.Add(this.radLabel3);
            this.Controls.Add(this.warunkiLinkLabel);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.radLabel1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new Size(411, 179);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(411, 179);
            this.Name = "WyborWersjiApiForm";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Wybór wersji Comarch ERP XL";
            this.Load += new EventHandler(this.WyborWersjiApiForm_Load);
            ((ISupportInitialize)(this.radLabel1)).EndInit();
            ((ISupportInitialize)(this.radLabel2)).EndInit();
            ((ISupportInitialize)(this.radLabel3)).EndInit();
            ((ISupportInitialize)(this.WersjaApiCB)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
