// Stand-in for Telerik UI for WinForms: drop-down lists (plain and checked) over System.Windows.Forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI.Data
{
    public class PositionChangedEventArgs : EventArgs
    {
        public PositionChangedEventArgs(int position) { Position = position; }
        public int Position { get; }
    }
    public delegate void PositionChangedEventHandler(object sender, PositionChangedEventArgs e);
}

namespace Telerik.WinControls.UI
{
    using Telerik.WinControls.UI.Data;

    public class RadListDataItem
    {
        public RadListDataItem() { }
        public RadListDataItem(string text) { Text = text; }
        public RadListDataItem(string text, object value) { Text = text; Value = value; }
        public string Text { get; set; }
        private object value;
        /// <summary>The value; the text when none was given.</summary>
        public object Value { get { return value ?? Text; } set { this.value = value; } }
        public object DataBoundItem { get; set; }
        public override string ToString() { return Text; }
    }

    internal static class ListBinding
    {
        /// <summary>An IList for WinForms binding: lists as they are, other sequences copied into a typed list.</summary>
        public static object ToBindable(object source)
        {
            if (source == null || source is IList || source is IListSource) return source;
            if (source is IEnumerable seq)
            {
                Type item = source.GetType().GetInterfaces()
                    .Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                    .Select(i => i.GetGenericArguments()[0]).FirstOrDefault() ?? typeof(object);
                var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(item));
                foreach (var o in seq) list.Add(o);
                return list;
            }
            return source;
        }

        public static object Property(object item, string member)
        {
            if (item == null || string.IsNullOrEmpty(member)) return item;
            var pd = TypeDescriptor.GetProperties(item).Find(member, true);
            return pd == null ? item : pd.GetValue(item);
        }
    }

    public class RadListDataItemCollection : IEnumerable<RadListDataItem>
    {
        private readonly RadDropDownList owner;
        internal RadListDataItemCollection(RadDropDownList owner) { this.owner = owner; }
        private ComboBox.ObjectCollection Base { get { return ((ComboBox)owner).Items; } }
        public int Count { get { return Base.Count; } }
        public RadListDataItem this[int index] { get { return owner.Wrap(Base[index]); } }
        public void Add(RadListDataItem item) { Base.Add(item); }
        public void Add(string text) { Base.Add(new RadListDataItem(text)); }
        public void AddRange(IEnumerable<string> texts) { foreach (var t in texts) Add(t); }
        public void AddRange(IEnumerable<RadListDataItem> items) { foreach (var i in items) Add(i); }
        public void Clear() { Base.Clear(); }
        public IEnumerator<RadListDataItem> GetEnumerator() { return Base.Cast<object>().Select(owner.Wrap).ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public enum SuggestMode { None, StartsWith, Contains }

    public class AutoCompleteSuggestHelper
    {
        private readonly ComboBox box;
        private SuggestMode mode;
        internal AutoCompleteSuggestHelper(ComboBox box) { this.box = box; }
        public SuggestMode SuggestMode
        {
            get { return mode; }
            set { mode = value; if (value != SuggestMode.None && box.DropDownStyle == ComboBoxStyle.DropDown) { box.AutoCompleteMode = AutoCompleteMode.SuggestAppend; box.AutoCompleteSource = AutoCompleteSource.ListItems; } }
        }
    }

    public class RadDropDownListElement : RadElement
    {
        internal RadDropDownListElement(ComboBox box) { AutoCompleteSuggest = new AutoCompleteSuggestHelper(box); }
        public AutoCompleteSuggestHelper AutoCompleteSuggest { get; }
    }

    /// <summary>Drop-down list over a ComboBox: items, binding (DataSource/DisplayMember/ValueMember) and selection.</summary>
    public class RadDropDownList : ComboBox, ISupportInitialize
    {
        private object dataSource;
        private bool readOnly;

        public RadDropDownList()
        {
            Items = new RadListDataItemCollection(this);
            DropDownListElement = new RadDropDownListElement(this);
        }

        public new RadListDataItemCollection Items { get; }
        public RadDropDownListElement DropDownListElement { get; }
        /// <summary>
        /// This is only stored; the ComboBox list opens without the animation this turns on in
        /// Telerik.
        /// </summary>
        public bool DropDownAnimationEnabled { get; set; }
        public RootRadElement RootElement { get; } = new RootRadElement();

        public new RadDropDownStyle DropDownStyle
        {
            get { return base.DropDownStyle == ComboBoxStyle.DropDownList ? RadDropDownStyle.DropDownList : RadDropDownStyle.DropDown; }
            set { base.DropDownStyle = value == RadDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        /// <summary>
        /// This disables the whole control, so it also greys out and takes no focus. In Telerik, a
        /// read-only drop-down stays enabled and only blocks changing the selection.
        /// </summary>
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; base.Enabled = !value; } }

        /// <summary>Any list or sequence (a dictionary too); sequences are copied for binding.</summary>
        public new object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                // Unparented controls get their own binding context, so the items fill at once.
                if (BindingContext == null) BindingContext = new BindingContext();
                base.DataSource = ListBinding.ToBindable(value);
                if (value == null) base.Items.Clear();
            }
        }

        public new RadListDataItem SelectedItem { get { return SelectedIndex < 0 ? null : Wrap(base.Items[SelectedIndex]); } }

        public new object SelectedValue
        {
            get { return SelectedIndex < 0 ? null : Wrap(base.Items[SelectedIndex]).Value; }
            set
            {
                for (int i = 0; i < base.Items.Count; i++)
                    if (Equals(Wrap(base.Items[i]).Value, value)) { SelectedIndex = i; return; }
                SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Items that are not RadListDataItems, such as bound rows, get a new wrapper on each read,
        /// so changes made to a returned item are lost. In Telerik, bound items are kept in Items.
        /// </summary>
        internal RadListDataItem Wrap(object o)
        {
            if (o is RadListDataItem item) return item;
            return new RadListDataItem(GetItemText(o), ListBinding.Property(o, ValueMember)) { DataBoundItem = o };
        }

        public new event PositionChangedEventHandler SelectedIndexChanged;
        public event EventHandler PopupOpened;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedIndexChanged?.Invoke(this, new PositionChangedEventArgs(SelectedIndex));
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            PopupOpened?.Invoke(this, e);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadCheckedListDataItem : RadListDataItem
    {
        private bool isChecked;
        internal RadCheckedDropDownList Owner;
        public bool Checked
        {
            get { return isChecked; }
            set { if (isChecked == value) return; isChecked = value; Owner?.ItemChecked(this); }
        }
    }

    public class RadCheckedListDataItemEventArgs : EventArgs
    {
        public RadCheckedListDataItemEventArgs(RadCheckedListDataItem item) { Item = item; }
        public RadCheckedListDataItem Item { get; }
    }
    public delegate void RadCheckedListDataItemEventHandler(object sender, RadCheckedListDataItemEventArgs e);

    public class RadCheckedListDataItemCollection : IEnumerable<RadCheckedListDataItem>
    {
        private readonly RadCheckedDropDownList owner;
        internal readonly List<RadCheckedListDataItem> List = new List<RadCheckedListDataItem>();
        internal RadCheckedListDataItemCollection(RadCheckedDropDownList owner) { this.owner = owner; }
        public int Count { get { return List.Count; } }
        public RadCheckedListDataItem this[int index] { get { return List[index]; } }
        public RadCheckedListDataItem Add(string text, bool isChecked = false)
        {
            var item = new RadCheckedListDataItem { Text = text };
            item.Checked = isChecked;
            Add(item);
            return item;
        }
        public void Add(RadCheckedListDataItem item) { item.Owner = owner; List.Add(item); owner.Refill(); }
        public void Clear() { List.Clear(); owner.Refill(); }
        public IEnumerator<RadCheckedListDataItem> GetEnumerator() { return List.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>
    /// Drop-down of check boxes: the text shows the checked items joined with ';' (each followed by ';'),
    /// and setting the text checks the items it names.
    /// </summary>
    public class RadCheckedDropDownList : UserControl, ISupportInitialize
    {
        private readonly TextBox text = new TextBox { ReadOnly = true, Dock = DockStyle.Fill };
        private readonly Button arrow = new Button { Text = "▼", Dock = DockStyle.Right, Width = 22 };
        private readonly CheckedListBox list = new CheckedListBox { CheckOnClick = true, BorderStyle = BorderStyle.None };
        private readonly ToolStripDropDown popup = new ToolStripDropDown { Padding = Padding.Empty };
        private object dataSource;
        private bool filling;

        public RadCheckedDropDownList()
        {
            Items = new RadCheckedListDataItemCollection(this);
            Height = 22;
            Controls.Add(text);
            Controls.Add(arrow);
            popup.Items.Add(new ToolStripControlHost(list) { Padding = Padding.Empty, AutoSize = false });
            arrow.Click += (s, e) => ShowPopup();
            text.Click += (s, e) => ShowPopup();
            list.ItemCheck += (s, e) => { if (!filling) Items[e.Index].Checked = e.NewValue == CheckState.Checked; };
        }

        public RadCheckedListDataItemCollection Items { get; }
        public IEnumerable<RadCheckedListDataItem> CheckedItems { get { return Items.Where(i => i.Checked).ToList(); } }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public event RadCheckedListDataItemEventHandler ItemCheckedChanged;

        /// <summary>
        /// Items are copied from the sequence once, using DisplayMember and ValueMember as set at
        /// that moment. Later changes to the source or to these members are not picked up, unlike
        /// Telerik's binding.
        /// </summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                Items.List.Clear();
                if (value is IEnumerable seq)
                    foreach (var o in seq)
                        Items.List.Add(new RadCheckedListDataItem
                        {
                            Owner = this,
                            Text = Convert.ToString(ListBinding.Property(o, DisplayMember)),
                            Value = ListBinding.Property(o, ValueMember),
                            DataBoundItem = o
                        });
                Refill();
            }
        }

        public override string Text
        {
            get { return string.Concat(Items.Where(i => i.Checked).Select(i => i.Text + ";")); }
            set
            {
                var names = (value ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(n => n.Trim()).ToList();
                foreach (var i in Items) i.Checked = names.Contains(i.Text);
            }
        }

        internal void ItemChecked(RadCheckedListDataItem item)
        {
            int index = Items.List.IndexOf(item);
            if (index >= 0 && !filling) { filling = true; list.SetItemChecked(index, item.Checked); filling = false; }
            text.Text = Text;
            if (index >= 0) ItemCheckedChanged?.Invoke(this, new RadCheckedListDataItemEventArgs(item));
        }

        internal void Refill()
        {
            filling = true;
            list.Items.Clear();
            foreach (var i in Items) list.Items.Add(i.Text, i.Checked);
            filling = false;
            text.Text = Text;
        }

        private void ShowPopup()
        {
            if (!Enabled) return;
            list.Size = new Size(Math.Max(Width, 120), Math.Min(300, Math.Max(1, Items.Count) * 18 + 6));
            ((ToolStripControlHost)popup.Items[0]).Size = list.Size;
            popup.Show(this, new Point(0, Height));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
