namespace Integrator_eCommerce
{
    partial class KonfiguracjaZamowienForm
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

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KonfiguracjaZamowienForm));
            this.typTworzonegoDokGB = new Telerik.WinControls.UI.RadGroupBox();
            this.KonfZamowieniaTworzeniePaRB = new Telerik.WinControls.UI.RadRadioButton();
            this.KonfZamowieniaTworzenieFaRB = new Telerik.WinControls.UI.RadRadioButton();
            this.KonfZamowieniaTworzenieRoRB = new Telerik.WinControls.UI.RadRadioButton();
            this.KonfZamowieniaUstawiajMagazynNaPodstawieStatusuZeSklepuChB = new Telerik.WinControls.UI.RadCheckBox();
            this.ParowanieStatusyZeSklepuMagErpBtn = new Telerik.WinControls.UI.RadButton();
            this.KonfZamowieniaUstawiajCenePoczatkowaPozTakaJakNaZamowieniuChB = new Telerik.WinControls.UI.RadCheckBox();
            this.KonfZamowieniaUstawiajNazwePoczatkowaPozTakaJakNaZamowieniuChB = new Telerik.WinControls.UI.RadCheckBox();
            this.ParowanieStatusyZeSklepuAtrErpBtn = new Telerik.WinControls.UI.RadButton();
            this.KonfZamowieniaUstawiajAtrybutNaPodstawieStatusuZeSklepuChB = new Telerik.WinControls.UI.RadCheckBox();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.KonfZamowieniaTworzonyDokPotwierdzonyRB = new Telerik.WinControls.UI.RadRadioButton();
            this.KonfZamowieniaTworzonyDokBuforRB = new Telerik.WinControls.UI.RadRadioButton();
            this.KonfZamowieniaDodawajAtrybutyZWartosciamiPolDodatkowychChB = new Telerik.WinControls.UI.RadCheckBox();
            this.parowaniePolDodatkowychZAtrybutamiBtn = new Telerik.WinControls.UI.RadButton();
            this.KonfZamowieniaUstawiajDaneKntNaDokumencieChB = new Telerik.WinControls.UI.RadCheckBox();
            this.konfAktualizowanychDanychNabywcyOdbiorcyBtn = new Telerik.WinControls.UI.RadButton();
            this.KonfZamowieniaCzyscPoleNipDanychOdbiorcyChB = new Telerik.WinControls.UI.RadCheckBox();
            this.KonfZamowieniaAutomatyczneRozliczanieFakturGotowkowychChB = new Telerik.WinControls.UI.RadCheckBox();
            this.KonfZamowieniaUstawiajNrDokumentuZgodnyZeSklepemChB = new Telerik.WinControls.UI.RadCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.typTworzonegoDokGB)).BeginInit();
            this.typTworzonegoDokGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZamowieniaTworzeniePaRB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZamowieniaTworzenieFaRB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZamowieniaTworzenieRoRB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZamowieniaUstawiajMagazynNaPodstawieStatusuZeSklepuChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ParowanieStatusyZeSklepuMagErpBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZamowieniaUstawiajCenePoczatkowaPozTakaJakNaZamowieniuChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZamowieniaUstawiajNazwePoczatkowaPozTakaJakNaZamowieniuChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ParowanieStatusyZeSklepuAtrErpBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZamowieniaUstawiajAtrybutNaPodstawieStatusuZeSklepuChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZamowieniaTworzonyDokPotwierdzonyRB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZamowieniaTworzonyDokBuforRB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZamowieniaDodawajAtrybutyZWartosciamiPolDodatkowychChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parowaniePolDodatkowychZAtrybutamiBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZamowieniaUstawiajDaneKntNaDokumencieChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.konfAktualizowanychDanychNabywcyOdbiorcyBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZamowieniaCzyscPoleNipDanychOdbiorcyChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZamowieniaAutomatyczneRozliczanieFakturGotowkowychChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZamowieniaUstawiajNrDokumentuZgodnyZeSklepemChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // typTworzonegoDokGB
            // 
            this.typTworzonegoDokGB.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.typTworzonegoDokGB.Controls.Add(this.KonfZamowieniaTworzeniePaRB);
            this.typTworzonegoDokGB.Controls.Add(this.KonfZamowieniaTworzenieFaRB);
            this.typTworzonegoDokGB.Controls.Add(this.KonfZamowieniaTworzenieRoRB);
            this.typTworzonegoDokGB.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.typTworzonegoDokGB.HeaderText = "Typ tworzonego dokumentu";
            this.typTworzonegoDokGB.Location = new System.Drawing.Point(12, 2);
            this.typTworzonegoDokGB.Name = "typTworzonegoDokGB";
            this.typTworzonegoDokGB.Size = new System.Drawing.Size(292, 73);
            this.typTworzonegoDokGB.TabIndex = 29;
            this.typTworzonegoDokGB.Text = "Typ tworzonego dokumentu";
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.typTworzonegoDokGB.GetChildAt(0).GetChildAt(1))).GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.typTworzonegoDokGB.GetChildAt(0).GetChildAt(1))).Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            // 
            // KonfZamowieniaTworzeniePaRB
            // 
            this.KonfZamowieniaTworzeniePaRB.Location = new System.Drawing.Point(8, 47);
            this.KonfZamowieniaTworzeniePaRB.Name = "KonfZamowieniaTworzeniePaRB";
            this.KonfZamowieniaTworzeniePaRB.Size = new System.Drawing.Size(62, 18);
            this.KonfZamowieniaTworzeniePaRB.TabIndex = 1;
            this.KonfZamowieniaTworzeniePaRB.Text = "Paragon";
            this.KonfZamowieniaTworzeniePaRB.CheckStateChanging += new Telerik.WinControls.UI.CheckStateChangingEventHandler(this.KonfZamowieniaTworzeniePaRB_CheckStateChanging);
            // 
            // KonfZamowieniaTworzenieFaRB
            // 
            this.KonfZamowieniaTworzenieFaRB.Location = new System.Drawing.Point(149, 23);
            this.KonfZamowieniaTworzenieFaRB.Name = "KonfZamowieniaTworzenieFaRB";
            this.KonfZamowieniaTworzenieFaRB.Size = new System.Drawing.Size(110, 18);
            this.KonfZamowieniaTworzenieFaRB.TabIndex = 0;
            this.KonfZamowieniaTworzenieFaRB.Text = "Faktura sprzedaży";
            this.KonfZamowieniaTworzenieFaRB.CheckStateChanging += new Telerik.WinControls.UI.CheckStateChangingEventHandler(this.KonfZamowieniaTworzenieFaRB_CheckStateChanging);
            // 
            // KonfZamowieniaTworzenieRoRB
            // 
            this.KonfZamowieniaTworzenieRoRB.Location = new System.Drawing.Point(8, 23);
            this.KonfZamowieniaTworzenieRoRB.Name = "KonfZamowieniaTworzenieRoRB";
            this.KonfZamowieniaTworzenieRoRB.Size = new System.Drawing.Size(123, 18);
            this.KonfZamowieniaTworzenieRoRB.TabIndex = 0;
            this.KonfZamowieniaTworzenieRoRB.Text = "Rezerwacja odbiorcy";
            this.KonfZamowieniaTworzenieRoRB.CheckStateChanging += new Telerik.WinControls.UI.CheckStateChangingEventHandler(this.KonfZamowieniaTworzenieRoRB_CheckStateChanging);
            // 
            // KonfZamowieniaUstawiajMagazynNaPodstawieStatusuZeSklepuChB
            // 
            this.KonfZamowieniaUstawiajMagazynNaPodstawieStatusuZeSklepuChB.Location = new System.Drawing.Point(12, 250);
            this.KonfZamowieniaUstawiajMagazynNaPodstawieStatusuZeSklepuChB.Name = "KonfZamowieniaUstawiajMagazynNaPodstawieStatusuZeSklepuChB";
            this.KonfZamowieniaUstawiajMagazynNaPodstawieStatusuZeSklepuChB.Size = new System.Drawing.Size(276, 33);
            this.KonfZamowieniaUstawiajMagazynNaPodstawieStatusuZeSklepuChB.TabIndex = 30;
            this.KonfZamowieniaUstawiajMagazynNaPodstawieStatusuZeSklepuChB.Text = "Ustawiaj magazyn na dokumencie w zależności od\r\nstatusu zamówienia pobieranego" +
    " ze sklepu";
            this.KonfZamowieniaUstawiajMagazynNaPodstawieStatusuZeSklepuChB.CheckStateChanged += new System.EventHandler(this.KonfZamowieniaUstawiajMagazynNaPodstawieStatusuZeSklepuChB_CheckStateChanged);
            // 
            // ParowanieStatusyZeSklepuMagErpBtn
            // 
            this.ParowanieStatusyZeSklepuMagErpBtn.Enabled = false;
            this.ParowanieStatusyZeSklepuMagErpBtn.Location = new System.Drawing.Point(12, 289);
            this.ParowanieStatusyZeSklepuMagErpBtn.Name = "ParowanieStatusyZeSklepuMagErpBtn";
            this.ParowanieStatusyZeSklepuMagErpBtn.Size = new System.Drawing.Size(292, 24);
            this.ParowanieStatusyZeSklepuMagErpBtn.TabIndex = 31;
            this.ParowanieStatusyZeSklepuMagErpBtn.Text = "Parowanie statusów ze sklepu z magazynami ERP";
            this.ParowanieStatusyZeSklepuMagErpBtn.Click += new System.EventHandler(this.ParowanieStatusyZeSklepuMagErpBtn_Click);
            // 
            // KonfZamowieniaUstawiajCenePoczatkowaPozTakaJakNaZamowieniuChB
            // 
            this.KonfZamowieniaUstawiajCenePoczatkowaPozTakaJakNaZamowieniuChB.Location = new System.Drawing.Point(12, 144);
            this.KonfZamowieniaUstawiajCenePoczatkowaPozTakaJakNaZamowieniuChB.Name = "KonfZamowieniaUstawiajCenePoczatkowaPozTakaJakNaZamowieniuChB";
            this.KonfZamowieniaUstawiajCenePoczatkowaPozTakaJakNaZamowieniuChB.Size = new System.Drawing.Size(284, 33);
            this.KonfZamowieniaUstawiajCenePoczatkowaPozTakaJakNaZamowieniuChB.TabIndex = 32;
            this.KonfZamowieniaUstawiajCenePoczatkowaPozTakaJakNaZamowieniuChB.Text = "Ustawiaj cenę początkową pozycji zgodną z ceną na\r\nzamówieniu";
            this.KonfZamowieniaUstawiajCenePoczatkowaPozTakaJakNaZamowieniuChB.CheckStateChanged += new System.EventHandler(this.KonfZamowieniaUstawiajCenePoczatkowaPozTakaJakNaZamowieniuChB_CheckStateChanged);
            // 
            // KonfZamowieniaUstawiajNazwePoczatkowaPozTakaJakNaZamowieniuChB
            // 
            this.KonfZamowieniaUstawiajNazwePoczatkowaPozTakaJakNaZamowieniuChB.Location = new System.Drawing.Point(12, 178);
            this.KonfZamowieniaUstawiajNazwePoczatkowaPozTakaJakNaZamowieniuChB.Name = "KonfZamowieniaUstawiajNazwePoczatkowaPozTakaJakNaZamowieniuChB";
            this.KonfZamowieniaUstawiajNazwePoczatkowaPozTakaJakNaZamowieniuChB.Size = new System.Drawing.Size(295, 18);
            this.KonfZamowieniaUstawiajNazwePoczatkowaPozTakaJakNaZamowieniuChB.TabIndex = 33;
            this.KonfZamowieniaUstawiajNazwePoczatkowaPozTakaJakNaZamowieniuChB.Text = "Ustawiaj nazwę pozycji zgodną z nazwą na zamówieniu";
            this.KonfZamowieniaUstawiajNazwePoczatkowaPozTakaJakNaZamowieniuChB.CheckStateChanged += new System.EventHandler(this.KonfZamowieniaUstawiajNazwePoczatkowaPozTakaJakNaZamowieniuChB_CheckStateChanged);
            // 
            // ParowanieStatusyZeSklepuAtrErpBtn
            // 
            this.ParowanieStatusyZeSklepuAtrErpBtn.Enabled = false;
            this.ParowanieStatusyZeSklepuAtrErpBtn.Location = new System.Drawing.Point(12, 357);
            this.ParowanieStatusyZeSklepuAtrErpBtn.Name = "ParowanieStatusyZeSklepuAtrErpBtn";
            this.ParowanieStatusyZeSklepuAtrErpBtn.Size = new System.Drawing.Size(292, 24);
            this.ParowanieStatusyZeSklepuAtrErpBtn.TabIndex = 34;
            this.ParowanieStatusyZeSklepuAtrErpBtn.Text = "Parowanie statusów ze sklepu z atrybutami ERP";
            this.ParowanieStatusyZeSklepuAtrErpBtn.Click += new System.EventHandler(this.ParowanieStatusyZeSklepuAtrErpBtn_Click);
            // 
            // KonfZamowieniaUstawiajAtrybutNaPodstawieStatusuZeSklepuChB
            // 
            this.KonfZamowieniaUstawiajAtrybutNaPodstawieStatusuZeSklepuChB.Location = new System.Drawing.Point(15, 319);
            this.KonfZamowieniaUstawiajAtrybutNaPodstawieStatusuZeSklepuChB.Name = "KonfZamowieniaUstawiajAtrybutNaPodstawieStatusuZeSklepuChB";
            this.KonfZamowieniaUstawiajAtrybutNaPodstawieStatusuZeSklepuChB.Size = new System.Drawing.Size(267, 33);
            this.KonfZamowieniaUstawiajAtrybutNaPodstawieStatusuZeSklepuChB.TabIndex = 35;
            this.KonfZamowieniaUstawiajAtrybutNaPodstawieStatusuZeSklepuChB.Text = "Ustawiaj atrybut na dokumencie w zależności od\r\nstatusu zamówienia pobieranego z" +
    "e sklepu";
            this.KonfZamowieniaUstawiajAtrybutNaPodstawieStatusuZeSklepuChB.CheckStateChanged += new System.EventHandler(this.KonfZamowieniaUstawiajAtrybutNaPodstawieStatusuZeSklepuChB_CheckStateChanged);
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.KonfZamowieniaTworzonyDokPotwierdzonyRB);
            this.radGroupBox1.Controls.Add(this.KonfZamowieniaTworzonyDokBuforRB);
            this.radGroupBox1.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.radGroupBox1.HeaderText = "Status tworzonego dokumentu";
            this.radGroupBox1.Location = new System.Drawing.Point(12, 81);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(292, 52);
            this.radGroupBox1.TabIndex = 36;
            this.radGroupBox1.Text = "Status tworzonego dokumentu";
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.radGroupBox1.GetChildAt(0).GetChildAt(1))).GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.radGroupBox1.GetChildAt(0).GetChildAt(1))).Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            // 
            // KonfZamowieniaTworzonyDokPotwierdzonyRB
            // 
            this.KonfZamowieniaTworzonyDokPotwierdzonyRB.Location = new System.Drawing.Point(74, 23);
            this.KonfZamowieniaTworzonyDokPotwierdzonyRB.Name = "KonfZamowieniaTworzonyDokPotwierdzonyRB";
            this.KonfZamowieniaTworzonyDokPotwierdzonyRB.Size = new System.Drawing.Size(89, 18);
            this.KonfZamowieniaTworzonyDokPotwierdzonyRB.TabIndex = 0;
            this.KonfZamowieniaTworzonyDokPotwierdzonyRB.Text = "Potwierdzone";
            // 
            // KonfZamowieniaTworzonyDokBuforRB
            // 
            this.KonfZamowieniaTworzonyDokBuforRB.Location = new System.Drawing.Point(8, 23);
            this.KonfZamowieniaTworzonyDokBuforRB.Name = "KonfZamowieniaTworzonyDokBuforRB";
            this.KonfZamowieniaTworzonyDokBuforRB.Size = new System.Drawing.Size(47, 18);
            this.KonfZamowieniaTworzonyDokBuforRB.TabIndex = 0;
            this.KonfZamowieniaTworzonyDokBuforRB.Text = "Bufor";
            this.KonfZamowieniaTworzonyDokBuforRB.CheckStateChanged += new System.EventHandler(this.KonfZamowieniaDokBuforRB_CheckStateChanged);
            // 
            // KonfZamowieniaDodawajAtrybutyZWartosciamiPolDodatkowychChB
            // 
            this.KonfZamowieniaDodawajAtrybutyZWartosciamiPolDodatkowychChB.Location = new System.Drawing.Point(15, 387);
            this.KonfZamowieniaDodawajAtrybutyZWartosciamiPolDodatkowychChB.Name = "KonfZamowieniaDodawajAtrybutyZWartosciamiPolDodatkowychChB";
            this.KonfZamowieniaDodawajAtrybutyZWartosciamiPolDodatkowychChB.Size = new System.Drawing.Size(286, 18);
            this.KonfZamowieniaDodawajAtrybutyZWartosciamiPolDodatkowychChB.TabIndex = 38;
            this.KonfZamowieniaDodawajAtrybutyZWartosciamiPolDodatkowychChB.Text = "Dodawaj atrybuty na dokumencie z pól dodatkowych";
            this.KonfZamowieniaDodawajAtrybutyZWartosciamiPolDodatkowychChB.Visible = false;
            this.KonfZamowieniaDodawajAtrybutyZWartosciamiPolDodatkowychChB.CheckStateChanged += new System.EventHandler(this.KonfZamowieniaDoDawajAtrybutyZWartosciamiPolDodatkowychChB_CheckStateChanged);
            // 
            // parowaniePolDodatkowychZAtrybutamiBtn
            // 
            this.parowaniePolDodatkowychZAtrybutamiBtn.Location = new System.Drawing.Point(12, 411);
            this.parowaniePolDodatkowychZAtrybutamiBtn.Name = "parowaniePolDodatkowychZAtrybutamiBtn";
            this.parowaniePolDodatkowychZAtrybutamiBtn.Size = new System.Drawing.Size(292, 24);
            this.parowaniePolDodatkowychZAtrybutamiBtn.TabIndex = 37;
            this.parowaniePolDodatkowychZAtrybutamiBtn.Text = "Parowanie pól dodatkowych ze sklepu z atrybutami ERP";
            this.parowaniePolDodatkowychZAtrybutamiBtn.Visible = false;
            this.parowaniePolDodatkowychZAtrybutamiBtn.Click += new System.EventHandler(this.parowaniePolDodatkowychZAtrybutamiBtn_Click);
            // 
            // KonfZamowieniaUstawiajDaneKntNaDokumencieChB
            // 
            this.KonfZamowieniaUstawiajDaneKntNaDokumencieChB.Location = new System.Drawing.Point(15, 465);
            this.KonfZamowieniaUstawiajDaneKntNaDokumencieChB.Name = "KonfZamowieniaUstawiajDaneKntNaDokumencieChB";
            this.KonfZamowieniaUstawiajDaneKntNaDokumencieChB.Size = new System.Drawing.Size(292, 18);
            this.KonfZamowieniaUstawiajDaneKntNaDokumencieChB.TabIndex = 40;
            this.KonfZamowieniaUstawiajDaneKntNaDokumencieChB.Text = "Ustawiaj dane kontrahenta na tworzonym dokumencie";
            this.KonfZamowieniaUstawiajDaneKntNaDokumencieChB.CheckStateChanged += new System.EventHandler(this.KonfZamowieniaUstawiajDaneKntNaDokumencieChB_CheckStateChanged);
            // 
            // konfAktualizowanychDanychNabywcyOdbiorcyBtn
            // 
            this.konfAktualizowanychDanychNabywcyOdbiorcyBtn.Enabled = false;
            this.konfAktualizowanychDanychNabywcyOdbiorcyBtn.Location = new System.Drawing.Point(12, 489);
            this.konfAktualizowanychDanychNabywcyOdbiorcyBtn.Name = "konfAktualizowanychDanychNabywcyOdbiorcyBtn";
            this.konfAktualizowanychDanychNabywcyOdbiorcyBtn.Size = new System.Drawing.Size(292, 24);
            this.konfAktualizowanychDanychNabywcyOdbiorcyBtn.TabIndex = 39;
            this.konfAktualizowanychDanychNabywcyOdbiorcyBtn.Text = "Konfiguracja aktualizowanych danych nabywcy i odbiorcy";
            this.konfAktualizowanychDanychNabywcyOdbiorcyBtn.Click += new System.EventHandler(this.konfAktualizowanychDanychNabywcyOdbiorcyBtn_Click);
            // 
            // KonfZamowieniaCzyscPoleNipDanychOdbiorcyChB
            // 
            this.KonfZamowieniaCzyscPoleNipDanychOdbiorcyChB.Location = new System.Drawing.Point(15, 441);
            this.KonfZamowieniaCzyscPoleNipDanychOdbiorcyChB.Name = "KonfZamowieniaCzyscPoleNipDanychOdbiorcyChB";
            this.KonfZamowieniaCzyscPoleNipDanychOdbiorcyChB.Size = new System.Drawing.Size(180, 18);
            this.KonfZamowieniaCzyscPoleNipDanychOdbiorcyChB.TabIndex = 41;
            this.KonfZamowieniaCzyscPoleNipDanychOdbiorcyChB.Text = "Czyść pole NIP danych odbiorcy";
            this.KonfZamowieniaCzyscPoleNipDanychOdbiorcyChB.CheckStateChanged += new System.EventHandler(this.KonfZamowieniaCzyscPoleNipDanychOdbiorcyChB_CheckStateChanged);
            // 
            // KonfZamowieniaAutomatyczneRozliczanieFakturGotowkowychChB
            // 
            this.KonfZamowieniaAutomatyczneRozliczanieFakturGotowkowychChB.Enabled = false;
            this.KonfZamowieniaAutomatyczneRozliczanieFakturGotowkowychChB.Location = new System.Drawing.Point(12, 202);
            this.KonfZamowieniaAutomatyczneRozliczanieFakturGotowkowychChB.Name = "KonfZamowieniaAutomatyczneRozliczanieFakturGotowkowychChB";
            this.KonfZamowieniaAutomatyczneRozliczanieFakturGotowkowychChB.Size = new System.Drawing.Size(252, 18);
            this.KonfZamowieniaAutomatyczneRozliczanieFakturGotowkowychChB.TabIndex = 42;
            this.KonfZamowieniaAutomatyczneRozliczanieFakturGotowkowychChB.Text = "Automatyczne rozliczanie faktur gotówkowych";
            this.KonfZamowieniaAutomatyczneRozliczanieFakturGotowkowychChB.CheckStateChanged += new System.EventHandler(this.KonfZamowieniaAutomatyczneRozliczanieFakturGotowkowychChB_CheckStateChanged);
            this.KonfZamowieniaAutomatyczneRozliczanieFakturGotowkowychChB.EnabledChanged += new System.EventHandler(this.KonfZamowieniaAutomatyczneRozliczanieFakturGotowkowychChB_EnabledChanged);
            // 
            // KonfZamowieniaUstawiajNrDokumentuZgodnyZeSklepemChB
            // 
            this.KonfZamowieniaUstawiajNrDokumentuZgodnyZeSklepemChB.Enabled = false;
            this.KonfZamowieniaUstawiajNrDokumentuZgodnyZeSklepemChB.Location = new System.Drawing.Point(12, 226);
            this.KonfZamowieniaUstawiajNrDokumentuZgodnyZeSklepemChB.Name = "KonfZamowieniaUstawiajNrDokumentuZgodnyZeSklepemChB";
            this.KonfZamowieniaUstawiajNrDokumentuZgodnyZeSklepemChB.Size = new System.Drawing.Size(297, 18);
            this.KonfZamowieniaUstawiajNrDokumentuZgodnyZeSklepemChB.TabIndex = 43;
            this.KonfZamowieniaUstawiajNrDokumentuZgodnyZeSklepemChB.Text = "Ustawiaj numer dokumentu zgodny z numeracją sklepu";
            this.KonfZamowieniaUstawiajNrDokumentuZgodnyZeSklepemChB.CheckStateChanged += new System.EventHandler(this.KonfZamowieniaUstawiajNrDokumentuZgodnyZeSklepemChB_CheckStateChanged);
            // 
            // KonfiguracjaZamowienForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(316, 520);
            this.Controls.Add(this.KonfZamowieniaUstawiajNrDokumentuZgodnyZeSklepemChB);
            this.Controls.Add(this.KonfZamowieniaAutomatyczneRozliczanieFakturGotowkowychChB);
            this.Controls.Add(this.KonfZamowieniaCzyscPoleNipDanychOdbiorcyChB);
            this.Controls.Add(this.KonfZamowieniaUstawiajDaneKntNaDokumencieChB);
            this.Controls.Add(this.konfAktualizowanychDanychNabywcyOdbiorcyBtn);
            this.Controls.Add(this.KonfZamowieniaDodawajAtrybutyZWartosciamiPolDodatkowychChB);
            this.Controls.Add(this.parowaniePolDodatkowychZAtrybutamiBtn);
            this.Controls.Add(this.radGroupBox1);
            this.Controls.Add(this.KonfZamowieniaUstawiajAtrybutNaPodstawieStatusuZeSklepuChB);
            this.Controls.Add(this.ParowanieStatusyZeSklepuAtrErpBtn);
            this.Controls.Add(this.KonfZamowieniaUstawiajNazwePoczatkowaPozTakaJakNaZamowieniuChB);
            this.Controls.Add(this.KonfZamowieniaUstawiajCenePoczatkowaPozTakaJakNaZamowieniuChB);
            this.Controls.Add(this.ParowanieStatusyZeSklepuMagErpBtn);
            this.Controls.Add(this.KonfZamowieniaUstawiajMagazynNaPodstawieStatusuZeSklepuChB);
            this.Controls.Add(this.typTworzonegoDokGB);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KonfiguracjaZamowienForm";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.MaxSize = new System.Drawing.Size(0, 0);
            this.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Konfiguracja zamówień";
            this.Load += new System.EventHandler(this.KonfiguracjaZamowienForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.typTworzonegoDokGB)).EndInit();
            this.typTworzonegoDokGB.ResumeLayout(false);
            this.typTworzonegoDokGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZamowieniaTworzeniePaRB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZamowieniaTworzenieFaRB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZamowieniaTworzenieRoRB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZamowieniaUstawiajMagazynNaPodstawieStatusuZeSklepuChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ParowanieStatusyZeSklepuMagErpBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZamowieniaUstawiajCenePoczatkowaPozTakaJakNaZamowieniuChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZamowieniaUstawiajNazwePoczatkowaPozTakaJakNaZamowieniuChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ParowanieStatusyZeSklepuAtrErpBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZamowieniaUstawiajAtrybutNaPodstawieStatusuZeSklepuChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZamowieniaTworzonyDokPotwierdzonyRB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZamowieniaTworzonyDokBuforRB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZamowieniaDodawajAtrybutyZWartosciamiPolDodatkowychChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parowaniePolDodatkowychZAtrybutamiBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZamowieniaUstawiajDaneKntNaDokumencieChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.konfAktualizowanychDanychNabywcyOdbiorcyBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZamowieniaCzyscPoleNipDanychOdbiorcyChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZamowieniaAutomatyczneRozliczanieFakturGotowkowychChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZamowieniaUstawiajNrDokumentuZgodnyZeSklepemChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Telerik.WinControls.UI.RadGroupBox typTworzonegoDokGB;
        private Telerik.WinControls.UI.RadRadioButton KonfZamowieniaTworzenieFaRB;
        private Telerik.WinControls.UI.RadRadioButton KonfZamowieniaTworzenieRoRB;
        private Telerik.WinControls.UI.RadCheckBox KonfZamowieniaUstawiajMagazynNaPodstawieStatusuZeSklepuChB;
        private Telerik.WinControls.UI.RadButton ParowanieStatusyZeSklepuMagErpBtn;
        private Telerik.WinControls.UI.RadCheckBox KonfZamowieniaUstawiajCenePoczatkowaPozTakaJakNaZamowieniuChB;
        private Telerik.WinControls.UI.RadCheckBox KonfZamowieniaUstawiajNazwePoczatkowaPozTakaJakNaZamowieniuChB;
        private Telerik.WinControls.UI.RadButton ParowanieStatusyZeSklepuAtrErpBtn;
        private Telerik.WinControls.UI.RadCheckBox KonfZamowieniaUstawiajAtrybutNaPodstawieStatusuZeSklepuChB;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private Telerik.WinControls.UI.RadRadioButton KonfZamowieniaTworzonyDokPotwierdzonyRB;
        private Telerik.WinControls.UI.RadRadioButton KonfZamowieniaTworzonyDokBuforRB;
        private Telerik.WinControls.UI.RadCheckBox KonfZamowieniaDodawajAtrybutyZWartosciamiPolDodatkowychChB;
        private Telerik.WinControls.UI.RadButton parowaniePolDodatkowychZAtrybutamiBtn;
        private Telerik.WinControls.UI.RadCheckBox KonfZamowieniaUstawiajDaneKntNaDokumencieChB;
        private Telerik.WinControls.UI.RadButton konfAktualizowanychDanychNabywcyOdbiorcyBtn;
        private Telerik.WinControls.UI.RadCheckBox KonfZamowieniaCzyscPoleNipDanychOdbiorcyChB;
        private Telerik.WinControls.UI.RadCheckBox KonfZamowieniaAutomatyczneRozliczanieFakturGotowkowychChB;
        private Telerik.WinControls.UI.RadRadioButton KonfZamowieniaTworzeniePaRB;
        private Telerik.WinControls.UI.RadCheckBox KonfZamowieniaUstawiajNrDokumentuZgodnyZeSklepemChB;
    }
}
