/*
 * Modal date prompt. The constructor fills the label, the picker value and optional formats, and
 * hides the cancel button when cancelling is not allowed; only the OK button stores the picker
 * value in ResultDate, which otherwise stays null.
 */
using IconSetter;
using System.Windows.Forms;

namespace Dialogs
{
    public partial class EnterDateForm : Telerik.WinControls.UI.RadForm
    {
        public EnterDateForm(string subtitle, bool allowCancel, System.DateTime defaultTo, bool topmost = false, string customFormat = "", DateTimePickerFormat? format = null)
        {
            InitializeComponent();

            IconHelper.SetFormIcons(this);
            // An empty customFormat leaves the designer's setting, and a format is applied only
            // when one is given.
            if (!string.IsNullOrEmpty(customFormat)) this.radDateTimePicker1.CustomFormat = customFormat;
            if (format != null) this.radDateTimePicker1.Format = format.Value;
            this.radDateTimePicker1.Value = defaultTo;
            this.radLabel1.Text = subtitle;
            this.cancelButton.Visible = allowCancel;
            this.TopMost = topmost;
            this.radDateTimePicker1.Focus();
            this.radDateTimePicker1.Select();
        }
        public System.Nullable<System.DateTime> ResultDate
        {
            get;
            set;
        } = null;
        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void okButton_Click(object sender, System.EventArgs e)
        {
            // The value is stored before the form closes so the caller can read it after
            // ShowDialog returns.
            this.ResultDate = new System.Nullable<System.DateTime>(this.radDateTimePicker1.Value);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
