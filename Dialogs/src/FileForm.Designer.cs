using IconSetter;

namespace Dialogs
{
    partial class FileForm
    {
        /// <summary>
        ///  Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Wyczyść wszystkie używane zasoby.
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

        #region Kod generowany przez Projektanta formularzy Windows

        /// <summary>
        ///  Metoda wymagana do obsługi projektanta — nie należy modyfikować
        ///  jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileForm));
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.radPdfViewer1 = new Telerik.WinControls.UI.RadPdfViewer();
            this.bottomPanel = new Telerik.WinControls.UI.RadGroupBox();
            this.printButton = new Telerik.WinControls.UI.RadButton();
            this.downloadButton = new Telerik.WinControls.UI.RadButton();
            this.buttonZamknij = new Telerik.WinControls.UI.RadButton();
            this.radPdfViewerNavigator1 = new Telerik.WinControls.UI.RadPdfViewerNavigator();
            this.errorLabel = new Telerik.WinControls.UI.RadLabel();
            this.wordEditor = new Telerik.WinControls.UI.RadRichTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPdfViewer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomPanel)).BeginInit();
            this.bottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.printButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.downloadButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonZamknij)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPdfViewerNavigator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wordEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(36, 41);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(250, 250);
            this.webBrowser1.TabIndex = 4;
            this.webBrowser1.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(292, 54);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(257, 200);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // radPdfViewer1
            // 
            this.radPdfViewer1.Location = new System.Drawing.Point(570, 54);
            this.radPdfViewer1.Name = "radPdfViewer1";
            this.radPdfViewer1.Size = new System.Drawing.Size(200, 200);
            this.radPdfViewer1.TabIndex = 5;
            this.radPdfViewer1.ThumbnailsScaleFactor = 0.15F;
            this.radPdfViewer1.Visible = false;
            // 
            // bottomPanel
            // 
            this.bottomPanel.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.bottomPanel.Controls.Add(this.printButton);
            this.bottomPanel.Controls.Add(this.downloadButton);
            this.bottomPanel.Controls.Add(this.buttonZamknij);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.HeaderText = "";
            this.bottomPanel.Location = new System.Drawing.Point(0, 517);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Padding = new System.Windows.Forms.Padding(0);
            this.bottomPanel.Size = new System.Drawing.Size(1166, 56);
            this.bottomPanel.TabIndex = 6;
            // 
            // printButton
            // 
            this.printButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.printButton.Image = global::Dialogs.Properties.Resources.printer;
            this.printButton.Location = new System.Drawing.Point(836, 0);
            this.printButton.Name = "printButton";
            this.printButton.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.printButton.Size = new System.Drawing.Size(110, 56);
            this.printButton.TabIndex = 3;
            this.printButton.Text = "Wydrukuj";
            this.printButton.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.printButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.printButton.Click += new System.EventHandler(this.printButton_Click);
            // 
            // downloadButton
            // 
            this.downloadButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.downloadButton.Image = global::Dialogs.Properties.Resources.save3;
            this.downloadButton.Location = new System.Drawing.Point(946, 0);
            this.downloadButton.Name = "downloadButton";
            this.downloadButton.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.downloadButton.Size = new System.Drawing.Size(110, 56);
            this.downloadButton.TabIndex = 2;
            this.downloadButton.Text = "Pobierz";
            this.downloadButton.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.downloadButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.downloadButton.Click += new System.EventHandler(this.downloadButton_Click);
            // 
            // buttonZamknij
            // 
            this.buttonZamknij.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonZamknij.Image = global::Dialogs.Properties.Resources.cancel2;
            this.buttonZamknij.Location = new System.Drawing.Point(1056, 0);
            this.buttonZamknij.Name = "buttonZamknij";
            this.buttonZamknij.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.buttonZamknij.Size = new System.Drawing.Size(110, 56);
            this.buttonZamknij.TabIndex = 1;
            this.buttonZamknij.Text = "Zamknij";
            this.buttonZamknij.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonZamknij.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonZamknij.Click += new System.EventHandler(this.buttonZamknij_Click);
            // 
            // radPdfViewerNavigator1
            // 
            this.radPdfViewerNavigator1.AssociatedViewer = this.radPdfViewer1;
            this.radPdfViewerNavigator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radPdfViewerNavigator1.Location = new System.Drawing.Point(0, 0);
            this.radPdfViewerNavigator1.Name = "radPdfViewerNavigator1";
            this.radPdfViewerNavigator1.Size = new System.Drawing.Size(1166, 38);
            this.radPdfViewerNavigator1.TabIndex = 7;
            this.radPdfViewerNavigator1.Visible = false;
            // 
            // errorLabel
            // 
            this.errorLabel.Font = new System.Drawing.Font("Segoe UI", 20F);
            this.errorLabel.Location = new System.Drawing.Point(12, 10);
            this.errorLabel.Name = "errorLabel";
            this.errorLabel.Size = new System.Drawing.Size(411, 41);
            this.errorLabel.TabIndex = 8;
            this.errorLabel.Text = "Nieobsługiwany format pliku: .gif";
            this.errorLabel.Visible = false;
            // 
            // wordEditor
            // 
            this.wordEditor.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(189)))), ((int)(((byte)(232)))));
            this.wordEditor.Location = new System.Drawing.Point(776, 57);
            this.wordEditor.Name = "wordEditor";
            this.wordEditor.SelectionFill = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(78)))), ((int)(((byte)(158)))), ((int)(((byte)(255)))));
            this.wordEditor.Size = new System.Drawing.Size(303, 197);
            this.wordEditor.TabIndex = 9;
            this.wordEditor.Visible = false;
            // 
            // FileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1166, 573);
            this.Controls.Add(this.wordEditor);
            this.Controls.Add(this.errorLabel);
            this.Controls.Add(this.radPdfViewerNavigator1);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.radPdfViewer1);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.pictureBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FileForm";
            this.Text = "Podgląd pliku";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPdfViewer1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomPanel)).EndInit();
            this.bottomPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.printButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.downloadButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonZamknij)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPdfViewerNavigator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wordEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Telerik.WinControls.UI.RadPdfViewer radPdfViewer1;
        private Telerik.WinControls.UI.RadGroupBox bottomPanel;
        [Icon((IconType.Close))]
        private Telerik.WinControls.UI.RadButton buttonZamknij;
        private Telerik.WinControls.UI.RadPdfViewerNavigator radPdfViewerNavigator1;
        private Telerik.WinControls.UI.RadLabel errorLabel;
        private Telerik.WinControls.UI.RadRichTextEditor wordEditor;
    }


};
