namespace Integrator_eCommerce
{
    partial class KonfiguracjaListowPrzewozowychForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KonfiguracjaListowPrzewozowychForm));
            this.zajetyKodGB = new Telerik.WinControls.UI.RadGroupBox();
            this.ZamKonfDodatPoleListPrzewozowyPoleListuRB = new Telerik.WinControls.UI.RadRadioButton();
            this.ListPrzewNrListuAtrybutCB = new Telerik.WinControls.UI.RadDropDownList();
            this.ZamKonfDodatPoleListPrzewozowyAtrybutRB = new Telerik.WinControls.UI.RadRadioButton();
            this.atrybutPunktuOdbioruGB = new Telerik.WinControls.UI.RadGroupBox();
            this.ZamKonfDodatPunktOdbioruAtrybutKodCB = new Telerik.WinControls.UI.RadDropDownList();
            this.ZamKonfDodatPunktOdbioruDodawajAtrybutChB = new Telerik.WinControls.UI.RadCheckBox();
            this.ZamKonfDodatPrzesylajNrListuZErpChB = new Telerik.WinControls.UI.RadCheckBox();
            this.przesListuPrzewozowegoGB = new Telerik.WinControls.UI.RadGroupBox();
            this.ZamKonfDodatDokPrzechowujacyNrListuFaRB = new Telerik.WinControls.UI.RadRadioButton();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.ZamKonfDodatDokPrzechowujacyNrListuRoRB = new Telerik.WinControls.UI.RadRadioButton();
            this.poleKurieraErpGB = new Telerik.WinControls.UI.RadGroupBox();
            this.ZamKonfDodatParowanieUslugZKurieremBtn = new Telerik.WinControls.UI.RadButton();
            this.ZamKonfDodatPoleKurierNaPodstawieUslugiRB = new Telerik.WinControls.UI.RadRadioButton();
            this.ZamKonfDodatPoleKurierPoleKurierRB = new Telerik.WinControls.UI.RadRadioButton();
            this.ZamKonfDodatPoleKurierAtrybutKodCB = new Telerik.WinControls.UI.RadDropDownList();
            this.ZamKonfDodatPoleKurierAtrybutRB = new Telerik.WinControls.UI.RadRadioButton();
            this.konfguratorAtrybutowDodatkowychBtn = new Telerik.WinControls.UI.RadButton();
            this.atrybutyDodatkoweGB = new Telerik.WinControls.UI.RadGroupBox();
            this.ZamKonfDodatDodawajAtrybutyDodatkoweChB = new Telerik.WinControls.UI.RadCheckBox();
            this.ZamKonfDodatListyPrzewZOstatnichXDniNum = new Telerik.WinControls.UI.RadSpinEditor();
            this.ZamKonfDodatDatyZamDoPrzesylaniaListowPrzewCB = new Telerik.WinControls.UI.RadDropDownList();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.zajetyKodGB)).BeginInit();
            this.zajetyKodGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ZamKonfDodatPoleListPrzewozowyPoleListuRB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListPrzewNrListuAtrybutCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZamKonfDodatPoleListPrzewozowyAtrybutRB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.atrybutPunktuOdbioruGB)).BeginInit();
            this.atrybutPunktuOdbioruGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ZamKonfDodatPunktOdbioruAtrybutKodCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZamKonfDodatPunktOdbioruDodawajAtrybutChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZamKonfDodatPrzesylajNrListuZErpChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.przesListuPrzewozowegoGB)).BeginInit();
            this.przesListuPrzewozowegoGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ZamKonfDodatDokPrzechowujacyNrListuFaRB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZamKonfDodatDokPrzechowujacyNrListuRoRB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poleKurieraErpGB)).BeginInit();
            this.poleKurieraErpGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ZamKonfDodatParowanieUslugZKurieremBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZamKonfDodatPoleKurierNaPodstawieUslugiRB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZamKonfDodatPoleKurierPoleKurierRB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZamKonfDodatPoleKurierAtrybutKodCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZamKonfDodatPoleKurierAtrybutRB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.konfguratorAtrybutowDodatkowychBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.atrybutyDodatkoweGB)).BeginInit();
            this.atrybutyDodatkoweGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ZamKonfDodatDodawajAtrybutyDodatkoweChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZamKonfDodatListyPrzewZOstatnichXDniNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZamKonfDodatDatyZamDoPrzesylaniaListowPrzewCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // zajetyKodGB
            // 
            this.zajetyKodGB.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.zajetyKodGB.Controls.Add(this.ZamKonfDodatPoleListPrzewozowyPoleListuRB);
            this.zajetyKodGB.Controls.Add(this.ListPrzewNrListuAtrybutCB);
            this.zajetyKodGB.Controls.Add(this.ZamKonfDodatPoleListPrzewozowyAtrybutRB);
            this.zajetyKodGB.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.zajetyKodGB.HeaderText = "Pole listu przewozowego w ERP";
            this.zajetyKodGB.Location = new System.Drawing.Point(0, 0);
            this.zajetyKodGB.Name = "zajetyKodGB";
            this.zajetyKodGB.Size = new System.Drawing.Size(479, 76);
            this.zajetyKodGB.TabIndex = 24;
            this.zajetyKodGB.Text = "Pole listu przewozowego w ERP";
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.zajetyKodGB.GetChildAt(0).GetChildAt(1))).GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.zajetyKodGB.GetChildAt(0).GetChildAt(1))).Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            // 
            // ZamKonfDodatPoleListPrzewozowyPoleListuRB
            // 
            this.ZamKonfDodatPoleListPrzewozowyPoleListuRB.Location = new System.Drawing.Point(12, 46);
            this.ZamKonfDodatPoleListPrzewozowyPoleListuRB.Name = "ZamKonfDodatPoleListPrzewozowyPoleListuRB";
            this.ZamKonfDodatPoleListPrzewozowyPoleListuRB.Size = new System.Drawing.Size(311, 18);
            this.ZamKonfDodatPoleListPrzewozowyPoleListuRB.TabIndex = 31;
            this.ZamKonfDodatPoleListPrzewozowyPoleListuRB.Text = "Dokument -> kontrahent -> pole \"nr listu przewozowego\"";
            this.ZamKonfDodatPoleListPrzewozowyPoleListuRB.CheckStateChanged += new System.EventHandler(this.ZamKonfDodatPoleListPrzewozowyRB_CheckStateChanged);
            // 
            // ListPrzewNrListuAtrybutCB
            // 
            this.ListPrzewNrListuAtrybutCB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ListPrzewNrListuAtrybutCB.DropDownAnimationEnabled = true;
            this.ListPrzewNrListuAtrybutCB.Location = new System.Drawing.Point(154, 22);
            this.ListPrzewNrListuAtrybutCB.Name = "ListPrzewNrListuAtrybutCB";
            this.ListPrzewNrListuAtrybutCB.Size = new System.Drawing.Size(158, 20);
            this.ListPrzewNrListuAtrybutCB.TabIndex = 30;
            this.ListPrzewNrListuAtrybutCB.PopupOpened += new System.EventHandler(this.ListPrzewNrListuAtrybutCB_PopupOpened);
            this.ListPrzewNrListuAtrybutCB.SelectedValueChanged += new System.EventHandler(this.ListPrzewNrListuAtrybutCB_SelectedValueChanged);
            // 
            // ZamKonfDodatPoleListPrzewozowyAtrybutRB
            // 
            this.ZamKonfDodatPoleListPrzewozowyAtrybutRB.Location = new System.Drawing.Point(11, 22);
            this.ZamKonfDodatPoleListPrzewozowyAtrybutRB.Name = "ZamKonfDodatPoleListPrzewozowyAtrybutRB";
            this.ZamKonfDodatPoleListPrzewozowyAtrybutRB.Size = new System.Drawing.Size(130, 18);
            this.ZamKonfDodatPoleListPrzewozowyAtrybutRB.TabIndex = 0;
            this.ZamKonfDodatPoleListPrzewozowyAtrybutRB.Text = "Dokument -> atrybut:";
            this.ZamKonfDodatPoleListPrzewozowyAtrybutRB.CheckStateChanged += new System.EventHandler(this.ZamKonfDodatPoleListPrzewozowyRB_CheckStateChanged);
            // 
            // atrybutPunktuOdbioruGB
            // 
            this.atrybutPunktuOdbioruGB.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.atrybutPunktuOdbioruGB.Controls.Add(this.ZamKonfDodatPunktOdbioruAtrybutKodCB);
            this.atrybutPunktuOdbioruGB.Controls.Add(this.ZamKonfDodatPunktOdbioruDodawajAtrybutChB);
            this.atrybutPunktuOdbioruGB.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.atrybutPunktuOdbioruGB.HeaderText = "Atrybut punktu odbioru";
            this.atrybutPunktuOdbioruGB.Location = new System.Drawing.Point(0, 188);
            this.atrybutPunktuOdbioruGB.Name = "atrybutPunktuOdbioruGB";
            this.atrybutPunktuOdbioruGB.Size = new System.Drawing.Size(479, 49);
            this.atrybutPunktuOdbioruGB.TabIndex = 25;
            this.atrybutPunktuOdbioruGB.Text = "Atrybut punktu odbioru";
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.atrybutPunktuOdbioruGB.GetChildAt(0).GetChildAt(1))).GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.atrybutPunktuOdbioruGB.GetChildAt(0).GetChildAt(1))).Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            // 
            // ZamKonfDodatPunktOdbioruAtrybutKodCB
            // 
            this.ZamKonfDodatPunktOdbioruAtrybutKodCB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ZamKonfDodatPunktOdbioruAtrybutKodCB.DropDownAnimationEnabled = true;
            this.ZamKonfDodatPunktOdbioruAtrybutKodCB.Enabled = false;
            this.ZamKonfDodatPunktOdbioruAtrybutKodCB.Location = new System.Drawing.Point(281, 21);
            this.ZamKonfDodatPunktOdbioruAtrybutKodCB.Name = "ZamKonfDodatPunktOdbioruAtrybutKodCB";
            this.ZamKonfDodatPunktOdbioruAtrybutKodCB.Size = new System.Drawing.Size(158, 20);
            this.ZamKonfDodatPunktOdbioruAtrybutKodCB.TabIndex = 30;
            this.ZamKonfDodatPunktOdbioruAtrybutKodCB.PopupOpened += new System.EventHandler(this.ZamKonfDodatPunktOdbioruAtrybutKodCB_PopupOpened);
            this.ZamKonfDodatPunktOdbioruAtrybutKodCB.SelectedValueChanged += new System.EventHandler(this.ZamKonfDodatPunktOdbioruAtrybutKodCB_SelectedValueChanged);
            // 
            // ZamKonfDodatPunktOdbioruDodawajAtrybutChB
            // 
            this.ZamKonfDodatPunktOdbioruDodawajAtrybutChB.Location = new System.Drawing.Point(11, 21);
            this.ZamKonfDodatPunktOdbioruDodawajAtrybutChB.Name = "ZamKonfDodatPunktOdbioruDodawajAtrybutChB";
            this.ZamKonfDodatPunktOdbioruDodawajAtrybutChB.Size = new System.Drawing.Size(262, 18);
            this.ZamKonfDodatPunktOdbioruDodawajAtrybutChB.TabIndex = 26;
            this.ZamKonfDodatPunktOdbioruDodawajAtrybutChB.Text = "Dodawaj na zamówienie atrybut punktu odbioru";
            this.ZamKonfDodatPunktOdbioruDodawajAtrybutChB.CheckStateChanged += new System.EventHandler(this.ZamKonfDodatPunktOdbioruDodawajAtrybutChB_CheckStateChanged);
            // 
            // ZamKonfDodatPrzesylajNrListuZErpChB
            // 
            this.ZamKonfDodatPrzesylajNrListuZErpChB.Location = new System.Drawing.Point(11, 21);
            this.ZamKonfDodatPrzesylajNrListuZErpChB.Name = "ZamKonfDodatPrzesylajNrListuZErpChB";
            this.ZamKonfDodatPrzesylajNrListuZErpChB.Size = new System.Drawing.Size(232, 18);
            this.ZamKonfDodatPrzesylajNrListuZErpChB.TabIndex = 26;
            this.ZamKonfDodatPrzesylajNrListuZErpChB.Text = "Przesyłaj numer listu przewozowego z ERP";
            this.ZamKonfDodatPrzesylajNrListuZErpChB.CheckStateChanged += new System.EventHandler(this.ZamKonfDodatPrzesylajNrListuZErpChB_CheckStateChanged);
            // 
            // przesListuPrzewozowegoGB
            // 
            this.przesListuPrzewozowegoGB.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.przesListuPrzewozowegoGB.Controls.Add(this.ZamKonfDodatDokPrzechowujacyNrListuFaRB);
            this.przesListuPrzewozowegoGB.Controls.Add(this.radLabel1);
            this.przesListuPrzewozowegoGB.Controls.Add(this.ZamKonfDodatDokPrzechowujacyNrListuRoRB);
            this.przesListuPrzewozowegoGB.Controls.Add(this.ZamKonfDodatPrzesylajNrListuZErpChB);
            this.przesListuPrzewozowegoGB.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.przesListuPrzewozowegoGB.HeaderText = "Przesyłanie numeru listu przewozowego";
            this.przesListuPrzewozowegoGB.Location = new System.Drawing.Point(0, 243);
            this.przesListuPrzewozowegoGB.Name = "przesListuPrzewozowegoGB";
            this.przesListuPrzewozowegoGB.Size = new System.Drawing.Size(479, 72);
            this.przesListuPrzewozowegoGB.TabIndex = 26;
            this.przesListuPrzewozowegoGB.Text = "Przesyłanie numeru listu przewozowego";
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.przesListuPrzewozowegoGB.GetChildAt(0).GetChildAt(1))).GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.przesListuPrzewozowegoGB.GetChildAt(0).GetChildAt(1))).Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            // 
            // ZamKonfDodatDokPrzechowujacyNrListuFaRB
            // 
            this.ZamKonfDodatDokPrzechowujacyNrListuFaRB.Location = new System.Drawing.Point(157, 45);
            this.ZamKonfDodatDokPrzechowujacyNrListuFaRB.Name = "ZamKonfDodatDokPrzechowujacyNrListuFaRB";
            this.ZamKonfDodatDokPrzechowujacyNrListuFaRB.Size = new System.Drawing.Size(33, 18);
            this.ZamKonfDodatDokPrzechowujacyNrListuFaRB.TabIndex = 0;
            this.ZamKonfDodatDokPrzechowujacyNrListuFaRB.Text = "FA";
            this.ZamKonfDodatDokPrzechowujacyNrListuFaRB.CheckStateChanged += new System.EventHandler(this.ZamKonfDodatDokPrzechowujacyNrListuRB_CheckStateChanged);
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(12, 45);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(85, 18);
            this.radLabel1.TabIndex = 28;
            this.radLabel1.Text = "Typ dokumentu";
            // 
            // ZamKonfDodatDokPrzechowujacyNrListuRoRB
            // 
            this.ZamKonfDodatDokPrzechowujacyNrListuRoRB.Location = new System.Drawing.Point(101, 45);
            this.ZamKonfDodatDokPrzechowujacyNrListuRoRB.Name = "ZamKonfDodatDokPrzechowujacyNrListuRoRB";
            this.ZamKonfDodatDokPrzechowujacyNrListuRoRB.Size = new System.Drawing.Size(35, 18);
            this.ZamKonfDodatDokPrzechowujacyNrListuRoRB.TabIndex = 0;
            this.ZamKonfDodatDokPrzechowujacyNrListuRoRB.Text = "RO";
            this.ZamKonfDodatDokPrzechowujacyNrListuRoRB.CheckStateChanged += new System.EventHandler(this.ZamKonfDodatDokPrzechowujacyNrListuRB_CheckStateChanged);
            // 
            // poleKurieraErpGB
            // 
            this.poleKurieraErpGB.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.poleKurieraErpGB.Controls.Add(this.ZamKonfDodatParowanieUslugZKurieremBtn);
            this.poleKurieraErpGB.Controls.Add(this.ZamKonfDodatPoleKurierNaPodstawieUslugiRB);
            this.poleKurieraErpGB.Controls.Add(this.ZamKonfDodatPoleKurierPoleKurierRB);
            this.poleKurieraErpGB.Controls.Add(this.ZamKonfDodatPoleKurierAtrybutKodCB);
            this.poleKurieraErpGB.Controls.Add(this.ZamKonfDodatPoleKurierAtrybutRB);
            this.poleKurieraErpGB.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.poleKurieraErpGB.HeaderText = "Pole kuriera ERP";
            this.poleKurieraErpGB.Location = new System.Drawing.Point(0, 81);
            this.poleKurieraErpGB.Name = "poleKurieraErpGB";
            this.poleKurieraErpGB.Size = new System.Drawing.Size(479, 101);
            this.poleKurieraErpGB.TabIndex = 27;
            this.poleKurieraErpGB.Text = "Pole kuriera ERP";
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.poleKurieraErpGB.GetChildAt(0).GetChildAt(1))).GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.poleKurieraErpGB.GetChildAt(0).GetChildAt(1))).Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            // 
            // ZamKonfDodatParowanieUslugZKurieremBtn
            // 
            this.ZamKonfDodatParowanieUslugZKurieremBtn.Location = new System.Drawing.Point(220, 67);
            this.ZamKonfDodatParowanieUslugZKurieremBtn.Name = "ZamKonfDodatParowanieUslugZKurieremBtn";
            this.ZamKonfDodatParowanieUslugZKurieremBtn.Size = new System.Drawing.Size(167, 24);
            this.ZamKonfDodatParowanieUslugZKurieremBtn.TabIndex = 33;
            this.ZamKonfDodatParowanieUslugZKurieremBtn.Text = "Parowanie usług z kurierami";
            this.ZamKonfDodatParowanieUslugZKurieremBtn.Click += new System.EventHandler(this.ZamKonfDodatParowanieUslugZKurieremBtn_Click);
            // 
            // ZamKonfDodatPoleKurierNaPodstawieUslugiRB
            // 
            this.ZamKonfDodatPoleKurierNaPodstawieUslugiRB.Location = new System.Drawing.Point(12, 70);
            this.ZamKonfDodatPoleKurierNaPodstawieUslugiRB.Name = "ZamKonfDodatPoleKurierNaPodstawieUslugiRB";
            this.ZamKonfDodatPoleKurierNaPodstawieUslugiRB.Size = new System.Drawing.Size(202, 18);
            this.ZamKonfDodatPoleKurierNaPodstawieUslugiRB.TabIndex = 32;
            this.ZamKonfDodatPoleKurierNaPodstawieUslugiRB.Text = "Na podstawie usługi na dokumencie";
            this.ZamKonfDodatPoleKurierNaPodstawieUslugiRB.CheckStateChanged += new System.EventHandler(this.ZamKonfDodatPoleKurierRB_CheckStateChanged);
            // 
            // ZamKonfDodatPoleKurierPoleKurierRB
            // 
            this.ZamKonfDodatPoleKurierPoleKurierRB.Location = new System.Drawing.Point(12, 46);
            this.ZamKonfDodatPoleKurierPoleKurierRB.Name = "ZamKonfDodatPoleKurierPoleKurierRB";
            this.ZamKonfDodatPoleKurierPoleKurierRB.Size = new System.Drawing.Size(227, 18);
            this.ZamKonfDodatPoleKurierPoleKurierRB.TabIndex = 31;
            this.ZamKonfDodatPoleKurierPoleKurierRB.Text = "Dokument -> kontrahent -> pole \"kurier\"";
            this.ZamKonfDodatPoleKurierPoleKurierRB.CheckStateChanged += new System.EventHandler(this.ZamKonfDodatPoleKurierRB_CheckStateChanged);
            // 
            // ZamKonfDodatPoleKurierAtrybutKodCB
            // 
            this.ZamKonfDodatPoleKurierAtrybutKodCB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ZamKonfDodatPoleKurierAtrybutKodCB.DropDownAnimationEnabled = true;
            this.ZamKonfDodatPoleKurierAtrybutKodCB.Location = new System.Drawing.Point(154, 22);
            this.ZamKonfDodatPoleKurierAtrybutKodCB.Name = "ZamKonfDodatPoleKurierAtrybutKodCB";
            this.ZamKonfDodatPoleKurierAtrybutKodCB.Size = new System.Drawing.Size(158, 20);
            this.ZamKonfDodatPoleKurierAtrybutKodCB.TabIndex = 30;
            this.ZamKonfDodatPoleKurierAtrybutKodCB.PopupOpened += new System.EventHandler(this.ZamKonfDodatPoleKurierAtrybutKodCB_PopupOpened);
            this.ZamKonfDodatPoleKurierAtrybutKodCB.SelectedValueChanged += new System.EventHandler(this.ZamKonfDodatPoleKurierAtrybutKodCB_SelectedValueChanged);
            // 
            // ZamKonfDodatPoleKurierAtrybutRB
            // 
            this.ZamKonfDodatPoleKurierAtrybutRB.Location = new System.Drawing.Point(11, 22);
            this.ZamKonfDodatPoleKurierAtrybutRB.Name = "ZamKonfDodatPoleKurierAtrybutRB";
            this.ZamKonfDodatPoleKurierAtrybutRB.Size = new System.Drawing.Size(130, 18);
            this.ZamKonfDodatPoleKurierAtrybutRB.TabIndex = 0;
            this.ZamKonfDodatPoleKurierAtrybutRB.Text = "Dokument -> atrybut:";
            this.ZamKonfDodatPoleKurierAtrybutRB.CheckStateChanged += new System.EventHandler(this.ZamKonfDodatPoleKurierRB_CheckStateChanged);
            // 
            // konfguratorAtrybutowDodatkowychBtn
            // 
            this.konfguratorAtrybutowDodatkowychBtn.Enabled = false;
            this.konfguratorAtrybutowDodatkowychBtn.Location = new System.Drawing.Point(257, 18);
            this.konfguratorAtrybutowDodatkowychBtn.Name = "konfguratorAtrybutowDodatkowychBtn";
            this.konfguratorAtrybutowDodatkowychBtn.Size = new System.Drawing.Size(212, 24);
            this.konfguratorAtrybutowDodatkowychBtn.TabIndex = 34;
            this.konfguratorAtrybutowDodatkowychBtn.Text = "Konfigurator atrybutów dodatkowych";
            this.konfguratorAtrybutowDodatkowychBtn.Click += new System.EventHandler(this.konfguratorAtrybutowDodatkowychBtn_Click);
            // 
            // atrybutyDodatkoweGB
            // 
            this.atrybutyDodatkoweGB.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.atrybutyDodatkoweGB.Controls.Add(this.konfguratorAtrybutowDodatkowychBtn);
            this.atrybutyDodatkoweGB.Controls.Add(this.ZamKonfDodatDodawajAtrybutyDodatkoweChB);
            this.atrybutyDodatkoweGB.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.atrybutyDodatkoweGB.HeaderText = "Atrybuty dodatkowe";
            this.atrybutyDodatkoweGB.Location = new System.Drawing.Point(0, 321);
            this.atrybutyDodatkoweGB.Name = "atrybutyDodatkoweGB";
            this.atrybutyDodatkoweGB.Size = new System.Drawing.Size(479, 49);
            this.atrybutyDodatkoweGB.TabIndex = 28;
            this.atrybutyDodatkoweGB.Text = "Atrybuty dodatkowe";
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.atrybutyDodatkoweGB.GetChildAt(0).GetChildAt(1))).GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.atrybutyDodatkoweGB.GetChildAt(0).GetChildAt(1))).Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            // 
            // ZamKonfDodatDodawajAtrybutyDodatkoweChB
            // 
            this.ZamKonfDodatDodawajAtrybutyDodatkoweChB.Location = new System.Drawing.Point(11, 21);
            this.ZamKonfDodatDodawajAtrybutyDodatkoweChB.Name = "ZamKonfDodatDodawajAtrybutyDodatkoweChB";
            this.ZamKonfDodatDodawajAtrybutyDodatkoweChB.Size = new System.Drawing.Size(245, 18);
            this.ZamKonfDodatDodawajAtrybutyDodatkoweChB.TabIndex = 26;
            this.ZamKonfDodatDodawajAtrybutyDodatkoweChB.Text = "Dodawaj na zamówienie atrybuty dodatkowe";
            this.ZamKonfDodatDodawajAtrybutyDodatkoweChB.CheckStateChanged += new System.EventHandler(this.ZamKonfDodatDodawajAtrybutyDodatkoweChB_CheckStateChanged);
            // 
            // ZamKonfDodatListyPrzewZOstatnichXDniNum
            // 
            this.ZamKonfDodatListyPrzewZOstatnichXDniNum.Location = new System.Drawing.Point(185, 21);
            this.ZamKonfDodatListyPrzewZOstatnichXDniNum.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.ZamKonfDodatListyPrzewZOstatnichXDniNum.Name = "ZamKonfDodatListyPrzewZOstatnichXDniNum";
            this.ZamKonfDodatListyPrzewZOstatnichXDniNum.NullableValue = new decimal(new int[] { 4, 0, 0, 0 });
            this.ZamKonfDodatListyPrzewZOstatnichXDniNum.Size = new System.Drawing.Size(55, 20);
            this.ZamKonfDodatListyPrzewZOstatnichXDniNum.TabIndex = 4031;
            this.ZamKonfDodatListyPrzewZOstatnichXDniNum.Tag = "";
            this.ZamKonfDodatListyPrzewZOstatnichXDniNum.Value = new decimal(new int[] { 4, 0, 0, 0 });
            this.ZamKonfDodatListyPrzewZOstatnichXDniNum.Visible = false;
            this.ZamKonfDodatListyPrzewZOstatnichXDniNum.ValueChanged += new System.EventHandler(this.ZamKonfDodatListyPrzewZOstatnichXDniNum_ValueChanged);
            // 
            // ZamKonfDodatDatyZamDoPrzesylaniaListowPrzewCB
            // 
            this.ZamKonfDodatDatyZamDoPrzesylaniaListowPrzewCB.DisplayMember = "Value";
            this.ZamKonfDodatDatyZamDoPrzesylaniaListowPrzewCB.DropDownAnimationEnabled = true;
            this.ZamKonfDodatDatyZamDoPrzesylaniaListowPrzewCB.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ZamKonfDodatDatyZamDoPrzesylaniaListowPrzewCB.Location = new System.Drawing.Point(11, 21);
            this.ZamKonfDodatDatyZamDoPrzesylaniaListowPrzewCB.Name = "ZamKonfDodatDatyZamDoPrzesylaniaListowPrzewCB";
            this.ZamKonfDodatDatyZamDoPrzesylaniaListowPrzewCB.Size = new System.Drawing.Size(168, 20);
            this.ZamKonfDodatDatyZamDoPrzesylaniaListowPrzewCB.TabIndex = 4030;
            this.ZamKonfDodatDatyZamDoPrzesylaniaListowPrzewCB.ValueMember = "Key";
            this.ZamKonfDodatDatyZamDoPrzesylaniaListowPrzewCB.SelectedValueChanged += new System.EventHandler(this.ZamKonfDodatDatyZamDoPrzesylaniaListowPrzewCB_SelectedValueChanged);
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.ZamKonfDodatDatyZamDoPrzesylaniaListowPrzewCB);
            this.radGroupBox1.Controls.Add(this.ZamKonfDodatListyPrzewZOstatnichXDniNum);
            this.radGroupBox1.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.radGroupBox1.HeaderText = "Przetwarzanie listów przewozowych do zamówień utworzonych w terminie";
            this.radGroupBox1.Location = new System.Drawing.Point(0, 376);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(479, 49);
            this.radGroupBox1.TabIndex = 4032;
            this.radGroupBox1.Text = "Przetwarzanie listów przewozowych do zamówień utworzonych w terminie";
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.radGroupBox1.GetChildAt(0).GetChildAt(1))).GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.radGroupBox1.GetChildAt(0).GetChildAt(1))).Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            // 
            // KonfiguracjaListowPrzewozowychForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(233, 240, 249);
            this.ClientSize = new System.Drawing.Size(481, 429);
            this.Controls.Add(this.radGroupBox1);
            this.Controls.Add(this.atrybutyDodatkoweGB);
            this.Controls.Add(this.poleKurieraErpGB);
            this.Controls.Add(this.przesListuPrzewozowegoGB);
            this.Controls.Add(this.atrybutPunktuOdbioruGB);
            this.Controls.Add(this.zajetyKodGB);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "KonfiguracjaListowPrzewozowychForm";
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.MaxSize = new System.Drawing.Size(0, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Konfiguracja dodatkowa";
            this.Load += new System.EventHandler(this.KonfiguracjaListowPrzewozowychForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.zajetyKodGB)).EndInit();
            this.zajetyKodGB.ResumeLayout(false);
            this.zajetyKodGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ZamKonfDodatPoleListPrzewozowyPoleListuRB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListPrzewNrListuAtrybutCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZamKonfDodatPoleListPrzewozowyAtrybutRB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.atrybutPunktuOdbioruGB)).EndInit();
            this.atrybutPunktuOdbioruGB.ResumeLayout(false);
            this.atrybutPunktuOdbioruGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ZamKonfDodatPunktOdbioruAtrybutKodCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZamKonfDodatPunktOdbioruDodawajAtrybutChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZamKonfDodatPrzesylajNrListuZErpChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.przesListuPrzewozowegoGB)).EndInit();
            this.przesListuPrzewozowegoGB.ResumeLayout(false);
            this.przesListuPrzewozowegoGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ZamKonfDodatDokPrzechowujacyNrListuFaRB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZamKonfDodatDokPrzechowujacyNrListuRoRB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poleKurieraErpGB)).EndInit();
            this.poleKurieraErpGB.ResumeLayout(false);
            this.poleKurieraErpGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ZamKonfDodatParowanieUslugZKurieremBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZamKonfDodatPoleKurierNaPodstawieUslugiRB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZamKonfDodatPoleKurierPoleKurierRB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZamKonfDodatPoleKurierAtrybutKodCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZamKonfDodatPoleKurierAtrybutRB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.konfguratorAtrybutowDodatkowychBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.atrybutyDodatkoweGB)).EndInit();
            this.atrybutyDodatkoweGB.ResumeLayout(false);
            this.atrybutyDodatkoweGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ZamKonfDodatDodawajAtrybutyDodatkoweChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZamKonfDodatListyPrzewZOstatnichXDniNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZamKonfDodatDatyZamDoPrzesylaniaListowPrzewCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Telerik.WinControls.UI.RadGroupBox zajetyKodGB;
        private Telerik.WinControls.UI.RadRadioButton ZamKonfDodatPoleListPrzewozowyAtrybutRB;
        private Telerik.WinControls.UI.RadDropDownList ListPrzewNrListuAtrybutCB;
        private Telerik.WinControls.UI.RadGroupBox atrybutPunktuOdbioruGB;
        private Telerik.WinControls.UI.RadDropDownList ZamKonfDodatPunktOdbioruAtrybutKodCB;
        private Telerik.WinControls.UI.RadCheckBox ZamKonfDodatPunktOdbioruDodawajAtrybutChB;
        private Telerik.WinControls.UI.RadRadioButton ZamKonfDodatPoleListPrzewozowyPoleListuRB;
        private Telerik.WinControls.UI.RadCheckBox ZamKonfDodatPrzesylajNrListuZErpChB;
        private Telerik.WinControls.UI.RadGroupBox przesListuPrzewozowegoGB;
        private Telerik.WinControls.UI.RadRadioButton ZamKonfDodatDokPrzechowujacyNrListuFaRB;
        private Telerik.WinControls.UI.RadRadioButton ZamKonfDodatDokPrzechowujacyNrListuRoRB;
        private Telerik.WinControls.UI.RadGroupBox poleKurieraErpGB;
        private Telerik.WinControls.UI.RadButton ZamKonfDodatParowanieUslugZKurieremBtn;
        private Telerik.WinControls.UI.RadRadioButton ZamKonfDodatPoleKurierNaPodstawieUslugiRB;
        private Telerik.WinControls.UI.RadRadioButton ZamKonfDodatPoleKurierPoleKurierRB;
        private Telerik.WinControls.UI.RadDropDownList ZamKonfDodatPoleKurierAtrybutKodCB;
        private Telerik.WinControls.UI.RadRadioButton ZamKonfDodatPoleKurierAtrybutRB;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadButton konfguratorAtrybutowDodatkowychBtn;
        private Telerik.WinControls.UI.RadGroupBox atrybutyDodatkoweGB;
        private Telerik.WinControls.UI.RadCheckBox ZamKonfDodatDodawajAtrybutyDodatkoweChB;
        private Telerik.WinControls.UI.RadSpinEditor ZamKonfDodatListyPrzewZOstatnichXDniNum;
        private Telerik.WinControls.UI.RadDropDownList ZamKonfDodatDatyZamDoPrzesylaniaListowPrzewCB;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
    }
}
