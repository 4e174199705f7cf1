/*
 * Error dialog that shows the exception message in bold above a read-only, unwrapped text holding
 * the type name, stack trace, inner message and extra info. One button serves both as accept and
 * as cancel.
 */
namespace IconSetter.Components
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Telerik.WinControls.UI;

    /// <summary>
    /// Error dialog: the message on top, the details (stack trace, extra info) below, one close button.
    /// </summary>
    public class IconErrorForm : RadForm
    {
        [Icon(IconType.Close, "", 12)]
        private RadButton buttonZamknij;
        private RadTextBox textSzczegoly;
        private RadLabel labelKomunikat;

        public IconErrorForm(Exception ex, bool topmost = false, string additionalInfo = "")
        {
            InitializeComponent();
            IconHelper.SetFormIcons(this);
            labelKomunikat.Text = ex.Message;
            // Null parts such as a missing inner exception join as empty strings. Trim removes the
            // blank lines they leave at the ends, but not those in the middle.
            textSzczegoly.Text = (ex.GetType().FullName + "\r\n" + ex.StackTrace + "\r\n" + ex.InnerException?.Message + "\r\n" + additionalInfo).Trim();
            TopMost = topmost;
        }

        private void InitializeComponent()
        {
            labelKomunikat = new RadLabel { AutoSize = false, Dock = DockStyle.Top, Height = 48, Padding = new Padding(8), Font = new Font(Control.DefaultFont, FontStyle.Bold) };
            textSzczegoly = new RadTextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, WordWrap = false };
            buttonZamknij = new RadButton { Text = "Zamknij", Dock = DockStyle.Bottom, Height = 40, DialogResult = DialogResult.OK, TextImageRelation = TextImageRelation.ImageBeforeText };
            Controls.Add(textSzczegoly);
            Controls.Add(labelKomunikat);
            Controls.Add(buttonZamknij);
            AcceptButton = buttonZamknij;
            CancelButton = buttonZamknij;
            ClientSize = new Size(560, 320);
            Text = "Wystąpił błąd";
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
