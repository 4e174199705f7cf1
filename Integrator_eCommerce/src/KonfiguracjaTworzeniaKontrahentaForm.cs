/*
 * Edits the settings that decide how new contractors are created: the status mode, the VAT-payer
 * flag, the white-list/VIES check and, for Optima, the contractor type. On Load the form first
 * adjusts the controls to the ERP type. It then copies values from the shared Models.Settings
 * instance into the controls while the ladowanieDanych flag is set. Each control's change handler
 * writes its value straight back to that same instance, so there is no separate save step. Only
 * the type dropdown's handler checks the flag; the other handlers write back the values just read
 * during loading.
 */
using System;
using System.Windows.Forms;
using Models;
using Telerik.WinControls.UI;
using Utilities;

namespace Integrator_eCommerce
{
    public class KonfiguracjaTworzeniaKontrahentaForm : RadForm
    {
        private Telerik.WinControls.UI.RadDropDownList KontrahenciTypTworzonegoKontrahentaCB;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadCheckBox KontrahenciWeryfikujWBialejLiscieChB;
        private Telerik.WinControls.UI.RadCheckBox KontrahenciPodatnikVatPodmiotGospChB;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox4;
        private Telerik.WinControls.UI.RadRadioButton KontrahenciStatusPodGospRB;
        private Telerik.WinControls.UI.RadRadioButton KontrahenciStatusOsobaFizRB;
        private Telerik.WinControls.UI.RadRadioButton KontrahenciStatusRozpoznawajRB;

        /// <summary>
        /// Set while ladowanieUstawien fills the controls, so that binding the type dropdown and
        /// preselecting its value do not write to settings.
        /// </summary>
        private bool ladowanieDanych = false;

        private System.ComponentModel.IContainer components = null;

        public KonfiguracjaTworzeniaKontrahentaForm()
        {
            this.InitializeComponent();
        }

        private async void ladowanieUstawien()
        {
            var settings = Models.Settings.GetInstance();
            this.ladowanieDanych = true;
            // The checkbox is visible only when the licence NIP equals the fixed string compared
            // here; its Enabled state is driven separately by the VAT-payer checkbox.
            this.KontrahenciWeryfikujWBialejLiscieChB.Visible = LicencjaManager.LicencjaProgramu.NIP == "1111111111";
            // Assigning true fires CheckStateChanged, which enables the white-list checkbox. If
            // the setting is false, the designer default (unchecked, white-list disabled) stays
            // and no event fires.
            this.KontrahenciPodatnikVatPodmiotGospChB.Checked = settings.KontrahenciPodatnikVatPodmiotGosp;
            this.KontrahenciWeryfikujWBialejLiscieChB.Checked = settings.KontrahenciWeryfikujWBialejLiscie;

            // For any other enum value none of these branches runs, and the designer default,
            // Rozpoznawaj, stays checked.
            if (settings.KontrahenciStatusKontrahenta == StatusKontrahentaEnum.Rozpoznawaj)
                this.KontrahenciStatusRozpoznawajRB.IsChecked = true;
            else if (settings.KontrahenciStatusKontrahenta == StatusKontrahentaEnum.PodmiotGospodarczy)
                this.KontrahenciStatusPodGospRB.IsChecked = true;
            else if (settings.KontrahenciStatusKontrahenta == StatusKontrahentaEnum.OsobaFizyczna)
                this.KontrahenciStatusOsobaFizRB.IsChecked = true;

            // Only Optima gets a list, shown by key and stored by value (DisplayMember "Key",
            // ValueMember "Value"). For other ERPs the dropdown has no items, so the saved value
            // cannot be selected.
            this.KontrahenciTypTworzonegoKontrahentaCB.DataSource = settings.ErpTyp == ErpTypEnum.Optima ? Static.StatusyKntOptimaDictionary : null;
            this.KontrahenciTypTworzonegoKontrahentaCB.SelectedValue = settings.KontrahenciTypTworzonegoKontrahenta;

            this.ladowanieDanych = false;


        }

        private void KonfiguracjaTworzeniaKontrahentaForm_Load(object sender, EventArgs e)
        {
            this.dostosowanieWidokuDoTypuErp();
            this.ladowanieUstawien();
        }

        private void dostosowanieWidokuDoTypuErp()
        {
            var settings = Models.Settings.GetInstance();
            // For Subiekt GT the type dropdown is disabled and two captions are relabelled; other
            // ERP types keep the designer texts.
            if (settings.ErpTyp == ErpTypEnum.SubiektGt)
            {
                this.KontrahenciTypTworzonegoKontrahentaCB.Enabled = false;
                this.KontrahenciStatusOsobaFizRB.Text = "Odbiorca detaliczny";
                this.KontrahenciPodatnikVatPodmiotGospChB.Text = " 'Płatnik VAT' dla podmiotów gospodarczych";
            }
        }

        private void KontrahenciStatusRozpoznawajRB_CheckStateChanged(object sender, EventArgs e)
        {
            // CheckStateChanged fires both on the button losing the check and on the one gaining
            // it. Returning on the unchecked one means only the newly selected button writes the
            // status; the two handlers below follow the same rule.
            if (this.KontrahenciStatusRozpoznawajRB.IsChecked == false) return;
            Models.Settings.GetInstance().KontrahenciStatusKontrahenta = StatusKontrahentaEnum.Rozpoznawaj;
        }

        private void KontrahenciStatusPodGospRB_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.KontrahenciStatusPodGospRB.IsChecked == false) return;
            Models.Settings.GetInstance().KontrahenciStatusKontrahenta = StatusKontrahentaEnum.PodmiotGospodarczy;
        }

        private void KontrahenciStatusOsobaFizRB_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.KontrahenciStatusOsobaFizRB.IsChecked == false) return;
            Models.Settings.GetInstance().KontrahenciStatusKontrahenta = StatusKontrahentaEnum.OsobaFizyczna;
        }

        private void KontrahenciPodatnikVatPodmiotGospChB_CheckStateChanged(object sender, EventArgs e)
        {
            Models.Settings.GetInstance().KontrahenciPodatnikVatPodmiotGosp = this.KontrahenciPodatnikVatPodmiotGospChB.Checked;
            // The white-list option can only be edited while the VAT-payer option is on; its
            // stored value is left as it is when the checkbox gets disabled.
            this.KontrahenciWeryfikujWBialejLiscieChB.Enabled = this.KontrahenciPodatnikVatPodmiotGospChB.Checked;
        }

        private void KontrahenciWeryfikujWBialejLiscieChB_CheckStateChanged(object sender, EventArgs e)
        {
            Models.Settings.GetInstance().KontrahenciWeryfikujWBialejLiscie = this.KontrahenciWeryfikujWBialejLiscieChB.Checked;
        }

        private void KontrahenciTypTworzonegoKontrahentaCB_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.ladowanieDanych) return;
            // The int? cast turns an empty selection into null in settings.
            Models.Settings.GetInstance().KontrahenciTypTworzonegoKontrahenta =
                (int?)this.KontrahenciTypTworzonegoKontrahentaCB.SelectedValue;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is non-null only when the designer created container-owned components,
            // hence the check before disposing them.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KonfiguracjaTworzeniaKontrahentaForm));
            this.KontrahenciTypTworzonegoKontrahentaCB = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.KontrahenciWeryfikujWBialejLiscieChB = new Telerik.WinControls.UI.RadCheckBox();
            this.KontrahenciPodatnikVatPodmiotGospChB = new Telerik.WinControls.UI.RadCheckBox();
            this.radGroupBox4 = new Telerik.WinControls.UI.RadGroupBox();
            this.KontrahenciStatusPodGospRB = new Telerik.WinControls.UI.RadRadioButton();
            this.KontrahenciStatusOsobaFizRB = new Telerik.WinControls.UI.RadRadioButton();
            this.KontrahenciStatusRozpoznawajRB = new Telerik.WinControls.UI.RadRadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.KontrahenciTypTworzonegoKontrahentaCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KontrahenciWeryfikujWBialejLiscieChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KontrahenciPodatnikVatPodmiotGospChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox4)).BeginInit();
            this.radGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.KontrahenciStatusPodGospRB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KontrahenciStatusOsobaFizRB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KontrahenciStatusRozpoznawajRB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // KontrahenciTypTworzonegoKontrahentaCB
            // 
            this.KontrahenciTypTworzonegoKontrahentaCB.DisplayMember = "Key";
            this.KontrahenciTypTworzonegoKontrahentaCB.DropDownAnimationEnabled = true;
            this.KontrahenciTypTworzonegoKontrahentaCB.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.KontrahenciTypTworzonegoKontrahentaCB.Location = new System.Drawing.Point(108, 66);
            this.KontrahenciTypTworzonegoKontrahentaCB.Name = "KontrahenciTypTworzonegoKontrahentaCB";
            this.KontrahenciTypTworzonegoKontrahentaCB.Size = new System.Drawing.Size(278, 20);
            this.KontrahenciTypTworzonegoKontrahentaCB.TabIndex = 45;
            this.KontrahenciTypTworzonegoKontrahentaCB.ValueMember = "Value";
            this.KontrahenciTypTworzonegoKontrahentaCB.SelectedValueChanged += new System.EventHandler(this.KontrahenciTypTworzonegoKontrahentaCB_SelectedValueChanged);
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(11, 66);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(90, 18);
            this.radLabel1.TabIndex = 44;
            this.radLabel1.Text = "Typ kontrahenta:";
            // 
            // KontrahenciWeryfikujWBialejLiscieChB
            // 
            this.KontrahenciWeryfikujWBialejLiscieChB.Enabled = false;
            this.KontrahenciWeryfikujWBialejLiscieChB.Location = new System.Drawing.Point(27, 121);
            this.KontrahenciWeryfikujWBialejLiscieChB.Name = "KontrahenciWeryfikujWBialejLiscieChB";
            this.KontrahenciWeryfikujWBialejLiscieChB.Size = new System.Drawing.Size(220, 18);
            this.KontrahenciWeryfikujWBialejLiscieChB.TabIndex = 43;
            this.KontrahenciWeryfikujWBialejLiscieChB.Text = "Weryfikuj podmioty w \'Biała Lista\' / VIES";
            this.KontrahenciWeryfikujWBialejLiscieChB.CheckStateChanged += new System.EventHandler(this.KontrahenciWeryfikujWBialejLiscieChB_CheckStateChanged);
            // 
            // KontrahenciPodatnikVatPodmiotGospChB
            // 
            this.KontrahenciPodatnikVatPodmiotGospChB.Location = new System.Drawing.Point(12, 97);
            this.KontrahenciPodatnikVatPodmiotGospChB.Name = "KontrahenciPodatnikVatPodmiotGospChB";
            this.KontrahenciPodatnikVatPodmiotGospChB.Size = new System.Drawing.Size(374, 18);
            this.KontrahenciPodatnikVatPodmiotGospChB.TabIndex = 42;
            this.KontrahenciPodatnikVatPodmiotGospChB.Text = "\'Podatnik VAT czynny/ Aktywny w VIES\' dla podmiotów gospodarczych";
            this.KontrahenciPodatnikVatPodmiotGospChB.CheckStateChanged += new System.EventHandler(this.KontrahenciPodatnikVatPodmiotGospChB_CheckStateChanged);
            // 
            // radGroupBox4
            // 
            this.radGroupBox4.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox4.Controls.Add(this.KontrahenciStatusPodGospRB);
            this.radGroupBox4.Controls.Add(this.KontrahenciStatusOsobaFizRB);
            this.radGroupBox4.Controls.Add(this.KontrahenciStatusRozpoznawajRB);
            this.radGroupBox4.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Card;
            this.radGroupBox4.HeaderText = "Status kontrahenta";
            this.radGroupBox4.Location = new System.Drawing.Point(12, 12);
            this.radGroupBox4.Name = "radGroupBox4";
            this.radGroupBox4.Size = new System.Drawing.Size(389, 48);
            this.radGroupBox4.TabIndex = 41;
            this.radGroupBox4.Text = "Status kontrahenta";
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.radGroupBox4.GetChildAt(0).GetChildAt(1))).GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Card;
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.radGroupBox4.GetChildAt(0).GetChildAt(1))).Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            // 
            // KontrahenciStatusPodGospRB
            // 
            this.KontrahenciStatusPodGospRB.Location = new System.Drawing.Point(116, 21);
            this.KontrahenciStatusPodGospRB.Name = "KontrahenciStatusPodGospRB";
            this.KontrahenciStatusPodGospRB.Size = new System.Drawing.Size(130, 18);
            this.KontrahenciStatusPodGospRB.TabIndex = 4;
            this.KontrahenciStatusPodGospRB.TabStop = false;
            this.KontrahenciStatusPodGospRB.Text = "Podmiot gospodarczy";
            this.KontrahenciStatusPodGospRB.CheckStateChanged += new System.EventHandler(this.KontrahenciStatusPodGospRB_CheckStateChanged);
            // 
            // KontrahenciStatusOsobaFizRB
            // 
            this.KontrahenciStatusOsobaFizRB.Location = new System.Drawing.Point(264, 21);
            this.KontrahenciStatusOsobaFizRB.Name = "KontrahenciStatusOsobaFizRB";
            this.KontrahenciStatusOsobaFizRB.Size = new System.Drawing.Size(95, 18);
            this.KontrahenciStatusOsobaFizRB.TabIndex = 3;
            this.KontrahenciStatusOsobaFizRB.TabStop = false;
            this.KontrahenciStatusOsobaFizRB.Text = "Osoba fizyczna";
            this.KontrahenciStatusOsobaFizRB.CheckStateChanged += new System.EventHandler(this.KontrahenciStatusOsobaFizRB_CheckStateChanged);
            // 
            // KontrahenciStatusRozpoznawajRB
            // 
            this.KontrahenciStatusRozpoznawajRB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.KontrahenciStatusRozpoznawajRB.Location = new System.Drawing.Point(12, 21);
            this.KontrahenciStatusRozpoznawajRB.Name = "KontrahenciStatusRozpoznawajRB";
            this.KontrahenciStatusRozpoznawajRB.Size = new System.Drawing.Size(86, 18);
            this.KontrahenciStatusRozpoznawajRB.TabIndex = 2;
            this.KontrahenciStatusRozpoznawajRB.TabStop = false;
            this.KontrahenciStatusRozpoznawajRB.Text = "Rozpoznawaj";
            this.KontrahenciStatusRozpoznawajRB.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.KontrahenciStatusRozpoznawajRB.CheckStateChanged += new System.EventHandler(this.KontrahenciStatusRozpoznawajRB_CheckStateChanged);
            // 
            // KonfiguracjaTworzeniaKontrahentaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(414, 147);
            this.Controls.Add(this.KontrahenciTypTworzonegoKontrahentaCB);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.KontrahenciWeryfikujWBialejLiscieChB);
            this.Controls.Add(this.KontrahenciPodatnikVatPodmiotGospChB);
            this.Controls.Add(this.radGroupBox4);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(422, 177);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(422, 177);
            this.Name = "KonfiguracjaTworzeniaKontrahentaForm";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.MaxSize = new System.Drawing.Size(422, 177);
            this.RootElement.MinSize = new System.Drawing.Size(422, 177);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Konfiguracja tworzenia kontrahenta";
            this.Load += new System.EventHandler(this.KonfiguracjaTworzeniaKontrahentaForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.KontrahenciTypTworzonegoKontrahentaCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KontrahenciWeryfikujWBialejLiscieChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KontrahenciPodatnikVatPodmiotGospChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox4)).EndInit();
            this.radGroupBox4.ResumeLayout(false);
            this.radGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.KontrahenciStatusPodGospRB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KontrahenciStatusOsobaFizRB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KontrahenciStatusRozpoznawajRB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
