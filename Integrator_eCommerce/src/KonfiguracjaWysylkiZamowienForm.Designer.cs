namespace Integrator_eCommerce
{
    partial class KonfiguracjaWysylkiZamowienForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KonfiguracjaWysylkiZamowienForm));
            this.WysylkaZamPrzesylajZamDoSklepuChB = new Telerik.WinControls.UI.RadCheckBox();
            this.radGroupBox4 = new Telerik.WinControls.UI.RadGroupBox();
            this.roGB = new Telerik.WinControls.UI.RadGroupBox();
            this.WysylkaZamRezerwacjeDataOdDTP = new Telerik.WinControls.UI.RadDateTimePicker();
            this.WysylkaZamRezerwacjePotwierdzoneChB = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.WysylkaZamRezerwacjeBuforChB = new Telerik.WinControls.UI.RadCheckBox();
            this.WysylkaZamWysylajRezerwacjeChB = new Telerik.WinControls.UI.RadCheckBox();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.WysylkaZamDomyslnaMetodaDostawyCB = new Telerik.WinControls.UI.RadDropDownList();
            this.WysylkaZamStatusPrzeslanegoZamowieniaCB = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.WysylkaZamPytajPrzedPrzeslaniemChB = new Telerik.WinControls.UI.RadCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.WysylkaZamPrzesylajZamDoSklepuChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox4)).BeginInit();
            this.radGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.roGB)).BeginInit();
            this.roGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WysylkaZamRezerwacjeDataOdDTP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WysylkaZamRezerwacjePotwierdzoneChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WysylkaZamRezerwacjeBuforChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WysylkaZamWysylajRezerwacjeChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WysylkaZamDomyslnaMetodaDostawyCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WysylkaZamStatusPrzeslanegoZamowieniaCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WysylkaZamPytajPrzedPrzeslaniemChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // WysylkaZamPrzesylajZamDoSklepuChB
            // 
            this.WysylkaZamPrzesylajZamDoSklepuChB.Location = new System.Drawing.Point(12, 12);
            this.WysylkaZamPrzesylajZamDoSklepuChB.Name = "WysylkaZamPrzesylajZamDoSklepuChB";
            this.WysylkaZamPrzesylajZamDoSklepuChB.Size = new System.Drawing.Size(260, 18);
            this.WysylkaZamPrzesylajZamDoSklepuChB.TabIndex = 0;
            this.WysylkaZamPrzesylajZamDoSklepuChB.Text = "Włącz przesyłanie dokumentów z ERP do sklepu";
            this.WysylkaZamPrzesylajZamDoSklepuChB.CheckStateChanged += new System.EventHandler(this.WysylkaZamPrzesylajZamDoSklepuChB_CheckStateChanged);
            // 
            // radGroupBox4
            // 
            this.radGroupBox4.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox4.Controls.Add(this.roGB);
            this.radGroupBox4.Controls.Add(this.WysylkaZamWysylajRezerwacjeChB);
            this.radGroupBox4.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.radGroupBox4.HeaderText = "Wybór przesyłanych dokumentów";
            this.radGroupBox4.Location = new System.Drawing.Point(12, 36);
            this.radGroupBox4.Name = "radGroupBox4";
            this.radGroupBox4.Size = new System.Drawing.Size(389, 82);
            this.radGroupBox4.TabIndex = 31;
            this.radGroupBox4.Text = "Wybór przesyłanych dokumentów";
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.radGroupBox4.GetChildAt(0).GetChildAt(1))).GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.radGroupBox4.GetChildAt(0).GetChildAt(1))).Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            // 
            // roGB
            // 
            this.roGB.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.roGB.Controls.Add(this.WysylkaZamRezerwacjeDataOdDTP);
            this.roGB.Controls.Add(this.WysylkaZamRezerwacjePotwierdzoneChB);
            this.roGB.Controls.Add(this.radLabel2);
            this.roGB.Controls.Add(this.WysylkaZamRezerwacjeBuforChB);
            this.roGB.Enabled = false;
            this.roGB.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.roGB.HeaderText = "";
            this.roGB.Location = new System.Drawing.Point(21, 45);
            this.roGB.Name = "roGB";
            this.roGB.Size = new System.Drawing.Size(361, 29);
            this.roGB.TabIndex = 32;
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.roGB.GetChildAt(0).GetChildAt(1))).GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.roGB.GetChildAt(0).GetChildAt(1))).Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            // 
            // WysylkaZamRezerwacjeDataOdDTP
            // 
            this.WysylkaZamRezerwacjeDataOdDTP.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.WysylkaZamRezerwacjeDataOdDTP.Location = new System.Drawing.Point(256, 4);
            this.WysylkaZamRezerwacjeDataOdDTP.Name = "WysylkaZamRezerwacjeDataOdDTP";
            this.WysylkaZamRezerwacjeDataOdDTP.Size = new System.Drawing.Size(93, 20);
            this.WysylkaZamRezerwacjeDataOdDTP.TabIndex = 34;
            this.WysylkaZamRezerwacjeDataOdDTP.TabStop = false;
            this.WysylkaZamRezerwacjeDataOdDTP.Text = "17.11.2021";
            this.WysylkaZamRezerwacjeDataOdDTP.Value = new System.DateTime(2021, 11, 17, 14, 48, 31, 634);
            this.WysylkaZamRezerwacjeDataOdDTP.ValueChanged += new System.EventHandler(this.WysylkaZamRezerwacjeDataOdDTP_ValueChanged);
            // 
            // WysylkaZamRezerwacjePotwierdzoneChB
            // 
            this.WysylkaZamRezerwacjePotwierdzoneChB.Location = new System.Drawing.Point(92, 6);
            this.WysylkaZamRezerwacjePotwierdzoneChB.Name = "WysylkaZamRezerwacjePotwierdzoneChB";
            this.WysylkaZamRezerwacjePotwierdzoneChB.Size = new System.Drawing.Size(89, 18);
            this.WysylkaZamRezerwacjePotwierdzoneChB.TabIndex = 3;
            this.WysylkaZamRezerwacjePotwierdzoneChB.Text = "Potwierdzone";
            this.WysylkaZamRezerwacjePotwierdzoneChB.CheckStateChanged += new System.EventHandler(this.WysylkaZamRezerwacjePotwierdzoneChB_CheckStateChanged);
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(201, 6);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(49, 18);
            this.radLabel2.TabIndex = 33;
            this.radLabel2.Text = "Od daty:";
            // 
            // WysylkaZamRezerwacjeBuforChB
            // 
            this.WysylkaZamRezerwacjeBuforChB.Location = new System.Drawing.Point(5, 6);
            this.WysylkaZamRezerwacjeBuforChB.Name = "WysylkaZamRezerwacjeBuforChB";
            this.WysylkaZamRezerwacjeBuforChB.Size = new System.Drawing.Size(72, 18);
            this.WysylkaZamRezerwacjeBuforChB.TabIndex = 2;
            this.WysylkaZamRezerwacjeBuforChB.Text = "W buforze";
            this.WysylkaZamRezerwacjeBuforChB.CheckStateChanged += new System.EventHandler(this.WysylkaZamRezerwacjeBuforChB_CheckStateChanged);
            // 
            // WysylkaZamWysylajRezerwacjeChB
            // 
            this.WysylkaZamWysylajRezerwacjeChB.Location = new System.Drawing.Point(12, 21);
            this.WysylkaZamWysylajRezerwacjeChB.Name = "WysylkaZamWysylajRezerwacjeChB";
            this.WysylkaZamWysylajRezerwacjeChB.Size = new System.Drawing.Size(123, 18);
            this.WysylkaZamWysylajRezerwacjeChB.TabIndex = 1;
            this.WysylkaZamWysylajRezerwacjeChB.Text = "Rezerwacja odbiorcy";
            this.WysylkaZamWysylajRezerwacjeChB.CheckStateChanged += new System.EventHandler(this.WysylkaZamWysylajRezerwacjeChB_CheckStateChanged);
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox2.Controls.Add(this.radLabel3);
            this.radGroupBox2.Controls.Add(this.WysylkaZamDomyslnaMetodaDostawyCB);
            this.radGroupBox2.Controls.Add(this.WysylkaZamStatusPrzeslanegoZamowieniaCB);
            this.radGroupBox2.Controls.Add(this.radLabel1);
            this.radGroupBox2.Controls.Add(this.WysylkaZamPytajPrzedPrzeslaniemChB);
            this.radGroupBox2.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.radGroupBox2.HeaderText = "Pozostałe ustawienia";
            this.radGroupBox2.Location = new System.Drawing.Point(12, 133);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Size = new System.Drawing.Size(389, 104);
            this.radGroupBox2.TabIndex = 32;
            this.radGroupBox2.Text = "Pozostałe ustawienia";
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.radGroupBox2.GetChildAt(0).GetChildAt(1))).GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.radGroupBox2.GetChildAt(0).GetChildAt(1))).Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            // 
            // radLabel3
            // 
            this.radLabel3.Location = new System.Drawing.Point(9, 71);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(144, 18);
            this.radLabel3.TabIndex = 37;
            this.radLabel3.Text = "Domyślna metoda dostawy:";
            // 
            // WysylkaZamDomyslnaMetodaDostawyCB
            // 
            this.WysylkaZamDomyslnaMetodaDostawyCB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.WysylkaZamDomyslnaMetodaDostawyCB.Location = new System.Drawing.Point(169, 71);
            this.WysylkaZamDomyslnaMetodaDostawyCB.Name = "WysylkaZamDomyslnaMetodaDostawyCB";
            this.WysylkaZamDomyslnaMetodaDostawyCB.Size = new System.Drawing.Size(168, 20);
            this.WysylkaZamDomyslnaMetodaDostawyCB.TabIndex = 36;
            this.WysylkaZamDomyslnaMetodaDostawyCB.SelectedValueChanged += new System.EventHandler(this.WysylkaZamDomyslnaMetodaDostawyCB_SelectedValueChanged);
            // 
            // WysylkaZamStatusPrzeslanegoZamowieniaCB
            // 
            this.WysylkaZamStatusPrzeslanegoZamowieniaCB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.WysylkaZamStatusPrzeslanegoZamowieniaCB.DisplayMember = "Nazwa";
            this.WysylkaZamStatusPrzeslanegoZamowieniaCB.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.WysylkaZamStatusPrzeslanegoZamowieniaCB.Location = new System.Drawing.Point(169, 45);
            this.WysylkaZamStatusPrzeslanegoZamowieniaCB.Name = "WysylkaZamStatusPrzeslanegoZamowieniaCB";
            this.WysylkaZamStatusPrzeslanegoZamowieniaCB.Size = new System.Drawing.Size(168, 20);
            this.WysylkaZamStatusPrzeslanegoZamowieniaCB.TabIndex = 35;
            this.WysylkaZamStatusPrzeslanegoZamowieniaCB.ValueMember = "Id";
            this.WysylkaZamStatusPrzeslanegoZamowieniaCB.SelectedValueChanged += new System.EventHandler(this.WysylkaZamStatusPrzeslanegoZamowieniaCB_SelectedValueChanged);
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(9, 45);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(155, 18);
            this.radLabel1.TabIndex = 34;
            this.radLabel1.Text = "Status przesłanych zamówień:";
            // 
            // WysylkaZamPytajPrzedPrzeslaniemChB
            // 
            this.WysylkaZamPytajPrzedPrzeslaniemChB.Location = new System.Drawing.Point(12, 21);
            this.WysylkaZamPytajPrzedPrzeslaniemChB.Name = "WysylkaZamPytajPrzedPrzeslaniemChB";
            this.WysylkaZamPytajPrzedPrzeslaniemChB.Size = new System.Drawing.Size(208, 18);
            this.WysylkaZamPytajPrzedPrzeslaniemChB.TabIndex = 1;
            this.WysylkaZamPytajPrzedPrzeslaniemChB.Text = "Pytaj przed przesłaniem dokumentów";
            this.WysylkaZamPytajPrzedPrzeslaniemChB.Visible = false;
            this.WysylkaZamPytajPrzedPrzeslaniemChB.CheckStateChanged += new System.EventHandler(this.WysylkaZamPytajPrzedPrzeslaniemChB_CheckStateChanged);
            // 
            // KonfiguracjaWysylkiZamowienForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(415, 243);
            this.Controls.Add(this.radGroupBox2);
            this.Controls.Add(this.radGroupBox4);
            this.Controls.Add(this.WysylkaZamPrzesylajZamDoSklepuChB);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(423, 273);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(423, 273);
            this.MinimizeBox = false;
            this.Name = "KonfiguracjaWysylkiZamowienForm";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.MaxSize = new System.Drawing.Size(423, 273);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Konfiguracja wysyłki zamówień";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KonfiguracjaWysylkiZamowienForm_FormClosing);
            this.Load += new System.EventHandler(this.KonfiguracjaWysylkiZamowienForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.WysylkaZamPrzesylajZamDoSklepuChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox4)).EndInit();
            this.radGroupBox4.ResumeLayout(false);
            this.radGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.roGB)).EndInit();
            this.roGB.ResumeLayout(false);
            this.roGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WysylkaZamRezerwacjeDataOdDTP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WysylkaZamRezerwacjePotwierdzoneChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WysylkaZamRezerwacjeBuforChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WysylkaZamWysylajRezerwacjeChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            this.radGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WysylkaZamDomyslnaMetodaDostawyCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WysylkaZamStatusPrzeslanegoZamowieniaCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WysylkaZamPytajPrzedPrzeslaniemChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Telerik.WinControls.UI.RadCheckBox WysylkaZamPrzesylajZamDoSklepuChB;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox4;
        private Telerik.WinControls.UI.RadGroupBox roGB;
        private Telerik.WinControls.UI.RadCheckBox WysylkaZamRezerwacjePotwierdzoneChB;
        private Telerik.WinControls.UI.RadCheckBox WysylkaZamRezerwacjeBuforChB;
        private Telerik.WinControls.UI.RadCheckBox WysylkaZamWysylajRezerwacjeChB;
        private Telerik.WinControls.UI.RadDateTimePicker WysylkaZamRezerwacjeDataOdDTP;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox2;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadCheckBox WysylkaZamPytajPrzedPrzeslaniemChB;
        private Telerik.WinControls.UI.RadDropDownList WysylkaZamStatusPrzeslanegoZamowieniaCB;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadDropDownList WysylkaZamDomyslnaMetodaDostawyCB;
    }
}
