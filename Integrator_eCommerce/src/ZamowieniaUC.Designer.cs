using Telerik.WinControls.UI;

namespace Integrator_eCommerce
{
    partial class ZamowieniaUC
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.radScrollablePanel1 = new RadScrollablePanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.radGroupBox2 = new RadGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pobieranieZamowienBtn = new RadButton();
            this.aktualizujStatusyZamBtn = new RadButton();
            this.przeslijFakturyBtn = new RadButton();
            this.przeslijZamowieniaBtn = new RadButton();
            this.przeslijNrListowPrzewozowychBtn = new RadButton();
            this.pobierzNrListowPrzewozowychBtn = new RadButton();
            this.radLabel3 = new RadLabel();
            this.IdKonkretnegoZamowieniaNum = new RadSpinEditor();
            this.radGroupBox3 = new RadGroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.pobieranieKontrahentowBtn = new RadButton();
            this.parowanieStatusowBtn = new RadButton();
            this.parowanieFormPlatnosciBtn = new RadButton();
            this.parowanieUslugDostawyBtn = new RadButton();
            this.konfiguracjaWysylkiFakturBtn = new RadButton();
            this.konfiguracjaDodatkowaBtn = new RadButton();
            this.konfiguracjaSymboleBtn = new RadButton();
            this.konfiguracjaSerieBtn = new RadButton();
            this.konfiguracjaZamowienBtn = new RadButton();
            this.zaawansowanaKonfOpisuZamowieniaBtn = new RadButton();
            this.konfPolDodatkowychBtn = new RadButton();
            this.konfiguracjaWysylkaZamowienBtn = new RadButton();
            this.radGroupBox1 = new RadGroupBox();
            this.radLabel1 = new RadLabel();
            this.StatusZamowieniaChBList = new RadCheckedDropDownList();
            this.wczytajListeStatusowZamowienBtn = new RadButton();
            this.radLabel2 = new RadLabel();
            this.ZamowieniaDataZlozeniaCB = new RadDropDownList();
            this.ZamowieniaDataPobieraniaZamowienDTP = new RadDateTimePicker();
            this.ZamowieniaPobierajJedynieZamPotwierdzoneChB = new RadCheckBox();
            this.ZamowieniaUzupelniajPoleNrZamowieniaRoChB = new RadCheckBox();
            this.ZamowieniaPomijajDostawyOZerowymKoszcieChB = new RadCheckBox();
            this.ZamowieniaDodajAtrybutDlaOpcjiChceFaktureChB = new RadCheckBox();
            this.ZamowieniaAtrybutDlaOpcjiChceFaktureCB = new RadDropDownList();
            this.radGroupBox4 = new RadGroupBox();
            this.ZamowieniaTworzNoweKartotekiTowaroweChB = new RadCheckBox();
            this.ZamowieniaPomijajZamowieniaZNierozpoznanymiTowaramiChB = new RadCheckBox();
            this.ZamowieniaZapisujInfoONierozpoznanymTowarzeDoAtrybutuZamChB = new RadCheckBox();
            this.ZamowieniaAtrybutZNierozpoznanymTowaremCB = new RadDropDownList();
            this.radGroupBox5 = new RadGroupBox();
            this.ZamowieniaUwagiNaOpisChB = new RadCheckBox();
            this.ZamowieniaNrListPrzewozowegoNaOpisChB = new RadCheckBox();
            this.ZamowieniaLoginZamNaOpisChB = new RadCheckBox();
            this.ZamowieniaEmailZamNaOpisChB = new RadCheckBox();
            this.ZamowieniaTelefonZamNaOpisChB = new RadCheckBox();
            this.ZamowieniaZrodloZamNaOpisChB = new RadCheckBox();
            this.ZamowieniaNrZamowieniaNaOpisChB = new RadCheckBox();
            this.SuspendLayout();
            // 
            // radScrollablePanel1
            // 
            this.radScrollablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radScrollablePanel1.Name = "radScrollablePanel1";
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.panel1);
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.panel4);
            this.PanelContainer = this.radScrollablePanel1.PanelContainer;
            // 
            // panel1: jobs and configuration buttons
            // 
            this.panel1.Controls.Add(this.radGroupBox2);
            this.panel1.Controls.Add(this.radGroupBox3);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(540, 420);
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // panel4: download options
            // 
            this.panel4.Controls.Add(this.radGroupBox1);
            this.panel4.Controls.Add(this.radGroupBox4);
            this.panel4.Controls.Add(this.radGroupBox5);
            this.panel4.Location = new System.Drawing.Point(545, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(700, 420);
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.Controls.Add(this.tableLayoutPanel1);
            this.radGroupBox2.Controls.Add(this.radLabel3);
            this.radGroupBox2.Controls.Add(this.IdKonkretnegoZamowieniaNum);
            this.radGroupBox2.HeaderText = "Przetwarzanie zamówień";
            this.radGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Size = new System.Drawing.Size(540, 150);
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.pobieranieZamowienBtn, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.aktualizujStatusyZamBtn, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.przeslijFakturyBtn, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.przeslijZamowieniaBtn, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.przeslijNrListowPrzewozowychBtn, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.pobierzNrListowPrzewozowychBtn, 1, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(5, 20);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.Size = new System.Drawing.Size(530, 96);
            this.pobieranieZamowienBtn.Name = "pobieranieZamowienBtn";
            this.pobieranieZamowienBtn.Text = "Pobierz zamówienia";
            this.pobieranieZamowienBtn.Click += new System.EventHandler(this.pobieranieZamowienBtn_Click);
            this.aktualizujStatusyZamBtn.Name = "aktualizujStatusyZamBtn";
            this.aktualizujStatusyZamBtn.Text = "Aktualizuj statusy zamówień";
            this.aktualizujStatusyZamBtn.Click += new System.EventHandler(this.aktualizujStatusyZamBtn_Click);
            this.przeslijFakturyBtn.Name = "przeslijFakturyBtn";
            this.przeslijFakturyBtn.Text = "Prześlij faktury";
            this.przeslijFakturyBtn.Click += new System.EventHandler(this.przeslijFakturyBtn_Click);
            this.przeslijZamowieniaBtn.Name = "przeslijZamowieniaBtn";
            this.przeslijZamowieniaBtn.Text = "Prześlij zamówienia do sklepu";
            this.przeslijZamowieniaBtn.Click += new System.EventHandler(this.przeslijZamowieniaBtn_Click);
            this.przeslijNrListowPrzewozowychBtn.Name = "przeslijNrListowPrzewozowychBtn";
            this.przeslijNrListowPrzewozowychBtn.Text = "Prześlij numery listów przewozowych";
            this.przeslijNrListowPrzewozowychBtn.Click += new System.EventHandler(this.przeslijNrListowPrzewozowychBtn_Click);
            this.pobierzNrListowPrzewozowychBtn.Name = "pobierzNrListowPrzewozowychBtn";
            this.pobierzNrListowPrzewozowychBtn.Text = "Pobierz numery listów przewozowych";
            this.pobierzNrListowPrzewozowychBtn.Click += new System.EventHandler(this.pobierzNrListowPrzewozowychBtn_Click);
            this.radLabel3.Location = new System.Drawing.Point(10, 122);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.AutoSize = true;
            this.radLabel3.Text = "Id konkretnego zamówienia (0 - wszystkie):";
            this.IdKonkretnegoZamowieniaNum.Location = new System.Drawing.Point(260, 120);
            this.IdKonkretnegoZamowieniaNum.Maximum = new decimal(int.MaxValue);
            this.IdKonkretnegoZamowieniaNum.Name = "IdKonkretnegoZamowieniaNum";
            this.IdKonkretnegoZamowieniaNum.Size = new System.Drawing.Size(150, 20);
            this.IdKonkretnegoZamowieniaNum.Leave += new System.EventHandler(this.IdKonkretnegoZamowieniaNum_Leave);
            // 
            // radGroupBox3
            // 
            this.radGroupBox3.Controls.Add(this.tableLayoutPanel2);
            this.radGroupBox3.HeaderText = "Konfiguracja";
            this.radGroupBox3.Location = new System.Drawing.Point(0, 155);
            this.radGroupBox3.Name = "radGroupBox3";
            this.radGroupBox3.Size = new System.Drawing.Size(540, 220);
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.pobieranieKontrahentowBtn, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.parowanieStatusowBtn, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.parowanieFormPlatnosciBtn, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.parowanieUslugDostawyBtn, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.konfiguracjaWysylkiFakturBtn, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.konfiguracjaDodatkowaBtn, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.konfiguracjaSymboleBtn, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.konfiguracjaSerieBtn, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.konfiguracjaZamowienBtn, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.zaawansowanaKonfOpisuZamowieniaBtn, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.konfPolDodatkowychBtn, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.konfiguracjaWysylkaZamowienBtn, 1, 5);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(5, 20);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 6;
            this.tableLayoutPanel2.Size = new System.Drawing.Size(530, 192);
            this.pobieranieKontrahentowBtn.Name = "pobieranieKontrahentowBtn";
            this.pobieranieKontrahentowBtn.Text = "Kontrahenci";
            this.pobieranieKontrahentowBtn.Click += new System.EventHandler(this.pobieranieKontrahentowBtn_Click);
            this.parowanieStatusowBtn.Name = "parowanieStatusowBtn";
            this.parowanieStatusowBtn.Text = "Statusy zamówień";
            this.parowanieStatusowBtn.Click += new System.EventHandler(this.parowanieStatusowBtn_Click);
            this.parowanieFormPlatnosciBtn.Name = "parowanieFormPlatnosciBtn";
            this.parowanieFormPlatnosciBtn.Text = "Formy płatności";
            this.parowanieFormPlatnosciBtn.Click += new System.EventHandler(this.parowanieFormPlatnosciBtn_Click);
            this.parowanieUslugDostawyBtn.Name = "parowanieUslugDostawyBtn";
            this.parowanieUslugDostawyBtn.Text = "Usługi dostawy";
            this.parowanieUslugDostawyBtn.Click += new System.EventHandler(this.parowanieUslugDostawyBtn_Click);
            this.konfiguracjaWysylkiFakturBtn.Name = "konfiguracjaWysylkiFakturBtn";
            this.konfiguracjaWysylkiFakturBtn.Text = "Wysyłka faktur";
            this.konfiguracjaWysylkiFakturBtn.Click += new System.EventHandler(this.konfiguracjaWysylkiFakturBtn_Click);
            this.konfiguracjaDodatkowaBtn.Name = "konfiguracjaDodatkowaBtn";
            this.konfiguracjaDodatkowaBtn.Text = "Konfiguracja dodatkowa";
            this.konfiguracjaDodatkowaBtn.Click += new System.EventHandler(this.konfiguracjaListowPrzewozowychBtn_Click);
            this.konfiguracjaSymboleBtn.Name = "konfiguracjaSymboleBtn";
            this.konfiguracjaSymboleBtn.Text = "Symbole dokumentów";
            this.konfiguracjaSymboleBtn.Click += new System.EventHandler(this.konfiguracjaSymboleBtn_Click);
            this.konfiguracjaSerieBtn.Name = "konfiguracjaSerieBtn";
            this.konfiguracjaSerieBtn.Text = "Serie dokumentów";
            this.konfiguracjaSerieBtn.Click += new System.EventHandler(this.konfiguracjaSerieBtn_Click);
            this.konfiguracjaZamowienBtn.Name = "konfiguracjaZamowienBtn";
            this.konfiguracjaZamowienBtn.Text = "Konfiguracja zamówień";
            this.konfiguracjaZamowienBtn.Click += new System.EventHandler(this.konfiguracjaZamowienBtn_Click);
            this.zaawansowanaKonfOpisuZamowieniaBtn.Name = "zaawansowanaKonfOpisuZamowieniaBtn";
            this.zaawansowanaKonfOpisuZamowieniaBtn.Text = "Opis zamówienia";
            this.zaawansowanaKonfOpisuZamowieniaBtn.Click += new System.EventHandler(this.zaawansowanaKonfOpisuZamowieniaBtn_Click);
            this.konfPolDodatkowychBtn.Name = "konfPolDodatkowychBtn";
            this.konfPolDodatkowychBtn.Text = "Pola dodatkowe";
            this.konfPolDodatkowychBtn.Click += new System.EventHandler(this.konfPolDodatkowychBtn_Click);
            this.konfiguracjaWysylkaZamowienBtn.Name = "konfiguracjaWysylkaZamowienBtn";
            this.konfiguracjaWysylkaZamowienBtn.Text = "Wysyłka zamówień";
            this.konfiguracjaWysylkaZamowienBtn.Click += new System.EventHandler(this.konfiguracjaWysylkaZamowienBtn_Click);
            foreach (System.Windows.Forms.Control przycisk in this.tableLayoutPanel1.Controls) przycisk.Dock = System.Windows.Forms.DockStyle.Fill;
            foreach (System.Windows.Forms.Control przycisk in this.tableLayoutPanel2.Controls) przycisk.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.Controls.Add(this.radLabel1);
            this.radGroupBox1.Controls.Add(this.StatusZamowieniaChBList);
            this.radGroupBox1.Controls.Add(this.wczytajListeStatusowZamowienBtn);
            this.radGroupBox1.Controls.Add(this.radLabel2);
            this.radGroupBox1.Controls.Add(this.ZamowieniaDataZlozeniaCB);
            this.radGroupBox1.Controls.Add(this.ZamowieniaDataPobieraniaZamowienDTP);
            this.radGroupBox1.Controls.Add(this.ZamowieniaPobierajJedynieZamPotwierdzoneChB);
            this.radGroupBox1.Controls.Add(this.ZamowieniaUzupelniajPoleNrZamowieniaRoChB);
            this.radGroupBox1.Controls.Add(this.ZamowieniaPomijajDostawyOZerowymKoszcieChB);
            this.radGroupBox1.Controls.Add(this.ZamowieniaDodajAtrybutDlaOpcjiChceFaktureChB);
            this.radGroupBox1.Controls.Add(this.ZamowieniaAtrybutDlaOpcjiChceFaktureCB);
            this.radGroupBox1.HeaderText = "Pobieranie zamówień";
            this.radGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(700, 150);
            this.radLabel1.Location = new System.Drawing.Point(10, 23);
            this.radLabel1.AutoSize = true;
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Text = "Pobierane statusy:";
            this.StatusZamowieniaChBList.DisplayMember = "Nazwa";
            this.StatusZamowieniaChBList.ValueMember = "Id";
            this.StatusZamowieniaChBList.Location = new System.Drawing.Point(130, 20);
            this.StatusZamowieniaChBList.Name = "StatusZamowieniaChBList";
            this.StatusZamowieniaChBList.Size = new System.Drawing.Size(380, 22);
            this.StatusZamowieniaChBList.ItemCheckedChanged += new RadCheckedListDataItemEventHandler(this.StatusZamowieniaChBList_ItemCheckedChanged);
            this.wczytajListeStatusowZamowienBtn.Location = new System.Drawing.Point(520, 19);
            this.wczytajListeStatusowZamowienBtn.Name = "wczytajListeStatusowZamowienBtn";
            this.wczytajListeStatusowZamowienBtn.Size = new System.Drawing.Size(170, 24);
            this.wczytajListeStatusowZamowienBtn.Text = "Wczytaj listę statusów";
            this.wczytajListeStatusowZamowienBtn.Click += new System.EventHandler(this.wczytajListeStatusowZamowienBtn_Click);
            this.radLabel2.Location = new System.Drawing.Point(10, 53);
            this.radLabel2.AutoSize = true;
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Text = "Data złożenia:";
            this.ZamowieniaDataZlozeniaCB.DisplayMember = "Value";
            this.ZamowieniaDataZlozeniaCB.ValueMember = "Key";
            this.ZamowieniaDataZlozeniaCB.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ZamowieniaDataZlozeniaCB.Location = new System.Drawing.Point(130, 50);
            this.ZamowieniaDataZlozeniaCB.Name = "ZamowieniaDataZlozeniaCB";
            this.ZamowieniaDataZlozeniaCB.Size = new System.Drawing.Size(200, 22);
            this.ZamowieniaDataZlozeniaCB.SelectedValueChanged += new System.EventHandler(this.ZamowieniaDataZlozeniaCB_SelectedValueChanged);
            this.ZamowieniaDataPobieraniaZamowienDTP.Location = new System.Drawing.Point(340, 50);
            this.ZamowieniaDataPobieraniaZamowienDTP.Name = "ZamowieniaDataPobieraniaZamowienDTP";
            this.ZamowieniaDataPobieraniaZamowienDTP.Size = new System.Drawing.Size(170, 22);
            this.ZamowieniaDataPobieraniaZamowienDTP.Visible = false;
            this.ZamowieniaDataPobieraniaZamowienDTP.ValueChanged += new System.EventHandler(this.ZamowieniaDataPobieraniaZamowienDTP_ValueChanged);
            this.ZamowieniaPobierajJedynieZamPotwierdzoneChB.Location = new System.Drawing.Point(10, 80);
            this.ZamowieniaPobierajJedynieZamPotwierdzoneChB.Name = "ZamowieniaPobierajJedynieZamPotwierdzoneChB";
            this.ZamowieniaPobierajJedynieZamPotwierdzoneChB.Text = "Pobieraj jedynie zamówienia potwierdzone";
            this.ZamowieniaPobierajJedynieZamPotwierdzoneChB.CheckStateChanged += new System.EventHandler(this.ZamowieniaPobierajJedynieZamPotwierdzoneChB_CheckStateChanged);
            this.ZamowieniaUzupelniajPoleNrZamowieniaRoChB.Location = new System.Drawing.Point(10, 102);
            this.ZamowieniaUzupelniajPoleNrZamowieniaRoChB.Name = "ZamowieniaUzupelniajPoleNrZamowieniaRoChB";
            this.ZamowieniaUzupelniajPoleNrZamowieniaRoChB.Text = "Uzupełniaj pole numeru zamówienia na RO";
            this.ZamowieniaUzupelniajPoleNrZamowieniaRoChB.CheckStateChanged += new System.EventHandler(this.ZamowieniaUzupelniajPoleNrZamowieniaRoChB_CheckStateChanged);
            this.ZamowieniaPomijajDostawyOZerowymKoszcieChB.Location = new System.Drawing.Point(10, 124);
            this.ZamowieniaPomijajDostawyOZerowymKoszcieChB.Name = "ZamowieniaPomijajDostawyOZerowymKoszcieChB";
            this.ZamowieniaPomijajDostawyOZerowymKoszcieChB.Text = "Pomijaj dostawy o zerowym koszcie";
            this.ZamowieniaPomijajDostawyOZerowymKoszcieChB.CheckStateChanged += new System.EventHandler(this.ZamowieniaPomijajDostawyOZerowymKoszcieChB_CheckStateChanged);
            this.ZamowieniaDodajAtrybutDlaOpcjiChceFaktureChB.Location = new System.Drawing.Point(350, 80);
            this.ZamowieniaDodajAtrybutDlaOpcjiChceFaktureChB.Name = "ZamowieniaDodajAtrybutDlaOpcjiChceFaktureChB";
            this.ZamowieniaDodajAtrybutDlaOpcjiChceFaktureChB.Text = "Dodaj atrybut dla opcji \"Chcę fakturę\"";
            this.ZamowieniaDodajAtrybutDlaOpcjiChceFaktureChB.CheckStateChanged += new System.EventHandler(this.ZamowieniaDodajAtrybutDlaOpcjiChceFaktureChB_CheckStateChanged);
            this.ZamowieniaAtrybutDlaOpcjiChceFaktureCB.Enabled = false;
            this.ZamowieniaAtrybutDlaOpcjiChceFaktureCB.Location = new System.Drawing.Point(350, 102);
            this.ZamowieniaAtrybutDlaOpcjiChceFaktureCB.Name = "ZamowieniaAtrybutDlaOpcjiChceFaktureCB";
            this.ZamowieniaAtrybutDlaOpcjiChceFaktureCB.Size = new System.Drawing.Size(200, 22);
            this.ZamowieniaAtrybutDlaOpcjiChceFaktureCB.PopupOpened += new System.EventHandler(this.ZamowieniaAtrybutDlaOpcjiChceFaktureCB_PopupOpened);
            this.ZamowieniaAtrybutDlaOpcjiChceFaktureCB.SelectedValueChanged += new System.EventHandler(this.ZamowieniaAtrybutDlaOpcjiChceFaktureCB_SelectedValueChanged);
            // 
            // radGroupBox4
            // 
            this.radGroupBox4.Controls.Add(this.ZamowieniaTworzNoweKartotekiTowaroweChB);
            this.radGroupBox4.Controls.Add(this.ZamowieniaPomijajZamowieniaZNierozpoznanymiTowaramiChB);
            this.radGroupBox4.Controls.Add(this.ZamowieniaZapisujInfoONierozpoznanymTowarzeDoAtrybutuZamChB);
            this.radGroupBox4.Controls.Add(this.ZamowieniaAtrybutZNierozpoznanymTowaremCB);
            this.radGroupBox4.HeaderText = "Nierozpoznane towary";
            this.radGroupBox4.Location = new System.Drawing.Point(0, 155);
            this.radGroupBox4.Name = "radGroupBox4";
            this.radGroupBox4.Size = new System.Drawing.Size(700, 95);
            this.ZamowieniaTworzNoweKartotekiTowaroweChB.Location = new System.Drawing.Point(10, 22);
            this.ZamowieniaTworzNoweKartotekiTowaroweChB.Name = "ZamowieniaTworzNoweKartotekiTowaroweChB";
            this.ZamowieniaTworzNoweKartotekiTowaroweChB.Text = "Twórz nowe kartoteki towarowe";
            this.ZamowieniaTworzNoweKartotekiTowaroweChB.CheckStateChanged += new System.EventHandler(this.ZamowieniaTworzNoweKartotekiTowaroweChB_CheckStateChanged);
            this.ZamowieniaPomijajZamowieniaZNierozpoznanymiTowaramiChB.Location = new System.Drawing.Point(10, 44);
            this.ZamowieniaPomijajZamowieniaZNierozpoznanymiTowaramiChB.Name = "ZamowieniaPomijajZamowieniaZNierozpoznanymiTowaramiChB";
            this.ZamowieniaPomijajZamowieniaZNierozpoznanymiTowaramiChB.Text = "Pomijaj zamówienia z nierozpoznanymi towarami";
            this.ZamowieniaPomijajZamowieniaZNierozpoznanymiTowaramiChB.CheckStateChanged += new System.EventHandler(this.ZamowieniaPomijajZamowieniaZNierozpoznanymiTowaramiChB_CheckStateChanged);
            this.ZamowieniaZapisujInfoONierozpoznanymTowarzeDoAtrybutuZamChB.Location = new System.Drawing.Point(10, 66);
            this.ZamowieniaZapisujInfoONierozpoznanymTowarzeDoAtrybutuZamChB.Name = "ZamowieniaZapisujInfoONierozpoznanymTowarzeDoAtrybutuZamChB";
            this.ZamowieniaZapisujInfoONierozpoznanymTowarzeDoAtrybutuZamChB.Text = "Zapisuj informację o nierozpoznanym towarze do atrybutu";
            this.ZamowieniaZapisujInfoONierozpoznanymTowarzeDoAtrybutuZamChB.CheckStateChanged += new System.EventHandler(this.ZamowieniaZapisujInfoONierozpoznanymTowarzeDoAtrybutuZamChB_CheckStateChanged);
            this.ZamowieniaAtrybutZNierozpoznanymTowaremCB.Enabled = false;
            this.ZamowieniaAtrybutZNierozpoznanymTowaremCB.Location = new System.Drawing.Point(350, 64);
            this.ZamowieniaAtrybutZNierozpoznanymTowaremCB.Name = "ZamowieniaAtrybutZNierozpoznanymTowaremCB";
            this.ZamowieniaAtrybutZNierozpoznanymTowaremCB.Size = new System.Drawing.Size(200, 22);
            this.ZamowieniaAtrybutZNierozpoznanymTowaremCB.PopupOpened += new System.EventHandler(this.ZamowieniaAtrybutZNierozpoznanymTowaremCB_PopupOpened);
            this.ZamowieniaAtrybutZNierozpoznanymTowaremCB.SelectedValueChanged += new System.EventHandler(this.ZamowieniaAtrybutZNierozpoznanymTowaremCB_SelectedValueChanged);
            // 
            // radGroupBox5
            // 
            this.radGroupBox5.Controls.Add(this.ZamowieniaUwagiNaOpisChB);
            this.radGroupBox5.Controls.Add(this.ZamowieniaNrListPrzewozowegoNaOpisChB);
            this.radGroupBox5.Controls.Add(this.ZamowieniaLoginZamNaOpisChB);
            this.radGroupBox5.Controls.Add(this.ZamowieniaEmailZamNaOpisChB);
            this.radGroupBox5.Controls.Add(this.ZamowieniaTelefonZamNaOpisChB);
            this.radGroupBox5.Controls.Add(this.ZamowieniaZrodloZamNaOpisChB);
            this.radGroupBox5.Controls.Add(this.ZamowieniaNrZamowieniaNaOpisChB);
            this.radGroupBox5.HeaderText = "Na opisie zamówienia";
            this.radGroupBox5.Location = new System.Drawing.Point(0, 255);
            this.radGroupBox5.Name = "radGroupBox5";
            this.radGroupBox5.Size = new System.Drawing.Size(700, 75);
            this.ZamowieniaUwagiNaOpisChB.Location = new System.Drawing.Point(10, 22);
            this.ZamowieniaUwagiNaOpisChB.Name = "ZamowieniaUwagiNaOpisChB";
            this.ZamowieniaUwagiNaOpisChB.Text = "Uwagi";
            this.ZamowieniaUwagiNaOpisChB.CheckStateChanged += new System.EventHandler(this.ZamowieniaUwagiNaOpisChB_CheckStateChanged);
            this.ZamowieniaNrListPrzewozowegoNaOpisChB.Location = new System.Drawing.Point(180, 22);
            this.ZamowieniaNrListPrzewozowegoNaOpisChB.Name = "ZamowieniaNrListPrzewozowegoNaOpisChB";
            this.ZamowieniaNrListPrzewozowegoNaOpisChB.Text = "Nr listu przewozowego";
            this.ZamowieniaNrListPrzewozowegoNaOpisChB.CheckStateChanged += new System.EventHandler(this.ZamowieniaNrListPrzewozowegoNaOpisChB_CheckStateChanged);
            this.ZamowieniaLoginZamNaOpisChB.Location = new System.Drawing.Point(350, 22);
            this.ZamowieniaLoginZamNaOpisChB.Name = "ZamowieniaLoginZamNaOpisChB";
            this.ZamowieniaLoginZamNaOpisChB.Text = "Login";
            this.ZamowieniaLoginZamNaOpisChB.CheckStateChanged += new System.EventHandler(this.ZamowieniaLoginZamNaOpisChB_CheckStateChanged);
            this.ZamowieniaEmailZamNaOpisChB.Location = new System.Drawing.Point(520, 22);
            this.ZamowieniaEmailZamNaOpisChB.Name = "ZamowieniaEmailZamNaOpisChB";
            this.ZamowieniaEmailZamNaOpisChB.Text = "E-mail";
            this.ZamowieniaEmailZamNaOpisChB.CheckStateChanged += new System.EventHandler(this.ZamowieniaEmailZamNaOpisChB_CheckStateChanged);
            this.ZamowieniaTelefonZamNaOpisChB.Location = new System.Drawing.Point(10, 46);
            this.ZamowieniaTelefonZamNaOpisChB.Name = "ZamowieniaTelefonZamNaOpisChB";
            this.ZamowieniaTelefonZamNaOpisChB.Text = "Telefon";
            this.ZamowieniaTelefonZamNaOpisChB.CheckStateChanged += new System.EventHandler(this.ZamowieniaTelefonZamNaOpisChB_CheckStateChanged);
            this.ZamowieniaZrodloZamNaOpisChB.Location = new System.Drawing.Point(180, 46);
            this.ZamowieniaZrodloZamNaOpisChB.Name = "ZamowieniaZrodloZamNaOpisChB";
            this.ZamowieniaZrodloZamNaOpisChB.Text = "Źródło zamówienia";
            this.ZamowieniaZrodloZamNaOpisChB.CheckStateChanged += new System.EventHandler(this.ZamowieniaZrodloZamNaOpisChB_CheckStateChanged);
            this.ZamowieniaNrZamowieniaNaOpisChB.Location = new System.Drawing.Point(350, 46);
            this.ZamowieniaNrZamowieniaNaOpisChB.Name = "ZamowieniaNrZamowieniaNaOpisChB";
            this.ZamowieniaNrZamowieniaNaOpisChB.Text = "Nr zamówienia";
            this.ZamowieniaNrZamowieniaNaOpisChB.CheckStateChanged += new System.EventHandler(this.ZamowieniaNrZamowieniaNaOpisChB_CheckStateChanged);
            foreach (System.Windows.Forms.Control grupa in new System.Windows.Forms.Control[] { this.radGroupBox1, this.radGroupBox4, this.radGroupBox5 })
                foreach (System.Windows.Forms.Control pole in grupa.Controls)
                    if (pole is RadCheckBox) pole.AutoSize = true;
            // 
            // ZamowieniaUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radScrollablePanel1);
            this.Name = "ZamowieniaUC";
            this.Size = new System.Drawing.Size(1250, 450);
            this.Load += new System.EventHandler(this.ZamowieniaUC_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private RadScrollablePanelContainer PanelContainer;
        private RadGroupBox radGroupBox2;
        private RadButton przeslijFakturyBtn;
        private RadButton pobieranieZamowienBtn;
        private RadButton aktualizujStatusyZamBtn;
        private System.Windows.Forms.Panel panel1;
        private RadGroupBox radGroupBox5;
        private RadCheckBox ZamowieniaZrodloZamNaOpisChB;
        private RadCheckBox ZamowieniaTelefonZamNaOpisChB;
        private RadCheckBox ZamowieniaEmailZamNaOpisChB;
        private RadCheckBox ZamowieniaLoginZamNaOpisChB;
        private RadCheckBox ZamowieniaNrListPrzewozowegoNaOpisChB;
        private RadCheckBox ZamowieniaUwagiNaOpisChB;
        private RadGroupBox radGroupBox4;
        private RadDropDownList ZamowieniaAtrybutZNierozpoznanymTowaremCB;
        private RadCheckBox ZamowieniaZapisujInfoONierozpoznanymTowarzeDoAtrybutuZamChB;
        private RadCheckBox ZamowieniaPomijajZamowieniaZNierozpoznanymiTowaramiChB;
        private RadCheckBox ZamowieniaTworzNoweKartotekiTowaroweChB;
        private RadGroupBox radGroupBox1;
        private RadDropDownList ZamowieniaAtrybutDlaOpcjiChceFaktureCB;
        private RadCheckBox ZamowieniaDodajAtrybutDlaOpcjiChceFaktureChB;
        private RadDateTimePicker ZamowieniaDataPobieraniaZamowienDTP;
        private RadDropDownList ZamowieniaDataZlozeniaCB;
        private RadLabel radLabel2;
        private RadLabel radLabel1;
        private RadButton wczytajListeStatusowZamowienBtn;
        private RadCheckedDropDownList StatusZamowieniaChBList;
        private RadScrollablePanel radScrollablePanel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private RadGroupBox radGroupBox3;
        private RadButton parowanieFormPlatnosciBtn;
        private RadButton pobieranieKontrahentowBtn;
        private RadButton parowanieUslugDostawyBtn;
        private RadButton parowanieStatusowBtn;
        private RadButton konfiguracjaWysylkiFakturBtn;
        private RadButton konfiguracjaDodatkowaBtn;
        private RadButton konfiguracjaSymboleBtn;
        private RadCheckBox ZamowieniaNrZamowieniaNaOpisChB;
        private RadCheckBox ZamowieniaUzupelniajPoleNrZamowieniaRoChB;
        private RadCheckBox ZamowieniaPomijajDostawyOZerowymKoszcieChB;
        private RadButton zaawansowanaKonfOpisuZamowieniaBtn;
        private RadButton konfiguracjaZamowienBtn;
        private RadButton konfiguracjaSerieBtn;
        private RadSpinEditor IdKonkretnegoZamowieniaNum;
        private RadLabel radLabel3;
        private RadButton przeslijZamowieniaBtn;
        private RadButton konfiguracjaWysylkaZamowienBtn;
        private RadButton przeslijNrListowPrzewozowychBtn;
        private RadCheckBox ZamowieniaPobierajJedynieZamPotwierdzoneChB;
        private RadButton konfPolDodatkowychBtn;
        private RadButton pobierzNrListowPrzewozowychBtn;
    }
}
