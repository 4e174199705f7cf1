using IconSetter;

namespace CrystalWrapper.Forms
{
  partial class WydrukCrystalForm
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WydrukCrystalForm));
      this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
      this.buttonZapisz = new Telerik.WinControls.UI.RadButton();
      this.buttonZamknij = new Telerik.WinControls.UI.RadButton();
      this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
      this.textNazwaWydruku = new Telerik.WinControls.UI.RadTextBox();
      this.comboTypDokumentu = new Telerik.WinControls.UI.RadDropDownList();
      this.labelTypDokumentu = new Telerik.WinControls.UI.RadLabel();
      this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
      this.labelDataPliku = new Telerik.WinControls.UI.RadLabel();
      this.radButton2 = new Telerik.WinControls.UI.RadButton();
      this.radButton1 = new Telerik.WinControls.UI.RadButton();
      this.textNazwaPliku = new Telerik.WinControls.UI.RadTextBox();
      this.buttonPodglad = new Telerik.WinControls.UI.RadButton();
      this.buttonParametry = new Telerik.WinControls.UI.RadButton();
      this.radDropDownButton1 = new Telerik.WinControls.UI.RadDropDownButton();
      this.radGroupBox3 = new Telerik.WinControls.UI.RadGroupBox();
      this.textFiltrSQL = new Telerik.WinControls.UI.RadTextBox();
      this.helpButton = new Telerik.WinControls.UI.RadButton();
      this.radGroupBox4 = new Telerik.WinControls.UI.RadGroupBox();
      this.textEksportNazwa = new Telerik.WinControls.UI.RadTextBox();
      this.checkKopia = new Telerik.WinControls.UI.RadCheckBox();
      ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
      this.radGroupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.buttonZapisz)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.buttonZamknij)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textNazwaWydruku)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboTypDokumentu)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.labelTypDokumentu)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
      this.radGroupBox2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.labelDataPliku)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radButton2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textNazwaPliku)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.buttonPodglad)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.buttonParametry)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radDropDownButton1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).BeginInit();
      this.radGroupBox3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textFiltrSQL)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.helpButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radGroupBox4)).BeginInit();
      this.radGroupBox4.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textEksportNazwa)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkKopia)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
      this.SuspendLayout();
      // 
      // radGroupBox1
      // 
      this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this.radGroupBox1.Controls.Add(this.buttonZapisz);
      this.radGroupBox1.Controls.Add(this.buttonZamknij);
      this.radGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.radGroupBox1.HeaderText = "";
      this.radGroupBox1.Location = new System.Drawing.Point(0, 525);
      this.radGroupBox1.Name = "radGroupBox1";
      this.radGroupBox1.Padding = new System.Windows.Forms.Padding(0);
      this.radGroupBox1.Size = new System.Drawing.Size(502, 56);
      this.radGroupBox1.TabIndex = 9;
      // 
      // buttonZapisz
      // 
      this.buttonZapisz.Dock = System.Windows.Forms.DockStyle.Right;
      this.buttonZapisz.Image = global::CrystalWrapper.Properties.Resources.save3;
      this.buttonZapisz.Location = new System.Drawing.Point(282, 0);
      this.buttonZapisz.Name = "buttonZapisz";
      this.buttonZapisz.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
      this.buttonZapisz.Size = new System.Drawing.Size(110, 56);
      this.buttonZapisz.TabIndex = 5;
      this.buttonZapisz.Text = "Zapisz";
      this.buttonZapisz.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
      this.buttonZapisz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.buttonZapisz.Click += new System.EventHandler(this.buttonZapisz_Click);
      // 
      // buttonZamknij
      // 
      this.buttonZamknij.Dock = System.Windows.Forms.DockStyle.Right;
      this.buttonZamknij.Image = global::CrystalWrapper.Properties.Resources.cancel2;
      this.buttonZamknij.Location = new System.Drawing.Point(392, 0);
      this.buttonZamknij.Name = "buttonZamknij";
      this.buttonZamknij.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
      this.buttonZamknij.Size = new System.Drawing.Size(110, 56);
      this.buttonZamknij.TabIndex = 1;
      this.buttonZamknij.Text = "Zamknij";
      this.buttonZamknij.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
      this.buttonZamknij.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.buttonZamknij.Click += new System.EventHandler(this.buttonZamknij_Click);
      // 
      // radLabel1
      // 
      this.radLabel1.Location = new System.Drawing.Point(12, 38);
      this.radLabel1.Name = "radLabel1";
      this.radLabel1.Size = new System.Drawing.Size(88, 18);
      this.radLabel1.TabIndex = 10;
      this.radLabel1.Text = "Nazwa wydruku:";
      // 
      // textNazwaWydruku
      // 
      this.textNazwaWydruku.Location = new System.Drawing.Point(115, 37);
      this.textNazwaWydruku.Name = "textNazwaWydruku";
      this.textNazwaWydruku.Size = new System.Drawing.Size(370, 20);
      this.textNazwaWydruku.TabIndex = 11;
      this.textNazwaWydruku.TextChanged += new System.EventHandler(this.textNazwaWydruku_TextChanged);
      // 
      // comboTypDokumentu
      // 
      this.comboTypDokumentu.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
      this.comboTypDokumentu.Location = new System.Drawing.Point(115, 11);
      this.comboTypDokumentu.Name = "comboTypDokumentu";
      this.comboTypDokumentu.Size = new System.Drawing.Size(370, 20);
      this.comboTypDokumentu.TabIndex = 12;
      this.comboTypDokumentu.TextChanged += new System.EventHandler(this.comboTypDokumentu_TextChanged);
      this.comboTypDokumentu.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.comboTypDokumentu_SelectedIndexChanged);
      // 
      // labelTypDokumentu
      // 
      this.labelTypDokumentu.Location = new System.Drawing.Point(12, 12);
      this.labelTypDokumentu.Name = "labelTypDokumentu";
      this.labelTypDokumentu.Size = new System.Drawing.Size(88, 18);
      this.labelTypDokumentu.TabIndex = 13;
      this.labelTypDokumentu.Text = "Typ dokumentu:";
      // 
      // radGroupBox2
      // 
      this.radGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this.radGroupBox2.Controls.Add(this.labelDataPliku);
      this.radGroupBox2.Controls.Add(this.radButton2);
      this.radGroupBox2.Controls.Add(this.radButton1);
      this.radGroupBox2.Controls.Add(this.textNazwaPliku);
      this.radGroupBox2.HeaderText = "Źródło wydruku (plik Crystal Reports):";
      this.radGroupBox2.Location = new System.Drawing.Point(12, 76);
      this.radGroupBox2.Name = "radGroupBox2";
      this.radGroupBox2.Size = new System.Drawing.Size(473, 109);
      this.radGroupBox2.TabIndex = 14;
      this.radGroupBox2.Text = "Źródło wydruku (plik Crystal Reports):";
      // 
      // labelDataPliku
      // 
      this.labelDataPliku.Location = new System.Drawing.Point(10, 79);
      this.labelDataPliku.Name = "labelDataPliku";
      this.labelDataPliku.Size = new System.Drawing.Size(55, 18);
      this.labelDataPliku.TabIndex = 3;
      this.labelDataPliku.Text = "radLabel3";
      // 
      // radButton2
      // 
      this.radButton2.Location = new System.Drawing.Point(157, 49);
      this.radButton2.Name = "radButton2";
      this.radButton2.Size = new System.Drawing.Size(139, 24);
      this.radButton2.TabIndex = 2;
      this.radButton2.Text = "Pobierz na dysk";
      this.radButton2.Click += new System.EventHandler(this.radButton2_Click);
      // 
      // radButton1
      // 
      this.radButton1.Location = new System.Drawing.Point(12, 49);
      this.radButton1.Name = "radButton1";
      this.radButton1.Size = new System.Drawing.Size(139, 24);
      this.radButton1.TabIndex = 1;
      this.radButton1.Text = "Wybierz plik";
      this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
      // 
      // textNazwaPliku
      // 
      this.textNazwaPliku.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.textNazwaPliku.Location = new System.Drawing.Point(12, 23);
      this.textNazwaPliku.Name = "textNazwaPliku";
      this.textNazwaPliku.ReadOnly = true;
      this.textNazwaPliku.Size = new System.Drawing.Size(450, 20);
      this.textNazwaPliku.TabIndex = 0;
      // 
      // buttonPodglad
      // 
      this.buttonPodglad.Image = global::CrystalWrapper.Properties.Resources.document;
      this.buttonPodglad.Location = new System.Drawing.Point(238, 453);
      this.buttonPodglad.Name = "buttonPodglad";
      this.buttonPodglad.Padding = new System.Windows.Forms.Padding(15);
      this.buttonPodglad.Size = new System.Drawing.Size(129, 56);
      this.buttonPodglad.TabIndex = 16;
      this.buttonPodglad.Text = "Podgląd";
      this.buttonPodglad.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
      this.buttonPodglad.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.buttonPodglad.Click += new System.EventHandler(this.buttonPodglad_Click);
      // 
      // buttonParametry
      // 
      this.buttonParametry.Image = global::CrystalWrapper.Properties.Resources.gears;
      this.buttonParametry.Location = new System.Drawing.Point(12, 453);
      this.buttonParametry.Name = "buttonParametry";
      this.buttonParametry.Padding = new System.Windows.Forms.Padding(15);
      this.buttonParametry.Size = new System.Drawing.Size(220, 56);
      this.buttonParametry.TabIndex = 15;
      this.buttonParametry.Text = "Ustal parametry wydruku";
      this.buttonParametry.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
      this.buttonParametry.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.buttonParametry.Click += new System.EventHandler(this.buttonParametry_Click);
      // 
      // radDropDownButton1
      // 
      this.radDropDownButton1.Location = new System.Drawing.Point(345, 322);
      this.radDropDownButton1.Name = "radDropDownButton1";
      this.radDropDownButton1.Size = new System.Drawing.Size(140, 24);
      this.radDropDownButton1.TabIndex = 20;
      this.radDropDownButton1.Text = "Dodaj makro";
      // 
      // radGroupBox3
      // 
      this.radGroupBox3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this.radGroupBox3.Controls.Add(this.textFiltrSQL);
      this.radGroupBox3.HeaderText = "Filtr SQL przekazywany do wydruku:";
      this.radGroupBox3.Location = new System.Drawing.Point(12, 200);
      this.radGroupBox3.Name = "radGroupBox3";
      this.radGroupBox3.Size = new System.Drawing.Size(473, 116);
      this.radGroupBox3.TabIndex = 21;
      this.radGroupBox3.Text = "Filtr SQL przekazywany do wydruku:";
      // 
      // textFiltrSQL
      // 
      this.textFiltrSQL.Dock = System.Windows.Forms.DockStyle.Fill;
      this.textFiltrSQL.Location = new System.Drawing.Point(2, 18);
      this.textFiltrSQL.Multiline = true;
      this.textFiltrSQL.Name = "textFiltrSQL";
      // 
      // 
      // 
      this.textFiltrSQL.RootElement.StretchVertically = true;
      this.textFiltrSQL.Size = new System.Drawing.Size(469, 96);
      this.textFiltrSQL.TabIndex = 12;
      this.textFiltrSQL.TextChanged += new System.EventHandler(this.textFiltrSQL_TextChanged);
      // 
      // helpButton
      // 
      this.helpButton.Location = new System.Drawing.Point(229, 322);
      this.helpButton.Name = "helpButton";
      this.helpButton.Size = new System.Drawing.Size(110, 24);
      this.helpButton.TabIndex = 22;
      this.helpButton.Text = "Pomoc";
      this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
      // 
      // radGroupBox4
      // 
      this.radGroupBox4.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this.radGroupBox4.Controls.Add(this.textEksportNazwa);
      this.radGroupBox4.HeaderText = "Nazwa utworzonego pliku:";
      this.radGroupBox4.Location = new System.Drawing.Point(12, 356);
      this.radGroupBox4.Name = "radGroupBox4";
      this.radGroupBox4.Size = new System.Drawing.Size(473, 82);
      this.radGroupBox4.TabIndex = 23;
      this.radGroupBox4.Text = "Nazwa utworzonego pliku:";
      // 
      // textEksportNazwa
      // 
      this.textEksportNazwa.Dock = System.Windows.Forms.DockStyle.Fill;
      this.textEksportNazwa.Location = new System.Drawing.Point(2, 18);
      this.textEksportNazwa.Multiline = true;
      this.textEksportNazwa.Name = "textEksportNazwa";
      // 
      // 
      // 
      this.textEksportNazwa.RootElement.StretchVertically = true;
      this.textEksportNazwa.Size = new System.Drawing.Size(469, 62);
      this.textEksportNazwa.TabIndex = 13;
      this.textEksportNazwa.TextChanged += new System.EventHandler(this.textEksportNazwa_TextChanged);
      // 
      // checkKopia
      // 
      this.checkKopia.Location = new System.Drawing.Point(12, 326);
      this.checkKopia.Name = "checkKopia";
      this.checkKopia.Size = new System.Drawing.Size(208, 18);
      this.checkKopia.TabIndex = 24;
      this.checkKopia.Text = "Generuj kopię (formuła CDN_NrKopii)";
      this.checkKopia.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.checkKopia_ToggleStateChanged);
      // 
      // WydrukCrystalForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(502, 581);
      this.Controls.Add(this.checkKopia);
      this.Controls.Add(this.radGroupBox4);
      this.Controls.Add(this.helpButton);
      this.Controls.Add(this.radGroupBox3);
      this.Controls.Add(this.radDropDownButton1);
      this.Controls.Add(this.buttonPodglad);
      this.Controls.Add(this.buttonParametry);
      this.Controls.Add(this.radGroupBox2);
      this.Controls.Add(this.labelTypDokumentu);
      this.Controls.Add(this.comboTypDokumentu);
      this.Controls.Add(this.textNazwaWydruku);
      this.Controls.Add(this.radLabel1);
      this.Controls.Add(this.radGroupBox1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "WydrukCrystalForm";
      // 
      // 
      // 
      this.RootElement.ApplyShapeToControl = true;
      this.Text = "Wydruk użytkownika";
      ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
      this.radGroupBox1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.buttonZapisz)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.buttonZamknij)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textNazwaWydruku)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboTypDokumentu)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.labelTypDokumentu)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
      this.radGroupBox2.ResumeLayout(false);
      this.radGroupBox2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.labelDataPliku)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radButton2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textNazwaPliku)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.buttonPodglad)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.buttonParametry)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radDropDownButton1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).EndInit();
      this.radGroupBox3.ResumeLayout(false);
      this.radGroupBox3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textFiltrSQL)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.helpButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radGroupBox4)).EndInit();
      this.radGroupBox4.ResumeLayout(false);
      this.radGroupBox4.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textEksportNazwa)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkKopia)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    /// <summary>
    /// radGroupBox1 - kontrolka dostępna z projektanta
    /// </summary>
    private Telerik.WinControls.UI.RadGroupBox radGroupBox1;

    /// <summary>
    /// buttonZapisz - kontrolka dostępna z projektanta
    /// </summary>
    [IconAttribute(IconType.Font_Awesome_v4_IO_save)]
    private Telerik.WinControls.UI.RadButton buttonZapisz;

    /// <summary>
    /// buttonZamknij - kontrolka dostępna z projektanta
    /// </summary>
    [IconAttribute(IconType.Font_Awesome_v4_IO_close)]
    private Telerik.WinControls.UI.RadButton buttonZamknij;

    /// <summary>
    /// radLabel1 - kontrolka dostępna z projektanta
    /// </summary>
    private Telerik.WinControls.UI.RadLabel radLabel1;

    /// <summary>
    /// textNazwaWydruku - kontrolka dostępna z projektanta
    /// </summary>
    private Telerik.WinControls.UI.RadTextBox textNazwaWydruku;

    /// <summary>
    /// comboTypDokumentu - kontrolka dostępna z projektanta
    /// </summary>
    private Telerik.WinControls.UI.RadDropDownList comboTypDokumentu;

    /// <summary>
    /// labelTypDokumentu - kontrolka dostępna z projektanta
    /// </summary>
    private Telerik.WinControls.UI.RadLabel labelTypDokumentu;

    /// <summary>
    /// radGroupBox2 - kontrolka dostępna z projektanta
    /// </summary>
    private Telerik.WinControls.UI.RadGroupBox radGroupBox2;

    /// <summary>
    /// textNazwaPliku - kontrolka dostępna z projektanta
    /// </summary>
    private Telerik.WinControls.UI.RadTextBox textNazwaPliku;

    /// <summary>
    /// radButton1 - kontrolka dostępna z projektanta
    /// </summary>
    private Telerik.WinControls.UI.RadButton radButton1;

    /// <summary>
    /// radButton2 - kontrolka dostępna z projektanta
    /// </summary>
    private Telerik.WinControls.UI.RadButton radButton2;

    /// <summary>
    /// buttonParametry - kontrolka dostępna z projektanta
    /// </summary>
    [IconAttribute(IconType.Font_Awesome_v4_IO_gears)]
    private Telerik.WinControls.UI.RadButton buttonParametry;

    /// <summary>
    /// buttonPodglad - kontrolka dostępna z projektanta
    /// </summary>
    [IconAttribute(IconType.Font_Awesome_v4_IO_eye)]
    private Telerik.WinControls.UI.RadButton buttonPodglad;

    /// <summary>
    /// labelDataPliku - kontrolka dostępna z projektanta
    /// </summary>
    private Telerik.WinControls.UI.RadLabel labelDataPliku;

    /// <summary>
    /// radDropDownButton1 - kontrolka dostępna z projektanta
    /// </summary>
    private Telerik.WinControls.UI.RadDropDownButton radDropDownButton1;

    /// <summary>
    /// radGroupBox3 - kontrolka dostępna z projektanta
    /// </summary>
    private Telerik.WinControls.UI.RadGroupBox radGroupBox3;

    /// <summary>
    /// textFiltrSQL - kontrolka dostępna z projektanta
    /// </summary>
    private Telerik.WinControls.UI.RadTextBox textFiltrSQL;

    /// <summary>
    /// helpButton - kontrolka dostępna z projektanta
    /// </summary>
    private Telerik.WinControls.UI.RadButton helpButton;

    /// <summary>
    /// radGroupBox4 - kontrolka dostępna z projektanta
    /// </summary>
    private Telerik.WinControls.UI.RadGroupBox radGroupBox4;

    /// <summary>
    /// textEksportNazwa - kontrolka dostępna z projektanta
    /// </summary>
    private Telerik.WinControls.UI.RadTextBox textEksportNazwa;

    /// <summary>
    /// checkKopia - kontrolka dostępna z projektanta
    /// </summary>
    private Telerik.WinControls.UI.RadCheckBox checkKopia;
  }
}
