namespace Integrator_eCommerce
{
    partial class ZadaniaUC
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

        #region Kod wygenerowany przez Projektanta składników

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn kolumna1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn kolumna2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn kolumna3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn kolumna4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn kolumna5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn kolumna6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.zadaniaRGV = new Telerik.WinControls.UI.RadGridView();
            this.edycjaGB = new Telerik.WinControls.UI.RadGroupBox();
            this.zadanieTypCB = new Telerik.WinControls.UI.RadDropDownList();
            this.zadanieTypCBLbl = new Telerik.WinControls.UI.RadLabel();
            this.czasWykonaniaTypCB = new Telerik.WinControls.UI.RadDropDownList();
            this.czasWykonaniaTypCBLbl = new Telerik.WinControls.UI.RadLabel();
            this.powtarzanieCoMinSE = new Telerik.WinControls.UI.RadSpinEditor();
            this.powtarzanieCoMinSELbl = new Telerik.WinControls.UI.RadLabel();
            this.planowanyCzasDTP = new Telerik.WinControls.UI.RadDateTimePicker();
            this.planowanyCzasDTPLbl = new Telerik.WinControls.UI.RadLabel();
            this.godzinaOdTP = new Telerik.WinControls.UI.RadTimePicker();
            this.godzinaOdTPLbl = new Telerik.WinControls.UI.RadLabel();
            this.godzinaDoTP = new Telerik.WinControls.UI.RadTimePicker();
            this.godzinaDoTPLbl = new Telerik.WinControls.UI.RadLabel();
            this.dniTygodniaCDDL = new Telerik.WinControls.UI.RadCheckedDropDownList();
            this.dniTygodniaCDDLLbl = new Telerik.WinControls.UI.RadLabel();
            this.zakresGodzinChB = new Telerik.WinControls.UI.RadCheckBox();
            this.dodajBtn = new Telerik.WinControls.UI.RadButton();
            this.zapiszBtn = new Telerik.WinControls.UI.RadButton();
            this.usunBtn = new Telerik.WinControls.UI.RadButton();
            this.edycjaGB.SuspendLayout();
            this.SuspendLayout();
            // 
            // zadaniaRGV
            // 
            this.zadaniaRGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zadaniaRGV.MasterTemplate.AllowAddNewRow = false;
            kolumna1.FieldName = "NazwaZadania";
            kolumna1.HeaderText = "Zadanie";
            kolumna1.Name = "NazwaZadania";
            kolumna1.Width = 200;
            kolumna2.FieldName = "CzasWykonaniaTyp";
            kolumna2.HeaderText = "Wykonanie";
            kolumna2.Name = "CzasWykonaniaTyp";
            kolumna2.Width = 100;
            kolumna3.FieldName = "PowtarzanieCoMin";
            kolumna3.HeaderText = "Co ile minut";
            kolumna3.Name = "PowtarzanieCoMin";
            kolumna3.Width = 90;
            kolumna4.FieldName = "PlanowanyCzasWykonania";
            kolumna4.HeaderText = "Planowany czas";
            kolumna4.Name = "PlanowanyCzasWykonania";
            kolumna4.Width = 130;
            kolumna5.FieldName = "ZakresGodzin";
            kolumna5.HeaderText = "Godziny";
            kolumna5.Name = "ZakresGodzin";
            kolumna5.Width = 120;
            kolumna6.FieldName = "PowtarzanieDniString";
            kolumna6.HeaderText = "Dni tygodnia";
            kolumna6.Name = "PowtarzanieDniString";
            kolumna6.Width = 220;
            this.zadaniaRGV.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {kolumna1, kolumna2, kolumna3, kolumna4, kolumna5, kolumna6});
            this.zadaniaRGV.Name = "zadaniaRGV";
            this.zadaniaRGV.ReadOnly = true;
            this.zadaniaRGV.ShowGroupPanel = false;
            this.zadaniaRGV.TabIndex = 0;
            this.zadaniaRGV.CurrentRowChanged += new System.EventHandler(this.zadaniaRGV_CurrentRowChanged);
            // 
            // edycjaGB
            // 
            this.edycjaGB.Controls.Add(this.zadanieTypCBLbl);
            this.edycjaGB.Controls.Add(this.zadanieTypCB);
            this.edycjaGB.Controls.Add(this.czasWykonaniaTypCBLbl);
            this.edycjaGB.Controls.Add(this.czasWykonaniaTypCB);
            this.edycjaGB.Controls.Add(this.powtarzanieCoMinSELbl);
            this.edycjaGB.Controls.Add(this.powtarzanieCoMinSE);
            this.edycjaGB.Controls.Add(this.planowanyCzasDTPLbl);
            this.edycjaGB.Controls.Add(this.planowanyCzasDTP);
            this.edycjaGB.Controls.Add(this.godzinaOdTPLbl);
            this.edycjaGB.Controls.Add(this.godzinaOdTP);
            this.edycjaGB.Controls.Add(this.godzinaDoTPLbl);
            this.edycjaGB.Controls.Add(this.godzinaDoTP);
            this.edycjaGB.Controls.Add(this.dniTygodniaCDDLLbl);
            this.edycjaGB.Controls.Add(this.dniTygodniaCDDL);
            this.edycjaGB.Controls.Add(this.zakresGodzinChB);
            this.edycjaGB.Controls.Add(this.dodajBtn);
            this.edycjaGB.Controls.Add(this.zapiszBtn);
            this.edycjaGB.Controls.Add(this.usunBtn);
            this.edycjaGB.Dock = System.Windows.Forms.DockStyle.Right;
            this.edycjaGB.HeaderText = "Zadanie";
            this.edycjaGB.Name = "edycjaGB";
            this.edycjaGB.Size = new System.Drawing.Size(340, 450);
            this.edycjaGB.TabIndex = 1;
            this.edycjaGB.Text = "Zadanie";
            // 
            // zadanieTypCB
            // 
            this.zadanieTypCBLbl.Location = new System.Drawing.Point(10, 32);
            this.zadanieTypCBLbl.Name = "zadanieTypCBLbl";
            this.zadanieTypCBLbl.Text = "Zadanie:";
            this.zadanieTypCB.Location = new System.Drawing.Point(120, 30);
            this.zadanieTypCB.Name = "zadanieTypCB";
            this.zadanieTypCB.Size = new System.Drawing.Size(210, 20);
            this.zadanieTypCB.TabIndex = 0;
            this.zadanieTypCB.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            // 
            // czasWykonaniaTypCB
            // 
            this.czasWykonaniaTypCBLbl.Location = new System.Drawing.Point(10, 60);
            this.czasWykonaniaTypCBLbl.Name = "czasWykonaniaTypCBLbl";
            this.czasWykonaniaTypCBLbl.Text = "Wykonanie:";
            this.czasWykonaniaTypCB.Location = new System.Drawing.Point(120, 58);
            this.czasWykonaniaTypCB.Name = "czasWykonaniaTypCB";
            this.czasWykonaniaTypCB.Size = new System.Drawing.Size(210, 20);
            this.czasWykonaniaTypCB.TabIndex = 1;
            this.czasWykonaniaTypCB.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            // 
            // powtarzanieCoMinSE
            // 
            this.powtarzanieCoMinSELbl.Location = new System.Drawing.Point(10, 88);
            this.powtarzanieCoMinSELbl.Name = "powtarzanieCoMinSELbl";
            this.powtarzanieCoMinSELbl.Text = "Co ile minut:";
            this.powtarzanieCoMinSE.Location = new System.Drawing.Point(120, 86);
            this.powtarzanieCoMinSE.Name = "powtarzanieCoMinSE";
            this.powtarzanieCoMinSE.Size = new System.Drawing.Size(210, 20);
            this.powtarzanieCoMinSE.TabIndex = 2;
            // 
            // planowanyCzasDTP
            // 
            this.planowanyCzasDTPLbl.Location = new System.Drawing.Point(10, 116);
            this.planowanyCzasDTPLbl.Name = "planowanyCzasDTPLbl";
            this.planowanyCzasDTPLbl.Text = "Planowany czas:";
            this.planowanyCzasDTP.Location = new System.Drawing.Point(120, 114);
            this.planowanyCzasDTP.Name = "planowanyCzasDTP";
            this.planowanyCzasDTP.Size = new System.Drawing.Size(210, 20);
            this.planowanyCzasDTP.TabIndex = 3;
            // 
            // godzinaOdTP
            // 
            this.godzinaOdTPLbl.Location = new System.Drawing.Point(10, 172);
            this.godzinaOdTPLbl.Name = "godzinaOdTPLbl";
            this.godzinaOdTPLbl.Text = "Godzina od:";
            this.godzinaOdTP.Location = new System.Drawing.Point(120, 170);
            this.godzinaOdTP.Name = "godzinaOdTP";
            this.godzinaOdTP.Size = new System.Drawing.Size(210, 20);
            this.godzinaOdTP.TabIndex = 4;
            // 
            // godzinaDoTP
            // 
            this.godzinaDoTPLbl.Location = new System.Drawing.Point(10, 200);
            this.godzinaDoTPLbl.Name = "godzinaDoTPLbl";
            this.godzinaDoTPLbl.Text = "Godzina do:";
            this.godzinaDoTP.Location = new System.Drawing.Point(120, 198);
            this.godzinaDoTP.Name = "godzinaDoTP";
            this.godzinaDoTP.Size = new System.Drawing.Size(210, 20);
            this.godzinaDoTP.TabIndex = 5;
            // 
            // dniTygodniaCDDL
            // 
            this.dniTygodniaCDDLLbl.Location = new System.Drawing.Point(10, 228);
            this.dniTygodniaCDDLLbl.Name = "dniTygodniaCDDLLbl";
            this.dniTygodniaCDDLLbl.Text = "Dni tygodnia:";
            this.dniTygodniaCDDL.Location = new System.Drawing.Point(120, 226);
            this.dniTygodniaCDDL.Name = "dniTygodniaCDDL";
            this.dniTygodniaCDDL.Size = new System.Drawing.Size(210, 20);
            this.dniTygodniaCDDL.TabIndex = 6;
            this.powtarzanieCoMinSE.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.powtarzanieCoMinSE.Maximum = new decimal(new int[] { 10080, 0, 0, 0 });
            this.planowanyCzasDTP.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.planowanyCzasDTP.CustomFormat = "yyyy-MM-dd HH:mm";
            // 
            // zakresGodzinChB
            // 
            this.zakresGodzinChB.Location = new System.Drawing.Point(10, 144);
            this.zakresGodzinChB.Name = "zakresGodzinChB";
            this.zakresGodzinChB.Size = new System.Drawing.Size(200, 18);
            this.zakresGodzinChB.Text = "Tylko w godzinach";
            // 
            // dodajBtn
            // 
            this.dodajBtn.Location = new System.Drawing.Point(10, 262);
            this.dodajBtn.Name = "dodajBtn";
            this.dodajBtn.Size = new System.Drawing.Size(102, 24);
            this.dodajBtn.Text = "Dodaj";
            this.dodajBtn.Click += new System.EventHandler(this.dodajBtn_Click);
            // 
            // zapiszBtn
            // 
            this.zapiszBtn.Location = new System.Drawing.Point(118, 262);
            this.zapiszBtn.Name = "zapiszBtn";
            this.zapiszBtn.Size = new System.Drawing.Size(102, 24);
            this.zapiszBtn.Text = "Zapisz zmiany";
            this.zapiszBtn.Click += new System.EventHandler(this.zapiszBtn_Click);
            // 
            // usunBtn
            // 
            this.usunBtn.Location = new System.Drawing.Point(226, 262);
            this.usunBtn.Name = "usunBtn";
            this.usunBtn.Size = new System.Drawing.Size(102, 24);
            this.usunBtn.Text = "Usuń";
            this.usunBtn.Click += new System.EventHandler(this.usunBtn_Click);
            // 
            // ZadaniaUC
            // 
            this.Controls.Add(this.zadaniaRGV);
            this.Controls.Add(this.edycjaGB);
            this.Name = "ZadaniaUC";
            this.Size = new System.Drawing.Size(1250, 450);
            this.Load += new System.EventHandler(this.ZadaniaUC_Load);
            this.edycjaGB.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.RadGridView zadaniaRGV;
        private Telerik.WinControls.UI.RadGroupBox edycjaGB;
        private Telerik.WinControls.UI.RadDropDownList zadanieTypCB;
        private Telerik.WinControls.UI.RadLabel zadanieTypCBLbl;
        private Telerik.WinControls.UI.RadDropDownList czasWykonaniaTypCB;
        private Telerik.WinControls.UI.RadLabel czasWykonaniaTypCBLbl;
        private Telerik.WinControls.UI.RadSpinEditor powtarzanieCoMinSE;
        private Telerik.WinControls.UI.RadLabel powtarzanieCoMinSELbl;
        private Telerik.WinControls.UI.RadDateTimePicker planowanyCzasDTP;
        private Telerik.WinControls.UI.RadLabel planowanyCzasDTPLbl;
        private Telerik.WinControls.UI.RadTimePicker godzinaOdTP;
        private Telerik.WinControls.UI.RadLabel godzinaOdTPLbl;
        private Telerik.WinControls.UI.RadTimePicker godzinaDoTP;
        private Telerik.WinControls.UI.RadLabel godzinaDoTPLbl;
        private Telerik.WinControls.UI.RadCheckedDropDownList dniTygodniaCDDL;
        private Telerik.WinControls.UI.RadLabel dniTygodniaCDDLLbl;
        private Telerik.WinControls.UI.RadCheckBox zakresGodzinChB;
        private Telerik.WinControls.UI.RadButton dodajBtn;
        private Telerik.WinControls.UI.RadButton zapiszBtn;
        private Telerik.WinControls.UI.RadButton usunBtn;
    }
}
