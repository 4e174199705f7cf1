namespace Integrator_eCommerce
{
    partial class KonfiguracjaPrzesylaniaTowarowForm
    {
        private void InitializeComponent()
        {
            this.radGroupBox4 = new Telerik.WinControls.UI.RadGroupBox();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.radGroupBox3 = new Telerik.WinControls.UI.RadGroupBox();
            this.radGroupBox5 = new Telerik.WinControls.UI.RadGroupBox();
            this.radGroupBox6 = new Telerik.WinControls.UI.RadGroupBox();
            this.radGroupBox7 = new Telerik.WinControls.UI.RadGroupBox();
            this.atrybutyWymiarowGB = new Telerik.WinControls.UI.RadGroupBox();
            this.poleOpisPanel = new System.Windows.Forms.Panel();
            this.nazwaParametruBLPanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.PrzesTowNazwaTowaruPoleNazwaRB = new Telerik.WinControls.UI.RadRadioButton();
            this.PrzesTowNazwaTowaruWpisESklepRB = new Telerik.WinControls.UI.RadRadioButton();
            this.PrzesTowOpisTowaruPoleOpisRB = new Telerik.WinControls.UI.RadRadioButton();
            this.PrzesTowOpisTowaruWpisESklepRB = new Telerik.WinControls.UI.RadRadioButton();
            this.PrzesTowParametrBLAtrKodRB = new Telerik.WinControls.UI.RadRadioButton();
            this.PrzesTowParametrBLAtrNazwaRB = new Telerik.WinControls.UI.RadRadioButton();
            this.PrzesTowOpisTowaruNieWysylajChB = new Telerik.WinControls.UI.RadCheckBox();
            this.PrzesTowPrzypisujNoweTowaryDoGrupyChB = new Telerik.WinControls.UI.RadCheckBox();
            this.PrzesTowAktualizujGrupyTowaroweChB = new Telerik.WinControls.UI.RadCheckBox();
            this.PrzesTowAktualizujKodChB = new Telerik.WinControls.UI.RadCheckBox();
            this.PrzesTowAktualizujNazwaChB = new Telerik.WinControls.UI.RadCheckBox();
            this.PrzesTowAktualizujStawkaVatChB = new Telerik.WinControls.UI.RadCheckBox();
            this.PrzesTowAktualizujOpisChB = new Telerik.WinControls.UI.RadCheckBox();
            this.PrzesTowAktualizujEanChB = new Telerik.WinControls.UI.RadCheckBox();
            this.PrzesTowAktualizujProducentChB = new Telerik.WinControls.UI.RadCheckBox();
            this.PrzesTowAktualizujWymiaryChB = new Telerik.WinControls.UI.RadCheckBox();
            this.PrzesTowAktualizujWagaChB = new Telerik.WinControls.UI.RadCheckBox();
            this.PrzesTowAktualizujTlumaczeniaChB = new Telerik.WinControls.UI.RadCheckBox();
            this.PrzesTowTworzenieKodChB = new Telerik.WinControls.UI.RadCheckBox();
            this.PrzesTowTworzenieStawkaVatChB = new Telerik.WinControls.UI.RadCheckBox();
            this.PrzesTowTworzenieOpisChB = new Telerik.WinControls.UI.RadCheckBox();
            this.PrzesTowTworzenieGrupaTowarowaChB = new Telerik.WinControls.UI.RadCheckBox();
            this.PrzesTowTworzenieEanChB = new Telerik.WinControls.UI.RadCheckBox();
            this.PrzesTowTworzenieProducentChB = new Telerik.WinControls.UI.RadCheckBox();
            this.PrzesTowTworzenieWymiaryChB = new Telerik.WinControls.UI.RadCheckBox();
            this.PrzesTowTworzenieWagaChB = new Telerik.WinControls.UI.RadCheckBox();
            this.PrzesTowTworzenieTlumaczeniaChB = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.PrzesTowGrupaNowegoTowaruCB = new Telerik.WinControls.UI.RadDropDownList();
            this.PrzesTowAtrDlugosciCB = new Telerik.WinControls.UI.RadDropDownList();
            this.PrzesTowAtrSzerokosciCB = new Telerik.WinControls.UI.RadDropDownList();
            this.PrzesTowAtrWysokosciCB = new Telerik.WinControls.UI.RadDropDownList();
            this.PrzesTowJezykiChBList = new Telerik.WinControls.UI.RadCheckedDropDownList();
            this.wyborWysylanychAtrybutowBtn = new Telerik.WinControls.UI.RadButton();
            this.SuspendLayout();
            // 
            // radGroupBox4
            // 
            this.radGroupBox4.Controls.Add(this.PrzesTowNazwaTowaruPoleNazwaRB);
            this.radGroupBox4.Controls.Add(this.PrzesTowNazwaTowaruWpisESklepRB);
            this.radGroupBox4.HeaderText = "Nazwa towaru";
            this.radGroupBox4.Location = new System.Drawing.Point(10, 10);
            this.radGroupBox4.Name = "radGroupBox4";
            this.radGroupBox4.Size = new System.Drawing.Size(300, 70);
            this.radGroupBox4.Text = "Nazwa towaru";
            this.PrzesTowNazwaTowaruPoleNazwaRB.Location = new System.Drawing.Point(10, 20);
            this.PrzesTowNazwaTowaruPoleNazwaRB.Name = "PrzesTowNazwaTowaruPoleNazwaRB";
            this.PrzesTowNazwaTowaruPoleNazwaRB.Size = new System.Drawing.Size(260, 20);
            this.PrzesTowNazwaTowaruPoleNazwaRB.Text = "Pole nazwa";
            this.PrzesTowNazwaTowaruPoleNazwaRB.CheckStateChanged += new System.EventHandler(this.PrzesTowNazwaTowaruPoleNazwaRB_CheckStateChanged);
            this.PrzesTowNazwaTowaruWpisESklepRB.Location = new System.Drawing.Point(10, 42);
            this.PrzesTowNazwaTowaruWpisESklepRB.Name = "PrzesTowNazwaTowaruWpisESklepRB";
            this.PrzesTowNazwaTowaruWpisESklepRB.Size = new System.Drawing.Size(260, 20);
            this.PrzesTowNazwaTowaruWpisESklepRB.Text = "Wpis e-Sklep";
            this.PrzesTowNazwaTowaruWpisESklepRB.CheckStateChanged += new System.EventHandler(this.PrzesTowNazwaTowaruWpisESklepRB_CheckStateChanged);
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.Controls.Add(this.PrzesTowOpisTowaruNieWysylajChB);
            this.radGroupBox1.Controls.Add(this.poleOpisPanel);
            this.radGroupBox1.HeaderText = "Opis towaru";
            this.radGroupBox1.Location = new System.Drawing.Point(10, 85);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(300, 95);
            this.radGroupBox1.Text = "Opis towaru";
            this.PrzesTowOpisTowaruNieWysylajChB.Location = new System.Drawing.Point(10, 20);
            this.PrzesTowOpisTowaruNieWysylajChB.Name = "PrzesTowOpisTowaruNieWysylajChB";
            this.PrzesTowOpisTowaruNieWysylajChB.Size = new System.Drawing.Size(260, 20);
            this.PrzesTowOpisTowaruNieWysylajChB.Text = "Nie wysyłaj opisu";
            this.PrzesTowOpisTowaruNieWysylajChB.CheckStateChanged += new System.EventHandler(this.PrzesTowOpisTowaruNieWysylajChB_CheckStateChanged);
            // 
            // poleOpisPanel
            // 
            this.poleOpisPanel.Controls.Add(this.PrzesTowOpisTowaruPoleOpisRB);
            this.poleOpisPanel.Controls.Add(this.PrzesTowOpisTowaruWpisESklepRB);
            this.poleOpisPanel.Location = new System.Drawing.Point(5, 42);
            this.poleOpisPanel.Name = "poleOpisPanel";
            this.poleOpisPanel.Size = new System.Drawing.Size(290, 48);
            this.PrzesTowOpisTowaruPoleOpisRB.Location = new System.Drawing.Point(5, 2);
            this.PrzesTowOpisTowaruPoleOpisRB.Name = "PrzesTowOpisTowaruPoleOpisRB";
            this.PrzesTowOpisTowaruPoleOpisRB.Size = new System.Drawing.Size(260, 20);
            this.PrzesTowOpisTowaruPoleOpisRB.Text = "Pole opis";
            this.PrzesTowOpisTowaruPoleOpisRB.CheckStateChanged += new System.EventHandler(this.PrzesTowOpisTowaruPoleOpisRB_CheckStateChanged);
            this.PrzesTowOpisTowaruWpisESklepRB.Location = new System.Drawing.Point(5, 24);
            this.PrzesTowOpisTowaruWpisESklepRB.Name = "PrzesTowOpisTowaruWpisESklepRB";
            this.PrzesTowOpisTowaruWpisESklepRB.Size = new System.Drawing.Size(260, 20);
            this.PrzesTowOpisTowaruWpisESklepRB.Text = "Wpis e-Sklep";
            this.PrzesTowOpisTowaruWpisESklepRB.CheckStateChanged += new System.EventHandler(this.PrzesTowOpisTowaruWpisESklepRB_CheckStateChanged);
            // 
            // nazwaParametruBLPanel
            // 
            this.nazwaParametruBLPanel.Controls.Add(this.radLabel1);
            this.nazwaParametruBLPanel.Controls.Add(this.radGroupBox2);
            this.nazwaParametruBLPanel.Location = new System.Drawing.Point(10, 185);
            this.nazwaParametruBLPanel.Name = "nazwaParametruBLPanel";
            this.nazwaParametruBLPanel.Size = new System.Drawing.Size(300, 75);
            this.radLabel1.Location = new System.Drawing.Point(0, 0);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(260, 20);
            this.radLabel1.Text = "Nazwa parametru w sklepie z atrybutu:";
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.Controls.Add(this.PrzesTowParametrBLAtrKodRB);
            this.radGroupBox2.Controls.Add(this.PrzesTowParametrBLAtrNazwaRB);
            this.radGroupBox2.HeaderText = "";
            this.radGroupBox2.Location = new System.Drawing.Point(0, 20);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Size = new System.Drawing.Size(300, 55);
            this.radGroupBox2.Text = "";
            this.PrzesTowParametrBLAtrKodRB.Location = new System.Drawing.Point(10, 8);
            this.PrzesTowParametrBLAtrKodRB.Name = "PrzesTowParametrBLAtrKodRB";
            this.PrzesTowParametrBLAtrKodRB.Size = new System.Drawing.Size(130, 20);
            this.PrzesTowParametrBLAtrKodRB.Text = "Kod atrybutu";
            this.PrzesTowParametrBLAtrKodRB.CheckStateChanged += new System.EventHandler(this.PrzesTowParametrBLAtrKodRB_CheckStateChanged);
            this.PrzesTowParametrBLAtrNazwaRB.Location = new System.Drawing.Point(150, 8);
            this.PrzesTowParametrBLAtrNazwaRB.Name = "PrzesTowParametrBLAtrNazwaRB";
            this.PrzesTowParametrBLAtrNazwaRB.Size = new System.Drawing.Size(130, 20);
            this.PrzesTowParametrBLAtrNazwaRB.Text = "Nazwa atrybutu";
            this.PrzesTowParametrBLAtrNazwaRB.CheckStateChanged += new System.EventHandler(this.PrzesTowParametrBLAtrNazwaRB_CheckStateChanged);
            // 
            // wyborWysylanychAtrybutowBtn
            // 
            this.wyborWysylanychAtrybutowBtn.Location = new System.Drawing.Point(10, 265);
            this.wyborWysylanychAtrybutowBtn.Name = "wyborWysylanychAtrybutowBtn";
            this.wyborWysylanychAtrybutowBtn.Size = new System.Drawing.Size(300, 20);
            this.wyborWysylanychAtrybutowBtn.Text = "Wybór wysyłanych atrybutów";
            this.wyborWysylanychAtrybutowBtn.Click += new System.EventHandler(this.wyborWysylanychAtrybutowBtn_Click);
            this.wyborWysylanychAtrybutowBtn.Size = new System.Drawing.Size(300, 26);
            // 
            // radGroupBox3
            // 
            this.radGroupBox3.Controls.Add(this.PrzesTowPrzypisujNoweTowaryDoGrupyChB);
            this.radGroupBox3.Controls.Add(this.PrzesTowGrupaNowegoTowaruCB);
            this.radGroupBox3.HeaderText = "Nowe towary";
            this.radGroupBox3.Location = new System.Drawing.Point(10, 300);
            this.radGroupBox3.Name = "radGroupBox3";
            this.radGroupBox3.Size = new System.Drawing.Size(300, 80);
            this.radGroupBox3.Text = "Nowe towary";
            this.PrzesTowPrzypisujNoweTowaryDoGrupyChB.Location = new System.Drawing.Point(10, 20);
            this.PrzesTowPrzypisujNoweTowaryDoGrupyChB.Name = "PrzesTowPrzypisujNoweTowaryDoGrupyChB";
            this.PrzesTowPrzypisujNoweTowaryDoGrupyChB.Size = new System.Drawing.Size(260, 20);
            this.PrzesTowPrzypisujNoweTowaryDoGrupyChB.Text = "Przypisuj nowe towary do grupy";
            this.PrzesTowPrzypisujNoweTowaryDoGrupyChB.CheckStateChanged += new System.EventHandler(this.PrzesTowPrzypisujNoweTowaryDoGrupyChB_CheckStateChanged);
            this.PrzesTowGrupaNowegoTowaruCB.Location = new System.Drawing.Point(10, 45);
            this.PrzesTowGrupaNowegoTowaruCB.Name = "PrzesTowGrupaNowegoTowaruCB";
            this.PrzesTowGrupaNowegoTowaruCB.Size = new System.Drawing.Size(280, 20);
            this.PrzesTowGrupaNowegoTowaruCB.SelectedValueChanged += new System.EventHandler(this.PrzesTowGrupaNowegoTowaruCB_SelectedValueChanged);
            this.PrzesTowGrupaNowegoTowaruCB.DisplayMember = "Value";
            this.PrzesTowGrupaNowegoTowaruCB.ValueMember = "Key";
            this.PrzesTowGrupaNowegoTowaruCB.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.PrzesTowGrupaNowegoTowaruCB.Enabled = false;
            // 
            // radGroupBox7
            // 
            this.radGroupBox7.Controls.Add(this.PrzesTowJezykiChBList);
            this.radGroupBox7.HeaderText = "Języki tłumaczeń";
            this.radGroupBox7.Location = new System.Drawing.Point(10, 385);
            this.radGroupBox7.Name = "radGroupBox7";
            this.radGroupBox7.Size = new System.Drawing.Size(300, 55);
            this.radGroupBox7.Text = "Języki tłumaczeń";
            this.PrzesTowJezykiChBList.Location = new System.Drawing.Point(10, 22);
            this.PrzesTowJezykiChBList.Name = "PrzesTowJezykiChBList";
            this.PrzesTowJezykiChBList.Size = new System.Drawing.Size(280, 20);
            this.PrzesTowJezykiChBList.DisplayMember = "Value";
            this.PrzesTowJezykiChBList.ValueMember = "Key";
            this.PrzesTowJezykiChBList.ItemCheckedChanged += new Telerik.WinControls.UI.RadCheckedListDataItemEventHandler(this.PrzesTowJezykiChBList_ItemCheckedChanged);
            // 
            // radGroupBox5
            // 
            this.radGroupBox5.Controls.Add(this.tableLayoutPanel1);
            this.radGroupBox5.HeaderText = "Aktualizowane pola";
            this.radGroupBox5.Location = new System.Drawing.Point(320, 10);
            this.radGroupBox5.Name = "radGroupBox5";
            this.radGroupBox5.Size = new System.Drawing.Size(310, 175);
            this.radGroupBox5.Text = "Aktualizowane pola";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.Controls.Add(this.PrzesTowAktualizujGrupyTowaroweChB);
            this.tableLayoutPanel1.Controls.Add(this.PrzesTowAktualizujKodChB);
            this.tableLayoutPanel1.Controls.Add(this.PrzesTowAktualizujNazwaChB);
            this.tableLayoutPanel1.Controls.Add(this.PrzesTowAktualizujStawkaVatChB);
            this.tableLayoutPanel1.Controls.Add(this.PrzesTowAktualizujOpisChB);
            this.tableLayoutPanel1.Controls.Add(this.PrzesTowAktualizujEanChB);
            this.tableLayoutPanel1.Controls.Add(this.PrzesTowAktualizujProducentChB);
            this.tableLayoutPanel1.Controls.Add(this.PrzesTowAktualizujWymiaryChB);
            this.tableLayoutPanel1.Controls.Add(this.PrzesTowAktualizujWagaChB);
            this.tableLayoutPanel1.Controls.Add(this.PrzesTowAktualizujTlumaczeniaChB);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.PrzesTowAktualizujGrupyTowaroweChB.Name = "PrzesTowAktualizujGrupyTowaroweChB";
            this.PrzesTowAktualizujGrupyTowaroweChB.Text = "Grupy towarowe";
            this.PrzesTowAktualizujGrupyTowaroweChB.CheckStateChanged += new System.EventHandler(this.PrzesTowAktualizujGrupyTowaroweChB_CheckStateChanged);
            this.PrzesTowAktualizujKodChB.Name = "PrzesTowAktualizujKodChB";
            this.PrzesTowAktualizujKodChB.Text = "Kod";
            this.PrzesTowAktualizujKodChB.CheckStateChanged += new System.EventHandler(this.PrzesTowAktualizujKodChB_CheckStateChanged);
            this.PrzesTowAktualizujNazwaChB.Name = "PrzesTowAktualizujNazwaChB";
            this.PrzesTowAktualizujNazwaChB.Text = "Nazwa";
            this.PrzesTowAktualizujNazwaChB.CheckStateChanged += new System.EventHandler(this.PrzesTowAktualizujNazwaChB_CheckStateChanged);
            this.PrzesTowAktualizujStawkaVatChB.Name = "PrzesTowAktualizujStawkaVatChB";
            this.PrzesTowAktualizujStawkaVatChB.Text = "Stawka VAT";
            this.PrzesTowAktualizujStawkaVatChB.CheckStateChanged += new System.EventHandler(this.PrzesTowAktualizujStawkaVatChB_CheckStateChanged);
            this.PrzesTowAktualizujOpisChB.Name = "PrzesTowAktualizujOpisChB";
            this.PrzesTowAktualizujOpisChB.Text = "Opis";
            this.PrzesTowAktualizujOpisChB.CheckStateChanged += new System.EventHandler(this.PrzesTowAktualizujOpisChB_CheckStateChanged);
            this.PrzesTowAktualizujEanChB.Name = "PrzesTowAktualizujEanChB";
            this.PrzesTowAktualizujEanChB.Text = "EAN";
            this.PrzesTowAktualizujEanChB.CheckStateChanged += new System.EventHandler(this.PrzesTowAktualizujEanChB_CheckStateChanged);
            this.PrzesTowAktualizujProducentChB.Name = "PrzesTowAktualizujProducentChB";
            this.PrzesTowAktualizujProducentChB.Text = "Producent";
            this.PrzesTowAktualizujProducentChB.CheckStateChanged += new System.EventHandler(this.PrzesTowAktualizujProducentChB_CheckStateChanged);
            this.PrzesTowAktualizujWymiaryChB.Name = "PrzesTowAktualizujWymiaryChB";
            this.PrzesTowAktualizujWymiaryChB.Text = "Wymiary";
            this.PrzesTowAktualizujWymiaryChB.CheckStateChanged += new System.EventHandler(this.PrzesTowAktualizujWymiaryChB_CheckStateChanged);
            this.PrzesTowAktualizujWagaChB.Name = "PrzesTowAktualizujWagaChB";
            this.PrzesTowAktualizujWagaChB.Text = "Waga";
            this.PrzesTowAktualizujWagaChB.CheckStateChanged += new System.EventHandler(this.PrzesTowAktualizujWagaChB_CheckStateChanged);
            this.PrzesTowAktualizujTlumaczeniaChB.Name = "PrzesTowAktualizujTlumaczeniaChB";
            this.PrzesTowAktualizujTlumaczeniaChB.Text = "Tłumaczenia";
            this.PrzesTowAktualizujTlumaczeniaChB.CheckStateChanged += new System.EventHandler(this.PrzesTowAktualizujTlumaczeniaChB_CheckStateChanged);
            // 
            // radGroupBox6
            // 
            this.radGroupBox6.Controls.Add(this.tableLayoutPanel2);
            this.radGroupBox6.HeaderText = "Pola nowych towarów";
            this.radGroupBox6.Location = new System.Drawing.Point(320, 190);
            this.radGroupBox6.Name = "radGroupBox6";
            this.radGroupBox6.Size = new System.Drawing.Size(310, 175);
            this.radGroupBox6.Text = "Pola nowych towarów";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.Controls.Add(this.PrzesTowTworzenieKodChB);
            this.tableLayoutPanel2.Controls.Add(this.PrzesTowTworzenieStawkaVatChB);
            this.tableLayoutPanel2.Controls.Add(this.PrzesTowTworzenieOpisChB);
            this.tableLayoutPanel2.Controls.Add(this.PrzesTowTworzenieGrupaTowarowaChB);
            this.tableLayoutPanel2.Controls.Add(this.PrzesTowTworzenieEanChB);
            this.tableLayoutPanel2.Controls.Add(this.PrzesTowTworzenieProducentChB);
            this.tableLayoutPanel2.Controls.Add(this.PrzesTowTworzenieWymiaryChB);
            this.tableLayoutPanel2.Controls.Add(this.PrzesTowTworzenieWagaChB);
            this.tableLayoutPanel2.Controls.Add(this.PrzesTowTworzenieTlumaczeniaChB);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.PrzesTowTworzenieKodChB.Name = "PrzesTowTworzenieKodChB";
            this.PrzesTowTworzenieKodChB.Text = "Kod";
            this.PrzesTowTworzenieKodChB.CheckStateChanged += new System.EventHandler(this.PrzesTowTworzenieKodChB_CheckStateChanged);
            this.PrzesTowTworzenieStawkaVatChB.Name = "PrzesTowTworzenieStawkaVatChB";
            this.PrzesTowTworzenieStawkaVatChB.Text = "Stawka VAT";
            this.PrzesTowTworzenieStawkaVatChB.CheckStateChanged += new System.EventHandler(this.PrzesTowTworzenieStawkaVatChB_CheckStateChanged);
            this.PrzesTowTworzenieOpisChB.Name = "PrzesTowTworzenieOpisChB";
            this.PrzesTowTworzenieOpisChB.Text = "Opis";
            this.PrzesTowTworzenieOpisChB.CheckStateChanged += new System.EventHandler(this.PrzesTowTworzenieOpisChB_CheckStateChanged);
            this.PrzesTowTworzenieGrupaTowarowaChB.Name = "PrzesTowTworzenieGrupaTowarowaChB";
            this.PrzesTowTworzenieGrupaTowarowaChB.Text = "Grupa towarowa";
            this.PrzesTowTworzenieGrupaTowarowaChB.CheckStateChanged += new System.EventHandler(this.PrzesTowTworzenieGrupaTowarowaChB_CheckStateChanged);
            this.PrzesTowTworzenieEanChB.Name = "PrzesTowTworzenieEanChB";
            this.PrzesTowTworzenieEanChB.Text = "EAN";
            this.PrzesTowTworzenieEanChB.CheckStateChanged += new System.EventHandler(this.PrzesTowTworzenieEanChB_CheckStateChanged);
            this.PrzesTowTworzenieProducentChB.Name = "PrzesTowTworzenieProducentChB";
            this.PrzesTowTworzenieProducentChB.Text = "Producent";
            this.PrzesTowTworzenieProducentChB.CheckStateChanged += new System.EventHandler(this.PrzesTowTworzenieProducentChB_CheckStateChanged);
            this.PrzesTowTworzenieWymiaryChB.Name = "PrzesTowTworzenieWymiaryChB";
            this.PrzesTowTworzenieWymiaryChB.Text = "Wymiary";
            this.PrzesTowTworzenieWymiaryChB.CheckStateChanged += new System.EventHandler(this.PrzesTowTworzenieWymiaryChB_CheckStateChanged);
            this.PrzesTowTworzenieWagaChB.Name = "PrzesTowTworzenieWagaChB";
            this.PrzesTowTworzenieWagaChB.Text = "Waga";
            this.PrzesTowTworzenieWagaChB.CheckStateChanged += new System.EventHandler(this.PrzesTowTworzenieWagaChB_CheckStateChanged);
            this.PrzesTowTworzenieTlumaczeniaChB.Name = "PrzesTowTworzenieTlumaczeniaChB";
            this.PrzesTowTworzenieTlumaczeniaChB.Text = "Tłumaczenia";
            this.PrzesTowTworzenieTlumaczeniaChB.CheckStateChanged += new System.EventHandler(this.PrzesTowTworzenieTlumaczeniaChB_CheckStateChanged);
            // 
            // atrybutyWymiarowGB
            // 
            this.atrybutyWymiarowGB.Controls.Add(this.radLabel2);
            this.atrybutyWymiarowGB.Controls.Add(this.PrzesTowAtrDlugosciCB);
            this.atrybutyWymiarowGB.Controls.Add(this.radLabel3);
            this.atrybutyWymiarowGB.Controls.Add(this.PrzesTowAtrSzerokosciCB);
            this.atrybutyWymiarowGB.Controls.Add(this.radLabel4);
            this.atrybutyWymiarowGB.Controls.Add(this.PrzesTowAtrWysokosciCB);
            this.atrybutyWymiarowGB.HeaderText = "Atrybuty wymiarów";
            this.atrybutyWymiarowGB.Location = new System.Drawing.Point(320, 370);
            this.atrybutyWymiarowGB.Name = "atrybutyWymiarowGB";
            this.atrybutyWymiarowGB.Size = new System.Drawing.Size(310, 100);
            this.atrybutyWymiarowGB.Text = "Atrybuty wymiarów";
            this.atrybutyWymiarowGB.Visible = false;
            this.radLabel2.Location = new System.Drawing.Point(10, 22);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(80, 20);
            this.radLabel2.Text = "Długość";
            this.PrzesTowAtrDlugosciCB.Location = new System.Drawing.Point(100, 22);
            this.PrzesTowAtrDlugosciCB.Name = "PrzesTowAtrDlugosciCB";
            this.PrzesTowAtrDlugosciCB.Size = new System.Drawing.Size(200, 20);
            this.PrzesTowAtrDlugosciCB.SelectedValueChanged += new System.EventHandler(this.PrzesTowAtrDlugosciCB_SelectedValueChanged);
            this.PrzesTowAtrDlugosciCB.PopupOpened += new System.EventHandler(this.PrzesTowAtrDlugosciCB_PopupOpened);
            this.radLabel3.Location = new System.Drawing.Point(10, 47);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(80, 20);
            this.radLabel3.Text = "Szerokość";
            this.PrzesTowAtrSzerokosciCB.Location = new System.Drawing.Point(100, 47);
            this.PrzesTowAtrSzerokosciCB.Name = "PrzesTowAtrSzerokosciCB";
            this.PrzesTowAtrSzerokosciCB.Size = new System.Drawing.Size(200, 20);
            this.PrzesTowAtrSzerokosciCB.SelectedValueChanged += new System.EventHandler(this.PrzesTowAtrSzerokosciCB_SelectedValueChanged);
            this.PrzesTowAtrSzerokosciCB.PopupOpened += new System.EventHandler(this.PrzesTowAtrSzerokosciCB_PopupOpened);
            this.radLabel4.Location = new System.Drawing.Point(10, 72);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(80, 20);
            this.radLabel4.Text = "Wysokość";
            this.PrzesTowAtrWysokosciCB.Location = new System.Drawing.Point(100, 72);
            this.PrzesTowAtrWysokosciCB.Name = "PrzesTowAtrWysokosciCB";
            this.PrzesTowAtrWysokosciCB.Size = new System.Drawing.Size(200, 20);
            this.PrzesTowAtrWysokosciCB.SelectedValueChanged += new System.EventHandler(this.PrzesTowAtrWysokosciCB_SelectedValueChanged);
            this.PrzesTowAtrWysokosciCB.PopupOpened += new System.EventHandler(this.PrzesTowAtrWysokosciCB_PopupOpened);
            // 
            // KonfiguracjaPrzesylaniaTowarowForm
            // 
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.radGroupBox4);
            this.Controls.Add(this.radGroupBox1);
            this.Controls.Add(this.nazwaParametruBLPanel);
            this.Controls.Add(this.wyborWysylanychAtrybutowBtn);
            this.Controls.Add(this.radGroupBox3);
            this.Controls.Add(this.radGroupBox7);
            this.Controls.Add(this.radGroupBox5);
            this.Controls.Add(this.radGroupBox6);
            this.Controls.Add(this.atrybutyWymiarowGB);
            this.Name = "KonfiguracjaPrzesylaniaTowarowForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Konfiguracja przesyłania towarów";
            this.Load += new System.EventHandler(this.KonfiguracjaPrzesylaniaTowarowForm_Load);
            this.ResumeLayout(false);
        }
    }
}
