/*
 * Base of the dialogs in this namespace: the constructor builds a bottom bar with OK and Cancel,
 * and subclasses add their content afterwards with Controls.Add and BringToFront or through
 * AddMessage. Clicking OK calls the virtual Accept. Only a true result sets DialogResult.OK and
 * closes the form; an exception thrown by Accept is shown in a message box and the dialog stays
 * open. Cancel closes through its DialogResult alone, without calling Accept.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IconSetter;
using Telerik.WinControls.UI;

namespace Dialogs
{
    /// <summary>
    /// Base of the simple dialogs: content above, OK and (optionally) Cancel buttons in a bar below.
    /// OK runs <see cref="Accept"/>; when it returns false the dialog stays open.
    /// </summary>
    public class DialogForm : RadForm
    {
        /// <summary>
        /// SetFormIcons walks the base types and reaches this field on DialogForm, so every
        /// subclass gets the image on this button.
        /// </summary>
        [Icon(IconType.Check, "", 12)]
        protected RadButton okButton;
        [Icon(IconType.Cancel, "", 12)]
        protected RadButton cancelButton;
        protected Panel buttonsPanel;

        protected DialogForm(string title, bool allowCancel, bool topmost)
        {
            buttonsPanel = new Panel { Dock = DockStyle.Bottom, Height = 44 };
            okButton = new RadButton { Text = "OK", Dock = DockStyle.Right, Width = 110, TextImageRelation = TextImageRelation.ImageBeforeText };
            // With allowCancel false the button is only hidden. It is still assigned as
            // CancelButton below.
            cancelButton = new RadButton { Text = "Anuluj", Dock = DockStyle.Right, Width = 110, DialogResult = DialogResult.Cancel, TextImageRelation = TextImageRelation.ImageBeforeText, Visible = allowCancel };
            okButton.Click += okButton_Click;
            buttonsPanel.Controls.Add(okButton);
            buttonsPanel.Controls.Add(cancelButton);
            Controls.Add(buttonsPanel);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            Text = title;
            TopMost = topmost;
            MinimizeBox = false;
            ClientSize = new Size(440, 160);
            IconHelper.SetFormIcons(this);
        }

        protected virtual bool Accept() { return true; }

        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Accept()) return;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        /// <summary>Label filling the top of the dialog.</summary>
        protected RadLabel AddMessage(string text, DockStyle dock = DockStyle.Top, int height = 40)
        {
            var label = new RadLabel { AutoSize = false, Text = text, Dock = dock, Height = height, Padding = new Padding(8) };
            Controls.Add(label);
            // The label is returned so a caller can change its text or layout afterwards.
            label.BringToFront();
            return label;
        }
    }
}
