/*
 * Plain Windows Forms dialog that asks for one number: a NumericUpDown preset with the default, OK
 * and an optional Cancel, both of which close through their DialogResult. The result fields are
 * filled in FormClosing, so they hold the box's value however the form closes, including Cancel
 * and the window's close button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dialogs.WinFormsDialogs
{
    /// <summary>
    /// Plain Windows Forms variant of Dialogs.EnterNumberForm: a question, a number box, OK and
    /// (when allowed) Cancel; ResultInteger/ResultDecimal hold the value after either button.
    /// </summary>
    public class EnterNumberForm : Form
    {
        /// <summary>
        /// A default outside ±999999 makes the Value assignment in the constructor throw.
        /// </summary>
        private readonly NumericUpDown number = new NumericUpDown { Minimum = -999999, Maximum = 999999, Location = new Point(12, 52), Width = 300 };
        public decimal ResultDecimal = 0;
        public int ResultInteger = 0;

        /// <summary>
        /// The int default is cast to decimal, so it is whole and shows with no decimal places.
        /// </summary>
        public EnterNumberForm(string subtitle, bool allowCancel, int defaultTo = 0, bool topmost = false) : this(subtitle, allowCancel, (decimal)defaultTo, topmost)
        {
        }

        public EnterNumberForm(string subtitle, bool allowCancel, decimal defaultTo = 0, bool topmost = false)
        {
            var label = new Label { Text = subtitle, Location = new Point(12, 12), Size = new Size(300, 36) };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(156, 88) };
            var cancel = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(237, 88), Visible = allowCancel };
            // Whole defaults show no decimals and others show two: 5 gives 0 places, 2.5 gives 2.
            number.DecimalPlaces = defaultTo == Math.Truncate(defaultTo) ? 0 : 2;
            number.Value = defaultTo;
            Controls.AddRange(new Control[] { label, number, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new Size(324, 122);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Text = "Wprowadź liczbę";
            TopMost = topmost;
            FormClosing += (s, e) =>
            {
                ResultDecimal = number.Value;
                // Convert.ToInt32 rounds to the nearest integer with ties to even: 2.5 gives 2 and
                // 3.5 gives 4.
                ResultInteger = Convert.ToInt32(number.Value);
            };
        }
    }
}
