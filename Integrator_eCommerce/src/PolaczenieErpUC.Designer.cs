namespace Integrator_eCommerce
{
    partial class PolaczenieErpUC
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
            this.mssqlSerwerCB = new Telerik.WinControls.UI.RadDropDownList();
            this.radScrollablePanel1 = new Telerik.WinControls.UI.RadScrollablePanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radGroupBox3 = new Telerik.WinControls.UI.RadGroupBox();
            this.licencjaTrescTxtBox = new Telerik.WinControls.UI.RadTextBox();
            this.wczytajPlikLicencjiBtn = new Telerik.WinControls.UI.RadButton();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.daneLogowaniaXLPanel = new System.Windows.Forms.Panel();
            this.erpWyborWersjiApiBtn = new Telerik.WinControls.UI.RadButton();
            this.ErpSerwerKluczaTxtBox = new Telerik.WinControls.UI.RadTextBox();
            this.ErpSerwerKluczaZgodnyMssqlRB = new Telerik.WinControls.UI.RadRadioButton();
            this.ErpSerwerKluczaWlasnyRB = new Telerik.WinControls.UI.RadRadioButton();
            this.erpTestujPolaczenieBtn = new Telerik.WinControls.UI.RadButton();
            this.erpHasloTxtBox = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel8 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel9 = new Telerik.WinControls.UI.RadLabel();
            this.erpUserTxtBox = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel10 = new Telerik.WinControls.UI.RadLabel();
            this.erpFirmaTxtBox = new Telerik.WinControls.UI.RadTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.mssqlGB = new Telerik.WinControls.UI.RadGroupBox();
            this.testujPolaczenieMssqlBtn = new Telerik.WinControls.UI.RadButton();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.mssqlBazaDanychCB = new Telerik.WinControls.UI.RadDropDownList();
            this.mssqlHasloTxtBox = new Telerik.WinControls.UI.RadTextBox();
            this.bazaKonfLabel = new Telerik.WinControls.UI.RadLabel();
            this.mssqlBazaKonfiguracyjnaCB = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.mssqlUserTxtBox = new Telerik.WinControls.UI.RadTextBox();
            this.MssqlLoginHasloRB = new Telerik.WinControls.UI.RadRadioButton();
            this.mssqlNTRB = new Telerik.WinControls.UI.RadRadioButton();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.object_7e4bfea3_7533_4e68_8cf7_def77c70a6ac = new Telerik.WinControls.RootRadElement();
            this.ErpSerwerModulHandelPlusChB = new Telerik.WinControls.UI.RadCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.mssqlSerwerCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radScrollablePanel1)).BeginInit();
            this.radScrollablePanel1.PanelContainer.SuspendLayout();
            this.radScrollablePanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).BeginInit();
            this.radGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.licencjaTrescTxtBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wczytajPlikLicencjiBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            this.daneLogowaniaXLPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.erpWyborWersjiApiBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErpSerwerKluczaTxtBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErpSerwerKluczaZgodnyMssqlRB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErpSerwerKluczaWlasnyRB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpTestujPolaczenieBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpHasloTxtBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpUserTxtBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpFirmaTxtBox)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mssqlGB)).BeginInit();
            this.mssqlGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.testujPolaczenieMssqlBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mssqlBazaDanychCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mssqlHasloTxtBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bazaKonfLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mssqlBazaKonfiguracyjnaCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mssqlUserTxtBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MssqlLoginHasloRB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mssqlNTRB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErpSerwerModulHandelPlusChB)).BeginInit();
            this.SuspendLayout();
            // 
            // mssqlSerwerCB
            // 
            this.mssqlSerwerCB.DropDownAnimationEnabled = true;
            this.mssqlSerwerCB.Location = new System.Drawing.Point(124, 21);
            this.mssqlSerwerCB.Name = "mssqlSerwerCB";
            this.mssqlSerwerCB.Size = new System.Drawing.Size(411, 20);
            this.mssqlSerwerCB.TabIndex = 0;
            this.mssqlSerwerCB.TextChanged += new System.EventHandler(this.mssqlSerwerCB_TextChanged);
            this.mssqlSerwerCB.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.mssqlSerwerCB_SelectedIndexChanged);
            // 
            // radScrollablePanel1
            // 
            this.radScrollablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radScrollablePanel1.Location = new System.Drawing.Point(0, 0);
            this.radScrollablePanel1.Name = "radScrollablePanel1";
            // 
            // radScrollablePanel1.PanelContainer
            // 
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.panel2);
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.panel1);
            this.radScrollablePanel1.PanelContainer.Size = new System.Drawing.Size(1232, 371);
            this.radScrollablePanel1.Size = new System.Drawing.Size(1234, 373);
            this.radScrollablePanel1.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radGroupBox3);
            this.panel2.Controls.Add(this.radGroupBox2);
            this.panel2.Location = new System.Drawing.Point(544, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(540, 355);
            this.panel2.TabIndex = 24;
            // 
            // radGroupBox3
            // 
            this.radGroupBox3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radGroupBox3.Controls.Add(this.licencjaTrescTxtBox);
            this.radGroupBox3.Controls.Add(this.wczytajPlikLicencjiBtn);
            this.radGroupBox3.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.radGroupBox3.HeaderText = "Licencja";
            this.radGroupBox3.Location = new System.Drawing.Point(0, 230);
            this.radGroupBox3.Name = "radGroupBox3";
            this.radGroupBox3.Size = new System.Drawing.Size(540, 119);
            this.radGroupBox3.TabIndex = 25;
            this.radGroupBox3.Text = "Licencja";
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.radGroupBox3.GetChildAt(0).GetChildAt(1))).GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.radGroupBox3.GetChildAt(0).GetChildAt(1))).Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            // 
            // licencjaTrescTxtBox
            // 
            this.licencjaTrescTxtBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.licencjaTrescTxtBox.Location = new System.Drawing.Point(2, 18);
            this.licencjaTrescTxtBox.Multiline = true;
            this.licencjaTrescTxtBox.Name = "licencjaTrescTxtBox";
            this.licencjaTrescTxtBox.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.licencjaTrescTxtBox.ReadOnly = true;
            // 
            // 
            // 
            this.licencjaTrescTxtBox.RootElement.StretchVertically = true;
            this.licencjaTrescTxtBox.Size = new System.Drawing.Size(536, 75);
            this.licencjaTrescTxtBox.TabIndex = 3;
            // 
            // wczytajPlikLicencjiBtn
            // 
            this.wczytajPlikLicencjiBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.wczytajPlikLicencjiBtn.Location = new System.Drawing.Point(2, 93);
            this.wczytajPlikLicencjiBtn.Name = "wczytajPlikLicencjiBtn";
            this.wczytajPlikLicencjiBtn.Size = new System.Drawing.Size(536, 24);
            this.wczytajPlikLicencjiBtn.TabIndex = 23;
            this.wczytajPlikLicencjiBtn.Text = "Wczytaj plik licencji";
            this.wczytajPlikLicencjiBtn.Click += new System.EventHandler(this.wczytajPlikLicencjiBtn_Click);
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radGroupBox2.Controls.Add(this.ErpSerwerModulHandelPlusChB);
            this.radGroupBox2.Controls.Add(this.daneLogowaniaXLPanel);
            this.radGroupBox2.Controls.Add(this.erpTestujPolaczenieBtn);
            this.radGroupBox2.Controls.Add(this.erpHasloTxtBox);
            this.radGroupBox2.Controls.Add(this.radLabel8);
            this.radGroupBox2.Controls.Add(this.radLabel9);
            this.radGroupBox2.Controls.Add(this.erpUserTxtBox);
            this.radGroupBox2.Controls.Add(this.radLabel10);
            this.radGroupBox2.Controls.Add(this.erpFirmaTxtBox);
            this.radGroupBox2.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.radGroupBox2.HeaderText = "Dane logowania ERP";
            this.radGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Size = new System.Drawing.Size(540, 224);
            this.radGroupBox2.TabIndex = 21;
            this.radGroupBox2.Text = "Dane logowania ERP";
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.radGroupBox2.GetChildAt(0).GetChildAt(1))).GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.radGroupBox2.GetChildAt(0).GetChildAt(1))).Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            // 
            // daneLogowaniaXLPanel
            // 
            this.daneLogowaniaXLPanel.Controls.Add(this.erpWyborWersjiApiBtn);
            this.daneLogowaniaXLPanel.Controls.Add(this.ErpSerwerKluczaTxtBox);
            this.daneLogowaniaXLPanel.Controls.Add(this.ErpSerwerKluczaZgodnyMssqlRB);
            this.daneLogowaniaXLPanel.Controls.Add(this.ErpSerwerKluczaWlasnyRB);
            this.daneLogowaniaXLPanel.Location = new System.Drawing.Point(2, 117);
            this.daneLogowaniaXLPanel.Name = "daneLogowaniaXLPanel";
            this.daneLogowaniaXLPanel.Size = new System.Drawing.Size(536, 76);
            this.daneLogowaniaXLPanel.TabIndex = 25;
            this.daneLogowaniaXLPanel.Visible = false;
            // 
            // erpWyborWersjiApiBtn
            // 
            this.erpWyborWersjiApiBtn.Location = new System.Drawing.Point(10, 50);
            this.erpWyborWersjiApiBtn.Name = "erpWyborWersjiApiBtn";
            this.erpWyborWersjiApiBtn.Size = new System.Drawing.Size(138, 24);
            this.erpWyborWersjiApiBtn.TabIndex = 27;
            this.erpWyborWersjiApiBtn.Text = "Wybór wersji ERP XL";
            this.erpWyborWersjiApiBtn.Click += new System.EventHandler(this.erpWyborWersjiApiBtn_Click);
            // 
            // ErpSerwerKluczaTxtBox
            // 
            this.ErpSerwerKluczaTxtBox.Enabled = false;
            this.ErpSerwerKluczaTxtBox.Location = new System.Drawing.Point(141, 25);
            this.ErpSerwerKluczaTxtBox.Name = "ErpSerwerKluczaTxtBox";
            this.ErpSerwerKluczaTxtBox.Size = new System.Drawing.Size(392, 20);
            this.ErpSerwerKluczaTxtBox.TabIndex = 26;
            this.ErpSerwerKluczaTxtBox.TextChanged += new System.EventHandler(this.ErpSerwerKluczaTxtBox_TextChanged);
            // 
            // ErpSerwerKluczaZgodnyMssqlRB
            // 
            this.ErpSerwerKluczaZgodnyMssqlRB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ErpSerwerKluczaZgodnyMssqlRB.Location = new System.Drawing.Point(10, 3);
            this.ErpSerwerKluczaZgodnyMssqlRB.Name = "ErpSerwerKluczaZgodnyMssqlRB";
            this.ErpSerwerKluczaZgodnyMssqlRB.Size = new System.Drawing.Size(227, 18);
            this.ErpSerwerKluczaZgodnyMssqlRB.TabIndex = 24;
            this.ErpSerwerKluczaZgodnyMssqlRB.Text = "Serwer klucza zgodny z serwerem MSSQL";
            this.ErpSerwerKluczaZgodnyMssqlRB.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.ErpSerwerKluczaZgodnyMssqlRB.CheckStateChanged += new System.EventHandler(this.ErpSerwerKluczaZgodnyMssqlRB_CheckStateChanged);
            // 
            // ErpSerwerKluczaWlasnyRB
            // 
            this.ErpSerwerKluczaWlasnyRB.Location = new System.Drawing.Point(10, 26);
            this.ErpSerwerKluczaWlasnyRB.Name = "ErpSerwerKluczaWlasnyRB";
            this.ErpSerwerKluczaWlasnyRB.Size = new System.Drawing.Size(129, 18);
            this.ErpSerwerKluczaWlasnyRB.TabIndex = 25;
            this.ErpSerwerKluczaWlasnyRB.TabStop = false;
            this.ErpSerwerKluczaWlasnyRB.Text = "Własny serwer klucza:";
            // 
            // erpTestujPolaczenieBtn
            // 
            this.erpTestujPolaczenieBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.erpTestujPolaczenieBtn.Location = new System.Drawing.Point(2, 198);
            this.erpTestujPolaczenieBtn.Name = "erpTestujPolaczenieBtn";
            this.erpTestujPolaczenieBtn.Size = new System.Drawing.Size(536, 24);
            this.erpTestujPolaczenieBtn.TabIndex = 23;
            this.erpTestujPolaczenieBtn.Text = "Testuj połączenie";
            this.erpTestujPolaczenieBtn.Click += new System.EventHandler(this.erpTestujPolaczenieBtn_Click);
            // 
            // erpHasloTxtBox
            // 
            this.erpHasloTxtBox.Location = new System.Drawing.Point(118, 73);
            this.erpHasloTxtBox.Name = "erpHasloTxtBox";
            this.erpHasloTxtBox.PasswordChar = '*';
            this.erpHasloTxtBox.Size = new System.Drawing.Size(417, 20);
            this.erpHasloTxtBox.TabIndex = 8;
            this.erpHasloTxtBox.TextChanged += new System.EventHandler(this.erpHasloTxtBox_TextChanged);
            // 
            // radLabel8
            // 
            this.radLabel8.Location = new System.Drawing.Point(9, 71);
            this.radLabel8.Name = "radLabel8";
            this.radLabel8.Size = new System.Drawing.Size(37, 18);
            this.radLabel8.TabIndex = 7;
            this.radLabel8.Text = "Hasło:";
            // 
            // radLabel9
            // 
            this.radLabel9.Location = new System.Drawing.Point(9, 47);
            this.radLabel9.Name = "radLabel9";
            this.radLabel9.Size = new System.Drawing.Size(66, 18);
            this.radLabel9.TabIndex = 6;
            this.radLabel9.Text = "Użytkownik:";
            // 
            // erpUserTxtBox
            // 
            this.erpUserTxtBox.Location = new System.Drawing.Point(118, 47);
            this.erpUserTxtBox.Name = "erpUserTxtBox";
            this.erpUserTxtBox.Size = new System.Drawing.Size(417, 20);
            this.erpUserTxtBox.TabIndex = 5;
            this.erpUserTxtBox.TextChanged += new System.EventHandler(this.erpUserTxtBox_TextChanged);
            // 
            // radLabel10
            // 
            this.radLabel10.Location = new System.Drawing.Point(9, 23);
            this.radLabel10.Name = "radLabel10";
            this.radLabel10.Size = new System.Drawing.Size(36, 18);
            this.radLabel10.TabIndex = 4;
            this.radLabel10.Text = "Firma:";
            // 
            // erpFirmaTxtBox
            // 
            this.erpFirmaTxtBox.Location = new System.Drawing.Point(118, 23);
            this.erpFirmaTxtBox.Name = "erpFirmaTxtBox";
            this.erpFirmaTxtBox.Size = new System.Drawing.Size(417, 20);
            this.erpFirmaTxtBox.TabIndex = 3;
            this.erpFirmaTxtBox.TextChanged += new System.EventHandler(this.erpFirmaTxtBox_TextChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.mssqlGB);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(540, 203);
            this.panel1.TabIndex = 23;
            // 
            // mssqlGB
            // 
            this.mssqlGB.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.mssqlGB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mssqlGB.Controls.Add(this.testujPolaczenieMssqlBtn);
            this.mssqlGB.Controls.Add(this.radLabel5);
            this.mssqlGB.Controls.Add(this.radLabel4);
            this.mssqlGB.Controls.Add(this.mssqlBazaDanychCB);
            this.mssqlGB.Controls.Add(this.mssqlHasloTxtBox);
            this.mssqlGB.Controls.Add(this.bazaKonfLabel);
            this.mssqlGB.Controls.Add(this.mssqlBazaKonfiguracyjnaCB);
            this.mssqlGB.Controls.Add(this.radLabel3);
            this.mssqlGB.Controls.Add(this.mssqlUserTxtBox);
            this.mssqlGB.Controls.Add(this.MssqlLoginHasloRB);
            this.mssqlGB.Controls.Add(this.mssqlNTRB);
            this.mssqlGB.Controls.Add(this.radLabel2);
            this.mssqlGB.Controls.Add(this.radLabel1);
            this.mssqlGB.Controls.Add(this.mssqlSerwerCB);
            this.mssqlGB.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.mssqlGB.HeaderText = "MSSQL";
            this.mssqlGB.Location = new System.Drawing.Point(0, 0);
            this.mssqlGB.Name = "mssqlGB";
            this.mssqlGB.Size = new System.Drawing.Size(540, 197);
            this.mssqlGB.TabIndex = 20;
            this.mssqlGB.Text = "MSSQL";
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.mssqlGB.GetChildAt(0).GetChildAt(1))).GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.mssqlGB.GetChildAt(0).GetChildAt(1))).Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            ((Telerik.WinControls.Primitives.TextPrimitive)(this.mssqlGB.GetChildAt(0).GetChildAt(1).GetChildAt(2).GetChildAt(1))).Text = "MSSQL";
            ((Telerik.WinControls.Primitives.TextPrimitive)(this.mssqlGB.GetChildAt(0).GetChildAt(1).GetChildAt(2).GetChildAt(1))).LineLimit = false;
            ((Telerik.WinControls.Primitives.TextPrimitive)(this.mssqlGB.GetChildAt(0).GetChildAt(1).GetChildAt(2).GetChildAt(1))).Margin = new System.Windows.Forms.Padding(0);
            ((Telerik.WinControls.Primitives.TextPrimitive)(this.mssqlGB.GetChildAt(0).GetChildAt(1).GetChildAt(2).GetChildAt(1))).Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // testujPolaczenieMssqlBtn
            // 
            this.testujPolaczenieMssqlBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.testujPolaczenieMssqlBtn.Location = new System.Drawing.Point(2, 171);
            this.testujPolaczenieMssqlBtn.Name = "testujPolaczenieMssqlBtn";
            this.testujPolaczenieMssqlBtn.Size = new System.Drawing.Size(536, 24);
            this.testujPolaczenieMssqlBtn.TabIndex = 22;
            this.testujPolaczenieMssqlBtn.Text = "Testuj połączenie";
            this.testujPolaczenieMssqlBtn.Click += new System.EventHandler(this.testujPolaczenieMssqlBtn_Click);
            // 
            // radLabel5
            // 
            this.radLabel5.Location = new System.Drawing.Point(9, 145);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(71, 18);
            this.radLabel5.TabIndex = 7;
            this.radLabel5.Text = "Baza danych:";
            // 
            // radLabel4
            // 
            this.radLabel4.Location = new System.Drawing.Point(9, 95);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(37, 18);
            this.radLabel4.TabIndex = 6;
            this.radLabel4.Text = "Hasło:";
            // 
            // mssqlBazaDanychCB
            // 
            this.mssqlBazaDanychCB.DropDownAnimationEnabled = true;
            this.mssqlBazaDanychCB.Location = new System.Drawing.Point(124, 145);
            this.mssqlBazaDanychCB.Name = "mssqlBazaDanychCB";
            this.mssqlBazaDanychCB.Size = new System.Drawing.Size(411, 20);
            this.mssqlBazaDanychCB.TabIndex = 8;
            this.mssqlBazaDanychCB.PopupOpened += new System.EventHandler(this.mssqlBazaDanychCB_PopupOpened);
            this.mssqlBazaDanychCB.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.mssqlBazaDanychCB_SelectedIndexChanged);
            // 
            // mssqlHasloTxtBox
            // 
            this.mssqlHasloTxtBox.Location = new System.Drawing.Point(124, 95);
            this.mssqlHasloTxtBox.Name = "mssqlHasloTxtBox";
            this.mssqlHasloTxtBox.PasswordChar = '*';
            this.mssqlHasloTxtBox.Size = new System.Drawing.Size(411, 20);
            this.mssqlHasloTxtBox.TabIndex = 5;
            this.mssqlHasloTxtBox.TextChanged += new System.EventHandler(this.mssqlHasloTxtBox_TextChanged);
            // 
            // bazaKonfLabel
            // 
            this.bazaKonfLabel.Location = new System.Drawing.Point(9, 121);
            this.bazaKonfLabel.Name = "bazaKonfLabel";
            this.bazaKonfLabel.Size = new System.Drawing.Size(108, 18);
            this.bazaKonfLabel.TabIndex = 9;
            this.bazaKonfLabel.Text = "Baza konfiguracyjna:";
            // 
            // mssqlBazaKonfiguracyjnaCB
            // 
            this.mssqlBazaKonfiguracyjnaCB.DropDownAnimationEnabled = true;
            this.mssqlBazaKonfiguracyjnaCB.Location = new System.Drawing.Point(124, 121);
            this.mssqlBazaKonfiguracyjnaCB.Name = "mssqlBazaKonfiguracyjnaCB";
            this.mssqlBazaKonfiguracyjnaCB.Size = new System.Drawing.Size(411, 20);
            this.mssqlBazaKonfiguracyjnaCB.TabIndex = 10;
            this.mssqlBazaKonfiguracyjnaCB.PopupOpened += new System.EventHandler(this.mssqlBazaKonfiguracyjnaCB_PopupOpened);
            this.mssqlBazaKonfiguracyjnaCB.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.mssqlBazaKonfiguracyjnaCB_SelectedIndexChanged);
            // 
            // radLabel3
            // 
            this.radLabel3.Location = new System.Drawing.Point(9, 71);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(66, 18);
            this.radLabel3.TabIndex = 4;
            this.radLabel3.Text = "Użytkownik:";
            // 
            // mssqlUserTxtBox
            // 
            this.mssqlUserTxtBox.Location = new System.Drawing.Point(124, 71);
            this.mssqlUserTxtBox.Name = "mssqlUserTxtBox";
            this.mssqlUserTxtBox.Size = new System.Drawing.Size(411, 20);
            this.mssqlUserTxtBox.TabIndex = 3;
            this.mssqlUserTxtBox.TextChanged += new System.EventHandler(this.mssqlUserTxtBox_TextChanged);
            // 
            // MssqlLoginHasloRB
            // 
            this.MssqlLoginHasloRB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MssqlLoginHasloRB.Location = new System.Drawing.Point(306, 47);
            this.MssqlLoginHasloRB.Name = "MssqlLoginHasloRB";
            this.MssqlLoginHasloRB.Size = new System.Drawing.Size(84, 18);
            this.MssqlLoginHasloRB.TabIndex = 2;
            this.MssqlLoginHasloRB.Text = "Login i hasło";
            this.MssqlLoginHasloRB.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // mssqlNTRB
            // 
            this.mssqlNTRB.Location = new System.Drawing.Point(124, 47);
            this.mssqlNTRB.Name = "mssqlNTRB";
            this.mssqlNTRB.Size = new System.Drawing.Size(163, 18);
            this.mssqlNTRB.TabIndex = 2;
            this.mssqlNTRB.TabStop = false;
            this.mssqlNTRB.Text = "Logowanie zintegrowane NT";
            this.mssqlNTRB.CheckStateChanged += new System.EventHandler(this.mssqlNTRB_CheckStateChanged);
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(9, 45);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(85, 18);
            this.radLabel2.TabIndex = 1;
            this.radLabel2.Text = "Tryb logowania:";
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(9, 21);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(43, 18);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = "Serwer:";
            // 
            // object_7e4bfea3_7533_4e68_8cf7_def77c70a6ac
            // 
            this.object_7e4bfea3_7533_4e68_8cf7_def77c70a6ac.Name = "object_7e4bfea3_7533_4e68_8cf7_def77c70a6ac";
            this.object_7e4bfea3_7533_4e68_8cf7_def77c70a6ac.StretchHorizontally = true;
            this.object_7e4bfea3_7533_4e68_8cf7_def77c70a6ac.StretchVertically = true;
            // 
            // ErpSerwerModulHandelPlusChB
            // 
            this.ErpSerwerModulHandelPlusChB.Location = new System.Drawing.Point(13, 93);
            this.ErpSerwerModulHandelPlusChB.Name = "ErpSerwerModulHandelPlusChB";
            this.ErpSerwerModulHandelPlusChB.Size = new System.Drawing.Size(115, 18);
            this.ErpSerwerModulHandelPlusChB.TabIndex = 26;
            this.ErpSerwerModulHandelPlusChB.Text = "moduł Handel Plus";
            this.ErpSerwerModulHandelPlusChB.CheckStateChanged += new System.EventHandler(this.ErpSerwerModulHandelPlusChB_CheckStateChanged);
            // 
            // PolaczenieErpUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radScrollablePanel1);
            this.Name = "PolaczenieErpUC";
            this.Size = new System.Drawing.Size(1234, 373);
            this.Load += new System.EventHandler(this.PolaczenieErpUC_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mssqlSerwerCB)).EndInit();
            this.radScrollablePanel1.PanelContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radScrollablePanel1)).EndInit();
            this.radScrollablePanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).EndInit();
            this.radGroupBox3.ResumeLayout(false);
            this.radGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.licencjaTrescTxtBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wczytajPlikLicencjiBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            this.radGroupBox2.PerformLayout();
            this.daneLogowaniaXLPanel.ResumeLayout(false);
            this.daneLogowaniaXLPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.erpWyborWersjiApiBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErpSerwerKluczaTxtBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErpSerwerKluczaZgodnyMssqlRB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErpSerwerKluczaWlasnyRB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpTestujPolaczenieBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpHasloTxtBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpUserTxtBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpFirmaTxtBox)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mssqlGB)).EndInit();
            this.mssqlGB.ResumeLayout(false);
            this.mssqlGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.testujPolaczenieMssqlBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mssqlBazaDanychCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mssqlHasloTxtBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bazaKonfLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mssqlBazaKonfiguracyjnaCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mssqlUserTxtBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MssqlLoginHasloRB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mssqlNTRB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErpSerwerModulHandelPlusChB)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.RadDropDownList mssqlSerwerCB;
        private Telerik.WinControls.UI.RadScrollablePanel radScrollablePanel1;
        private Telerik.WinControls.UI.RadGroupBox mssqlGB;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadTextBox mssqlUserTxtBox;
        private Telerik.WinControls.UI.RadRadioButton MssqlLoginHasloRB;
        private Telerik.WinControls.UI.RadRadioButton mssqlNTRB;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox2;
        private Telerik.WinControls.UI.RadTextBox erpHasloTxtBox;
        private Telerik.WinControls.UI.RadLabel radLabel8;
        private Telerik.WinControls.UI.RadLabel radLabel9;
        private Telerik.WinControls.UI.RadTextBox erpUserTxtBox;
        private Telerik.WinControls.UI.RadLabel radLabel10;
        private Telerik.WinControls.UI.RadTextBox erpFirmaTxtBox;
        private Telerik.WinControls.UI.RadLabel bazaKonfLabel;
        private Telerik.WinControls.UI.RadDropDownList mssqlBazaKonfiguracyjnaCB;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadDropDownList mssqlBazaDanychCB;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadTextBox mssqlHasloTxtBox;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadButton testujPolaczenieMssqlBtn;
        private Telerik.WinControls.UI.RadButton erpTestujPolaczenieBtn;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox3;
        private Telerik.WinControls.UI.RadTextBox licencjaTrescTxtBox;
        private Telerik.WinControls.UI.RadButton wczytajPlikLicencjiBtn;
        private Telerik.WinControls.RootRadElement object_7e4bfea3_7533_4e68_8cf7_def77c70a6ac;
        private System.Windows.Forms.Panel daneLogowaniaXLPanel;
        private Telerik.WinControls.UI.RadTextBox ErpSerwerKluczaTxtBox;
        private Telerik.WinControls.UI.RadRadioButton ErpSerwerKluczaZgodnyMssqlRB;
        private Telerik.WinControls.UI.RadRadioButton ErpSerwerKluczaWlasnyRB;
        private Telerik.WinControls.UI.RadButton erpWyborWersjiApiBtn;
        private Telerik.WinControls.UI.RadCheckBox ErpSerwerModulHandelPlusChB;
    }
}
