namespace Integrator_eCommerce
{
    partial class KonfiguracjaStatusowForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KonfiguracjaStatusowForm));
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.StatusyPoPobraniuCB = new Telerik.WinControls.UI.RadDropDownList();
            this.parowanieStatusowGB = new Telerik.WinControls.UI.RadGroupBox();
            this.StatusyUtworzenieRwLabel = new Telerik.WinControls.UI.RadLabel();
            this.StatusyUtworzenieRwCB = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel8 = new Telerik.WinControls.UI.RadLabel();
            this.StatusyAnulowanieZamowieniaCB = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.StatusyNadanieNrPrzewozowegoCB = new Telerik.WinControls.UI.RadDropDownList();
            this.zatwierdzenieWzLabel = new Telerik.WinControls.UI.RadLabel();
            this.StatusyZatwierdzenieWzCB = new Telerik.WinControls.UI.RadDropDownList();
            this.utworzenieWzLabel = new Telerik.WinControls.UI.RadLabel();
            this.StatusyUtworzenieWzCB = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.StatusyPotwierdzenieDokSprzedazayCB = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.StatusyUtworzenieDokSprzedazyCB = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.StatusyPotwierdzenieZamowieniaCB = new Telerik.WinControls.UI.RadDropDownList();
            this.StatusyAktualizacjaDatyZamowieniaCB = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel9 = new Telerik.WinControls.UI.RadLabel();
            this.StatusyAktualizacjaZOstatnichXDniNum = new Telerik.WinControls.UI.RadSpinEditor();
            this.StatusyPrzesylajPoPobraniuZamowienChB = new Telerik.WinControls.UI.RadCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusyPoPobraniuCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parowanieStatusowGB)).BeginInit();
            this.parowanieStatusowGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StatusyUtworzenieRwLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusyUtworzenieRwCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusyAnulowanieZamowieniaCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusyNadanieNrPrzewozowegoCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zatwierdzenieWzLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusyZatwierdzenieWzCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utworzenieWzLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusyUtworzenieWzCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusyPotwierdzenieDokSprzedazayCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusyUtworzenieDokSprzedazyCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusyPotwierdzenieZamowieniaCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusyAktualizacjaDatyZamowieniaCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusyAktualizacjaZOstatnichXDniNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusyPrzesylajPoPobraniuZamowienChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(9, 21);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(293, 18);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = "Status ustawiony automatycznie po pobraniu zamówienia";
            // 
            // StatusyPoPobraniuCB
            // 
            this.StatusyPoPobraniuCB.DisplayMember = "Nazwa";
            this.StatusyPoPobraniuCB.DropDownAnimationEnabled = true;
            this.StatusyPoPobraniuCB.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.StatusyPoPobraniuCB.Location = new System.Drawing.Point(337, 19);
            this.StatusyPoPobraniuCB.Name = "StatusyPoPobraniuCB";
            this.StatusyPoPobraniuCB.Size = new System.Drawing.Size(174, 20);
            this.StatusyPoPobraniuCB.TabIndex = 30;
            this.StatusyPoPobraniuCB.ValueMember = "Id";
            this.StatusyPoPobraniuCB.SelectedValueChanged += new System.EventHandler(this.StatusyPoPobraniuCB_SelectedValueChanged);
            // 
            // parowanieStatusowGB
            // 
            this.parowanieStatusowGB.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.parowanieStatusowGB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.parowanieStatusowGB.Controls.Add(this.StatusyUtworzenieRwLabel);
            this.parowanieStatusowGB.Controls.Add(this.StatusyUtworzenieRwCB);
            this.parowanieStatusowGB.Controls.Add(this.radLabel8);
            this.parowanieStatusowGB.Controls.Add(this.StatusyAnulowanieZamowieniaCB);
            this.parowanieStatusowGB.Controls.Add(this.radLabel7);
            this.parowanieStatusowGB.Controls.Add(this.StatusyNadanieNrPrzewozowegoCB);
            this.parowanieStatusowGB.Controls.Add(this.zatwierdzenieWzLabel);
            this.parowanieStatusowGB.Controls.Add(this.StatusyZatwierdzenieWzCB);
            this.parowanieStatusowGB.Controls.Add(this.utworzenieWzLabel);
            this.parowanieStatusowGB.Controls.Add(this.StatusyUtworzenieWzCB);
            this.parowanieStatusowGB.Controls.Add(this.radLabel4);
            this.parowanieStatusowGB.Controls.Add(this.StatusyPotwierdzenieDokSprzedazayCB);
            this.parowanieStatusowGB.Controls.Add(this.radLabel3);
            this.parowanieStatusowGB.Controls.Add(this.StatusyUtworzenieDokSprzedazyCB);
            this.parowanieStatusowGB.Controls.Add(this.radLabel2);
            this.parowanieStatusowGB.Controls.Add(this.StatusyPotwierdzenieZamowieniaCB);
            this.parowanieStatusowGB.Controls.Add(this.radLabel1);
            this.parowanieStatusowGB.Controls.Add(this.StatusyPoPobraniuCB);
            this.parowanieStatusowGB.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.parowanieStatusowGB.HeaderText = "Parowanie statusów";
            this.parowanieStatusowGB.Location = new System.Drawing.Point(0, 3);
            this.parowanieStatusowGB.Name = "parowanieStatusowGB";
            this.parowanieStatusowGB.Size = new System.Drawing.Size(523, 243);
            this.parowanieStatusowGB.TabIndex = 31;
            this.parowanieStatusowGB.Text = "Parowanie statusów";
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.parowanieStatusowGB.GetChildAt(0).GetChildAt(1))).GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.parowanieStatusowGB.GetChildAt(0).GetChildAt(1))).Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            // 
            // StatusyUtworzenieRwLabel
            // 
            this.StatusyUtworzenieRwLabel.Location = new System.Drawing.Point(9, 69);
            this.StatusyUtworzenieRwLabel.Name = "StatusyUtworzenieRwLabel";
            this.StatusyUtworzenieRwLabel.Size = new System.Drawing.Size(143, 18);
            this.StatusyUtworzenieRwLabel.TabIndex = 45;
            this.StatusyUtworzenieRwLabel.Text = "Utworzenie RW (w buforze)";
            // 
            // StatusyUtworzenieRwCB
            // 
            this.StatusyUtworzenieRwCB.DisplayMember = "Nazwa";
            this.StatusyUtworzenieRwCB.DropDownAnimationEnabled = true;
            this.StatusyUtworzenieRwCB.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.StatusyUtworzenieRwCB.Location = new System.Drawing.Point(337, 67);
            this.StatusyUtworzenieRwCB.Name = "StatusyUtworzenieRwCB";
            this.StatusyUtworzenieRwCB.Size = new System.Drawing.Size(174, 20);
            this.StatusyUtworzenieRwCB.TabIndex = 46;
            this.StatusyUtworzenieRwCB.ValueMember = "Id";
            this.StatusyUtworzenieRwCB.SelectedValueChanged += new System.EventHandler(this.StatusyUtworzenieRwCB_SelectedValueChanged);
            // 
            // radLabel8
            // 
            this.radLabel8.Location = new System.Drawing.Point(9, 213);
            this.radLabel8.Name = "radLabel8";
            this.radLabel8.Size = new System.Drawing.Size(127, 18);
            this.radLabel8.TabIndex = 43;
            this.radLabel8.Text = "Anulowanie zamówienia";
            // 
            // StatusyAnulowanieZamowieniaCB
            // 
            this.StatusyAnulowanieZamowieniaCB.DisplayMember = "Nazwa";
            this.StatusyAnulowanieZamowieniaCB.DropDownAnimationEnabled = true;
            this.StatusyAnulowanieZamowieniaCB.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.StatusyAnulowanieZamowieniaCB.Location = new System.Drawing.Point(337, 211);
            this.StatusyAnulowanieZamowieniaCB.Name = "StatusyAnulowanieZamowieniaCB";
            this.StatusyAnulowanieZamowieniaCB.Size = new System.Drawing.Size(174, 20);
            this.StatusyAnulowanieZamowieniaCB.TabIndex = 44;
            this.StatusyAnulowanieZamowieniaCB.ValueMember = "Id";
            this.StatusyAnulowanieZamowieniaCB.SelectedValueChanged += new System.EventHandler(this.StatusyAnulowanieZamowieniaCB_SelectedValueChanged);
            // 
            // radLabel7
            // 
            this.radLabel7.Location = new System.Drawing.Point(9, 189);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.Size = new System.Drawing.Size(192, 18);
            this.radLabel7.TabIndex = 41;
            this.radLabel7.Text = "Nadanie numeru listu przewozowego";
            // 
            // StatusyNadanieNrPrzewozowegoCB
            // 
            this.StatusyNadanieNrPrzewozowegoCB.DisplayMember = "Nazwa";
            this.StatusyNadanieNrPrzewozowegoCB.DropDownAnimationEnabled = true;
            this.StatusyNadanieNrPrzewozowegoCB.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.StatusyNadanieNrPrzewozowegoCB.Location = new System.Drawing.Point(337, 187);
            this.StatusyNadanieNrPrzewozowegoCB.Name = "StatusyNadanieNrPrzewozowegoCB";
            this.StatusyNadanieNrPrzewozowegoCB.Size = new System.Drawing.Size(174, 20);
            this.StatusyNadanieNrPrzewozowegoCB.TabIndex = 42;
            this.StatusyNadanieNrPrzewozowegoCB.ValueMember = "Id";
            this.StatusyNadanieNrPrzewozowegoCB.SelectedValueChanged += new System.EventHandler(this.StatusyNadanieNrPrzewozowegoCB_SelectedValueChanged);
            // 
            // zatwierdzenieWzLabel
            // 
            this.zatwierdzenieWzLabel.Location = new System.Drawing.Point(9, 165);
            this.zatwierdzenieWzLabel.Name = "zatwierdzenieWzLabel";
            this.zatwierdzenieWzLabel.Size = new System.Drawing.Size(96, 18);
            this.zatwierdzenieWzLabel.TabIndex = 39;
            this.zatwierdzenieWzLabel.Text = "Zatwierdzenie WZ";
            // 
            // StatusyZatwierdzenieWzCB
            // 
            this.StatusyZatwierdzenieWzCB.DisplayMember = "Nazwa";
            this.StatusyZatwierdzenieWzCB.DropDownAnimationEnabled = true;
            this.StatusyZatwierdzenieWzCB.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.StatusyZatwierdzenieWzCB.Location = new System.Drawing.Point(337, 163);
            this.StatusyZatwierdzenieWzCB.Name = "StatusyZatwierdzenieWzCB";
            this.StatusyZatwierdzenieWzCB.Size = new System.Drawing.Size(174, 20);
            this.StatusyZatwierdzenieWzCB.TabIndex = 40;
            this.StatusyZatwierdzenieWzCB.ValueMember = "Id";
            this.StatusyZatwierdzenieWzCB.SelectedValueChanged += new System.EventHandler(this.StatusyZatwierdzenieWzCB_SelectedValueChanged);
            // 
            // utworzenieWzLabel
            // 
            this.utworzenieWzLabel.Location = new System.Drawing.Point(9, 141);
            this.utworzenieWzLabel.Name = "utworzenieWzLabel";
            this.utworzenieWzLabel.Size = new System.Drawing.Size(142, 18);
            this.utworzenieWzLabel.TabIndex = 37;
            this.utworzenieWzLabel.Text = "Utworzenie WZ (w buforze)";
            // 
            // StatusyUtworzenieWzCB
            // 
            this.StatusyUtworzenieWzCB.DisplayMember = "Nazwa";
            this.StatusyUtworzenieWzCB.DropDownAnimationEnabled = true;
            this.StatusyUtworzenieWzCB.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.StatusyUtworzenieWzCB.Location = new System.Drawing.Point(337, 139);
            this.StatusyUtworzenieWzCB.Name = "StatusyUtworzenieWzCB";
            this.StatusyUtworzenieWzCB.Size = new System.Drawing.Size(174, 20);
            this.StatusyUtworzenieWzCB.TabIndex = 38;
            this.StatusyUtworzenieWzCB.ValueMember = "Id";
            this.StatusyUtworzenieWzCB.SelectedValueChanged += new System.EventHandler(this.StatusyUtworzenieWzCB_SelectedValueChanged);
            // 
            // radLabel4
            // 
            this.radLabel4.Location = new System.Drawing.Point(9, 117);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(264, 18);
            this.radLabel4.TabIndex = 35;
            this.radLabel4.Text = "Potwierdzenie dokumentu sprzedaży (zrealizowane)";
            // 
            // StatusyPotwierdzenieDokSprzedazayCB
            // 
            this.StatusyPotwierdzenieDokSprzedazayCB.DisplayMember = "Nazwa";
            this.StatusyPotwierdzenieDokSprzedazayCB.DropDownAnimationEnabled = true;
            this.StatusyPotwierdzenieDokSprzedazayCB.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.StatusyPotwierdzenieDokSprzedazayCB.Location = new System.Drawing.Point(337, 115);
            this.StatusyPotwierdzenieDokSprzedazayCB.Name = "StatusyPotwierdzenieDokSprzedazayCB";
            this.StatusyPotwierdzenieDokSprzedazayCB.Size = new System.Drawing.Size(174, 20);
            this.StatusyPotwierdzenieDokSprzedazayCB.TabIndex = 36;
            this.StatusyPotwierdzenieDokSprzedazayCB.ValueMember = "Id";
            this.StatusyPotwierdzenieDokSprzedazayCB.SelectedValueChanged += new System.EventHandler(this.StatusyPotwierdzenieDokSprzedazayCB_SelectedValueChanged);
            // 
            // radLabel3
            // 
            this.radLabel3.Location = new System.Drawing.Point(9, 93);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(240, 18);
            this.radLabel3.TabIndex = 33;
            this.radLabel3.Text = "Utworzenie dokumentu sprzedaży (w realizacji)";
            // 
            // StatusyUtworzenieDokSprzedazyCB
            // 
            this.StatusyUtworzenieDokSprzedazyCB.DisplayMember = "Nazwa";
            this.StatusyUtworzenieDokSprzedazyCB.DropDownAnimationEnabled = true;
            this.StatusyUtworzenieDokSprzedazyCB.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.StatusyUtworzenieDokSprzedazyCB.Location = new System.Drawing.Point(337, 91);
            this.StatusyUtworzenieDokSprzedazyCB.Name = "StatusyUtworzenieDokSprzedazyCB";
            this.StatusyUtworzenieDokSprzedazyCB.Size = new System.Drawing.Size(174, 20);
            this.StatusyUtworzenieDokSprzedazyCB.TabIndex = 34;
            this.StatusyUtworzenieDokSprzedazyCB.ValueMember = "Id";
            this.StatusyUtworzenieDokSprzedazyCB.SelectedValueChanged += new System.EventHandler(this.StatusyUtworzenieDokSprzedazyCB_SelectedValueChanged);
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(9, 45);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(139, 18);
            this.radLabel2.TabIndex = 31;
            this.radLabel2.Text = "Potwierdzenie zamówienia";
            // 
            // StatusyPotwierdzenieZamowieniaCB
            // 
            this.StatusyPotwierdzenieZamowieniaCB.DisplayMember = "Nazwa";
            this.StatusyPotwierdzenieZamowieniaCB.DropDownAnimationEnabled = true;
            this.StatusyPotwierdzenieZamowieniaCB.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.StatusyPotwierdzenieZamowieniaCB.Location = new System.Drawing.Point(337, 43);
            this.StatusyPotwierdzenieZamowieniaCB.Name = "StatusyPotwierdzenieZamowieniaCB";
            this.StatusyPotwierdzenieZamowieniaCB.Size = new System.Drawing.Size(174, 20);
            this.StatusyPotwierdzenieZamowieniaCB.TabIndex = 32;
            this.StatusyPotwierdzenieZamowieniaCB.ValueMember = "Id";
            this.StatusyPotwierdzenieZamowieniaCB.SelectedValueChanged += new System.EventHandler(this.StatusyPotwierdzenieZamowieniaCB_SelectedValueChanged);
            // 
            // StatusyAktualizacjaDatyZamowieniaCB
            // 
            this.StatusyAktualizacjaDatyZamowieniaCB.DisplayMember = "Value";
            this.StatusyAktualizacjaDatyZamowieniaCB.DropDownAnimationEnabled = true;
            this.StatusyAktualizacjaDatyZamowieniaCB.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.StatusyAktualizacjaDatyZamowieniaCB.Location = new System.Drawing.Point(291, 255);
            this.StatusyAktualizacjaDatyZamowieniaCB.Name = "StatusyAktualizacjaDatyZamowieniaCB";
            this.StatusyAktualizacjaDatyZamowieniaCB.Size = new System.Drawing.Size(168, 20);
            this.StatusyAktualizacjaDatyZamowieniaCB.TabIndex = 33;
            this.StatusyAktualizacjaDatyZamowieniaCB.ValueMember = "Key";
            this.StatusyAktualizacjaDatyZamowieniaCB.SelectedValueChanged += new System.EventHandler(this.StatusyAktualizacjaDatyZamowieniaCB_SelectedValueChanged);
            // 
            // radLabel9
            // 
            this.radLabel9.Location = new System.Drawing.Point(9, 255);
            this.radLabel9.Name = "radLabel9";
            this.radLabel9.Size = new System.Drawing.Size(276, 18);
            this.radLabel9.TabIndex = 32;
            this.radLabel9.Text = "Aktualizuj statusy dla zamówień złożonych w terminie:";
            // 
            // StatusyAktualizacjaZOstatnichXDniNum
            // 
            this.StatusyAktualizacjaZOstatnichXDniNum.Location = new System.Drawing.Point(465, 255);
            this.StatusyAktualizacjaZOstatnichXDniNum.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.StatusyAktualizacjaZOstatnichXDniNum.Name = "StatusyAktualizacjaZOstatnichXDniNum";
            this.StatusyAktualizacjaZOstatnichXDniNum.NullableValue = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.StatusyAktualizacjaZOstatnichXDniNum.Size = new System.Drawing.Size(55, 20);
            this.StatusyAktualizacjaZOstatnichXDniNum.TabIndex = 4028;
            this.StatusyAktualizacjaZOstatnichXDniNum.Tag = "";
            this.StatusyAktualizacjaZOstatnichXDniNum.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.StatusyAktualizacjaZOstatnichXDniNum.Visible = false;
            this.StatusyAktualizacjaZOstatnichXDniNum.ValueChanged += new System.EventHandler(this.StatusyAktualizacjaZOstatnichXDniNum_ValueChanged);
            // 
            // StatusyPrzesylajPoPobraniuZamowienChB
            // 
            this.StatusyPrzesylajPoPobraniuZamowienChB.Location = new System.Drawing.Point(9, 280);
            this.StatusyPrzesylajPoPobraniuZamowienChB.Name = "StatusyPrzesylajPoPobraniuZamowienChB";
            this.StatusyPrzesylajPoPobraniuZamowienChB.Size = new System.Drawing.Size(220, 18);
            this.StatusyPrzesylajPoPobraniuZamowienChB.TabIndex = 4029;
            this.StatusyPrzesylajPoPobraniuZamowienChB.Text = "Przesyłaj statusy po pobraniu zamówień";
            this.StatusyPrzesylajPoPobraniuZamowienChB.CheckStateChanged += new System.EventHandler(this.StatusyPrzesylajPoPobraniuZamowienChB_CheckStateChanged);
            // 
            // KonfiguracjaStatusowForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(528, 305);
            this.Controls.Add(this.StatusyPrzesylajPoPobraniuZamowienChB);
            this.Controls.Add(this.StatusyAktualizacjaZOstatnichXDniNum);
            this.Controls.Add(this.StatusyAktualizacjaDatyZamowieniaCB);
            this.Controls.Add(this.radLabel9);
            this.Controls.Add(this.parowanieStatusowGB);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KonfiguracjaStatusowForm";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.MaxSize = new System.Drawing.Size(0, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Konfiguracja statusów";
            this.Load += new System.EventHandler(this.KonfiguracjaStatusowForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusyPoPobraniuCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parowanieStatusowGB)).EndInit();
            this.parowanieStatusowGB.ResumeLayout(false);
            this.parowanieStatusowGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StatusyUtworzenieRwLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusyUtworzenieRwCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusyAnulowanieZamowieniaCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusyNadanieNrPrzewozowegoCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zatwierdzenieWzLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusyZatwierdzenieWzCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utworzenieWzLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusyUtworzenieWzCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusyPotwierdzenieDokSprzedazayCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusyUtworzenieDokSprzedazyCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusyPotwierdzenieZamowieniaCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusyAktualizacjaDatyZamowieniaCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusyAktualizacjaZOstatnichXDniNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusyPrzesylajPoPobraniuZamowienChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadDropDownList StatusyPoPobraniuCB;
        private Telerik.WinControls.UI.RadGroupBox parowanieStatusowGB;
        private Telerik.WinControls.UI.RadLabel radLabel8;
        private Telerik.WinControls.UI.RadDropDownList StatusyAnulowanieZamowieniaCB;
        private Telerik.WinControls.UI.RadLabel radLabel7;
        private Telerik.WinControls.UI.RadDropDownList StatusyNadanieNrPrzewozowegoCB;
        private Telerik.WinControls.UI.RadLabel zatwierdzenieWzLabel;
        private Telerik.WinControls.UI.RadDropDownList StatusyZatwierdzenieWzCB;
        private Telerik.WinControls.UI.RadLabel utworzenieWzLabel;
        private Telerik.WinControls.UI.RadDropDownList StatusyUtworzenieWzCB;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadDropDownList StatusyPotwierdzenieDokSprzedazayCB;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadDropDownList StatusyUtworzenieDokSprzedazyCB;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadDropDownList StatusyPotwierdzenieZamowieniaCB;
        private Telerik.WinControls.UI.RadDropDownList StatusyAktualizacjaDatyZamowieniaCB;
        private Telerik.WinControls.UI.RadLabel radLabel9;
        private Telerik.WinControls.UI.RadSpinEditor StatusyAktualizacjaZOstatnichXDniNum;
        private Telerik.WinControls.UI.RadLabel StatusyUtworzenieRwLabel;
        private Telerik.WinControls.UI.RadDropDownList StatusyUtworzenieRwCB;
        private Telerik.WinControls.UI.RadCheckBox StatusyPrzesylajPoPobraniuZamowienChB;
    }
}
