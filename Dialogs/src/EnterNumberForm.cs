/*
 * Modal number prompt for both integer and decimal questions: each constructor puts the default
 * into the spinner and sets the label, cancel visibility and topmost. Either button copies the
 * spinner value into ResultDecimal, ResultInteger and Tag before setting the dialog result, so
 * callers can tell OK from cancel only by DialogResult.
 */
using IconSetter;
using System.Windows.Forms;

namespace Dialogs
{
    public partial class EnterNumberForm : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// A call with an int default picks this overload, and a decimal default goes to the next
        /// one.
        /// </summary>
        public EnterNumberForm(string subtitle, bool allowCancel, int defaultTo = 0, bool topmost = false)
        {
            InitializeComponent();

            IconHelper.SetFormIcons(this);
            this.radSpinEditor1.Value = defaultTo;
            this.radLabel1.Text = subtitle;
            this.cancelButton.Visible = allowCancel;
            this.TopMost = topmost;
        }

        public EnterNumberForm(string subtitle, bool allowCancel, decimal defaultTo = 0, bool topmost = false)
        {
            InitializeComponent();

            IconHelper.SetFormIcons(this);
            this.radSpinEditor1.Value = defaultTo;
            this.radLabel1.Text = subtitle;
            this.cancelButton.Visible = allowCancel;
            this.TopMost = topmost;
        }

        public decimal ResultDecimal = 0;
        public int ResultInteger = 0;
        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            this.ResultDecimal = this.radSpinEditor1.Value;
            // Convert.ToInt32 rounds to the nearest integer with ties to even: 2.5 gives 2 and 3.5
            // gives 4.
            this.ResultInteger = System.Convert.ToInt32(this.radSpinEditor1.Value);
            this.Tag = System.Convert.ToInt32(this.radSpinEditor1.Value);
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void okButton_Click(object sender, System.EventArgs e)
        {
            // Same copying as the cancel path; only the DialogResult differs.
            this.ResultDecimal = this.radSpinEditor1.Value;
            this.ResultInteger = System.Convert.ToInt32(this.radSpinEditor1.Value);
            this.Tag = System.Convert.ToInt32(this.radSpinEditor1.Value);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
