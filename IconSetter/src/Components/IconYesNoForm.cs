/*
 * Modal yes/no question dialog: the caller's message fills a read-only multiline text box, and a
 * strip docked at the bottom holds the two buttons. Clicking Yes or No sets DialogResult to Yes or
 * No and closes the form, so ShowDialog returns that answer.
 */
namespace IconSetter.Components
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Telerik.WinControls.UI;

    public class IconYesNoForm : RadForm
    {
        private RadGroupBox radGroupBox1;
        [Icon(IconType.Yes, "", 12)]
        private RadButton buttonYes;
        private RadGroupBox radGroupBox2;
        private RadTextBox radRichTextEditor1;
        [Icon(IconType.No, "", 12)]
        private RadButton buttonNo;
        private IContainer components = null;

        public IconYesNoForm(string message, bool topmost = false)
        {
            this.InitializeComponent();
            // Must come after InitializeComponent, because the button fields are null until it
            // creates them.
            IconHelper.SetFormIcons(this);
            this.radRichTextEditor1.Text = message;
            this.TopMost = topmost;
        }

        private void ButtonYes_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Yes;
            base.Close();
        }

        private void ButtonNo_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.No;
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(IconYesNoForm));
            this.radGroupBox1 = new RadGroupBox();
            this.buttonYes = new RadButton();
            this.buttonNo = new RadButton();
            this.radGroupBox2 = new RadGroupBox();
            this.radRichTextEditor1 = new RadTextBox();
            ((ISupportInitialize)this.radGroupBox1).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((ISupportInitialize)this.buttonYes).BeginInit();
            ((ISupportInitialize)this.buttonNo).BeginInit();
            ((ISupportInitialize)this.radGroupBox2).BeginInit();
            this.radGroupBox2.SuspendLayout();
            ((ISupportInitialize)this.radRichTextEditor1).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            base.SuspendLayout();
            this.radGroupBox1.AccessibleRole = AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.buttonYes);
            this.radGroupBox1.Controls.Add(this.buttonNo);
            this.radGroupBox1.Dock = DockStyle.Bottom;
            this.radGroupBox1.HeaderText = "";
            this.radGroupBox1.Location = new Point(0, 0xd6);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Padding = new Padding(0);
            this.radGroupBox1.Size = new Size(0x19b, 0x39);
            this.radGroupBox1.TabIndex = 1;
            this.buttonYes.Dock = DockStyle.Right;
            this.buttonYes.ImageAlignment = ContentAlignment.MiddleCenter;
            this.buttonYes.Location = new Point(0xb7, 0);
            this.buttonYes.Name = "buttonYes";
            this.buttonYes.Size = new Size(0x72, 0x39);
            this.buttonYes.TabIndex = 0;
            this.buttonYes.Text = "Tak";
            this.buttonYes.TextAlignment = ContentAlignment.MiddleLeft;
            this.buttonYes.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.buttonYes.Click += new EventHandler(this.ButtonYes_Click);
            this.buttonNo.DialogResult = DialogResult.Cancel;
            this.buttonNo.Dock = DockStyle.Right;
            this.buttonNo.ImageAlignment = ContentAlignment.MiddleCenter;
            this.buttonNo.Location = new Point(0x129, 0);
            this.buttonNo.Name = "buttonNo";
            this.buttonNo.Size = new Size(0x72, 0x39);
            this.buttonNo.TabIndex = 1;
            this.buttonNo.Text = "Nie";
            this.buttonNo.TextAlignment = ContentAlignment.MiddleLeft;
            this.buttonNo.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.buttonNo.Click += new EventHandler(this.ButtonNo_Click);
            this.radGroupBox2.AccessibleRole = AccessibleRole.Grouping;
            this.radGroupBox2.Controls.Add(this.radRichTextEditor1);
            this.radGroupBox2.Dock = DockStyle.Fill;
            this.radGroupBox2.HeaderText = "";
            this.radGroupBox2.Location = new Point(0, 0);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Padding = new Padding(2);
            this.radGroupBox2.Size = new Size(0x19b, 0xd6);
            this.radGroupBox2.TabIndex = 2;
            this.radRichTextEditor1.AcceptsReturn = true;
            this.radRichTextEditor1.AcceptsTab = true;
            this.radRichTextEditor1.Dock = DockStyle.Fill;
            this.radRichTextEditor1.Location = new Point(2, 2);
            this.radRichTextEditor1.Multiline = true;
            this.radRichTextEditor1.Name = "radRichTextEditor1";
            this.radRichTextEditor1.ReadOnly = true;
            this.radRichTextEditor1.RootElement.StretchVertically = true;
            this.radRichTextEditor1.Size = new Size(0x197, 0xd2);
            this.radRichTextEditor1.TabIndex = 0;
            base.AcceptButton = this.buttonYes;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.buttonNo;
            base.ClientSize = new Size(0x19b, 0x10f);
            base.Controls.Add(this.radGroupBox2);
            base.Controls.Add(this.radGroupBox1);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Name = "IconYesNoForm";
            base.RootElement.ApplyShapeToControl = true;
            this.Text = "Pytanie";
            ((ISupportInitialize)this.radGroupBox1).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            ((ISupportInitialize)this.buttonYes).EndInit();
            ((ISupportInitialize)this.buttonNo).EndInit();
            ((ISupportInitialize)this.radGroupBox2).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            this.radGroupBox2.PerformLayout();
            ((ISupportInitialize)this.radRichTextEditor1).EndInit();
            ((ISupportInitialize)this).EndInit();
            base.ResumeLayout(false);
        }
    }
}
