namespace Integrator_eCommerce
{
    partial class KonfiguracjaKontrahentowForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KonfiguracjaKontrahentowForm));
            this.KontrahenciIdentyfikujPoNipChB = new Telerik.WinControls.UI.RadCheckBox();
            this.KontrahenciIdentyfikujPoEmailChB = new Telerik.WinControls.UI.RadCheckBox();
            this.KontrahenciAktualizujKartotekiChB = new Telerik.WinControls.UI.RadCheckBox();
            this.KontrahenciTworzNoweKartotekiRB = new Telerik.WinControls.UI.RadRadioButton();
            this.KontrahenciPrzypisywanieZamDoIstniejacejKartotekiRB = new Telerik.WinControls.UI.RadRadioButton();
            this.KontrahenciDomyslnyKontrahentZamowieniaCB = new Telerik.WinControls.UI.RadDropDownList();
            this.konfTworzeniaNazwyNabywcyBtn = new Telerik.WinControls.UI.RadButton();
            this.konfTworzeniaNazwyOdbiorcyBtn = new Telerik.WinControls.UI.RadButton();
            this.konfTworzeniaKodowKontrahentaBtn = new Telerik.WinControls.UI.RadButton();
            this.KontrahenciObslugaProceduryOssChB = new Telerik.WinControls.UI.RadCheckBox();
            this.konfAdresowKontahentaBtn = new Telerik.WinControls.UI.RadButton();
            this.KontrahenciUstawiajAdresDocelowyChB = new Telerik.WinControls.UI.RadCheckBox();
            this.konfAktualizowanychDanychBtn = new Telerik.WinControls.UI.RadButton();
            this.konfKontrahentaNaZamowieniuBtn = new Telerik.WinControls.UI.RadButton();
            this.konfTworzeniaKntWErpBtn = new Telerik.WinControls.UI.RadButton();
            this.konfKontrahentaNaZamowieniuTrybZapytanieBtn = new Telerik.WinControls.UI.RadButton();
            this.KontrahenciTworzeniePrzypisywanieNaPodstawieZapytaniaRB = new Telerik.WinControls.UI.RadRadioButton();
            this.konfTworzeniaKntWErpTrybZapytanieBtn = new Telerik.WinControls.UI.RadButton();
            this.KontrahenciWycinajPrefiksPLZNipChB = new Telerik.WinControls.UI.RadCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.KontrahenciIdentyfikujPoNipChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KontrahenciIdentyfikujPoEmailChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KontrahenciAktualizujKartotekiChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KontrahenciTworzNoweKartotekiRB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KontrahenciPrzypisywanieZamDoIstniejacejKartotekiRB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KontrahenciDomyslnyKontrahentZamowieniaCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.konfTworzeniaNazwyNabywcyBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.konfTworzeniaNazwyOdbiorcyBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.konfTworzeniaKodowKontrahentaBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KontrahenciObslugaProceduryOssChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.konfAdresowKontahentaBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KontrahenciUstawiajAdresDocelowyChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.konfAktualizowanychDanychBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.konfKontrahentaNaZamowieniuBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.konfTworzeniaKntWErpBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.konfKontrahentaNaZamowieniuTrybZapytanieBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KontrahenciTworzeniePrzypisywanieNaPodstawieZapytaniaRB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.konfTworzeniaKntWErpTrybZapytanieBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KontrahenciWycinajPrefiksPLZNipChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // KontrahenciIdentyfikujPoNipChB
            // 
            this.KontrahenciIdentyfikujPoNipChB.Location = new System.Drawing.Point(12, 12);
            this.KontrahenciIdentyfikujPoNipChB.Name = "KontrahenciIdentyfikujPoNipChB";
            this.KontrahenciIdentyfikujPoNipChB.Size = new System.Drawing.Size(110, 18);
            this.KontrahenciIdentyfikujPoNipChB.TabIndex = 0;
            this.KontrahenciIdentyfikujPoNipChB.Text = "Identyfikuj po NIP";
            this.KontrahenciIdentyfikujPoNipChB.CheckStateChanged += new System.EventHandler(this.KontrahenciIdentyfikujPoNipChB_CheckStateChanged);
            // 
            // KontrahenciIdentyfikujPoEmailChB
            // 
            this.KontrahenciIdentyfikujPoEmailChB.Location = new System.Drawing.Point(12, 36);
            this.KontrahenciIdentyfikujPoEmailChB.Name = "KontrahenciIdentyfikujPoEmailChB";
            this.KontrahenciIdentyfikujPoEmailChB.Size = new System.Drawing.Size(124, 18);
            this.KontrahenciIdentyfikujPoEmailChB.TabIndex = 0;
            this.KontrahenciIdentyfikujPoEmailChB.Text = "Identyfikuj po e-mail";
            this.KontrahenciIdentyfikujPoEmailChB.CheckStateChanged += new System.EventHandler(this.KontrahenciIdentyfikujPoEmailChB_CheckStateChanged);
            // 
            // KontrahenciAktualizujKartotekiChB
            // 
            this.KontrahenciAktualizujKartotekiChB.Location = new System.Drawing.Point(12, 60);
            this.KontrahenciAktualizujKartotekiChB.Name = "KontrahenciAktualizujKartotekiChB";
            this.KontrahenciAktualizujKartotekiChB.Size = new System.Drawing.Size(313, 18);
            this.KontrahenciAktualizujKartotekiChB.TabIndex = 0;
            this.KontrahenciAktualizujKartotekiChB.Text = "Aktualizuj kartoteki kontrahentów, gdy zostaną rozpoznani";
            this.KontrahenciAktualizujKartotekiChB.CheckStateChanged += new System.EventHandler(this.KontrahenciIAktualizujKartotekiChB_CheckStateChanged);
            // 
            // KontrahenciTworzNoweKartotekiRB
            // 
            this.KontrahenciTworzNoweKartotekiRB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.KontrahenciTworzNoweKartotekiRB.Location = new System.Drawing.Point(12, 205);
            this.KontrahenciTworzNoweKartotekiRB.Name = "KontrahenciTworzNoweKartotekiRB";
            this.KontrahenciTworzNoweKartotekiRB.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.KontrahenciTworzNoweKartotekiRB.Size = new System.Drawing.Size(164, 18);
            this.KontrahenciTworzNoweKartotekiRB.TabIndex = 1;
            this.KontrahenciTworzNoweKartotekiRB.Text = "Twórz nowych kontrahentów";
            this.KontrahenciTworzNoweKartotekiRB.CheckStateChanged += new System.EventHandler(this.KontrahenciTworzNoweKartotekiChB_CheckStateChanged);
            // 
            // KontrahenciPrzypisywanieZamDoIstniejacejKartotekiRB
            // 
            this.KontrahenciPrzypisywanieZamDoIstniejacejKartotekiRB.Location = new System.Drawing.Point(12, 265);
            this.KontrahenciPrzypisywanieZamDoIstniejacejKartotekiRB.Name = "KontrahenciPrzypisywanieZamDoIstniejacejKartotekiRB";
            this.KontrahenciPrzypisywanieZamDoIstniejacejKartotekiRB.Size = new System.Drawing.Size(209, 18);
            this.KontrahenciPrzypisywanieZamDoIstniejacejKartotekiRB.TabIndex = 1;
            this.KontrahenciPrzypisywanieZamDoIstniejacejKartotekiRB.TabStop = false;
            this.KontrahenciPrzypisywanieZamDoIstniejacejKartotekiRB.Text = "Przypisuj zamówienia do kontrahenta:";
            this.KontrahenciPrzypisywanieZamDoIstniejacejKartotekiRB.CheckStateChanged += new System.EventHandler(this.KontrahenciPrzypisywanieZamDoIstniejacejKartotekiRB_CheckStateChanged);
            // 
            // KontrahenciDomyslnyKontrahentZamowieniaCB
            // 
            this.KontrahenciDomyslnyKontrahentZamowieniaCB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.KontrahenciDomyslnyKontrahentZamowieniaCB.DropDownAnimationEnabled = true;
            this.KontrahenciDomyslnyKontrahentZamowieniaCB.Enabled = false;
            this.KontrahenciDomyslnyKontrahentZamowieniaCB.Location = new System.Drawing.Point(233, 265);
            this.KontrahenciDomyslnyKontrahentZamowieniaCB.Name = "KontrahenciDomyslnyKontrahentZamowieniaCB";
            this.KontrahenciDomyslnyKontrahentZamowieniaCB.Size = new System.Drawing.Size(168, 20);
            this.KontrahenciDomyslnyKontrahentZamowieniaCB.TabIndex = 2;
            this.KontrahenciDomyslnyKontrahentZamowieniaCB.PopupOpened += new System.EventHandler(this.KontrahenciDomyslnyKontrahentZamowieniaCB_PopupOpened);
            this.KontrahenciDomyslnyKontrahentZamowieniaCB.SelectedValueChanged += new System.EventHandler(this.KontrahenciDomyslnyKontrahentZamowieniaCB_SelectedValueChanged);
            // 
            // konfTworzeniaNazwyNabywcyBtn
            // 
            this.konfTworzeniaNazwyNabywcyBtn.Location = new System.Drawing.Point(12, 440);
            this.konfTworzeniaNazwyNabywcyBtn.Name = "konfTworzeniaNazwyNabywcyBtn";
            this.konfTworzeniaNazwyNabywcyBtn.Size = new System.Drawing.Size(239, 26);
            this.konfTworzeniaNazwyNabywcyBtn.TabIndex = 28;
            this.konfTworzeniaNazwyNabywcyBtn.Text = "Konfiguracja tworzenia nazwy nabywcy";
            this.konfTworzeniaNazwyNabywcyBtn.Click += new System.EventHandler(this.konfTworzeniaNazwyNabywcyBtn_Click);
            // 
            // konfTworzeniaNazwyOdbiorcyBtn
            // 
            this.konfTworzeniaNazwyOdbiorcyBtn.Location = new System.Drawing.Point(12, 472);
            this.konfTworzeniaNazwyOdbiorcyBtn.Name = "konfTworzeniaNazwyOdbiorcyBtn";
            this.konfTworzeniaNazwyOdbiorcyBtn.Size = new System.Drawing.Size(239, 26);
            this.konfTworzeniaNazwyOdbiorcyBtn.TabIndex = 28;
            this.konfTworzeniaNazwyOdbiorcyBtn.Text = "Konfiguracja tworzenia nazwy odbiorcy";
            this.konfTworzeniaNazwyOdbiorcyBtn.Click += new System.EventHandler(this.konfTworzeniaNazwyOdbiorcyBtn_Click);
            // 
            // konfTworzeniaKodowKontrahentaBtn
            // 
            this.konfTworzeniaKodowKontrahentaBtn.Location = new System.Drawing.Point(12, 504);
            this.konfTworzeniaKodowKontrahentaBtn.Name = "konfTworzeniaKodowKontrahentaBtn";
            this.konfTworzeniaKodowKontrahentaBtn.Size = new System.Drawing.Size(239, 26);
            this.konfTworzeniaKodowKontrahentaBtn.TabIndex = 28;
            this.konfTworzeniaKodowKontrahentaBtn.Text = "Konfiguracja tworzenia kodu kontrahenta";
            this.konfTworzeniaKodowKontrahentaBtn.Click += new System.EventHandler(this.konfTworzeniaKodowKontrahentaBtn_Click);
            // 
            // KontrahenciObslugaProceduryOssChB
            // 
            this.KontrahenciObslugaProceduryOssChB.Location = new System.Drawing.Point(12, 122);
            this.KontrahenciObslugaProceduryOssChB.Name = "KontrahenciObslugaProceduryOssChB";
            this.KontrahenciObslugaProceduryOssChB.Size = new System.Drawing.Size(140, 18);
            this.KontrahenciObslugaProceduryOssChB.TabIndex = 29;
            this.KontrahenciObslugaProceduryOssChB.Text = "Obsługa procedury OSS";
            this.KontrahenciObslugaProceduryOssChB.CheckStateChanged += new System.EventHandler(this.KontrahenciObsługaProceduryOssChB_CheckStateChanged);
            // 
            // konfAdresowKontahentaBtn
            // 
            this.konfAdresowKontahentaBtn.Location = new System.Drawing.Point(12, 536);
            this.konfAdresowKontahentaBtn.Name = "konfAdresowKontahentaBtn";
            this.konfAdresowKontahentaBtn.Size = new System.Drawing.Size(239, 26);
            this.konfAdresowKontahentaBtn.TabIndex = 41;
            this.konfAdresowKontahentaBtn.Text = "Konfiguracja adresów kontrahenta";
            this.konfAdresowKontahentaBtn.Visible = false;
            this.konfAdresowKontahentaBtn.Click += new System.EventHandler(this.konfAdresowKontahentaBtn_Click);
            // 
            // KontrahenciUstawiajAdresDocelowyChB
            // 
            this.KontrahenciUstawiajAdresDocelowyChB.Location = new System.Drawing.Point(12, 146);
            this.KontrahenciUstawiajAdresDocelowyChB.Name = "KontrahenciUstawiajAdresDocelowyChB";
            this.KontrahenciUstawiajAdresDocelowyChB.Size = new System.Drawing.Size(143, 18);
            this.KontrahenciUstawiajAdresDocelowyChB.TabIndex = 42;
            this.KontrahenciUstawiajAdresDocelowyChB.Text = "Ustawiaj adres docelowy";
            this.KontrahenciUstawiajAdresDocelowyChB.Visible = false;
            this.KontrahenciUstawiajAdresDocelowyChB.CheckStateChanged += new System.EventHandler(this.KontrahenciUstawiajAdresDocelowyChB_CheckStateChanged);
            // 
            // konfAktualizowanychDanychBtn
            // 
            this.konfAktualizowanychDanychBtn.Enabled = false;
            this.konfAktualizowanychDanychBtn.Location = new System.Drawing.Point(27, 84);
            this.konfAktualizowanychDanychBtn.Name = "konfAktualizowanychDanychBtn";
            this.konfAktualizowanychDanychBtn.Size = new System.Drawing.Size(239, 26);
            this.konfAktualizowanychDanychBtn.TabIndex = 43;
            this.konfAktualizowanychDanychBtn.Text = "Konfiguracja aktualizowanych danych ";
            this.konfAktualizowanychDanychBtn.Click += new System.EventHandler(this.konfAktualizowanychDanychBtn_Click);
            // 
            // konfKontrahentaNaZamowieniuBtn
            // 
            this.konfKontrahentaNaZamowieniuBtn.Enabled = false;
            this.konfKontrahentaNaZamowieniuBtn.Location = new System.Drawing.Point(27, 291);
            this.konfKontrahentaNaZamowieniuBtn.Name = "konfKontrahentaNaZamowieniuBtn";
            this.konfKontrahentaNaZamowieniuBtn.Size = new System.Drawing.Size(312, 26);
            this.konfKontrahentaNaZamowieniuBtn.TabIndex = 44;
            this.konfKontrahentaNaZamowieniuBtn.Text = "Zaawansowana konfiguracja kontrahenta na zamówieniu";
            this.konfKontrahentaNaZamowieniuBtn.Click += new System.EventHandler(this.konfKontrahentaNaZamowieniuBtn_Click);
            // 
            // konfTworzeniaKntWErpBtn
            // 
            this.konfTworzeniaKntWErpBtn.Location = new System.Drawing.Point(27, 229);
            this.konfTworzeniaKntWErpBtn.Name = "konfTworzeniaKntWErpBtn";
            this.konfTworzeniaKntWErpBtn.Size = new System.Drawing.Size(239, 26);
            this.konfTworzeniaKntWErpBtn.TabIndex = 45;
            this.konfTworzeniaKntWErpBtn.Text = "Konfiguracja tworzenia kontrahenta w ERP";
            this.konfTworzeniaKntWErpBtn.Click += new System.EventHandler(this.konfTworzeniaKntWErpBtn_Click);
            // 
            // konfKontrahentaNaZamowieniuTrybZapytanieBtn
            // 
            this.konfKontrahentaNaZamowieniuTrybZapytanieBtn.Enabled = false;
            this.konfKontrahentaNaZamowieniuTrybZapytanieBtn.Location = new System.Drawing.Point(27, 383);
            this.konfKontrahentaNaZamowieniuTrybZapytanieBtn.Name = "konfKontrahentaNaZamowieniuTrybZapytanieBtn";
            this.konfKontrahentaNaZamowieniuTrybZapytanieBtn.Size = new System.Drawing.Size(312, 26);
            this.konfKontrahentaNaZamowieniuTrybZapytanieBtn.TabIndex = 48;
            this.konfKontrahentaNaZamowieniuTrybZapytanieBtn.Text = "Zaawansowana konfiguracja kontrahenta na zamówieniu";
            this.konfKontrahentaNaZamowieniuTrybZapytanieBtn.Click += new System.EventHandler(this.konfKontrahentaNaZamowieniuTrybZapytanieBtn_Click);
            // 
            // KontrahenciTworzeniePrzypisywanieNaPodstawieZapytaniaRB
            // 
            this.KontrahenciTworzeniePrzypisywanieNaPodstawieZapytaniaRB.Location = new System.Drawing.Point(12, 327);
            this.KontrahenciTworzeniePrzypisywanieNaPodstawieZapytaniaRB.Name = "KontrahenciTworzeniePrzypisywanieNaPodstawieZapytaniaRB";
            this.KontrahenciTworzeniePrzypisywanieNaPodstawieZapytaniaRB.Size = new System.Drawing.Size(266, 18);
            this.KontrahenciTworzeniePrzypisywanieNaPodstawieZapytaniaRB.TabIndex = 46;
            this.KontrahenciTworzeniePrzypisywanieNaPodstawieZapytaniaRB.TabStop = false;
            this.KontrahenciTworzeniePrzypisywanieNaPodstawieZapytaniaRB.Text = "Tworzenie/przypisywanie na podstawie zapytania";
            this.KontrahenciTworzeniePrzypisywanieNaPodstawieZapytaniaRB.CheckStateChanged += new System.EventHandler(this.KontrahenciTworzeniePrzypisywanieNaPodstawieZapytaniaRB_CheckStateChanged);
            // 
            // konfTworzeniaKntWErpTrybZapytanieBtn
            // 
            this.konfTworzeniaKntWErpTrybZapytanieBtn.Enabled = false;
            this.konfTworzeniaKntWErpTrybZapytanieBtn.Location = new System.Drawing.Point(27, 351);
            this.konfTworzeniaKntWErpTrybZapytanieBtn.Name = "konfTworzeniaKntWErpTrybZapytanieBtn";
            this.konfTworzeniaKntWErpTrybZapytanieBtn.Size = new System.Drawing.Size(239, 26);
            this.konfTworzeniaKntWErpTrybZapytanieBtn.TabIndex = 49;
            this.konfTworzeniaKntWErpTrybZapytanieBtn.Text = "Konfiguracja tworzenia kontrahenta w ERP";
            this.konfTworzeniaKntWErpTrybZapytanieBtn.Click += new System.EventHandler(this.konfTworzeniaKntWErpBtn_Click);
            // 
            // KontrahenciWycinajPrefiksPLZNipChB
            // 
            this.KontrahenciWycinajPrefiksPLZNipChB.Location = new System.Drawing.Point(12, 170);
            this.KontrahenciWycinajPrefiksPLZNipChB.Name = "KontrahenciWycinajPrefiksPLZNipChB";
            this.KontrahenciWycinajPrefiksPLZNipChB.Size = new System.Drawing.Size(139, 18);
            this.KontrahenciWycinajPrefiksPLZNipChB.TabIndex = 50;
            this.KontrahenciWycinajPrefiksPLZNipChB.Text = "Wycinaj prefiks PL z NIP";
            this.KontrahenciWycinajPrefiksPLZNipChB.CheckStateChanged += new System.EventHandler(this.KontrahenciWycinajPrefiksPLZNipChB_CheckStateChanged);
            // 
            // KonfiguracjaKontrahentowForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(233, 240, 249);
            this.ClientSize = new System.Drawing.Size(412, 574);
            this.Controls.Add(this.KontrahenciWycinajPrefiksPLZNipChB);
            this.Controls.Add(this.konfTworzeniaKntWErpTrybZapytanieBtn);
            this.Controls.Add(this.konfKontrahentaNaZamowieniuTrybZapytanieBtn);
            this.Controls.Add(this.KontrahenciTworzeniePrzypisywanieNaPodstawieZapytaniaRB);
            this.Controls.Add(this.konfTworzeniaKntWErpBtn);
            this.Controls.Add(this.konfKontrahentaNaZamowieniuBtn);
            this.Controls.Add(this.konfAktualizowanychDanychBtn);
            this.Controls.Add(this.KontrahenciUstawiajAdresDocelowyChB);
            this.Controls.Add(this.konfAdresowKontahentaBtn);
            this.Controls.Add(this.KontrahenciObslugaProceduryOssChB);
            this.Controls.Add(this.konfTworzeniaKodowKontrahentaBtn);
            this.Controls.Add(this.konfTworzeniaNazwyOdbiorcyBtn);
            this.Controls.Add(this.konfTworzeniaNazwyNabywcyBtn);
            this.Controls.Add(this.KontrahenciDomyslnyKontrahentZamowieniaCB);
            this.Controls.Add(this.KontrahenciPrzypisywanieZamDoIstniejacejKartotekiRB);
            this.Controls.Add(this.KontrahenciTworzNoweKartotekiRB);
            this.Controls.Add(this.KontrahenciAktualizujKartotekiChB);
            this.Controls.Add(this.KontrahenciIdentyfikujPoEmailChB);
            this.Controls.Add(this.KontrahenciIdentyfikujPoNipChB);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KonfiguracjaKontrahentowForm";
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.MaxSize = new System.Drawing.Size(0, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Konfiguracja kontrahentów";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KonfiguracjaKontrahentowForm_FormClosing);
            this.Load += new System.EventHandler(this.KonfiguracjaKontrahentowForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.KontrahenciIdentyfikujPoNipChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KontrahenciIdentyfikujPoEmailChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KontrahenciAktualizujKartotekiChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KontrahenciTworzNoweKartotekiRB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KontrahenciPrzypisywanieZamDoIstniejacejKartotekiRB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KontrahenciDomyslnyKontrahentZamowieniaCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.konfTworzeniaNazwyNabywcyBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.konfTworzeniaNazwyOdbiorcyBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.konfTworzeniaKodowKontrahentaBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KontrahenciObslugaProceduryOssChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.konfAdresowKontahentaBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KontrahenciUstawiajAdresDocelowyChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.konfAktualizowanychDanychBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.konfKontrahentaNaZamowieniuBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.konfTworzeniaKntWErpBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.konfKontrahentaNaZamowieniuTrybZapytanieBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KontrahenciTworzeniePrzypisywanieNaPodstawieZapytaniaRB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.konfTworzeniaKntWErpTrybZapytanieBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KontrahenciWycinajPrefiksPLZNipChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadCheckBox KontrahenciIdentyfikujPoNipChB;
        private Telerik.WinControls.UI.RadCheckBox KontrahenciIdentyfikujPoEmailChB;
        private Telerik.WinControls.UI.RadCheckBox KontrahenciAktualizujKartotekiChB;
        private Telerik.WinControls.UI.RadRadioButton KontrahenciTworzNoweKartotekiRB;
        private Telerik.WinControls.UI.RadRadioButton KontrahenciPrzypisywanieZamDoIstniejacejKartotekiRB;
        private Telerik.WinControls.UI.RadDropDownList KontrahenciDomyslnyKontrahentZamowieniaCB;
        private Telerik.WinControls.UI.RadButton konfTworzeniaNazwyNabywcyBtn;
        private Telerik.WinControls.UI.RadButton konfTworzeniaNazwyOdbiorcyBtn;
        private Telerik.WinControls.UI.RadButton konfTworzeniaKodowKontrahentaBtn;
        private Telerik.WinControls.UI.RadCheckBox KontrahenciObslugaProceduryOssChB;
        private Telerik.WinControls.UI.RadButton konfAdresowKontahentaBtn;
        private Telerik.WinControls.UI.RadCheckBox KontrahenciUstawiajAdresDocelowyChB;
        private Telerik.WinControls.UI.RadButton konfAktualizowanychDanychBtn;
        private Telerik.WinControls.UI.RadButton konfKontrahentaNaZamowieniuBtn;
        private Telerik.WinControls.UI.RadButton konfTworzeniaKntWErpBtn;
        private Telerik.WinControls.UI.RadButton konfKontrahentaNaZamowieniuTrybZapytanieBtn;
        private Telerik.WinControls.UI.RadRadioButton KontrahenciTworzeniePrzypisywanieNaPodstawieZapytaniaRB;
        private Telerik.WinControls.UI.RadButton konfTworzeniaKntWErpTrybZapytanieBtn;
        private Telerik.WinControls.UI.RadCheckBox KontrahenciWycinajPrefiksPLZNipChB;
    }
}
