namespace Integrator_eCommerce
{
    partial class SerwisUC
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

        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.radScrollablePanel1 = new Telerik.WinControls.UI.RadScrollablePanel();
            this.ctiTestModeBtn = new Telerik.WinControls.UI.RadButton();
            this.testBtn = new Telerik.WinControls.UI.RadButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radGroupBox4 = new Telerik.WinControls.UI.RadGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.usunUslugeBtn = new Telerik.WinControls.UI.RadButton();
            this.zatrzymajUslugeBtn = new Telerik.WinControls.UI.RadButton();
            this.wznowUslugeBtn = new Telerik.WinControls.UI.RadButton();
            this.utworzNowaUslugeBtn = new Telerik.WinControls.UI.RadButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.parujGrupyTowaroweBtn = new Telerik.WinControls.UI.RadButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.listaNiesparowanychGrupTowarowychBtn = new Telerik.WinControls.UI.RadButton();
            this.listaSparowanychGrupTowarowychBtn = new Telerik.WinControls.UI.RadButton();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.SerwisPytajPrzedUsunieciemPowiazanTowarowChB = new Telerik.WinControls.UI.RadCheckBox();
            this.SerwisParujWariantyChB = new Telerik.WinControls.UI.RadCheckBox();
            this.SerwisUsuwajNieaktualneParowaniaTowarowChB = new Telerik.WinControls.UI.RadCheckBox();
            this.listaNiesparowanychTowarowBtn = new Telerik.WinControls.UI.RadButton();
            this.listaSparowanychTowarowBtn = new Telerik.WinControls.UI.RadButton();
            this.parujTowaryBtn = new Telerik.WinControls.UI.RadButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SerwisPoleWSklepieParowaniaTowarowCB = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.SerwisPoleErpParowaniaTowarowCB = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.serwisGB = new Telerik.WinControls.UI.RadGroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.wyczyscDaneProducentowBtn = new Telerik.WinControls.UI.RadButton();
            this.TrybSerwisowyChB = new Telerik.WinControls.UI.RadCheckBox();
            this.wyczyscLogiBtn = new Telerik.WinControls.UI.RadButton();
            this.wyczyscDaneGrupTowarowychBtn = new Telerik.WinControls.UI.RadButton();
            this.otworzFolderZLogamiBtn = new Telerik.WinControls.UI.RadButton();
            this.wyczyscDaneTowarowBtn = new Telerik.WinControls.UI.RadButton();
            this.wyczyscDaneFakturBtn = new Telerik.WinControls.UI.RadButton();
            this.wyczyscDaneZamowienBtn = new Telerik.WinControls.UI.RadButton();
            this.wyczyscDaneZdjecBtn = new Telerik.WinControls.UI.RadButton();
            this.utworzKopieUstawienProgramuBtn = new Telerik.WinControls.UI.RadButton();
            this.przywrocUstawieniaZKopiiBtn = new Telerik.WinControls.UI.RadButton();
            this.konfRaportowaniaEmailBtn = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.radScrollablePanel1)).BeginInit();
            this.radScrollablePanel1.PanelContainer.SuspendLayout();
            this.radScrollablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctiTestModeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.testBtn)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox4)).BeginInit();
            this.radGroupBox4.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.usunUslugeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zatrzymajUslugeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wznowUslugeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utworzNowaUslugeBtn)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.parujGrupyTowaroweBtn)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listaNiesparowanychGrupTowarowychBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listaSparowanychGrupTowarowychBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SerwisPytajPrzedUsunieciemPowiazanTowarowChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SerwisParujWariantyChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SerwisUsuwajNieaktualneParowaniaTowarowChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listaNiesparowanychTowarowBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listaSparowanychTowarowBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parujTowaryBtn)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SerwisPoleWSklepieParowaniaTowarowCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SerwisPoleErpParowaniaTowarowCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.serwisGB)).BeginInit();
            this.serwisGB.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wyczyscDaneProducentowBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrybSerwisowyChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wyczyscLogiBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wyczyscDaneGrupTowarowychBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.otworzFolderZLogamiBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wyczyscDaneTowarowBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wyczyscDaneFakturBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wyczyscDaneZamowienBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wyczyscDaneZdjecBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utworzKopieUstawienProgramuBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.przywrocUstawieniaZKopiiBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.konfRaportowaniaEmailBtn)).BeginInit();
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
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.ctiTestModeBtn);
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.testBtn);
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.panel3);
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.panel2);
            this.radScrollablePanel1.PanelContainer.Size = new System.Drawing.Size(1201, 540);
            this.radScrollablePanel1.Size = new System.Drawing.Size(1203, 542);
            this.radScrollablePanel1.TabIndex = 2;
            this.radScrollablePanel1.Click += new System.EventHandler(this.radScrollablePanel1_Click);
            // 
            // ctiTestModeBtn
            // 
            this.ctiTestModeBtn.Location = new System.Drawing.Point(544, 168);
            this.ctiTestModeBtn.Name = "ctiTestModeBtn";
            this.ctiTestModeBtn.Size = new System.Drawing.Size(262, 25);
            this.ctiTestModeBtn.TabIndex = 42;
            this.ctiTestModeBtn.Text = "Cti Test Mode";
            this.ctiTestModeBtn.Visible = false;
            this.ctiTestModeBtn.Click += new System.EventHandler(this.ctiTestModeBtn_Click);
            // 
            // testBtn
            // 
            this.testBtn.Location = new System.Drawing.Point(757, 233);
            this.testBtn.Name = "testBtn";
            this.testBtn.Size = new System.Drawing.Size(262, 25);
            this.testBtn.TabIndex = 41;
            this.testBtn.Text = "TEST";
            this.testBtn.Visible = false;
            this.testBtn.Click += new System.EventHandler(this.testBtn_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.radGroupBox4);
            this.panel3.Location = new System.Drawing.Point(544, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(540, 162);
            this.panel3.TabIndex = 28;
            // 
            // radGroupBox4
            // 
            this.radGroupBox4.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radGroupBox4.Controls.Add(this.tableLayoutPanel1);
            this.radGroupBox4.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.radGroupBox4.HeaderText = "Usługa";
            this.radGroupBox4.Location = new System.Drawing.Point(0, 0);
            this.radGroupBox4.Name = "radGroupBox4";
            this.radGroupBox4.Size = new System.Drawing.Size(540, 140);
            this.radGroupBox4.TabIndex = 29;
            this.radGroupBox4.Text = "Usługa";
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.radGroupBox4.GetChildAt(0).GetChildAt(1))).GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.radGroupBox4.GetChildAt(0).GetChildAt(1))).Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.usunUslugeBtn, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.zatrzymajUslugeBtn, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.wznowUslugeBtn, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.utworzNowaUslugeBtn, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 18);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(536, 120);
            this.tableLayoutPanel1.TabIndex = 30;
            // 
            // usunUslugeBtn
            // 
            this.usunUslugeBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usunUslugeBtn.Location = new System.Drawing.Point(271, 63);
            this.usunUslugeBtn.Name = "usunUslugeBtn";
            this.usunUslugeBtn.Size = new System.Drawing.Size(262, 54);
            this.usunUslugeBtn.TabIndex = 26;
            this.usunUslugeBtn.Text = "Usuń usługę";
            this.usunUslugeBtn.Click += new System.EventHandler(this.usunUslugeBtn_Click);
            // 
            // zatrzymajUslugeBtn
            // 
            this.zatrzymajUslugeBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zatrzymajUslugeBtn.Location = new System.Drawing.Point(271, 3);
            this.zatrzymajUslugeBtn.Name = "zatrzymajUslugeBtn";
            this.zatrzymajUslugeBtn.Size = new System.Drawing.Size(262, 54);
            this.zatrzymajUslugeBtn.TabIndex = 28;
            this.zatrzymajUslugeBtn.Text = "Zatrzymaj usługę";
            this.zatrzymajUslugeBtn.Click += new System.EventHandler(this.zatrzymajUslugeBtn_Click);
            // 
            // wznowUslugeBtn
            // 
            this.wznowUslugeBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wznowUslugeBtn.Location = new System.Drawing.Point(3, 63);
            this.wznowUslugeBtn.Name = "wznowUslugeBtn";
            this.wznowUslugeBtn.Size = new System.Drawing.Size(262, 54);
            this.wznowUslugeBtn.TabIndex = 27;
            this.wznowUslugeBtn.Text = "Wznów usługę";
            this.wznowUslugeBtn.Click += new System.EventHandler(this.wznowUslugeBtn_Click);
            // 
            // utworzNowaUslugeBtn
            // 
            this.utworzNowaUslugeBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utworzNowaUslugeBtn.Location = new System.Drawing.Point(3, 3);
            this.utworzNowaUslugeBtn.Name = "utworzNowaUslugeBtn";
            this.utworzNowaUslugeBtn.Size = new System.Drawing.Size(262, 54);
            this.utworzNowaUslugeBtn.TabIndex = 23;
            this.utworzNowaUslugeBtn.Text = "Utwórz nową usługę";
            this.utworzNowaUslugeBtn.Click += new System.EventHandler(this.utworzNowaUslugeBtn_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radGroupBox2);
            this.panel2.Controls.Add(this.radGroupBox1);
            this.panel2.Controls.Add(this.serwisGB);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(540, 497);
            this.panel2.TabIndex = 24;
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox2.Controls.Add(this.tableLayoutPanel2);
            this.radGroupBox2.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.radGroupBox2.HeaderText = "Parowanie grup towarowych";
            this.radGroupBox2.Location = new System.Drawing.Point(0, 410);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Size = new System.Drawing.Size(540, 80);
            this.radGroupBox2.TabIndex = 24;
            this.radGroupBox2.Text = "Parowanie grup towarowych";
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.radGroupBox2.GetChildAt(0).GetChildAt(1))).GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.radGroupBox2.GetChildAt(0).GetChildAt(1))).Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.parujGrupyTowaroweBtn, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel4, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(2, 18);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(536, 60);
            this.tableLayoutPanel2.TabIndex = 34;
            // 
            // parujGrupyTowaroweBtn
            // 
            this.parujGrupyTowaroweBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.parujGrupyTowaroweBtn.Location = new System.Drawing.Point(3, 3);
            this.parujGrupyTowaroweBtn.Name = "parujGrupyTowaroweBtn";
            this.parujGrupyTowaroweBtn.Size = new System.Drawing.Size(262, 54);
            this.parujGrupyTowaroweBtn.TabIndex = 32;
            this.parujGrupyTowaroweBtn.Text = "Paruj grupy towarowe";
            this.parujGrupyTowaroweBtn.Click += new System.EventHandler(this.parujGrupyTowaroweBtn_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.listaNiesparowanychGrupTowarowychBtn);
            this.panel4.Controls.Add(this.listaSparowanychGrupTowarowychBtn);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(271, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(262, 54);
            this.panel4.TabIndex = 33;
            // 
            // listaNiesparowanychGrupTowarowychBtn
            // 
            this.listaNiesparowanychGrupTowarowychBtn.Location = new System.Drawing.Point(0, 29);
            this.listaNiesparowanychGrupTowarowychBtn.Name = "listaNiesparowanychGrupTowarowychBtn";
            this.listaNiesparowanychGrupTowarowychBtn.Size = new System.Drawing.Size(262, 25);
            this.listaNiesparowanychGrupTowarowychBtn.TabIndex = 41;
            this.listaNiesparowanychGrupTowarowychBtn.Text = "Wyświetl niesparowane grupy towarowe";
            this.listaNiesparowanychGrupTowarowychBtn.Click += new System.EventHandler(this.listaNiesparowanychGrupTowarowychBtn_Click);
            // 
            // listaSparowanychGrupTowarowychBtn
            // 
            this.listaSparowanychGrupTowarowychBtn.Location = new System.Drawing.Point(0, 0);
            this.listaSparowanychGrupTowarowychBtn.Name = "listaSparowanychGrupTowarowychBtn";
            this.listaSparowanychGrupTowarowychBtn.Size = new System.Drawing.Size(262, 25);
            this.listaSparowanychGrupTowarowychBtn.TabIndex = 40;
            this.listaSparowanychGrupTowarowychBtn.Text = "Wyświetl sparowane grupy towarowe";
            this.listaSparowanychGrupTowarowychBtn.Click += new System.EventHandler(this.listaSparowanychGrupTowarowychBtn_Click);
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.tableLayoutPanel3);
            this.radGroupBox1.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.radGroupBox1.HeaderText = "Parowanie towarów";
            this.radGroupBox1.Location = new System.Drawing.Point(0, 244);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(540, 160);
            this.radGroupBox1.TabIndex = 23;
            this.radGroupBox1.Text = "Parowanie towarów";
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.radGroupBox1.GetChildAt(0).GetChildAt(1))).GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.radGroupBox1.GetChildAt(0).GetChildAt(1))).Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.panel5, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.listaNiesparowanychTowarowBtn, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.listaSparowanychTowarowBtn, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.parujTowaryBtn, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(2, 18);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(536, 140);
            this.tableLayoutPanel3.TabIndex = 35;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.SerwisPytajPrzedUsunieciemPowiazanTowarowChB);
            this.panel5.Controls.Add(this.SerwisParujWariantyChB);
            this.panel5.Controls.Add(this.SerwisUsuwajNieaktualneParowaniaTowarowChB);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(271, 63);
            this.panel5.Name = "panel5";
            this.tableLayoutPanel3.SetRowSpan(this.panel5, 3);
            this.panel5.Size = new System.Drawing.Size(262, 76);
            this.panel5.TabIndex = 43;
            // 
            // SerwisPytajPrzedUsunieciemPowiazanTowarowChB
            // 
            this.SerwisPytajPrzedUsunieciemPowiazanTowarowChB.Enabled = false;
            this.SerwisPytajPrzedUsunieciemPowiazanTowarowChB.Location = new System.Drawing.Point(21, 52);
            this.SerwisPytajPrzedUsunieciemPowiazanTowarowChB.Name = "SerwisPytajPrzedUsunieciemPowiazanTowarowChB";
            this.SerwisPytajPrzedUsunieciemPowiazanTowarowChB.Size = new System.Drawing.Size(186, 18);
            this.SerwisPytajPrzedUsunieciemPowiazanTowarowChB.TabIndex = 42;
            this.SerwisPytajPrzedUsunieciemPowiazanTowarowChB.Text = "Pytaj przed usunięciem powiązań";
            this.SerwisPytajPrzedUsunieciemPowiazanTowarowChB.CheckStateChanged += new System.EventHandler(this.SerwisPytajPrzedUsunieciemPowiazanTowarowChB_CheckStateChanged);
            // 
            // SerwisParujWariantyChB
            // 
            this.SerwisParujWariantyChB.Location = new System.Drawing.Point(3, 4);
            this.SerwisParujWariantyChB.Name = "SerwisParujWariantyChB";
            this.SerwisParujWariantyChB.Size = new System.Drawing.Size(91, 18);
            this.SerwisParujWariantyChB.TabIndex = 40;
            this.SerwisParujWariantyChB.Text = "Paruj warianty";
            this.SerwisParujWariantyChB.CheckStateChanged += new System.EventHandler(this.SerwisParujWariantyChB_CheckStateChanged);
            // 
            // SerwisUsuwajNieaktualneParowaniaTowarowChB
            // 
            this.SerwisUsuwajNieaktualneParowaniaTowarowChB.Location = new System.Drawing.Point(3, 28);
            this.SerwisUsuwajNieaktualneParowaniaTowarowChB.Name = "SerwisUsuwajNieaktualneParowaniaTowarowChB";
            this.SerwisUsuwajNieaktualneParowaniaTowarowChB.Size = new System.Drawing.Size(172, 18);
            this.SerwisUsuwajNieaktualneParowaniaTowarowChB.TabIndex = 42;
            this.SerwisUsuwajNieaktualneParowaniaTowarowChB.Text = "Usuwaj nieaktualne parowania";
            this.SerwisUsuwajNieaktualneParowaniaTowarowChB.CheckStateChanged += new System.EventHandler(this.SerwisUsuwajNieaktualneParowaniaTowarowChB_CheckStateChanged);
            // 
            // listaNiesparowanychTowarowBtn
            // 
            this.listaNiesparowanychTowarowBtn.Location = new System.Drawing.Point(3, 94);
            this.listaNiesparowanychTowarowBtn.Name = "listaNiesparowanychTowarowBtn";
            this.listaNiesparowanychTowarowBtn.Size = new System.Drawing.Size(262, 25);
            this.listaNiesparowanychTowarowBtn.TabIndex = 40;
            this.listaNiesparowanychTowarowBtn.Text = "Wyświetl niesparowane towary";
            this.listaNiesparowanychTowarowBtn.Click += new System.EventHandler(this.listaNiesparowanychTowarowBtn_Click);
            // 
            // listaSparowanychTowarowBtn
            // 
            this.listaSparowanychTowarowBtn.Location = new System.Drawing.Point(3, 63);
            this.listaSparowanychTowarowBtn.Name = "listaSparowanychTowarowBtn";
            this.listaSparowanychTowarowBtn.Size = new System.Drawing.Size(262, 25);
            this.listaSparowanychTowarowBtn.TabIndex = 39;
            this.listaSparowanychTowarowBtn.Text = "Wyświetl sparowane towary";
            this.listaSparowanychTowarowBtn.Click += new System.EventHandler(this.listaSparowanychTowarowBtn_Click);
            // 
            // parujTowaryBtn
            // 
            this.parujTowaryBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.parujTowaryBtn.Location = new System.Drawing.Point(3, 3);
            this.parujTowaryBtn.Name = "parujTowaryBtn";
            this.parujTowaryBtn.Size = new System.Drawing.Size(262, 54);
            this.parujTowaryBtn.TabIndex = 32;
            this.parujTowaryBtn.Text = "Paruj towary";
            this.parujTowaryBtn.Click += new System.EventHandler(this.parujTowaryBtn_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.SerwisPoleWSklepieParowaniaTowarowCB);
            this.panel1.Controls.Add(this.radLabel1);
            this.panel1.Controls.Add(this.SerwisPoleErpParowaniaTowarowCB);
            this.panel1.Controls.Add(this.radLabel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(271, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(262, 54);
            this.panel1.TabIndex = 34;
            // 
            // SerwisPoleWSklepieParowaniaTowarowCB
            // 
            this.SerwisPoleWSklepieParowaniaTowarowCB.DropDownAnimationEnabled = true;
            this.SerwisPoleWSklepieParowaniaTowarowCB.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.SerwisPoleWSklepieParowaniaTowarowCB.Location = new System.Drawing.Point(86, 28);
            this.SerwisPoleWSklepieParowaniaTowarowCB.Name = "SerwisPoleWSklepieParowaniaTowarowCB";
            this.SerwisPoleWSklepieParowaniaTowarowCB.Size = new System.Drawing.Size(174, 20);
            this.SerwisPoleWSklepieParowaniaTowarowCB.TabIndex = 46;
            this.SerwisPoleWSklepieParowaniaTowarowCB.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.SerwisPoleWSklepieParowaniaTowarowCB_SelectedIndexChanged);
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(2, 4);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(52, 18);
            this.radLabel1.TabIndex = 33;
            this.radLabel1.Text = "Pole ERP:";
            // 
            // SerwisPoleErpParowaniaTowarowCB
            // 
            this.SerwisPoleErpParowaniaTowarowCB.DisplayMember = "NazwaWyswietlana";
            this.SerwisPoleErpParowaniaTowarowCB.DropDownAnimationEnabled = true;
            this.SerwisPoleErpParowaniaTowarowCB.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.SerwisPoleErpParowaniaTowarowCB.Location = new System.Drawing.Point(86, 4);
            this.SerwisPoleErpParowaniaTowarowCB.Name = "SerwisPoleErpParowaniaTowarowCB";
            this.SerwisPoleErpParowaniaTowarowCB.Size = new System.Drawing.Size(174, 20);
            this.SerwisPoleErpParowaniaTowarowCB.TabIndex = 45;
            this.SerwisPoleErpParowaniaTowarowCB.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.SerwisPoleErpParowaniaTowarowCB_SelectedIndexChanged);
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(2, 28);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(79, 18);
            this.radLabel2.TabIndex = 33;
            this.radLabel2.Text = "Pole w sklepie:";
            // 
            // serwisGB
            // 
            this.serwisGB.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.serwisGB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.serwisGB.Controls.Add(this.tableLayoutPanel4);
            this.serwisGB.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.serwisGB.HeaderText = "Serwis";
            this.serwisGB.Location = new System.Drawing.Point(0, 0);
            this.serwisGB.Name = "serwisGB";
            this.serwisGB.Size = new System.Drawing.Size(540, 238);
            this.serwisGB.TabIndex = 22;
            this.serwisGB.Text = "Serwis";
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.serwisGB.GetChildAt(0).GetChildAt(1))).GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.serwisGB.GetChildAt(0).GetChildAt(1))).Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Controls.Add(this.wyczyscDaneProducentowBtn, 1, 4);
            this.tableLayoutPanel4.Controls.Add(this.konfRaportowaniaEmailBtn, 0, 6);
            this.tableLayoutPanel4.Controls.Add(this.TrybSerwisowyChB, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.wyczyscLogiBtn, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.wyczyscDaneGrupTowarowychBtn, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.otworzFolderZLogamiBtn, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.wyczyscDaneTowarowBtn, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.wyczyscDaneFakturBtn, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.wyczyscDaneZamowienBtn, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.wyczyscDaneZdjecBtn, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.utworzKopieUstawienProgramuBtn, 0, 5);
            this.tableLayoutPanel4.Controls.Add(this.przywrocUstawieniaZKopiiBtn, 1, 5);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(2, 18);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 8;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(536, 218);
            this.tableLayoutPanel4.TabIndex = 30;
            // 
            // wyczyscDaneProducentowBtn
            // 
            this.wyczyscDaneProducentowBtn.Enabled = false;
            this.wyczyscDaneProducentowBtn.Location = new System.Drawing.Point(271, 127);
            this.wyczyscDaneProducentowBtn.Name = "wyczyscDaneProducentowBtn";
            this.wyczyscDaneProducentowBtn.Size = new System.Drawing.Size(262, 25);
            this.wyczyscDaneProducentowBtn.TabIndex = 42;
            this.wyczyscDaneProducentowBtn.Text = "Wyczyść dane producentów lokalne";
            this.wyczyscDaneProducentowBtn.Click += new System.EventHandler(this.wyczyscDaneProducentowBtn_Click);
            // 
            // TrybSerwisowyChB
            // 
            this.TrybSerwisowyChB.Location = new System.Drawing.Point(3, 3);
            this.TrybSerwisowyChB.Name = "TrybSerwisowyChB";
            this.TrybSerwisowyChB.Size = new System.Drawing.Size(96, 18);
            this.TrybSerwisowyChB.TabIndex = 0;
            this.TrybSerwisowyChB.Text = "Tryb serwisowy";
            this.TrybSerwisowyChB.CheckStateChanging += new Telerik.WinControls.UI.CheckStateChangingEventHandler(this.TrybSerwisowyChB_CheckStateChanging);
            this.TrybSerwisowyChB.CheckStateChanged += new System.EventHandler(this.TrybSerwisowyChB_CheckStateChanged);
            // 
            // wyczyscLogiBtn
            // 
            this.wyczyscLogiBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wyczyscLogiBtn.Location = new System.Drawing.Point(271, 34);
            this.wyczyscLogiBtn.Name = "wyczyscLogiBtn";
            this.wyczyscLogiBtn.Size = new System.Drawing.Size(262, 25);
            this.wyczyscLogiBtn.TabIndex = 33;
            this.wyczyscLogiBtn.Text = "Wyczyść logi";
            this.wyczyscLogiBtn.Click += new System.EventHandler(this.wyczyscLogiBtn_Click);
            // 
            // wyczyscDaneGrupTowarowychBtn
            // 
            this.wyczyscDaneGrupTowarowychBtn.Enabled = false;
            this.wyczyscDaneGrupTowarowychBtn.Location = new System.Drawing.Point(3, 65);
            this.wyczyscDaneGrupTowarowychBtn.Name = "wyczyscDaneGrupTowarowychBtn";
            this.wyczyscDaneGrupTowarowychBtn.Size = new System.Drawing.Size(262, 25);
            this.wyczyscDaneGrupTowarowychBtn.TabIndex = 36;
            this.wyczyscDaneGrupTowarowychBtn.Text = "Wyczyść dane grup towarowych lokalne";
            this.wyczyscDaneGrupTowarowychBtn.Click += new System.EventHandler(this.wyczyscDaneGrupTowarowychBtn_Click);
            // 
            // otworzFolderZLogamiBtn
            // 
            this.otworzFolderZLogamiBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.otworzFolderZLogamiBtn.Location = new System.Drawing.Point(3, 34);
            this.otworzFolderZLogamiBtn.Name = "otworzFolderZLogamiBtn";
            this.otworzFolderZLogamiBtn.Size = new System.Drawing.Size(262, 25);
            this.otworzFolderZLogamiBtn.TabIndex = 32;
            this.otworzFolderZLogamiBtn.Text = "Otwórz folder z logami";
            this.otworzFolderZLogamiBtn.Click += new System.EventHandler(this.otworzFolderZLogamiBtn_Click);
            // 
            // wyczyscDaneTowarowBtn
            // 
            this.wyczyscDaneTowarowBtn.Enabled = false;
            this.wyczyscDaneTowarowBtn.Location = new System.Drawing.Point(271, 65);
            this.wyczyscDaneTowarowBtn.Name = "wyczyscDaneTowarowBtn";
            this.wyczyscDaneTowarowBtn.Size = new System.Drawing.Size(262, 25);
            this.wyczyscDaneTowarowBtn.TabIndex = 37;
            this.wyczyscDaneTowarowBtn.Text = "Wyczyść dane towarów lokalne";
            this.wyczyscDaneTowarowBtn.Click += new System.EventHandler(this.wyczyscDaneTowarowBtn_Click);
            // 
            // wyczyscDaneFakturBtn
            // 
            this.wyczyscDaneFakturBtn.Enabled = false;
            this.wyczyscDaneFakturBtn.Location = new System.Drawing.Point(271, 96);
            this.wyczyscDaneFakturBtn.Name = "wyczyscDaneFakturBtn";
            this.wyczyscDaneFakturBtn.Size = new System.Drawing.Size(262, 25);
            this.wyczyscDaneFakturBtn.TabIndex = 39;
            this.wyczyscDaneFakturBtn.Text = "Wyczyść dane faktur lokalne";
            this.wyczyscDaneFakturBtn.Click += new System.EventHandler(this.wyczyscDaneFakturBtn_Click);
            // 
            // wyczyscDaneZamowienBtn
            // 
            this.wyczyscDaneZamowienBtn.Enabled = false;
            this.wyczyscDaneZamowienBtn.Location = new System.Drawing.Point(3, 96);
            this.wyczyscDaneZamowienBtn.Name = "wyczyscDaneZamowienBtn";
            this.wyczyscDaneZamowienBtn.Size = new System.Drawing.Size(262, 25);
            this.wyczyscDaneZamowienBtn.TabIndex = 40;
            this.wyczyscDaneZamowienBtn.Text = "Wyczyść dane zamówień lokalne";
            this.wyczyscDaneZamowienBtn.Click += new System.EventHandler(this.wyczyscDaneZamowienBtn_Click);
            // 
            // wyczyscDaneZdjecBtn
            // 
            this.wyczyscDaneZdjecBtn.Enabled = false;
            this.wyczyscDaneZdjecBtn.Location = new System.Drawing.Point(3, 127);
            this.wyczyscDaneZdjecBtn.Name = "wyczyscDaneZdjecBtn";
            this.wyczyscDaneZdjecBtn.Size = new System.Drawing.Size(262, 25);
            this.wyczyscDaneZdjecBtn.TabIndex = 38;
            this.wyczyscDaneZdjecBtn.Text = "Wyczyść dane zdjęć lokalne";
            this.wyczyscDaneZdjecBtn.Click += new System.EventHandler(this.wyczyscDaneZdjecBtn_Click);
            // 
            // utworzKopieUstawienProgramuBtn
            // 
            this.utworzKopieUstawienProgramuBtn.Enabled = false;
            this.utworzKopieUstawienProgramuBtn.Location = new System.Drawing.Point(3, 158);
            this.utworzKopieUstawienProgramuBtn.Name = "utworzKopieUstawienProgramuBtn";
            this.utworzKopieUstawienProgramuBtn.Size = new System.Drawing.Size(262, 25);
            this.utworzKopieUstawienProgramuBtn.TabIndex = 43;
            this.utworzKopieUstawienProgramuBtn.Text = "Utwórz kopię ustawień programu";
            this.utworzKopieUstawienProgramuBtn.Click += new System.EventHandler(this.utworzKopieUstawienProgramuBtn_Click);
            // 
            // przywrocUstawieniaZKopiiBtn
            // 
            this.przywrocUstawieniaZKopiiBtn.Enabled = false;
            this.przywrocUstawieniaZKopiiBtn.Location = new System.Drawing.Point(271, 158);
            this.przywrocUstawieniaZKopiiBtn.Name = "przywrocUstawieniaZKopiiBtn";
            this.przywrocUstawieniaZKopiiBtn.Size = new System.Drawing.Size(262, 25);
            this.przywrocUstawieniaZKopiiBtn.TabIndex = 44;
            this.przywrocUstawieniaZKopiiBtn.Text = "Przywróć ustawienia z kopii";
            this.przywrocUstawieniaZKopiiBtn.Click += new System.EventHandler(this.przywrocUstawieniaZKopiiBtn_Click);
            // 
            // konfRaportowaniaEmailBtn
            // 
            this.konfRaportowaniaEmailBtn.Location = new System.Drawing.Point(3, 189);
            this.konfRaportowaniaEmailBtn.Name = "konfRaportowaniaEmailBtn";
            this.konfRaportowaniaEmailBtn.Size = new System.Drawing.Size(262, 25);
            this.konfRaportowaniaEmailBtn.TabIndex = 41;
            this.konfRaportowaniaEmailBtn.Text = "Konfiguracja raportowania email";
            this.konfRaportowaniaEmailBtn.Click += new System.EventHandler(this.konfRaportowaniaEmailBtn_Click);
            // 
            // SerwisUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radScrollablePanel1);
            this.Name = "SerwisUC";
            this.Size = new System.Drawing.Size(1203, 542);
            this.Load += new System.EventHandler(this.SerwisUC_Load);
            this.radScrollablePanel1.PanelContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radScrollablePanel1)).EndInit();
            this.radScrollablePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctiTestModeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.testBtn)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox4)).EndInit();
            this.radGroupBox4.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.usunUslugeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zatrzymajUslugeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wznowUslugeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utworzNowaUslugeBtn)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.parujGrupyTowaroweBtn)).EndInit();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listaNiesparowanychGrupTowarowychBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listaSparowanychGrupTowarowychBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SerwisPytajPrzedUsunieciemPowiazanTowarowChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SerwisParujWariantyChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SerwisUsuwajNieaktualneParowaniaTowarowChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listaNiesparowanychTowarowBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listaSparowanychTowarowBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parujTowaryBtn)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SerwisPoleWSklepieParowaniaTowarowCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SerwisPoleErpParowaniaTowarowCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.serwisGB)).EndInit();
            this.serwisGB.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wyczyscDaneProducentowBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrybSerwisowyChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wyczyscLogiBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wyczyscDaneGrupTowarowychBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.otworzFolderZLogamiBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wyczyscDaneTowarowBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wyczyscDaneFakturBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wyczyscDaneZamowienBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wyczyscDaneZdjecBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utworzKopieUstawienProgramuBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.przywrocUstawieniaZKopiiBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.konfRaportowaniaEmailBtn)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Telerik.WinControls.UI.RadScrollablePanel radScrollablePanel1;
        private System.Windows.Forms.Panel panel2;
        private Telerik.WinControls.UI.RadGroupBox serwisGB;
        private Telerik.WinControls.UI.RadCheckBox TrybSerwisowyChB;
        private Telerik.WinControls.UI.RadButton otworzFolderZLogamiBtn;
        private Telerik.WinControls.UI.RadButton wyczyscLogiBtn;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private Telerik.WinControls.UI.RadButton parujTowaryBtn;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadDropDownList SerwisPoleWSklepieParowaniaTowarowCB;
        private Telerik.WinControls.UI.RadDropDownList SerwisPoleErpParowaniaTowarowCB;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox2;
        private Telerik.WinControls.UI.RadButton parujGrupyTowaroweBtn;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Telerik.WinControls.UI.RadButton usunUslugeBtn;
        private Telerik.WinControls.UI.RadButton zatrzymajUslugeBtn;
        private Telerik.WinControls.UI.RadButton wznowUslugeBtn;
        private Telerik.WinControls.UI.RadButton utworzNowaUslugeBtn;
        private Telerik.WinControls.UI.RadButton wyczyscDaneGrupTowarowychBtn;
        private Telerik.WinControls.UI.RadButton wyczyscDaneTowarowBtn;
        private Telerik.WinControls.UI.RadButton wyczyscDaneFakturBtn;
        private Telerik.WinControls.UI.RadButton wyczyscDaneZamowienBtn;
        private Telerik.WinControls.UI.RadButton wyczyscDaneZdjecBtn;
        private Telerik.WinControls.UI.RadButton listaSparowanychTowarowBtn;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private Telerik.WinControls.UI.RadButton listaSparowanychGrupTowarowychBtn;
        private Telerik.WinControls.UI.RadButton listaNiesparowanychGrupTowarowychBtn;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private Telerik.WinControls.UI.RadCheckBox SerwisParujWariantyChB;
        private Telerik.WinControls.UI.RadButton listaNiesparowanychTowarowBtn;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private Telerik.WinControls.UI.RadButton wyczyscDaneProducentowBtn;
        private Telerik.WinControls.UI.RadCheckBox SerwisPytajPrzedUsunieciemPowiazanTowarowChB;
        private Telerik.WinControls.UI.RadCheckBox SerwisUsuwajNieaktualneParowaniaTowarowChB;
        private System.Windows.Forms.Panel panel3;
        private Telerik.WinControls.UI.RadButton testBtn;
        private System.Windows.Forms.Panel panel5;
        private Telerik.WinControls.UI.RadButton ctiTestModeBtn;
        private Telerik.WinControls.UI.RadButton utworzKopieUstawienProgramuBtn;
        private Telerik.WinControls.UI.RadButton przywrocUstawieniaZKopiiBtn;
        private Telerik.WinControls.UI.RadButton konfRaportowaniaEmailBtn;
    }
}
