namespace Integrator_eCommerce
{
    partial class TowaryUC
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.radScrollablePanel1 = new Telerik.WinControls.UI.RadScrollablePanel();
            this.PobT = new System.Windows.Forms.Panel();
            this.radGroupBox3 = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.PobTowarowFiltrNazwyTxtBox = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.PobTowarowFiltrKoduTxtBox = new Telerik.WinControls.UI.RadTextBox();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabel9 = new Telerik.WinControls.UI.RadLabel();
            this.PrzesTowarowFiltrNazwyTxtBox = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel10 = new Telerik.WinControls.UI.RadLabel();
            this.PrzesTowarowFiltrKoduTxtBox = new Telerik.WinControls.UI.RadTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radGroupBox4 = new Telerik.WinControls.UI.RadGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.przesylanieCenBtn = new Telerik.WinControls.UI.RadButton();
            this.pobierzTowaryBtn = new Telerik.WinControls.UI.RadButton();
            this.przesylanieStanowMagazynowychBtn = new Telerik.WinControls.UI.RadButton();
            this.przesylanieTowarowBtn = new Telerik.WinControls.UI.RadButton();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.TowaryPrzesylanieAtrybutowChB = new Telerik.WinControls.UI.RadCheckBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.konfiguracjaWariantowBtn = new Telerik.WinControls.UI.RadButton();
            this.konfiguracjaPrzesylaniaTowarowBtn = new Telerik.WinControls.UI.RadButton();
            this.konfiguracjaStawkiVatBtn = new Telerik.WinControls.UI.RadButton();
            this.konfiguracjaPobieraniaTowarowBtn = new Telerik.WinControls.UI.RadButton();
            this.konfiguracjaCenBtn = new Telerik.WinControls.UI.RadButton();
            this.konfiguracjaMagazynowBtn = new Telerik.WinControls.UI.RadButton();
            this.konfiguracjaZdjecBtn = new Telerik.WinControls.UI.RadButton();
            this.StanyMagAktualizacjaRoznicowaChB = new Telerik.WinControls.UI.RadCheckBox();
            this.CenyAktualizacjaRoznicowaChB = new Telerik.WinControls.UI.RadCheckBox();
            this.TowaryAktualizacjaRoznicowaChB = new Telerik.WinControls.UI.RadCheckBox();
            this.TowaryPrzesFiltrAtrybutuChB = new Telerik.WinControls.UI.RadCheckBox();
            this.TowaryPrzesFiltrAtrybutuKodCB = new Telerik.WinControls.UI.RadDropDownList();
            this.TowaryPrzesFiltrAtrybutuUwzglWartoscChB = new Telerik.WinControls.UI.RadCheckBox();
            this.TowaryPrzesFiltrAtrybutulWartoscTxtBox = new Telerik.WinControls.UI.RadTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.radScrollablePanel1)).BeginInit();
            this.radScrollablePanel1.PanelContainer.SuspendLayout();
            this.radScrollablePanel1.SuspendLayout();
            this.PobT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).BeginInit();
            this.radGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PobTowarowFiltrNazwyTxtBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PobTowarowFiltrKoduTxtBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrzesTowarowFiltrNazwyTxtBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrzesTowarowFiltrKoduTxtBox)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox4)).BeginInit();
            this.radGroupBox4.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.przesylanieCenBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pobierzTowaryBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.przesylanieStanowMagazynowychBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.przesylanieTowarowBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TowaryPrzesylanieAtrybutowChB)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.konfiguracjaWariantowBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.konfiguracjaPrzesylaniaTowarowBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.konfiguracjaStawkiVatBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.konfiguracjaPobieraniaTowarowBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.konfiguracjaCenBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.konfiguracjaMagazynowBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StanyMagAktualizacjaRoznicowaChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CenyAktualizacjaRoznicowaChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TowaryAktualizacjaRoznicowaChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TowaryPrzesFiltrAtrybutuChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TowaryPrzesFiltrAtrybutuKodCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TowaryPrzesFiltrAtrybutuUwzglWartoscChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TowaryPrzesFiltrAtrybutulWartoscTxtBox)).BeginInit();
            this.SuspendLayout();
            // 
            // radScrollablePanel1
            // 
            this.radScrollablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radScrollablePanel1.Location = new System.Drawing.Point(0, 0);
            this.radScrollablePanel1.Name = "radScrollablePanel1";
            // 
            // radScrollablePanel1.PanelContainer
            // 
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.PobT);
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.panel1);
            this.radScrollablePanel1.PanelContainer.Size = new System.Drawing.Size(1256, 442);
            this.radScrollablePanel1.Size = new System.Drawing.Size(1258, 444);
            this.radScrollablePanel1.TabIndex = 4;
            // 
            // PobT
            // 
            this.PobT.Controls.Add(this.radGroupBox3);
            this.PobT.Controls.Add(this.radGroupBox2);
            this.PobT.Location = new System.Drawing.Point(544, 0);
            this.PobT.Name = "PobT";
            this.PobT.Size = new System.Drawing.Size(540, 377);
            this.PobT.TabIndex = 30;
            // 
            // radGroupBox3
            // 
            this.radGroupBox3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radGroupBox3.Controls.Add(this.radLabel1);
            this.radGroupBox3.Controls.Add(this.PobTowarowFiltrNazwyTxtBox);
            this.radGroupBox3.Controls.Add(this.radLabel2);
            this.radGroupBox3.Controls.Add(this.PobTowarowFiltrKoduTxtBox);
            this.radGroupBox3.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.radGroupBox3.HeaderText = "Konfiguracja pobierania towarów ze sklepu";
            this.radGroupBox3.Location = new System.Drawing.Point(0, 130);
            this.radGroupBox3.Name = "radGroupBox3";
            this.radGroupBox3.Size = new System.Drawing.Size(540, 75);
            this.radGroupBox3.TabIndex = 29;
            this.radGroupBox3.Text = "Konfiguracja pobierania towarów ze sklepu";
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.radGroupBox3.GetChildAt(0).GetChildAt(1))).GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.radGroupBox3.GetChildAt(0).GetChildAt(1))).Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(9, 47);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(108, 18);
            this.radLabel1.TabIndex = 10;
            this.radLabel1.Text = "Filtr nazwy towarów:";
            // 
            // PobTowarowFiltrNazwyTxtBox
            // 
            this.PobTowarowFiltrNazwyTxtBox.Location = new System.Drawing.Point(118, 47);
            this.PobTowarowFiltrNazwyTxtBox.Name = "PobTowarowFiltrNazwyTxtBox";
            this.PobTowarowFiltrNazwyTxtBox.Size = new System.Drawing.Size(145, 20);
            this.PobTowarowFiltrNazwyTxtBox.TabIndex = 9;
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(9, 23);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(97, 18);
            this.radLabel2.TabIndex = 8;
            this.radLabel2.Text = "Filtr SKU towarów:";
            // 
            // PobTowarowFiltrKoduTxtBox
            // 
            this.PobTowarowFiltrKoduTxtBox.Location = new System.Drawing.Point(118, 23);
            this.PobTowarowFiltrKoduTxtBox.Name = "PobTowarowFiltrKoduTxtBox";
            this.PobTowarowFiltrKoduTxtBox.Size = new System.Drawing.Size(145, 20);
            this.PobTowarowFiltrKoduTxtBox.TabIndex = 7;
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radGroupBox2.Controls.Add(this.TowaryPrzesFiltrAtrybutulWartoscTxtBox);
            this.radGroupBox2.Controls.Add(this.TowaryPrzesFiltrAtrybutuUwzglWartoscChB);
            this.radGroupBox2.Controls.Add(this.TowaryPrzesFiltrAtrybutuKodCB);
            this.radGroupBox2.Controls.Add(this.TowaryPrzesFiltrAtrybutuChB);
            this.radGroupBox2.Controls.Add(this.radLabel9);
            this.radGroupBox2.Controls.Add(this.PrzesTowarowFiltrNazwyTxtBox);
            this.radGroupBox2.Controls.Add(this.radLabel10);
            this.radGroupBox2.Controls.Add(this.PrzesTowarowFiltrKoduTxtBox);
            this.radGroupBox2.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.radGroupBox2.HeaderText = "Konfiguracja przesyłania towarów do sklepu";
            this.radGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Size = new System.Drawing.Size(540, 124);
            this.radGroupBox2.TabIndex = 28;
            this.radGroupBox2.Text = "Konfiguracja przesyłania towarów do sklepu";
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.radGroupBox2.GetChildAt(0).GetChildAt(1))).GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.radGroupBox2.GetChildAt(0).GetChildAt(1))).Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            // 
            // radLabel9
            // 
            this.radLabel9.Location = new System.Drawing.Point(9, 96);
            this.radLabel9.Name = "radLabel9";
            this.radLabel9.Size = new System.Drawing.Size(108, 18);
            this.radLabel9.TabIndex = 10;
            this.radLabel9.Text = "Filtr nazwy towarów:";
            // 
            // PrzesTowarowFiltrNazwyTxtBox
            // 
            this.PrzesTowarowFiltrNazwyTxtBox.Location = new System.Drawing.Point(118, 96);
            this.PrzesTowarowFiltrNazwyTxtBox.Name = "PrzesTowarowFiltrNazwyTxtBox";
            this.PrzesTowarowFiltrNazwyTxtBox.Size = new System.Drawing.Size(145, 20);
            this.PrzesTowarowFiltrNazwyTxtBox.TabIndex = 9;
            // 
            // radLabel10
            // 
            this.radLabel10.Location = new System.Drawing.Point(9, 72);
            this.radLabel10.Name = "radLabel10";
            this.radLabel10.Size = new System.Drawing.Size(102, 18);
            this.radLabel10.TabIndex = 8;
            this.radLabel10.Text = "Filtr kodu towarów:";
            // 
            // PrzesTowarowFiltrKoduTxtBox
            // 
            this.PrzesTowarowFiltrKoduTxtBox.Location = new System.Drawing.Point(118, 72);
            this.PrzesTowarowFiltrKoduTxtBox.Name = "PrzesTowarowFiltrKoduTxtBox";
            this.PrzesTowarowFiltrKoduTxtBox.Size = new System.Drawing.Size(145, 20);
            this.PrzesTowarowFiltrKoduTxtBox.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radGroupBox4);
            this.panel1.Controls.Add(this.radGroupBox1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(540, 499);
            this.panel1.TabIndex = 29;
            // 
            // radGroupBox4
            // 
            this.radGroupBox4.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radGroupBox4.Controls.Add(this.tableLayoutPanel1);
            this.radGroupBox4.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.radGroupBox4.HeaderText = "Synchronizacja";
            this.radGroupBox4.Location = new System.Drawing.Point(0, 0);
            this.radGroupBox4.Name = "radGroupBox4";
            this.radGroupBox4.Size = new System.Drawing.Size(540, 140);
            this.radGroupBox4.TabIndex = 28;
            this.radGroupBox4.Text = "Synchronizacja";
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.radGroupBox4.GetChildAt(0).GetChildAt(1))).GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.radGroupBox4.GetChildAt(0).GetChildAt(1))).Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.przesylanieCenBtn, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.pobierzTowaryBtn, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.przesylanieStanowMagazynowychBtn, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.przesylanieTowarowBtn, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 18);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(536, 120);
            this.tableLayoutPanel1.TabIndex = 30;
            // 
            // przesylanieCenBtn
            // 
            this.przesylanieCenBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.przesylanieCenBtn.Location = new System.Drawing.Point(271, 63);
            this.przesylanieCenBtn.Name = "przesylanieCenBtn";
            this.przesylanieCenBtn.Size = new System.Drawing.Size(262, 54);
            this.przesylanieCenBtn.TabIndex = 26;
            this.przesylanieCenBtn.Text = "Prześlij ceny";
            this.przesylanieCenBtn.Click += new System.EventHandler(this.przesylanieCenBtn_Click);
            // 
            // pobierzTowaryBtn
            // 
            this.pobierzTowaryBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pobierzTowaryBtn.Location = new System.Drawing.Point(271, 3);
            this.pobierzTowaryBtn.Name = "pobierzTowaryBtn";
            this.pobierzTowaryBtn.Size = new System.Drawing.Size(262, 54);
            this.pobierzTowaryBtn.TabIndex = 28;
            this.pobierzTowaryBtn.Text = "Pobierz towary";
            this.pobierzTowaryBtn.Click += new System.EventHandler(this.pobierzTowaryBtn_Click);
            // 
            // przesylanieStanowMagazynowychBtn
            // 
            this.przesylanieStanowMagazynowychBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.przesylanieStanowMagazynowychBtn.Location = new System.Drawing.Point(3, 63);
            this.przesylanieStanowMagazynowychBtn.Name = "przesylanieStanowMagazynowychBtn";
            this.przesylanieStanowMagazynowychBtn.Size = new System.Drawing.Size(262, 54);
            this.przesylanieStanowMagazynowychBtn.TabIndex = 27;
            this.przesylanieStanowMagazynowychBtn.Text = "Prześlij stany magazynowe";
            this.przesylanieStanowMagazynowychBtn.Click += new System.EventHandler(this.przesylanieStanowMagazynowychBtn_Click);
            // 
            // przesylanieTowarowBtn
            // 
            this.przesylanieTowarowBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.przesylanieTowarowBtn.Location = new System.Drawing.Point(3, 3);
            this.przesylanieTowarowBtn.Name = "przesylanieTowarowBtn";
            this.przesylanieTowarowBtn.Size = new System.Drawing.Size(262, 54);
            this.przesylanieTowarowBtn.TabIndex = 23;
            this.przesylanieTowarowBtn.Text = "Prześlij towary";
            this.przesylanieTowarowBtn.Click += new System.EventHandler(this.przesylanieTowarowBtn_Click);
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.TowaryPrzesylanieAtrybutowChB);
            this.radGroupBox1.Controls.Add(this.tableLayoutPanel2);
            this.radGroupBox1.Controls.Add(this.StanyMagAktualizacjaRoznicowaChB);
            this.radGroupBox1.Controls.Add(this.CenyAktualizacjaRoznicowaChB);
            this.radGroupBox1.Controls.Add(this.TowaryAktualizacjaRoznicowaChB);
            this.radGroupBox1.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.radGroupBox1.HeaderText = "Ustawienia";
            this.radGroupBox1.Location = new System.Drawing.Point(0, 146);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(540, 350);
            this.radGroupBox1.TabIndex = 23;
            this.radGroupBox1.Text = "Ustawienia";
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.radGroupBox1.GetChildAt(0).GetChildAt(1))).GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.radGroupBox1.GetChildAt(0).GetChildAt(1))).Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            // 
            // TowaryPrzesylanieAtrybutowChB
            // 
            this.TowaryPrzesylanieAtrybutowChB.Location = new System.Drawing.Point(273, 274);
            this.TowaryPrzesylanieAtrybutowChB.Name = "TowaryPrzesylanieAtrybutowChB";
            this.TowaryPrzesylanieAtrybutowChB.Size = new System.Drawing.Size(176, 18);
            this.TowaryPrzesylanieAtrybutowChB.TabIndex = 32;
            this.TowaryPrzesylanieAtrybutowChB.Text = "Przesyłanie atrybutów towarów";
            this.TowaryPrzesylanieAtrybutowChB.CheckStateChanged += new System.EventHandler(this.TowaryPrzesylanieAtrybutowChB_CheckStateChanged);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.konfiguracjaWariantowBtn, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.konfiguracjaPrzesylaniaTowarowBtn, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.konfiguracjaStawkiVatBtn, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.konfiguracjaPobieraniaTowarowBtn, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.konfiguracjaCenBtn, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.konfiguracjaMagazynowBtn, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.konfiguracjaZdjecBtn, 0, 3);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(2, 18);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 6;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(536, 244);
            this.tableLayoutPanel2.TabIndex = 31;
            // 
            // konfiguracjaWariantowBtn
            // 
            this.konfiguracjaWariantowBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.konfiguracjaWariantowBtn.Location = new System.Drawing.Point(271, 123);
            this.konfiguracjaWariantowBtn.Name = "konfiguracjaWariantowBtn";
            this.konfiguracjaWariantowBtn.Size = new System.Drawing.Size(262, 54);
            this.konfiguracjaWariantowBtn.TabIndex = 31;
            this.konfiguracjaWariantowBtn.Text = "Warianty";
            this.konfiguracjaWariantowBtn.Click += new System.EventHandler(this.konfiguracjaWariantowBtn_Click);
            // 
            // konfiguracjaPrzesylaniaTowarowBtn
            // 
            this.konfiguracjaPrzesylaniaTowarowBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.konfiguracjaPrzesylaniaTowarowBtn.Location = new System.Drawing.Point(3, 123);
            this.konfiguracjaPrzesylaniaTowarowBtn.Name = "konfiguracjaPrzesylaniaTowarowBtn";
            this.konfiguracjaPrzesylaniaTowarowBtn.Size = new System.Drawing.Size(262, 54);
            this.konfiguracjaPrzesylaniaTowarowBtn.TabIndex = 30;
            this.konfiguracjaPrzesylaniaTowarowBtn.Text = "Przesyłanie towarów";
            this.konfiguracjaPrzesylaniaTowarowBtn.Click += new System.EventHandler(this.konfiguracjaPrzesylaniaTowarowBtn_Click);
            // 
            // konfiguracjaStawkiVatBtn
            // 
            this.konfiguracjaStawkiVatBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.konfiguracjaStawkiVatBtn.Location = new System.Drawing.Point(271, 63);
            this.konfiguracjaStawkiVatBtn.Name = "konfiguracjaStawkiVatBtn";
            this.konfiguracjaStawkiVatBtn.Size = new System.Drawing.Size(262, 54);
            this.konfiguracjaStawkiVatBtn.TabIndex = 30;
            this.konfiguracjaStawkiVatBtn.Text = "Stawki VAT";
            this.konfiguracjaStawkiVatBtn.Click += new System.EventHandler(this.konfiguracjaStawkiVatBtn_Click);
            // 
            // konfiguracjaPobieraniaTowarowBtn
            // 
            this.konfiguracjaPobieraniaTowarowBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.konfiguracjaPobieraniaTowarowBtn.Location = new System.Drawing.Point(3, 63);
            this.konfiguracjaPobieraniaTowarowBtn.Name = "konfiguracjaPobieraniaTowarowBtn";
            this.konfiguracjaPobieraniaTowarowBtn.Size = new System.Drawing.Size(262, 54);
            this.konfiguracjaPobieraniaTowarowBtn.TabIndex = 27;
            this.konfiguracjaPobieraniaTowarowBtn.Text = "Pobieranie towarów";
            this.konfiguracjaPobieraniaTowarowBtn.Click += new System.EventHandler(this.konfiguracjaPobieraniaTowarowBtn_Click);
            // 
            // konfiguracjaCenBtn
            // 
            this.konfiguracjaCenBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.konfiguracjaCenBtn.Location = new System.Drawing.Point(271, 3);
            this.konfiguracjaCenBtn.Name = "konfiguracjaCenBtn";
            this.konfiguracjaCenBtn.Size = new System.Drawing.Size(262, 54);
            this.konfiguracjaCenBtn.TabIndex = 23;
            this.konfiguracjaCenBtn.Text = "Ceny";
            this.konfiguracjaCenBtn.Click += new System.EventHandler(this.konfiguracjaCenBtn_Click);
            // 
            // konfiguracjaZdjecBtn
            // 
            this.konfiguracjaZdjecBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.konfiguracjaZdjecBtn.Name = "konfiguracjaZdjecBtn";
            this.konfiguracjaZdjecBtn.Text = "Zdjęcia";
            this.konfiguracjaZdjecBtn.Click += new System.EventHandler(this.konfiguracjaZdjecBtn_Click);
            // 
            // konfiguracjaMagazynowBtn
            // 
            this.konfiguracjaMagazynowBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.konfiguracjaMagazynowBtn.Location = new System.Drawing.Point(3, 3);
            this.konfiguracjaMagazynowBtn.Name = "konfiguracjaMagazynowBtn";
            this.konfiguracjaMagazynowBtn.Size = new System.Drawing.Size(262, 54);
            this.konfiguracjaMagazynowBtn.TabIndex = 22;
            this.konfiguracjaMagazynowBtn.Text = "Magazyny";
            this.konfiguracjaMagazynowBtn.Click += new System.EventHandler(this.konfiguracjaMagazynowBtn_Click);
            // 
            // StanyMagAktualizacjaRoznicowaChB
            // 
            this.StanyMagAktualizacjaRoznicowaChB.Location = new System.Drawing.Point(12, 322);
            this.StanyMagAktualizacjaRoznicowaChB.Name = "StanyMagAktualizacjaRoznicowaChB";
            this.StanyMagAktualizacjaRoznicowaChB.Size = new System.Drawing.Size(252, 18);
            this.StanyMagAktualizacjaRoznicowaChB.TabIndex = 26;
            this.StanyMagAktualizacjaRoznicowaChB.Text = "Aktualizacja różnicowa stanów magazynowych";
            this.StanyMagAktualizacjaRoznicowaChB.CheckStateChanged += new System.EventHandler(this.StanyMagAktualizacjaRoznicowaChB_CheckStateChanged);
            // 
            // CenyAktualizacjaRoznicowaChB
            // 
            this.CenyAktualizacjaRoznicowaChB.Location = new System.Drawing.Point(12, 298);
            this.CenyAktualizacjaRoznicowaChB.Name = "CenyAktualizacjaRoznicowaChB";
            this.CenyAktualizacjaRoznicowaChB.Size = new System.Drawing.Size(154, 18);
            this.CenyAktualizacjaRoznicowaChB.TabIndex = 25;
            this.CenyAktualizacjaRoznicowaChB.Text = "Aktualizacja różnicowa cen";
            this.CenyAktualizacjaRoznicowaChB.CheckStateChanged += new System.EventHandler(this.CenyAktualizacjaRoznicowaChB_CheckStateChanged);
            // 
            // TowaryAktualizacjaRoznicowaChB
            // 
            this.TowaryAktualizacjaRoznicowaChB.Location = new System.Drawing.Point(12, 274);
            this.TowaryAktualizacjaRoznicowaChB.Name = "TowaryAktualizacjaRoznicowaChB";
            this.TowaryAktualizacjaRoznicowaChB.Size = new System.Drawing.Size(179, 18);
            this.TowaryAktualizacjaRoznicowaChB.TabIndex = 24;
            this.TowaryAktualizacjaRoznicowaChB.Text = "Aktualizacja różnicowa towarów";
            this.TowaryAktualizacjaRoznicowaChB.CheckStateChanged += new System.EventHandler(this.TowaryAktualizacjaRoznicowaChB_CheckStateChanged);
            // 
            // TowaryPrzesFiltrAtrybutuChB
            // 
            this.TowaryPrzesFiltrAtrybutuChB.Location = new System.Drawing.Point(9, 21);
            this.TowaryPrzesFiltrAtrybutuChB.Name = "TowaryPrzesFiltrAtrybutuChB";
            this.TowaryPrzesFiltrAtrybutuChB.Size = new System.Drawing.Size(167, 18);
            this.TowaryPrzesFiltrAtrybutuChB.TabIndex = 30;
            this.TowaryPrzesFiltrAtrybutuChB.Text = "Towary oznaczone atrybutem";
            this.TowaryPrzesFiltrAtrybutuChB.CheckStateChanged += new System.EventHandler(this.TowaryPrzesFiltrAtrybutuChB_CheckStateChanged);
            // 
            // TowaryPrzesFiltrAtrybutuKodCB
            // 
            this.TowaryPrzesFiltrAtrybutuKodCB.DropDownAnimationEnabled = true;
            this.TowaryPrzesFiltrAtrybutuKodCB.Enabled = false;
            this.TowaryPrzesFiltrAtrybutuKodCB.Location = new System.Drawing.Point(182, 21);
            this.TowaryPrzesFiltrAtrybutuKodCB.Name = "TowaryPrzesFiltrAtrybutuKodCB";
            this.TowaryPrzesFiltrAtrybutuKodCB.Size = new System.Drawing.Size(138, 20);
            this.TowaryPrzesFiltrAtrybutuKodCB.TabIndex = 30;
            this.TowaryPrzesFiltrAtrybutuKodCB.PopupOpened += new System.EventHandler(this.TowaryPrzesFiltrAtrybutuKodCB_PopupOpened);
            this.TowaryPrzesFiltrAtrybutuKodCB.SelectedValueChanged += new System.EventHandler(this.TowaryPrzesFiltrAtrybutuKodCB_SelectedValueChanged);
            // 
            // TowaryPrzesFiltrAtrybutuUwzglWartoscChB
            // 
            this.TowaryPrzesFiltrAtrybutuUwzglWartoscChB.Enabled = false;
            this.TowaryPrzesFiltrAtrybutuUwzglWartoscChB.Location = new System.Drawing.Point(182, 48);
            this.TowaryPrzesFiltrAtrybutuUwzglWartoscChB.Name = "TowaryPrzesFiltrAtrybutuUwzglWartoscChB";
            this.TowaryPrzesFiltrAtrybutuUwzglWartoscChB.Size = new System.Drawing.Size(113, 18);
            this.TowaryPrzesFiltrAtrybutuUwzglWartoscChB.TabIndex = 31;
            this.TowaryPrzesFiltrAtrybutuUwzglWartoscChB.Text = "Konkretna wartość";
            this.TowaryPrzesFiltrAtrybutuUwzglWartoscChB.CheckStateChanged += new System.EventHandler(this.TowaryPrzesFiltrAtrybutuUwzglWartoscChB_CheckStateChanged);
            // 
            // TowaryPrzesFiltrAtrybutulWartoscTxtBox
            // 
            this.TowaryPrzesFiltrAtrybutulWartoscTxtBox.Enabled = false;
            this.TowaryPrzesFiltrAtrybutulWartoscTxtBox.Location = new System.Drawing.Point(301, 47);
            this.TowaryPrzesFiltrAtrybutulWartoscTxtBox.Name = "TowaryPrzesFiltrAtrybutulWartoscTxtBox";
            this.TowaryPrzesFiltrAtrybutulWartoscTxtBox.Size = new System.Drawing.Size(145, 20);
            this.TowaryPrzesFiltrAtrybutulWartoscTxtBox.TabIndex = 32;
            this.TowaryPrzesFiltrAtrybutulWartoscTxtBox.TextChanged += new System.EventHandler(this.TowaryPrzesFiltrAtrybutulWartoscTxtBox_TextChanged);
            // 
            // TowaryUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radScrollablePanel1);
            this.Name = "TowaryUC";
            this.Size = new System.Drawing.Size(1258, 444);
            this.Load += new System.EventHandler(this.TowaryUC_Load);
            this.radScrollablePanel1.PanelContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radScrollablePanel1)).EndInit();
            this.radScrollablePanel1.ResumeLayout(false);
            this.PobT.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).EndInit();
            this.radGroupBox3.ResumeLayout(false);
            this.radGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PobTowarowFiltrNazwyTxtBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PobTowarowFiltrKoduTxtBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            this.radGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrzesTowarowFiltrNazwyTxtBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrzesTowarowFiltrKoduTxtBox)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox4)).EndInit();
            this.radGroupBox4.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.przesylanieCenBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pobierzTowaryBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.przesylanieStanowMagazynowychBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.przesylanieTowarowBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TowaryPrzesylanieAtrybutowChB)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.konfiguracjaWariantowBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.konfiguracjaPrzesylaniaTowarowBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.konfiguracjaStawkiVatBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.konfiguracjaPobieraniaTowarowBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.konfiguracjaCenBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.konfiguracjaMagazynowBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StanyMagAktualizacjaRoznicowaChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CenyAktualizacjaRoznicowaChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TowaryAktualizacjaRoznicowaChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TowaryPrzesFiltrAtrybutuChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TowaryPrzesFiltrAtrybutuKodCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TowaryPrzesFiltrAtrybutuUwzglWartoscChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TowaryPrzesFiltrAtrybutulWartoscTxtBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.RadScrollablePanel radScrollablePanel1;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private Telerik.WinControls.UI.RadButton konfiguracjaMagazynowBtn;
        private Telerik.WinControls.UI.RadButton konfiguracjaZdjecBtn;
        private Telerik.WinControls.UI.RadButton przesylanieTowarowBtn;
        private Telerik.WinControls.UI.RadCheckBox TowaryAktualizacjaRoznicowaChB;
        private Telerik.WinControls.UI.RadButton konfiguracjaCenBtn;
        private Telerik.WinControls.UI.RadCheckBox CenyAktualizacjaRoznicowaChB;
        private Telerik.WinControls.UI.RadButton przesylanieCenBtn;
        private Telerik.WinControls.UI.RadButton przesylanieStanowMagazynowychBtn;
        private Telerik.WinControls.UI.RadCheckBox StanyMagAktualizacjaRoznicowaChB;
        private Telerik.WinControls.UI.RadButton pobierzTowaryBtn;
        private Telerik.WinControls.UI.RadButton konfiguracjaPobieraniaTowarowBtn;
        private System.Windows.Forms.Panel panel1;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private Telerik.WinControls.UI.RadButton konfiguracjaStawkiVatBtn;
        private System.Windows.Forms.Panel PobT;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox2;
        private Telerik.WinControls.UI.RadLabel radLabel9;
        private Telerik.WinControls.UI.RadTextBox PrzesTowarowFiltrNazwyTxtBox;
        private Telerik.WinControls.UI.RadLabel radLabel10;
        private Telerik.WinControls.UI.RadTextBox PrzesTowarowFiltrKoduTxtBox;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox3;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadTextBox PobTowarowFiltrNazwyTxtBox;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadTextBox PobTowarowFiltrKoduTxtBox;
        private Telerik.WinControls.UI.RadButton konfiguracjaPrzesylaniaTowarowBtn;
        private Telerik.WinControls.UI.RadButton konfiguracjaWariantowBtn;
        private Telerik.WinControls.UI.RadCheckBox TowaryPrzesylanieAtrybutowChB;
        private Telerik.WinControls.UI.RadCheckBox TowaryPrzesFiltrAtrybutuChB;
        private Telerik.WinControls.UI.RadDropDownList TowaryPrzesFiltrAtrybutuKodCB;
        private Telerik.WinControls.UI.RadTextBox TowaryPrzesFiltrAtrybutulWartoscTxtBox;
        private Telerik.WinControls.UI.RadCheckBox TowaryPrzesFiltrAtrybutuUwzglWartoscChB;
    }
}
