/*
 * Text prompt whose layout InitializeComponent builds in code. SetFormIcons then sets the OK and
 * Cancel images from their attributes, so it must run after the buttons exist. ResultText is
 * primed with the default so a cancel returns it, and only the OK handler replaces it with the
 * typed text.
 */
namespace IconSetter.Components
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Telerik.WinControls.UI;

    /// <summary>
    /// Asks for a line of text; ResultText holds it after OK (and the default after cancel).
    /// </summary>
    public class IconEnterTextForm : RadForm
    {
        [Icon(IconType.Check, "", 12)]
        private RadButton okButton;
        [Icon(IconType.Cancel, "", 12)]
        private RadButton cancelButton;
        private RadTextBox textBox;
        private RadLabel label;

        public string ResultText = "";

        public IconEnterTextForm(string question, bool allowCancel = true, string defaultTo = "", bool passwordMode = false, bool topmost = false, string title = "")
        {
            InitializeComponent();
            IconHelper.SetFormIcons(this);
            label.Text = question;
            // A null default becomes an empty string, and so does ResultText.
            textBox.Text = defaultTo ?? "";
            ResultText = textBox.Text;
            // The typed characters are masked with asterisks.
            if (passwordMode) textBox.PasswordChar = '*';
            cancelButton.Visible = allowCancel;
            TopMost = topmost;
            if (!string.IsNullOrEmpty(title)) Text = title;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            ResultText = textBox.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            label = new RadLabel { AutoSize = false, Location = new Point(12, 12), Size = new Size(396, 40) };
            textBox = new RadTextBox { Location = new Point(12, 56), Size = new Size(396, 22) };
            var panel = new Panel { Dock = DockStyle.Bottom, Height = 44 };
            okButton = new RadButton { Text = "OK", Dock = DockStyle.Right, Width = 110, TextImageRelation = TextImageRelation.ImageBeforeText };
            cancelButton = new RadButton { Text = "Anuluj", Dock = DockStyle.Right, Width = 110, DialogResult = DialogResult.Cancel, TextImageRelation = TextImageRelation.ImageBeforeText };
            okButton.Click += okButton_Click;
            panel.Controls.Add(okButton);
            panel.Controls.Add(cancelButton);
            Controls.Add(label);
            Controls.Add(textBox);
            Controls.Add(panel);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new Size(420, 134);
            MaximizeBox = false;
            MinimizeBox = false;
            Text = "Wprowadź tekst";
        }
    }
}
