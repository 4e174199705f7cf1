using IconSetter;

namespace Dialogs
{
    partial class EnterNumberForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnterNumberForm));
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.cancelButton = new Telerik.WinControls.UI.RadButton();
            this.okButton = new Telerik.WinControls.UI.RadButton();
            this.radSpinEditor1 = new Telerik.WinControls.UI.RadSpinEditor();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(12, 12);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(50, 18);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = "subTitle\r\n";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Image = global::Dialogs.Properties.Resources.cancel2;
            this.cancelButton.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.cancelButton.Location = new System.Drawing.Point(409, 75);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(110, 52);
            this.cancelButton.TabIndex = 44;
            this.cancelButton.Text = "Anuluj";
            this.cancelButton.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cancelButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.Image = global::Dialogs.Properties.Resources.check;
            this.okButton.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.okButton.Location = new System.Drawing.Point(293, 75);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(110, 52);
            this.okButton.TabIndex = 43;
            this.okButton.Text = "OK";
            this.okButton.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.okButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // radSpinEditor1
            // 
            this.radSpinEditor1.Location = new System.Drawing.Point(12, 39);
            this.radSpinEditor1.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.radSpinEditor1.Minimum = new decimal(new int[] {
            999999,
            0,
            0,
            -2147483648});
            this.radSpinEditor1.Name = "radSpinEditor1";
            this.radSpinEditor1.Size = new System.Drawing.Size(507, 20);
            this.radSpinEditor1.TabIndex = 45;
            // 
            // EnterNumberForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(531, 139);
            this.Controls.Add(this.radSpinEditor1);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.radLabel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EnterNumberForm";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "Wprowadź dane";
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Telerik.WinControls.UI.RadLabel radLabel1;
        [IconAttribute(IconType.Ok, "", 12)]
        private Telerik.WinControls.UI.RadButton okButton;
        [IconAttribute(IconType.Cancel, "", 12)]
        private Telerik.WinControls.UI.RadButton cancelButton;
        private Telerik.WinControls.UI.RadSpinEditor radSpinEditor1;
    }
}
