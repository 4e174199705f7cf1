/*
 * Edits a list of character substitutions stored in Settings.KonfZdjeciaPodmianaZnakowList and
 * shown in a read-only grid. On Load the grid is bound to the stored list, which is created empty
 * if missing. The add and remove buttons change the rows. On FormClosing, whatever the grid holds
 * as its data source is written back to Settings.
 */
using Models;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Utilities.ExtentionsMethods;

namespace Integrator_eCommerce
{
    public class KonfiguracjaPodmianyZnakowForm : Telerik.WinControls.UI.RadForm
    {
        private Telerik.WinControls.UI.RadGridView KonfZdjeciaPodmianaZnakowRGV;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadTextBox naZnakTxtBox;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadTextBox zeZnakuTxtBox;
        private Telerik.WinControls.UI.RadButton dodajPodmianeBtn;
        private Telerik.WinControls.UI.RadButton usunZaznaczonaPodmianeBtn;
        private Panel panel2;

        private bool ladowanieDanych = false;

        private System.ComponentModel.IContainer components = null;

        public KonfiguracjaPodmianyZnakowForm()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Declared async but contains no await, so it runs to completion synchronously inside
        /// Load. A null stored list is replaced by an empty one so that the add handler's cast of
        /// DataSource finds a list.
        /// </summary>
        private async void ladowanieUstawien()
        {
            try
            {
                ladowanieDanych = true;
                Settings settings = Settings.GetInstance();
                if (settings.KonfZdjeciaPodmianaZnakowList == null)
                    settings.KonfZdjeciaPodmianaZnakowList = new List<PodmianaZnaku>();
                KonfZdjeciaPodmianaZnakowRGV.DataSource = settings.KonfZdjeciaPodmianaZnakowList;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
            finally
            {
                ladowanieDanych = false;
            }
        }
        private void KonfiguracjaPodmianyZnakowForm_Load(object sender, EventArgs e)
        {
            ladowanieUstawien();
        }

        private void dodajPodmianeBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Only an empty source character is rejected; an empty target is accepted and
                // stored as an empty replacement. Both text boxes accept at most one character.
                if (zeZnakuTxtBox.Text.Length == 0)
                {
                    MessageBox.Show("Proszę usupełnić pole ze znaku.");
                    return;
                }
                List<PodmianaZnaku> podmianaZnakowList = (List<PodmianaZnaku>)KonfZdjeciaPodmianaZnakowRGV.DataSource;
                podmianaZnakowList.Add(new PodmianaZnaku(zeZnakuTxtBox.Text, naZnakTxtBox.Text));
                // Clearing and rebinding forces the grid to show the new item, since a plain List
                // raises no change notifications.
                KonfZdjeciaPodmianaZnakowRGV.DataSource = null;
                KonfZdjeciaPodmianaZnakowRGV.DataSource = podmianaZnakowList;
                zeZnakuTxtBox.Text = "";
                naZnakTxtBox.Text = "";
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        private void usunZaznaczonaPodmianeBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the first selected row is removed; nothing happens when no row is selected.
                if (KonfZdjeciaPodmianaZnakowRGV.SelectedRows.Count == 0) return;
                KonfZdjeciaPodmianaZnakowRGV.Rows.Remove(KonfZdjeciaPodmianaZnakowRGV.SelectedRows[0]);
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        private void KonfiguracjaPodmianyZnakowForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close and stores the list bound to the grid as the substitution list.
            Settings.GetInstance().KonfZdjeciaPodmianaZnakowList = (List<PodmianaZnaku>)KonfZdjeciaPodmianaZnakowRGV.DataSource;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is read-only and does not allow new rows, so rows change only through the two
        /// buttons.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition2 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KonfiguracjaPodmianyZnakowForm));
            this.KonfZdjeciaPodmianaZnakowRGV = new Telerik.WinControls.UI.RadGridView();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.dodajPodmianeBtn = new Telerik.WinControls.UI.RadButton();
            this.usunZaznaczonaPodmianeBtn = new Telerik.WinControls.UI.RadButton();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.naZnakTxtBox = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.zeZnakuTxtBox = new Telerik.WinControls.UI.RadTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZdjeciaPodmianaZnakowRGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZdjeciaPodmianaZnakowRGV.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dodajPodmianeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.usunZaznaczonaPodmianeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.naZnakTxtBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zeZnakuTxtBox)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // KonfZdjeciaPodmianaZnakowRGV
            // 
            this.KonfZdjeciaPodmianaZnakowRGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.KonfZdjeciaPodmianaZnakowRGV.Location = new System.Drawing.Point(0, 0);
            // 
            // KonfZdjeciaPodmianaZnakowRGV.MasterTemplate
            // 
            this.KonfZdjeciaPodmianaZnakowRGV.MasterTemplate.AllowAddNewRow = false;
            this.KonfZdjeciaPodmianaZnakowRGV.MasterTemplate.AllowDragToGroup = false;
            gridViewTextBoxColumn3.FieldName = "ZeZnaku";
            gridViewTextBoxColumn3.HeaderText = "Ze znaku";
            gridViewTextBoxColumn3.Name = "ZeZnaku";
            gridViewTextBoxColumn3.Width = 80;
            gridViewTextBoxColumn4.FieldName = "NaZnak";
            gridViewTextBoxColumn4.HeaderText = "Na znak";
            gridViewTextBoxColumn4.MaxLength = 20;
            gridViewTextBoxColumn4.Name = "NaZnak";
            gridViewTextBoxColumn4.Width = 80;
            this.KonfZdjeciaPodmianaZnakowRGV.MasterTemplate.Columns.Add(gridViewTextBoxColumn3);
            this.KonfZdjeciaPodmianaZnakowRGV.MasterTemplate.Columns.Add(gridViewTextBoxColumn4);
            this.KonfZdjeciaPodmianaZnakowRGV.MasterTemplate.ViewDefinition = tableViewDefinition2;
            this.KonfZdjeciaPodmianaZnakowRGV.Name = "KonfZdjeciaPodmianaZnakowRGV";
            this.KonfZdjeciaPodmianaZnakowRGV.ReadOnly = true;
            this.KonfZdjeciaPodmianaZnakowRGV.ShowGroupPanel = false;
            this.KonfZdjeciaPodmianaZnakowRGV.Size = new System.Drawing.Size(199, 164);
            this.KonfZdjeciaPodmianaZnakowRGV.TabIndex = 7;
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.dodajPodmianeBtn);
            this.radGroupBox1.Controls.Add(this.panel2);
            this.radGroupBox1.Controls.Add(this.radLabel2);
            this.radGroupBox1.Controls.Add(this.naZnakTxtBox);
            this.radGroupBox1.Controls.Add(this.radLabel1);
            this.radGroupBox1.Controls.Add(this.zeZnakuTxtBox);
            this.radGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radGroupBox1.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.radGroupBox1.HeaderText = "Podmiana znaków";
            this.radGroupBox1.Location = new System.Drawing.Point(0, 164);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(199, 106);
            this.radGroupBox1.TabIndex = 24;
            this.radGroupBox1.Text = "Podmiana znaków";
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.radGroupBox1.GetChildAt(0).GetChildAt(1))).GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            ((Telerik.WinControls.RadElement)(this.radGroupBox1.GetChildAt(0).GetChildAt(1))).Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            // 
            // dodajPodmianeBtn
            // 
            this.dodajPodmianeBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dodajPodmianeBtn.Location = new System.Drawing.Point(2, 50);
            this.dodajPodmianeBtn.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.dodajPodmianeBtn.Name = "dodajPodmianeBtn";
            this.dodajPodmianeBtn.Size = new System.Drawing.Size(195, 24);
            this.dodajPodmianeBtn.TabIndex = 5;
            this.dodajPodmianeBtn.Text = "Dodaj podmianę";
            this.dodajPodmianeBtn.Click += new System.EventHandler(this.dodajPodmianeBtn_Click);
            // 
            // usunZaznaczonaPodmianeBtn
            // 
            this.usunZaznaczonaPodmianeBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.usunZaznaczonaPodmianeBtn.Location = new System.Drawing.Point(0, 6);
            this.usunZaznaczonaPodmianeBtn.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.usunZaznaczonaPodmianeBtn.Name = "usunZaznaczonaPodmianeBtn";
            this.usunZaznaczonaPodmianeBtn.Size = new System.Drawing.Size(195, 24);
            this.usunZaznaczonaPodmianeBtn.TabIndex = 4;
            this.usunZaznaczonaPodmianeBtn.Text = "Usuń zaznaczoną";
            this.usunZaznaczonaPodmianeBtn.Click += new System.EventHandler(this.usunZaznaczonaPodmianeBtn_Click);
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(107, 24);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(49, 18);
            this.radLabel2.TabIndex = 3;
            this.radLabel2.Text = "Na znak:";
            // 
            // naZnakTxtBox
            // 
            this.naZnakTxtBox.Location = new System.Drawing.Point(162, 22);
            this.naZnakTxtBox.MaxLength = 1;
            this.naZnakTxtBox.Name = "naZnakTxtBox";
            this.naZnakTxtBox.Size = new System.Drawing.Size(28, 20);
            this.naZnakTxtBox.TabIndex = 2;
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(9, 24);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(53, 18);
            this.radLabel1.TabIndex = 1;
            this.radLabel1.Text = "Ze znaku:";
            // 
            // zeZnakuTxtBox
            // 
            this.zeZnakuTxtBox.Location = new System.Drawing.Point(68, 22);
            this.zeZnakuTxtBox.MaxLength = 1;
            this.zeZnakuTxtBox.Name = "zeZnakuTxtBox";
            this.zeZnakuTxtBox.Size = new System.Drawing.Size(28, 20);
            this.zeZnakuTxtBox.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.usunZaznaczonaPodmianeBtn);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(2, 74);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(195, 30);
            this.panel2.TabIndex = 5;
            // 
            // KonfiguracjaPodmianyZnakowForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(199, 270);
            this.Controls.Add(this.KonfZdjeciaPodmianaZnakowRGV);
            this.Controls.Add(this.radGroupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(207, 300);
            this.MinimumSize = new System.Drawing.Size(207, 300);
            this.Name = "KonfiguracjaPodmianyZnakowForm";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.MaxSize = new System.Drawing.Size(207, 300);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Podmiana znaków";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KonfiguracjaPodmianyZnakowForm_FormClosing);
            this.Load += new System.EventHandler(this.KonfiguracjaPodmianyZnakowForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.KonfZdjeciaPodmianaZnakowRGV.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KonfZdjeciaPodmianaZnakowRGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dodajPodmianeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.usunZaznaczonaPodmianeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.naZnakTxtBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zeZnakuTxtBox)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
