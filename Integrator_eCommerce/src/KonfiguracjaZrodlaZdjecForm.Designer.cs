namespace Integrator_eCommerce
{
    partial class KonfiguracjaZrodlaZdjecForm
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
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn1 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition2 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KonfiguracjaZrodlaZdjecForm));
            this.KonfZdjeciaZrodloFolderRB = new Telerik.WinControls.UI.RadRadioButton();
            this.KonfZdjeciaSciezkaFolderuTxtBox = new Telerik.WinControls.UI.RadTextBox();
            this.KonfZdjeciaZrodloAtrybutRB = new Telerik.WinControls.UI.RadRadioButton();
            this.WybierzFolderBtn = new Telerik.WinControls.UI.RadButton();
            this.OtworzFolderBtn = new Telerik.WinControls.UI.RadButton();
            this.KonfZdjeciaAutoTworzenieFolderowTowarowChB = new Telerik.WinControls.UI.RadCheckBox();
            this.WygenerujKatalogiBtn = new Telerik.WinControls.UI.RadButton();
            this.KonfZdjeciaAtrybutyRGV = new Telerik.WinControls.UI.RadGridView();
            this.atrybutyPanel = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.atrybutDownBtn = new Telerik.WinControls.UI.RadButton();
            this.atrybutUpBtn = new Telerik.WinControls.UI.RadButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.usunAtrybutBtn = new Telerik.WinControls.UI.RadButton();
            this.atrybutyCB = new Telerik.WinControls.UI.RadDropDownList();
            this.dodajAtrybutBtn = new Telerik.WinControls.UI.RadButton();
            this.konfigPodmianyZnakowBtn = new Telerik.WinControls.UI.RadButton();
            this.KonfZdjeciaZrodloZalacznikRB = new Telerik.WinControls.UI.RadRadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZdjeciaZrodloFolderRB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZdjeciaSciezkaFolderuTxtBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZdjeciaZrodloAtrybutRB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WybierzFolderBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OtworzFolderBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZdjeciaAutoTworzenieFolderowTowarowChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WygenerujKatalogiBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZdjeciaAtrybutyRGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZdjeciaAtrybutyRGV.MasterTemplate)).BeginInit();
            this.atrybutyPanel.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.atrybutDownBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.atrybutUpBtn)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.usunAtrybutBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.atrybutyCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dodajAtrybutBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.konfigPodmianyZnakowBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZdjeciaZrodloZalacznikRB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // KonfZdjeciaZrodloFolderRB
            // 
            this.KonfZdjeciaZrodloFolderRB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.KonfZdjeciaZrodloFolderRB.Location = new System.Drawing.Point(21, 12);
            this.KonfZdjeciaZrodloFolderRB.Name = "KonfZdjeciaZrodloFolderRB";
            this.KonfZdjeciaZrodloFolderRB.Size = new System.Drawing.Size(103, 18);
            this.KonfZdjeciaZrodloFolderRB.TabIndex = 0;
            this.KonfZdjeciaZrodloFolderRB.Text = "Zdjęcia z folderu";
            this.KonfZdjeciaZrodloFolderRB.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.KonfZdjeciaZrodloFolderRB.CheckStateChanged += new System.EventHandler(this.KonfZdjeciaZrodloFolderRB_CheckStateChanged);
            // 
            // KonfZdjeciaSciezkaFolderuTxtBox
            // 
            this.KonfZdjeciaSciezkaFolderuTxtBox.Location = new System.Drawing.Point(130, 12);
            this.KonfZdjeciaSciezkaFolderuTxtBox.Name = "KonfZdjeciaSciezkaFolderuTxtBox";
            this.KonfZdjeciaSciezkaFolderuTxtBox.Size = new System.Drawing.Size(230, 20);
            this.KonfZdjeciaSciezkaFolderuTxtBox.TabIndex = 1;
            this.KonfZdjeciaSciezkaFolderuTxtBox.TextChanged += new System.EventHandler(this.KonfZdjeciaSciezkaFolderuTxtBox_TextChanged);
            // 
            // KonfZdjeciaZrodloAtrybutRB
            // 
            this.KonfZdjeciaZrodloAtrybutRB.Location = new System.Drawing.Point(21, 124);
            this.KonfZdjeciaZrodloAtrybutRB.Name = "KonfZdjeciaZrodloAtrybutRB";
            this.KonfZdjeciaZrodloAtrybutRB.Size = new System.Drawing.Size(118, 18);
            this.KonfZdjeciaZrodloAtrybutRB.TabIndex = 2;
            this.KonfZdjeciaZrodloAtrybutRB.TabStop = false;
            this.KonfZdjeciaZrodloAtrybutRB.Text = "Zdjęcia z atrybutów";
            this.KonfZdjeciaZrodloAtrybutRB.CheckStateChanged += new System.EventHandler(this.KonfZdjeciaZrodloAtrybutRB_CheckStateChanged);
            // 
            // WybierzFolderBtn
            // 
            this.WybierzFolderBtn.Location = new System.Drawing.Point(368, 9);
            this.WybierzFolderBtn.Name = "WybierzFolderBtn";
            this.WybierzFolderBtn.Size = new System.Drawing.Size(87, 24);
            this.WybierzFolderBtn.TabIndex = 3;
            this.WybierzFolderBtn.Text = "Wybierz";
            this.WybierzFolderBtn.Click += new System.EventHandler(this.WybierzFolderBtn_Click);
            // 
            // OtworzFolderBtn
            // 
            this.OtworzFolderBtn.Location = new System.Drawing.Point(461, 9);
            this.OtworzFolderBtn.Name = "OtworzFolderBtn";
            this.OtworzFolderBtn.Size = new System.Drawing.Size(87, 24);
            this.OtworzFolderBtn.TabIndex = 3;
            this.OtworzFolderBtn.Text = "Otwórz";
            this.OtworzFolderBtn.Click += new System.EventHandler(this.OtworzFolderBtn_Click);
            // 
            // KonfZdjeciaAutoTworzenieFolderowTowarowChB
            // 
            this.KonfZdjeciaAutoTworzenieFolderowTowarowChB.Location = new System.Drawing.Point(130, 38);
            this.KonfZdjeciaAutoTworzenieFolderowTowarowChB.Name = "KonfZdjeciaAutoTworzenieFolderowTowarowChB";
            this.KonfZdjeciaAutoTworzenieFolderowTowarowChB.Size = new System.Drawing.Size(210, 18);
            this.KonfZdjeciaAutoTworzenieFolderowTowarowChB.TabIndex = 4;
            this.KonfZdjeciaAutoTworzenieFolderowTowarowChB.Text = "Automatycznie twórz foldery towarów";
            this.KonfZdjeciaAutoTworzenieFolderowTowarowChB.CheckStateChanged += new System.EventHandler(this.KonfZdjeciaAutoTworzenieFolderowTowarowChB_CheckStateChanged);
            // 
            // WygenerujKatalogiBtn
            // 
            this.WygenerujKatalogiBtn.Location = new System.Drawing.Point(368, 39);
            this.WygenerujKatalogiBtn.Name = "WygenerujKatalogiBtn";
            this.WygenerujKatalogiBtn.Size = new System.Drawing.Size(180, 24);
            this.WygenerujKatalogiBtn.TabIndex = 5;
            this.WygenerujKatalogiBtn.Text = "Wygeneruj katalogi";
            this.WygenerujKatalogiBtn.Click += new System.EventHandler(this.WygenerujKatalogiBtn_Click);
            // 
            // KonfZdjeciaAtrybutyRGV
            // 
            this.KonfZdjeciaAtrybutyRGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.KonfZdjeciaAtrybutyRGV.Location = new System.Drawing.Point(0, 0);
            // 
            // 
            // 
            this.KonfZdjeciaAtrybutyRGV.MasterTemplate.AllowAddNewRow = false;
            this.KonfZdjeciaAtrybutyRGV.MasterTemplate.AllowDragToGroup = false;
            gridViewTextBoxColumn4.FieldName = "Lp";
            gridViewTextBoxColumn4.HeaderText = "Lp";
            gridViewTextBoxColumn4.Name = "Lp";
            gridViewTextBoxColumn4.ReadOnly = true;
            gridViewTextBoxColumn4.Width = 70;
            gridViewTextBoxColumn5.FieldName = "AtrybutKod";
            gridViewTextBoxColumn5.HeaderText = "Kod atrybutu";
            gridViewTextBoxColumn5.MaxLength = 20;
            gridViewTextBoxColumn5.Name = "AtrybutKod";
            gridViewTextBoxColumn5.Width = 250;
            gridViewDecimalColumn1.DataType = typeof(int);
            gridViewDecimalColumn1.DecimalPlaces = 0;
            gridViewDecimalColumn1.FieldName = "AtrybutId";
            gridViewDecimalColumn1.HeaderText = "AtrybutId";
            gridViewDecimalColumn1.IsVisible = false;
            gridViewDecimalColumn1.Name = "AtrybutId";
            gridViewDecimalColumn1.VisibleInColumnChooser = false;
            this.KonfZdjeciaAtrybutyRGV.MasterTemplate.Columns.Add(gridViewTextBoxColumn4);
            this.KonfZdjeciaAtrybutyRGV.MasterTemplate.Columns.Add(gridViewTextBoxColumn5);
            this.KonfZdjeciaAtrybutyRGV.MasterTemplate.Columns.Add(gridViewDecimalColumn1);
            this.KonfZdjeciaAtrybutyRGV.MasterTemplate.ViewDefinition = tableViewDefinition2;
            this.KonfZdjeciaAtrybutyRGV.Name = "KonfZdjeciaAtrybutyRGV";
            this.KonfZdjeciaAtrybutyRGV.ReadOnly = true;
            this.KonfZdjeciaAtrybutyRGV.ShowGroupPanel = false;
            this.KonfZdjeciaAtrybutyRGV.Size = new System.Drawing.Size(450, 133);
            this.KonfZdjeciaAtrybutyRGV.TabIndex = 6;
            // 
            // atrybutyPanel
            // 
            this.atrybutyPanel.Controls.Add(this.KonfZdjeciaAtrybutyRGV);
            this.atrybutyPanel.Controls.Add(this.panel3);
            this.atrybutyPanel.Controls.Add(this.panel2);
            this.atrybutyPanel.Enabled = false;
            this.atrybutyPanel.Location = new System.Drawing.Point(38, 148);
            this.atrybutyPanel.Name = "atrybutyPanel";
            this.atrybutyPanel.Size = new System.Drawing.Size(510, 174);
            this.atrybutyPanel.TabIndex = 7;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.atrybutDownBtn);
            this.panel3.Controls.Add(this.atrybutUpBtn);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(450, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(60, 133);
            this.panel3.TabIndex = 10;
            // 
            // atrybutDownBtn
            // 
            this.atrybutDownBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.atrybutDownBtn.Location = new System.Drawing.Point(0, 68);
            this.atrybutDownBtn.Name = "atrybutDownBtn";
            this.atrybutDownBtn.Size = new System.Drawing.Size(60, 65);
            this.atrybutDownBtn.TabIndex = 11;
            this.atrybutDownBtn.Text = "W dół";
            this.atrybutDownBtn.Click += new System.EventHandler(this.atrybutDownBtn_Click);
            // 
            // atrybutUpBtn
            // 
            this.atrybutUpBtn.Dock = System.Windows.Forms.DockStyle.Top;
            this.atrybutUpBtn.Location = new System.Drawing.Point(0, 0);
            this.atrybutUpBtn.Name = "atrybutUpBtn";
            this.atrybutUpBtn.Size = new System.Drawing.Size(60, 65);
            this.atrybutUpBtn.TabIndex = 10;
            this.atrybutUpBtn.Text = "W górę";
            this.atrybutUpBtn.Click += new System.EventHandler(this.atrybutUpBtn_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.usunAtrybutBtn);
            this.panel2.Controls.Add(this.atrybutyCB);
            this.panel2.Controls.Add(this.dodajAtrybutBtn);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 133);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(510, 41);
            this.panel2.TabIndex = 9;
            // 
            // usunAtrybutBtn
            // 
            this.usunAtrybutBtn.Location = new System.Drawing.Point(363, 8);
            this.usunAtrybutBtn.Name = "usunAtrybutBtn";
            this.usunAtrybutBtn.Size = new System.Drawing.Size(87, 24);
            this.usunAtrybutBtn.TabIndex = 8;
            this.usunAtrybutBtn.Text = "Usuń";
            this.usunAtrybutBtn.Click += new System.EventHandler(this.usunAtrybutBtn_Click);
            // 
            // atrybutyCB
            // 
            this.atrybutyCB.DisplayMember = "Kod";
            this.atrybutyCB.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.atrybutyCB.Location = new System.Drawing.Point(0, 11);
            this.atrybutyCB.Name = "atrybutyCB";
            this.atrybutyCB.Size = new System.Drawing.Size(241, 20);
            this.atrybutyCB.TabIndex = 8;
            this.atrybutyCB.ValueMember = "ErpId";
            this.atrybutyCB.PopupOpened += new System.EventHandler(this.atrybutyCB_PopupOpened);
            // 
            // dodajAtrybutBtn
            // 
            this.dodajAtrybutBtn.Location = new System.Drawing.Point(270, 8);
            this.dodajAtrybutBtn.Name = "dodajAtrybutBtn";
            this.dodajAtrybutBtn.Size = new System.Drawing.Size(87, 24);
            this.dodajAtrybutBtn.TabIndex = 9;
            this.dodajAtrybutBtn.Text = "Dodaj";
            this.dodajAtrybutBtn.Click += new System.EventHandler(this.dodajAtrybutBtn_Click);
            // 
            // konfigPodmianyZnakowBtn
            // 
            this.konfigPodmianyZnakowBtn.Location = new System.Drawing.Point(368, 69);
            this.konfigPodmianyZnakowBtn.Name = "konfigPodmianyZnakowBtn";
            this.konfigPodmianyZnakowBtn.Size = new System.Drawing.Size(180, 24);
            this.konfigPodmianyZnakowBtn.TabIndex = 8;
            this.konfigPodmianyZnakowBtn.Text = "Konfiguracja podmiany znaków";
            this.konfigPodmianyZnakowBtn.Click += new System.EventHandler(this.konfigPodmianyZnakowBtn_Click);
            // 
            // KonfZdjeciaZrodloZalacznikRB
            // 
            this.KonfZdjeciaZrodloZalacznikRB.Location = new System.Drawing.Point(21, 100);
            this.KonfZdjeciaZrodloZalacznikRB.Name = "KonfZdjeciaZrodloZalacznikRB";
            this.KonfZdjeciaZrodloZalacznikRB.Size = new System.Drawing.Size(127, 18);
            this.KonfZdjeciaZrodloZalacznikRB.TabIndex = 9;
            this.KonfZdjeciaZrodloZalacznikRB.TabStop = false;
            this.KonfZdjeciaZrodloZalacznikRB.Text = "Zdjęcia z załączników";
            this.KonfZdjeciaZrodloZalacznikRB.CheckStateChanged += new System.EventHandler(this.KonfZdjeciaZrodloZalacznikRB_CheckStateChanged);
            // 
            // KonfiguracjaZrodlaZdjecForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(579, 334);
            this.Controls.Add(this.KonfZdjeciaZrodloZalacznikRB);
            this.Controls.Add(this.konfigPodmianyZnakowBtn);
            this.Controls.Add(this.atrybutyPanel);
            this.Controls.Add(this.WygenerujKatalogiBtn);
            this.Controls.Add(this.KonfZdjeciaAutoTworzenieFolderowTowarowChB);
            this.Controls.Add(this.OtworzFolderBtn);
            this.Controls.Add(this.WybierzFolderBtn);
            this.Controls.Add(this.KonfZdjeciaZrodloAtrybutRB);
            this.Controls.Add(this.KonfZdjeciaSciezkaFolderuTxtBox);
            this.Controls.Add(this.KonfZdjeciaZrodloFolderRB);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(587, 364);
            this.MinimumSize = new System.Drawing.Size(587, 364);
            this.Name = "KonfiguracjaZrodlaZdjecForm";
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.MaxSize = new System.Drawing.Size(587, 364);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Konfiguracja źródła zdjeć";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KonfiguracjaZrodlaZdjecForm_FormClosing);
            this.Load += new System.EventHandler(this.KonfiguracjaZrodlaZdjecForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.KonfZdjeciaZrodloFolderRB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZdjeciaSciezkaFolderuTxtBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZdjeciaZrodloAtrybutRB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WybierzFolderBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OtworzFolderBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZdjeciaAutoTworzenieFolderowTowarowChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WygenerujKatalogiBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZdjeciaAtrybutyRGV.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZdjeciaAtrybutyRGV)).EndInit();
            this.atrybutyPanel.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.atrybutDownBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.atrybutUpBtn)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.usunAtrybutBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.atrybutyCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dodajAtrybutBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.konfigPodmianyZnakowBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZdjeciaZrodloZalacznikRB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Telerik.WinControls.UI.RadRadioButton KonfZdjeciaZrodloFolderRB;
        private Telerik.WinControls.UI.RadTextBox KonfZdjeciaSciezkaFolderuTxtBox;
        private Telerik.WinControls.UI.RadRadioButton KonfZdjeciaZrodloAtrybutRB;
        private Telerik.WinControls.UI.RadButton WybierzFolderBtn;
        private Telerik.WinControls.UI.RadButton OtworzFolderBtn;
        private Telerik.WinControls.UI.RadCheckBox KonfZdjeciaAutoTworzenieFolderowTowarowChB;
        private Telerik.WinControls.UI.RadButton WygenerujKatalogiBtn;
        private Telerik.WinControls.UI.RadGridView KonfZdjeciaAtrybutyRGV;
        private System.Windows.Forms.Panel atrybutyPanel;
        private Telerik.WinControls.UI.RadButton usunAtrybutBtn;
        private Telerik.WinControls.UI.RadButton atrybutDownBtn;
        private Telerik.WinControls.UI.RadButton atrybutUpBtn;
        private System.Windows.Forms.Panel panel2;
        private Telerik.WinControls.UI.RadDropDownList atrybutyCB;
        private Telerik.WinControls.UI.RadButton dodajAtrybutBtn;
        private System.Windows.Forms.Panel panel3;
        private Telerik.WinControls.UI.RadButton konfigPodmianyZnakowBtn;
        private Telerik.WinControls.UI.RadRadioButton KonfZdjeciaZrodloZalacznikRB;
    }
}
