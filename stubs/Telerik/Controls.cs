// Stand-in for Telerik UI for WinForms: check boxes, radio buttons, text boxes, group boxes, editors and small dialogs over System.Windows.Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls
{
    public enum RadDropDownStyle { DropDown, DropDownList }
}

namespace Telerik.WinControls.Enumerations
{
    public enum ToggleState { Off, On, Indeterminate }
}

namespace Telerik.WinControls.UI
{
    public class StateChangedEventArgs : EventArgs
    {
        public StateChangedEventArgs(ToggleState state) { ToggleState = state; }
        public ToggleState ToggleState { get; }
    }
    public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);

    public class CheckStateChangingEventArgs : CancelEventArgs
    {
        public CheckStateChangingEventArgs(CheckState oldValue, CheckState newValue) { OldValue = oldValue; NewValue = newValue; }
        public CheckState OldValue { get; }
        public CheckState NewValue { get; }
    }
    public delegate void CheckStateChangingEventHandler(object sender, CheckStateChangingEventArgs args);

    internal static class Toggle
    {
        public static ToggleState From(CheckState s) { return s == CheckState.Checked ? ToggleState.On : s == CheckState.Unchecked ? ToggleState.Off : ToggleState.Indeterminate; }
        public static CheckState To(ToggleState s) { return s == ToggleState.On ? CheckState.Checked : s == ToggleState.Off ? CheckState.Unchecked : CheckState.Indeterminate; }
    }

    public class RadCheckBox : CheckBox, ISupportInitialize
    {
        public event StateChangedEventHandler ToggleStateChanged;
        public event CheckStateChangingEventHandler CheckStateChanging;

        public new bool Checked { get { return base.Checked; } set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; } }
        public bool IsChecked { get { return Checked; } set { Checked = value; } }
        public ToggleState ToggleState { get { return Toggle.From(CheckState); } set { CheckState = Toggle.To(value); } }
        public new CheckState CheckState
        {
            get { return base.CheckState; }
            set
            {
                if (value == base.CheckState) return;
                var args = new CheckStateChangingEventArgs(base.CheckState, value);
                CheckStateChanging?.Invoke(this, args);
                if (!args.Cancel) base.CheckState = value;
            }
        }

        public RadCheckBox() { AutoCheck = false; }

        protected override void OnClick(EventArgs e)
        {
            // The click goes through CheckStateChanging so a handler can cancel it.
            CheckState = base.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
            base.OnClick(e);
        }

        protected override void OnCheckStateChanged(EventArgs e)
        {
            base.OnCheckStateChanged(e);
            ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(ToggleState));
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadRadioButton : RadioButton, ISupportInitialize
    {
        public event EventHandler CheckStateChanged;
        public event StateChangedEventHandler ToggleStateChanged;
        public event CheckStateChangingEventHandler CheckStateChanging;

        public RadRadioButton() { AutoCheck = false; }

        public bool IsChecked { get { return Checked; } set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; } }
        public CheckState CheckState
        {
            get { return Checked ? CheckState.Checked : CheckState.Unchecked; }
            set
            {
                bool target = value == CheckState.Checked;
                if (target == Checked) return;
                var args = new CheckStateChangingEventArgs(CheckState, value);
                CheckStateChanging?.Invoke(this, args);
                if (args.Cancel) return;
                // The others in the group go off first, so the one switched on raises the last event.
                if (target && Parent != null)
                    foreach (Control c in Parent.Controls)
                        if (c != this && c is RadRadioButton rb && rb.Checked) rb.Checked = false;
                Checked = target;
            }
        }
        public ToggleState ToggleState { get { return Toggle.From(CheckState); } set { CheckState = Toggle.To(value); } }

        protected override void OnClick(EventArgs e)
        {
            if (!Checked) IsChecked = true;
            // Mono's own click toggles a button that does not check itself; one that does is left as it
            // is once checked, so base only raises Click. A cancelled click raises none.
            if (!Checked) return;
            AutoCheck = true;
            base.OnClick(e);
            AutoCheck = false;
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            CheckStateChanged?.Invoke(this, e);
            ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(ToggleState));
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadHostItem
    {
        public RadHostItem(Control c) { HostedControl = c; }
        public Control HostedControl { get; }
    }
    public class RadTextBoxItem : RadElement
    {
        internal RadTextBoxItem(Control c) { HostedControl = c; }
        public Control HostedControl { get; }
    }
    public class RadTextBoxElement : RadElement
    {
        internal RadTextBoxElement(Control c) { TextBoxItem = new RadTextBoxItem(c); }
        public RadTextBoxItem TextBoxItem { get; }
    }

    public class RadTextBox : TextBox, ISupportInitialize
    {
        public RadTextBox() { TextBoxElement = new RadTextBoxElement(this); }
        public RootRadElement RootElement { get; } = new RootRadElement();
        public RadTextBoxElement TextBoxElement { get; }
        public bool AutoScroll { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public enum RadGroupBoxStyle { Standard, Office, Card }

    public class GroupBoxHeader : RadElement
    {
        public RadGroupBoxStyle GroupBoxStyle { get; set; }
    }

    public class RadGroupBox : GroupBox, ISupportInitialize
    {
        private readonly RootRadElement root = new RootRadElement();

        public RadGroupBox()
        {
            // The element tree the designers reach: GetChildAt(0).GetChildAt(1) is the header, whose
            // GetChildAt(2).GetChildAt(1) is the header text.
            var header = (GroupBoxHeader)root.GetChildAt(0).With(1, new GroupBoxHeader());
            header.GetChildAt(2).With(1, new TextPrimitive());
        }
        public RootRadElement RootElement { get { return root; } }
        public RadElement GetChildAt(int index) { return root.GetChildAt(index); }
        public string HeaderText { get { return Text; } set { Text = value; } }
        /// <summary>
        /// This is only stored. The group box is drawn the same for every style, while in Telerik
        /// the style changes how the box and its header look.
        /// </summary>
        public RadGroupBoxStyle GroupBoxStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadSpinEditor : NumericUpDown
    {
        private bool reportingChange;
        public RadSpinEditor() { Maximum = 100; }
        /// <summary>
        /// The number shown, typed or not: Mono's text box does not always report typing, which leaves its own
        /// Value behind, so text other than the value's own is read. While a new value is being reported the
        /// text still shows the old one, so it is not read then.
        /// </summary>
        public new decimal Value
        {
            get
            {
                if (!reportingChange && Text != base.Value.ToString((ThousandsSeparator ? "N" : "F") + DecimalPlaces)) ValidateEditText();
                return base.Value;
            }
            set { base.Value = value; }
        }
        protected override void OnValueChanged(EventArgs e)
        {
            reportingChange = true;
            try { base.OnValueChanged(e); }
            finally { reportingChange = false; }
        }
        public decimal? NullableValue { get { return Value; } set { if (value.HasValue) Value = value.Value; } }
    }

    public class RadDateTimePicker : DateTimePicker, ISupportInitialize
    {
        /// <summary>Text that is no date in the current format (a designer's sample in another language) is ignored, as Value sets the date.</summary>
        public override string Text { get { return base.Text; } set { try { base.Text = value; } catch (FormatException) { } } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadTimePicker : DateTimePicker
    {
        public RadTimePicker() { Format = DateTimePickerFormat.Time; ShowUpDown = true; }
    }

    public class RadMenuItem : ToolStripMenuItem
    {
        public RadMenuItem() { }
        public RadMenuItem(string text) : base(text) { }
        public RadMenuItem(string text, object tag) : base(text) { Tag = tag; }
    }

    /// <summary>Button that opens a menu of <see cref="RadMenuItem"/>s.</summary>
    public class RadDropDownButton : Button, ISupportInitialize
    {
        private readonly ContextMenuStrip menu = new ContextMenuStrip();
        public ToolStripItemCollection Items { get { return menu.Items; } }
        /// <summary>
        /// The setter ignores its value, and the getter always gives the type's full name. In
        /// Telerik, a theme class name that is set is kept and used to pick theme styles.
        /// </summary>
        public virtual string ThemeClassName { get { return GetType().FullName; } set { } }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (menu.Items.Count > 0) menu.Show(this, new Point(0, Height));
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public enum WaitingBarStyles { Indeterminate, Throbber, Dash, LineRing, SegmentedRing, DotsRing, DotsSpinner }

    public class DotsRingWaitingBarIndicatorElement : RadElement { }

    /// <summary>Busy indicator: a marquee progress bar.</summary>
    public class RadWaitingBar : ProgressBar
    {
        public RadWaitingBar() { Style = ProgressBarStyle.Marquee; MarqueeAnimationSpeed = 0; }
        /// <summary>
        /// Style, direction and indicator size are only stored, and the marquee looks the same for
        /// all of them. In Telerik, they change the indicator that is drawn.
        /// </summary>
        public WaitingBarStyles WaitingStyle { get; set; }
        public ProgressOrientation WaitingDirection { get; set; }
        public Size WaitingIndicatorSize { get; set; }
        public void StartWaiting() { MarqueeAnimationSpeed = 30; }
        public void StopWaiting() { MarqueeAnimationSpeed = 0; }
    }

    public enum ColorPickerActiveMode { Basic, System, Web, Professional }

    /// <summary>
    /// These settings are only stored and never reach the ColorDialog. Mode, tab headings, label
    /// headings and color saving change nothing shown, unlike Telerik's color dialog form.
    /// </summary>
    public class RadColorDialogForm
    {
        public ColorPickerActiveMode ActiveMode { get; set; }
        public string BasicTabHeading { get; set; }
        public string OldColorLabelHeading { get; set; }
        public string ProfessionalTabHeading { get; set; }
        public string SelectedColorLabelHeading { get; set; }
        public string SystemTabHeading { get; set; }
        public string WebTabHeading { get; set; }
        public bool AllowColorSaving { get; set; }
    }

    public class RadColorDialog : ColorDialog
    {
        public RadColorDialogForm ColorDialogForm { get; } = new RadColorDialogForm();
        /// <summary>
        /// This is only stored; the ColorDialog shows no icon from it.
        /// </summary>
        public Icon Icon { get; set; }
    }

    public class RadOpenFolderDialog : IDisposable
    {
        private readonly FolderBrowserDialog dialog = new FolderBrowserDialog();
        public string FileName { get { return dialog.SelectedPath; } set { dialog.SelectedPath = value; } }
        public DialogResult ShowDialog() { return dialog.ShowDialog(); }
        public void Dispose() { dialog.Dispose(); }
    }

    /// <summary>
    /// This is a plain ComboBox with no column grid in its popup, unlike Telerik's multi-column
    /// combo box, which shows rows of a bound source in columns.
    /// </summary>
    public class RadMultiColumnComboBox : ComboBox { }
}
