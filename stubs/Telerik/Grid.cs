// Stand-in for Telerik UI for WinForms: RadGridView with its template, columns, rows, cells and events, built over System.Windows.Forms.DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.Data
{
    /// <summary>
    /// Builds the grid on a WinForms DataGridView: each column object makes its DataGridView
    /// column, each row object wraps a DataGridView row, and the DataGridView's cell, key and click
    /// events are passed on under the grid's own event names. Filtering, grouping, summary rows and
    /// conditional formatting are only stored in this stub, so none of them changes what the grid
    /// shows, unlike Telerik. The element objects handed to formatting handlers are never read
    /// back, so styling done through them has no effect here.
    /// </summary>
    public enum FilterOperator { None, IsLike, IsNotLike, IsLessThan, IsLessThanOrEqualTo, IsEqualTo, IsNotEqualTo, IsGreaterThanOrEqualTo, IsGreaterThan, StartsWith, EndsWith, Contains, NotContains, IsNull, IsNotNull, IsContainedIn, IsNotContainedIn }

    public class FilterDescriptor
    {
        public string PropertyName { get; set; }
        public FilterOperator Operator { get; set; }
        public object Value { get; set; }
        public bool IsFilterEditor { get; set; }
    }

    public class FilterDescriptorCollection : Collection<FilterDescriptor>
    {
        /// <summary>The active filters as text; empty when there are none.</summary>
        public string Expression { get { return string.Join(" AND ", this.Select(f => f.PropertyName + " " + f.Operator + " " + f.Value)); } }
    }
}

namespace Telerik.WinControls.UI
{
    public enum EditMode { OnValueChange, OnCellChange, OnCellChangeOrValueChange }
    public enum ScrollState { AutoHide, AlwaysShow, AlwaysHide }
    public enum RadSortOrder { None, Ascending, Descending }
    public enum GridViewTimeFilteringMode { Date, Time, DateTime }
    public enum GridAggregateFunction { None, Sum, Count, Avg, Min, Max }

    public class TableViewDefinition { }

    // Visual elements the code names or touches in formatting handlers: inert.
    public class GridCellElement : RadElement
    {
        public Font Font { get; set; } = Control.DefaultFont;
        public RadGridView GridControl { get; internal set; }
    }
    public class GridDataCellElement : GridCellElement { }
    public class GridHeaderCellElement : GridCellElement { }
    public class GridRowElement : RadElement { public GridViewRowInfo RowInfo { get; internal set; } }
    public class GridDataRowElement : GridRowElement { }
    public class GridTableElement : RadElement { internal DataGridView Dgv; public int TableHeaderHeight { get { return Dgv.ColumnHeadersHeight; } set { Dgv.ColumnHeadersHeight = Math.Max(4, value); } } }
    internal class GridNewRowElement : GridRowElement { }
    internal class GridTableHeaderRowElement : GridRowElement { }
    internal class GridFilterRowElement : GridRowElement { }

    public class BaseFormattingObject { }

    public class GridViewSummaryItem
    {
        public string Name { get; set; }
        public GridAggregateFunction Aggregate { get; set; }
    }
    public class GridViewSummaryRowItem : List<GridViewSummaryItem> { }

    public abstract class GridViewColumn
    {
        private string name, headerText;
        private int width = 100;
        private bool visible = true, readOnly;
        internal DataGridViewColumn Dgv;
        internal GridViewTemplate Owner;

        public string Name { get { return name ?? FieldName; } set { name = value; if (Dgv != null) Dgv.Name = value; } }
        public string HeaderText { get { return headerText ?? Name; } set { headerText = value; if (Dgv != null) Dgv.HeaderText = value; } }
        public virtual string FieldName { get; set; }
        public int Width { get { return Dgv != null ? Dgv.Width : width; } set { width = value; if (Dgv != null) Dgv.Width = value; } }
        public int MinWidth { get; set; }
        /// <summary>
        /// MaxWidth is never applied in this stub, so a column can be widened past it, unlike
        /// Telerik.
        /// </summary>
        public int MaxWidth { get; set; }
        public bool IsVisible { get { return visible; } set { visible = value; if (Dgv != null) Dgv.Visible = value; } }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; if (Dgv != null) Dgv.ReadOnly = value; } }
        public bool VisibleInColumnChooser { get; set; } = true;
        public int Index { get { return Owner == null ? -1 : Owner.Columns.IndexOf((GridViewDataColumn)this); } }
        public RadSortOrder SortOrder { get; set; }
        /// <summary>
        /// Only stored and written to layouts here; setting it hides no rows, unlike Telerik, where
        /// a column's filter descriptor filters the grid.
        /// </summary>
        public FilterDescriptor FilterDescriptor { get; set; }
        /// <summary>
        /// Nothing in this stub applies these objects, so conditional formats never change a cell's
        /// look.
        /// </summary>
        public List<BaseFormattingObject> ConditionalFormattingObjectList { get; } = new List<BaseFormattingObject>();
        private string formatString;
        /// <summary>Composite format such as "{0:N2}".</summary>
        public string FormatString { get { return formatString; } set { formatString = value; if (Dgv != null) ApplyFormat(); } }

        internal virtual DataGridViewColumn CreateDgvColumn() { return new DataGridViewTextBoxColumn(); }
        internal virtual string CellFormat { get { return null; } }

        internal DataGridViewColumn Build()
        {
            Dgv = CreateDgvColumn();
            Dgv.Name = Name;
            Dgv.HeaderText = HeaderText;
            Dgv.DataPropertyName = FieldName;
            Dgv.Width = width;
            // MinWidth takes effect only when the column is built, capped at the width then set;
            // changing it later does nothing here.
            if (MinWidth > 0) Dgv.MinimumWidth = Math.Min(MinWidth, width);
            Dgv.Visible = visible;
            Dgv.ReadOnly = readOnly;
            Dgv.Tag = this;
            ApplyFormat();
            return Dgv;
        }

        private void ApplyFormat()
        {
            string f = CellFormat;
            if (!string.IsNullOrEmpty(formatString))
            {
                int a = formatString.IndexOf(':'), b = formatString.LastIndexOf('}');
                // Only the text after the colon and anything after the closing brace become the
                // DataGridView format, so "Cost {0:N2}" becomes "N2" and the text "Cost " is lost,
                // unlike Telerik, which formats with the whole composite string; a string with no
                // colon, such as "{0}", is passed on whole.
                f = a >= 0 && b > a ? formatString.Substring(a + 1, b - a - 1) + formatString.Substring(b + 1) : formatString;
            }
            if (f != null) Dgv.DefaultCellStyle.Format = f;
        }
    }

    public class GridViewDataColumn : GridViewColumn
    {
        public GridViewDataColumn() { }
        public GridViewDataColumn(string fieldName) { FieldName = fieldName; }
        public Type DataType { get; set; }
    }

    public class GridViewTextBoxColumn : GridViewDataColumn
    {
        public GridViewTextBoxColumn() { }
        public GridViewTextBoxColumn(string fieldName) : base(fieldName) { }
        public int MaxLength { get; set; }
        internal override DataGridViewColumn CreateDgvColumn() { var c = new DataGridViewTextBoxColumn(); if (MaxLength > 0) c.MaxInputLength = MaxLength; return c; }
    }

    public class GridViewDecimalColumn : GridViewDataColumn
    {
        public int DecimalPlaces { get; set; } = 2;
        internal override string CellFormat
        {
            get { return DataType == null || DataType == typeof(decimal) || DataType == typeof(double) || DataType == typeof(float) ? "N" + DecimalPlaces : null; }
        }
        /// <summary>
        /// Edits in a plain text box in this stub, where Telerik gives decimal columns a spin
        /// editor; DecimalPlaces only sets the display format.
        /// </summary>
        internal override DataGridViewColumn CreateDgvColumn()
        {
            var c = new DataGridViewTextBoxColumn();
            c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            if (DataType != null) c.ValueType = DataType;
            return c;
        }
    }

    public class GridViewCheckBoxColumn : GridViewDataColumn
    {
        public EditMode EditMode { get; set; }
        /// <summary>State of the header check box.</summary>
        public ToggleState Checked { get; set; }
        internal override DataGridViewColumn CreateDgvColumn() { return new DataGridViewCheckBoxColumn(); }
    }

    public class GridViewComboBoxColumn : GridViewDataColumn
    {
        private object dataSource;
        /// <summary>
        /// Ignored in this stub: the cell always picks from the list, so free typing as with
        /// Telerik's DropDown style is not possible.
        /// </summary>
        public RadDropDownStyle DropDownStyle { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; if (Dgv is DataGridViewComboBoxColumn c) Fill(c); }
        }
        private void Fill(DataGridViewComboBoxColumn c)
        {
            c.DataSource = ListBinding.ToBindable(dataSource);
            if (DisplayMember != null) c.DisplayMember = DisplayMember;
            if (ValueMember != null) c.ValueMember = ValueMember;
        }
        internal override DataGridViewColumn CreateDgvColumn()
        {
            var c = new DataGridViewComboBoxColumn { DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox, FlatStyle = FlatStyle.Flat, CellTemplate = new ComboCell() };
            if (dataSource != null) Fill(c);
            return c;
        }

        /// <summary>
        /// Shows the DisplayMember of the item whose ValueMember is the cell's value, and stores the
        /// ValueMember of the item picked (Mono's own cell shows the raw value and cannot parse a pick).
        /// </summary>
        private class ComboCell : DataGridViewComboBoxCell
        {
            private IEnumerable<object> Pozycje { get { return (ListBindingHelper.GetList(DataSource) as IEnumerable)?.Cast<object>() ?? Enumerable.Empty<object>(); } }
            private object Wartosc(object item) { return ListBinding.Property(item, ValueMember); }
            private string Tekst(object item) { return Convert.ToString(ListBinding.Property(item, DisplayMember)); }

            protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
            {
                var item = Pozycje.FirstOrDefault(x => Equals(Convert.ToString(Wartosc(x)), Convert.ToString(value)));
                return base.GetFormattedValue(item == null ? value : Tekst(item), rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
            }

            public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
            {
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
                if (DataGridView?.EditingControl is ComboBox c) c.SelectedIndex = c.FindStringExact(Convert.ToString(initialFormattedValue));
            }

            public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
            {
                var item = (DataGridView?.EditingControl as ComboBox)?.SelectedItem ?? Pozycje.FirstOrDefault(x => Tekst(x) == Convert.ToString(formattedValue));
                return item != null ? Wartosc(item) : base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
            }
        }
    }

    public class GridViewDateTimeColumn : GridViewDataColumn
    {
        public DateTimePickerFormat Format { get; set; }
        public string CustomFormat { get; set; }
        public GridViewTimeFilteringMode FilteringMode { get; set; }
        /// <summary>
        /// Cells of this column edit as text in this stub rather than with Telerik's date-time
        /// editor, and FilteringMode is never read.
        /// </summary>
        internal override string CellFormat { get { return Format == DateTimePickerFormat.Custom ? CustomFormat : "d"; } }
    }

    public class GridViewColumnCollection : Collection<GridViewDataColumn>
    {
        private readonly GridViewTemplate owner;
        internal GridViewColumnCollection(GridViewTemplate owner) { this.owner = owner; }

        public GridViewDataColumn this[string name] { get { return this.FirstOrDefault(c => c.Name == name); } }
        public bool Contains(string name) { return this[name] != null; }
        public GridViewDataColumn Add(string name, string fieldName)
        {
            var c = new GridViewTextBoxColumn(fieldName) { Name = name, HeaderText = name };
            Add(c);
            return c;
        }
        public void AddRange(params GridViewDataColumn[] columns) { foreach (var c in columns) Add(c); }
        public void Move(int oldIndex, int newIndex)
        {
            var c = this[oldIndex];
            base.RemoveItem(oldIndex);
            base.InsertItem(newIndex, c);
            owner.Grid?.RebuildColumns();
        }

        protected override void InsertItem(int index, GridViewDataColumn item) { item.Owner = owner; base.InsertItem(index, item); owner.Grid?.RebuildColumns(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); owner.Grid?.RebuildColumns(); }
        protected override void SetItem(int index, GridViewDataColumn item) { item.Owner = owner; base.SetItem(index, item); owner.Grid?.RebuildColumns(); }
        protected override void ClearItems() { base.ClearItems(); owner.Grid?.RebuildColumns(); }
    }

    /// <summary>The grid's table settings and columns.</summary>
    public class GridViewTemplate : ISupportInitialize
    {
        internal RadGridView Grid;
        private bool allowAddNewRow = true, allowDeleteRow = true, allowEditRow = true, showRowHeaderColumn = true, allowColumnReorder = true;

        public GridViewTemplate() { Columns = new GridViewColumnCollection(this); }
        internal GridViewTemplate(RadGridView grid) : this() { Grid = grid; }

        public GridViewColumnCollection Columns { get; }
        public bool AllowAddNewRow { get { return allowAddNewRow; } set { allowAddNewRow = value; Grid?.ApplySettings(); } }
        public bool AllowDeleteRow { get { return allowDeleteRow; } set { allowDeleteRow = value; Grid?.ApplySettings(); } }
        public bool AllowEditRow { get { return allowEditRow; } set { allowEditRow = value; Grid?.ApplySettings(); } }
        public bool ShowRowHeaderColumn { get { return showRowHeaderColumn; } set { showRowHeaderColumn = value; Grid?.ApplySettings(); } }
        public bool AllowColumnReorder { get { return allowColumnReorder; } set { allowColumnReorder = value; Grid?.ApplySettings(); } }
        public bool AllowDragToGroup { get; set; }
        public bool AllowColumnChooser { get; set; }
        public bool EnableGrouping { get; set; }
        public bool EnableFiltering { get; set; }
        public bool ShowFilterCellOperatorText { get; set; }
        public ScrollState VerticalScrollState { get; set; }
        public TableViewDefinition ViewDefinition { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class GridViewCellInfo
    {
        private readonly GridViewRowInfo row;
        private readonly GridViewDataColumn column;
        internal GridViewCellInfo(GridViewRowInfo row, GridViewDataColumn column) { this.row = row; this.column = column; }
        public GridViewRowInfo RowInfo { get { return row; } }
        public GridViewDataColumn ColumnInfo { get { return column; } }
        public object Value
        {
            get { return row.GetValue(column); }
            set { row.SetValue(column, value); }
        }
        public bool BeginEdit()
        {
            var r = row.Row;
            if (r == null || column.Dgv == null || r.DataGridView == null) return false;
            r.DataGridView.CurrentCell = r.Cells[column.Dgv.Index];
            return r.DataGridView.BeginEdit(true);
        }
    }

    public class GridViewCellInfoCollection
    {
        private readonly GridViewRowInfo row;
        internal GridViewCellInfoCollection(GridViewRowInfo row) { this.row = row; }
        public GridViewCellInfo this[string name]
        {
            get
            {
                var c = row.Grid?.Columns[name];
                if (c == null) throw new ArgumentException("Brak kolumny " + name);
                return new GridViewCellInfo(row, c);
            }
        }
        public GridViewCellInfo this[int index] { get { return new GridViewCellInfo(row, row.Grid.Columns[index]); } }
        public int Count { get { return row.Grid?.Columns.Count ?? 0; } }
    }

    /// <summary>A grid row: a DataGridView row, or one of the grid's own rows (header, filter) with no cells on screen.</summary>
    public class GridViewRowInfo
    {
        internal readonly RadGridView Grid;
        internal readonly DataGridViewRow Row;
        private readonly Dictionary<GridViewDataColumn, object> values = new Dictionary<GridViewDataColumn, object>();

        internal GridViewRowInfo(RadGridView grid, DataGridViewRow row) { Grid = grid; Row = row; Cells = new GridViewCellInfoCollection(this); }

        public GridViewCellInfoCollection Cells { get; }
        public object DataBoundItem { get { return Row?.DataBoundItem; } }
        public int Index { get { return Row?.Index ?? -1; } }
        public virtual Type RowElementType { get { return Row != null && Row.IsNewRow ? typeof(GridNewRowElement) : typeof(GridDataRowElement); } }
        public int MinHeight { get { return Row?.MinimumHeight ?? 0; } set { if (Row != null) Row.MinimumHeight = Math.Max(2, value); } }
        /// <summary>
        /// Only stored; row heights are never capped by it in this stub, unlike Telerik.
        /// </summary>
        public int MaxHeight { get; set; }
        public object Tag { get { return Row?.Tag; } set { if (Row != null) Row.Tag = value; } }
        public bool IsVisible { get { return Row?.Visible ?? true; } set { if (Row != null) Row.Visible = value; } }

        public bool IsSelected
        {
            get { return Row != null && Row.Selected; }
            set { if (Row != null) Row.Selected = value; }
        }

        public bool IsCurrent
        {
            get { return Row != null && Row.DataGridView?.CurrentRow == Row; }
            set
            {
                var dgv = Row?.DataGridView;
                if (dgv == null) return;
                if (value)
                {
                    var cell = Row.Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
                    if (cell != null) dgv.CurrentCell = cell;
                }
                else if (dgv.CurrentRow == Row) dgv.CurrentCell = null;
            }
        }

        public void InvalidateRow() { if (Row?.DataGridView != null && Row.Index >= 0) Row.DataGridView.InvalidateRow(Row.Index); }

        internal virtual object GetValue(GridViewDataColumn c)
        {
            if (Row == null || c.Dgv == null) { object v; return values.TryGetValue(c, out v) ? v : null; }
            return Row.Cells[c.Dgv.Index].Value;
        }
        internal virtual void SetValue(GridViewDataColumn c, object value)
        {
            if (Row == null || c.Dgv == null) { values[c] = value; return; }
            Row.Cells[c.Dgv.Index].Value = value;
        }

        public override bool Equals(object obj) { return obj is GridViewRowInfo o && Row != null ? o.Row == Row : ReferenceEquals(this, obj); }
        public override int GetHashCode() { return Row != null ? Row.GetHashCode() : base.GetHashCode(); }
    }

    public class GridViewFilteringRowInfo : GridViewRowInfo
    {
        internal GridViewFilteringRowInfo(RadGridView grid) : base(grid, null) { }
        public override Type RowElementType { get { return typeof(GridFilterRowElement); } }
    }
    public class GridViewTableHeaderRowInfo : GridViewRowInfo
    {
        internal GridViewTableHeaderRowInfo(RadGridView grid) : base(grid, null) { }
        public override Type RowElementType { get { return typeof(GridTableHeaderRowElement); } }
    }
    public class GridViewSearchRowInfo : GridViewRowInfo
    {
        internal GridViewSearchRowInfo(RadGridView grid) : base(grid, null) { }
        public override Type RowElementType { get { return typeof(GridRowElement); } }
    }

    /// <summary>A group of rows; this grid does not group, so none is ever made.</summary>
    public class GridViewGroupRowInfo : GridViewRowInfo
    {
        internal GridViewGroupRowInfo(RadGridView grid) : base(grid, null) { }
        public List<GridViewRowInfo> ChildRows { get; } = new List<GridViewRowInfo>();
        public bool IsExpanded { get; set; } = true;
        public bool HasChildRows() { return ChildRows.Count > 0; }
    }

    public class GridViewInfo
    {
        internal GridViewInfo(RadGridView grid)
        {
            TableHeaderRow = new GridViewTableHeaderRowInfo(grid);
            // These rows have no cells on screen here: values written to their cells stay in the
            // row object and filter or search nothing, unlike Telerik's filter and search rows.
            TableFilteringRow = new GridViewFilteringRowInfo(grid);
            TableSearchRow = new GridViewSearchRowInfo(grid);
        }
        public GridViewTableHeaderRowInfo TableHeaderRow { get; }
        public GridViewFilteringRowInfo TableFilteringRow { get; }
        public GridViewSearchRowInfo TableSearchRow { get; }
    }

    public class GridViewRowCollection : IEnumerable<GridViewRowInfo>
    {
        private readonly RadGridView grid;
        internal GridViewRowCollection(RadGridView grid) { this.grid = grid; }
        private DataGridView Dgv { get { return grid.Dgv; } }

        public int Count { get { return Dgv.Rows.Count - (Dgv.AllowUserToAddRows && Dgv.Rows.Count > 0 && Dgv.Rows[Dgv.Rows.Count - 1].IsNewRow ? 1 : 0); } }
        public GridViewRowInfo this[int index] { get { return grid.Wrap(Dgv.Rows[index]); } }

        /// <summary>Adds an unbound row; the values go to the columns in order.</summary>
        public GridViewRowInfo Add(params object[] values)
        {
            int i = Dgv.Rows.Add(values);
            return grid.Wrap(Dgv.Rows[i]);
        }
        public void Remove(GridViewRowInfo row)
        {
            if (row?.Row == null || row.Row.IsNewRow) return;
            // A bound row goes with its item, so the grid drops that row and no other.
            if (grid.Binding != null) grid.Binding.Remove(row.DataBoundItem);
            else Dgv.Rows.Remove(row.Row);
        }
        public void RemoveAt(int index) { Remove(this[index]); }
        public void Clear()
        {
            if (Dgv.DataSource != null) return;
            Dgv.Rows.Clear();
        }
        public IEnumerator<GridViewRowInfo> GetEnumerator()
        {
            return Dgv.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(grid.Wrap).ToList().GetEnumerator();
        }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class GridViewSelectedRowsCollection : ReadOnlyCollection<GridViewRowInfo>
    {
        internal GridViewSelectedRowsCollection(IList<GridViewRowInfo> rows) : base(rows) { }
    }

    public class GridViewCellEventArgs : EventArgs
    {
        public GridViewCellEventArgs(GridViewRowInfo row, GridViewColumn column, Control activeEditor)
        {
            Row = row; Column = (GridViewDataColumn)column; ActiveEditor = activeEditor;
        }
        public GridViewRowInfo Row { get; }
        public GridViewDataColumn Column { get; }
        public int RowIndex { get { return Row?.Index ?? -1; } }
        public int ColumnIndex { get { return Column?.Index ?? -1; } }
        public object Value { get { return Row == null || Column == null ? null : Row.Cells[Column.Name].Value; } }
        public object ActiveEditor { get; }
    }
    public delegate void GridViewCellEventHandler(object sender, GridViewCellEventArgs e);

    public class CellFormattingEventArgs : EventArgs
    {
        internal CellFormattingEventArgs(GridViewRowInfo row, GridViewDataColumn column, GridCellElement cell) { Row = row; Column = column; CellElement = cell; }
        public GridViewRowInfo Row { get; }
        public GridViewDataColumn Column { get; }
        public GridCellElement CellElement { get; }
    }
    public delegate void CellFormattingEventHandler(object sender, CellFormattingEventArgs e);

    public class RowFormattingEventArgs : EventArgs
    {
        internal RowFormattingEventArgs(GridRowElement row) { RowElement = row; }
        public GridRowElement RowElement { get; }
    }
    public delegate void RowFormattingEventHandler(object sender, RowFormattingEventArgs e);

    public class GridViewCreateRowEventArgs : EventArgs
    {
        public GridViewCreateRowEventArgs(Type rowType) { RowType = rowType; }
        public Type RowType { get; set; }
    }

    /// <summary>
    /// Grid over a DataGridView: columns by FieldName, bound (DataSource: list, sequence or table)
    /// or unbound (Rows.Add), rows and cells by column name, current and selected rows, and the cell events.
    /// </summary>
    public class RadGridView : UserControl, ISupportInitialize
    {
        internal readonly DataGridView Dgv;
        private object dataSource;
        private BindingSource binding;
        private bool readOnly, rebuilding;
        internal BindingSource Binding { get { return binding; } }
        private readonly Dictionary<object, Dictionary<DataGridViewColumn, object>> unbound = new Dictionary<object, Dictionary<DataGridViewColumn, object>>();

        private void KeepUnbound(int row, int column)
        {
            if (row < 0 || column < 0 || row >= Dgv.Rows.Count) return;
            var c = Dgv.Columns[column];
            object item = Dgv.Rows[row].DataBoundItem;
            if (item == null || !string.IsNullOrEmpty(c.DataPropertyName)) return;
            if (!unbound.TryGetValue(item, out var values)) unbound[item] = values = new Dictionary<DataGridViewColumn, object>();
            values[c] = Dgv.Rows[row].Cells[column].Value;
        }

        private void RestoreUnbound()
        {
            foreach (DataGridViewRow r in Dgv.Rows)
                if (r.DataBoundItem != null && unbound.TryGetValue(r.DataBoundItem, out var values))
                    foreach (var v in values.Where(v => v.Key.Index >= 0).ToList()) r.Cells[v.Key.Index].Value = v.Value;
        }

        public RadGridView()
        {
            Dgv = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                BackgroundColor = SystemColors.Window,
                EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2,
            };
            Controls.Add(Dgv);
            MasterTemplate = new GridViewTemplate(this);
            Rows = new GridViewRowCollection(this);
            MasterView = new GridViewInfo(this);
            TableElement = new GridTableElement { Dgv = Dgv };

            Dgv.DataError += (s, e) => { e.ThrowException = false; };
            Dgv.CurrentCellDirtyStateChanged += (s, e) =>
            {
                // Check boxes commit at once, so CellValueChanged comes with each tick.
                if (Dgv.IsCurrentCellDirty && Dgv.CurrentCell is DataGridViewCheckBoxCell) Dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            Dgv.CellValueChanged += (s, e) =>
            {
                KeepUnbound(e.RowIndex, e.ColumnIndex);
                RaiseCell(CellValueChanged, e.RowIndex, e.ColumnIndex);
            };
            // The DataGridView makes its bound rows anew when shown; values of columns with no field go with their item.
            Dgv.DataBindingComplete += (s, e) => RestoreUnbound();
            Dgv.CellClick += (s, e) => RaiseCell(CellClick, e.RowIndex, e.ColumnIndex);
            Dgv.CellDoubleClick += (s, e) => RaiseCell(CellDoubleClick, e.RowIndex, e.ColumnIndex);
            Dgv.CellEndEdit += (s, e) => RaiseCell(CellEndEdit, e.RowIndex, e.ColumnIndex);
            Dgv.EditingControlShowing += (s, e) =>
            {
                var cell = Dgv.CurrentCell;
                if (cell != null && CellEditorInitialized != null)
                    CellEditorInitialized(this, new GridViewCellEventArgs(Wrap(Dgv.Rows[cell.RowIndex]), Column(cell.ColumnIndex), e.Control));
            };
            // Raised on every change of current cell, so moving to another column in the same row
            // raises it too, unlike Telerik, which raises it when the current row changes.
            Dgv.CurrentCellChanged += (s, e) => CurrentRowChanged?.Invoke(this, EventArgs.Empty);
            Dgv.CellFormatting += (s, e) =>
            {
                if (ViewCellFormatting == null || e.RowIndex < 0 || e.ColumnIndex < 0) return;
                // Header cells never raise this here, unlike Telerik; each call gets a new cell
                // element that the DataGridView never reads, so setting its Font or other
                // properties in a handler changes nothing on screen.
                ViewCellFormatting(this, new CellFormattingEventArgs(Wrap(Dgv.Rows[e.RowIndex]), Column(e.ColumnIndex), new GridDataCellElement { GridControl = this }));
            };
            Dgv.RowPrePaint += (s, e) =>
            {
                if (RowFormatting == null || e.RowIndex < 0) return;
                // The row element is made anew for each paint and never read back, so a handler's
                // changes to it are lost, unlike Telerik, where they style the row.
                RowFormatting(this, new RowFormattingEventArgs(new GridDataRowElement { RowInfo = Wrap(Dgv.Rows[e.RowIndex]) }));
            };
            Dgv.DoubleClick += (s, e) => OnDoubleClick(e);
            Dgv.KeyUp += (s, e) => OnKeyUp(e);
            Dgv.KeyDown += (s, e) => OnKeyDown(e);
            Dgv.Click += (s, e) => OnClick(e);
            Size = new Size(240, 150);
        }

        public GridViewTemplate MasterTemplate { get; }
        public GridViewInfo MasterView { get; }
        public GridTableElement TableElement { get; }
        public GridViewColumnCollection Columns { get { return MasterTemplate.Columns; } }
        public GridViewRowCollection Rows { get; }
        public FilterDescriptorCollection FilterDescriptors { get; } = new FilterDescriptorCollection();
        /// <summary>
        /// Never shown in this stub; no summary row is drawn for these items.
        /// </summary>
        public List<GridViewSummaryRowItem> SummaryRowsBottom { get; } = new List<GridViewSummaryRowItem>();

        /// <summary>
        /// These display switches and EnableFiltering and EnableGrouping below are only stored:
        /// this grid shows no group panel, filter row or header filter buttons, unlike Telerik.
        /// </summary>
        public bool ShowGroupPanel { get; set; }
        public bool ShowGroupPanelScrollbars { get; set; }
        public bool ShowHeaderCellButtons { get; set; }
        public bool EnableFiltering { get { return MasterTemplate.EnableFiltering; } set { MasterTemplate.EnableFiltering = value; } }
        public bool EnableGrouping { get { return MasterTemplate.EnableGrouping; } set { MasterTemplate.EnableGrouping = value; } }
        public bool AutoSizeRows { get { return Dgv.AutoSizeRowsMode != DataGridViewAutoSizeRowsMode.None; } set { Dgv.AutoSizeRowsMode = value ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None; } }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; ApplySettings(); } }
        public bool AllowEditRow { get { return MasterTemplate.AllowEditRow; } }
        public bool AutoGenerateColumns { get; set; } = true;

        public event GridViewCellEventHandler CellValueChanged;
        public event GridViewCellEventHandler CellClick;
        public event GridViewCellEventHandler CellDoubleClick;
        public event GridViewCellEventHandler CellEndEdit;
        public event GridViewCellEventHandler CellEditorInitialized;
        public event CellFormattingEventHandler ViewCellFormatting;
        public event RowFormattingEventHandler RowFormatting;
        public event EventHandler CurrentRowChanged;

        /// <summary>A list (kept as given, so edits reach its items), any other sequence (copied) or a table.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                if (value == null) { binding = null; Dgv.DataSource = null; return; }
                if (AutoGenerateColumns && Columns.Count == 0) GenerateColumns(value);
                if (Dgv.BindingContext == null) Dgv.BindingContext = new BindingContext();
                binding = new BindingSource { DataSource = ListBinding.ToBindable(value) };
                Dgv.DataSource = binding;
                ApplySettings();
            }
        }

        private void GenerateColumns(object source)
        {
            PropertyDescriptorCollection props = source is IListSource ls
                ? ListBindingHelper.GetListItemProperties(ls.GetList())
                : ListBindingHelper.GetListItemProperties(ListBinding.ToBindable(source));
            foreach (PropertyDescriptor p in props)
            {
                var type = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                GridViewDataColumn c = type == typeof(bool) ? new GridViewCheckBoxColumn() : type == typeof(DateTime) ? new GridViewDateTimeColumn() : (GridViewDataColumn)new GridViewTextBoxColumn();
                c.FieldName = p.Name;
                c.DataType = type;
                Columns.Add(c);
            }
        }

        public int RowCount { get { return Rows.Count; } }

        public GridViewRowInfo CurrentRow
        {
            get { return Dgv.CurrentRow == null ? null : Wrap(Dgv.CurrentRow); }
            set
            {
                if (value?.Row != null) value.IsCurrent = true;
                else if (value == null) Dgv.CurrentCell = null;
            }
        }

        public GridViewDataColumn CurrentColumn
        {
            get { return Dgv.CurrentCell == null ? null : Column(Dgv.CurrentCell.ColumnIndex); }
            set
            {
                if (value?.Dgv == null || Dgv.CurrentRow == null) return;
                Dgv.CurrentCell = Dgv.CurrentRow.Cells[value.Dgv.Index];
            }
        }

        public GridViewSelectedRowsCollection SelectedRows
        {
            get
            {
                return new GridViewSelectedRowsCollection(Dgv.SelectedRows.Cast<DataGridViewRow>()
                    .Where(r => !r.IsNewRow).OrderBy(r => r.Index).Select(Wrap).ToList());
            }
        }

        /// <summary>The rows in view order.</summary>
        public IList<GridViewRowInfo> ChildRows { get { return Rows.Where(r => r.IsVisible).ToList(); } }

        public void BeginUpdate() { Dgv.SuspendLayout(); }
        public void EndUpdate()
        {
            // Item changes made behind the grid's back show after the update.
            binding?.ResetBindings(false);
            RestoreUnbound();
            Dgv.ResumeLayout();
            Dgv.Invalidate();
        }
        public bool BeginEdit() { return Dgv.BeginEdit(true); }
        public bool EndEdit() { bool ok = Dgv.EndEdit(); binding?.EndEdit(); return ok; }
        public bool CancelEdit() { return Dgv.CancelEdit(); }

        public void SaveLayout(string fileName)
        {
            // Writes its own GridLayout XML holding only each column's name, width, visibility,
            // sort order and filter, whereas Telerik's layout holds much more of the grid's
            // settings.
            new XElement("GridLayout", Columns.Select(c => new XElement("Column",
                new XAttribute("Name", c.Name ?? ""), new XAttribute("Width", c.Width), new XAttribute("IsVisible", c.IsVisible),
                new XAttribute("SortOrder", c.SortOrder), c.FilterDescriptor == null ? null : new XElement("Filter",
                    new XAttribute("PropertyName", c.FilterDescriptor.PropertyName ?? ""), new XAttribute("Operator", c.FilterDescriptor.Operator),
                    new XAttribute("IsFilterEditor", c.FilterDescriptor.IsFilterEditor), c.FilterDescriptor.Value == null ? null : new XAttribute("Type", c.FilterDescriptor.Value.GetType().FullName),
                    c.FilterDescriptor.Value == null ? null : new XAttribute("Value", Convert.ToString(c.FilterDescriptor.Value, System.Globalization.CultureInfo.InvariantCulture)))))).Save(fileName);
        }

        /// <summary>Reads a layout written by <see cref="SaveLayout"/>: columns with their width, visibility, sort, filter and order.</summary>
        public void LoadLayout(string fileName)
        {
            var saved = XElement.Load(fileName).Elements("Column").ToList();
            var ordered = new List<GridViewDataColumn>();
            foreach (var x in saved)
            {
                string name = (string)x.Attribute("Name");
                var c = Columns[name] ?? new GridViewTextBoxColumn(name);
                c.Width = (int)x.Attribute("Width");
                c.IsVisible = (bool)x.Attribute("IsVisible");
                c.SortOrder = (RadSortOrder)Enum.Parse(typeof(RadSortOrder), (string)x.Attribute("SortOrder"));
                var f = x.Element("Filter");
                c.FilterDescriptor = f == null ? null : new FilterDescriptor
                {
                    PropertyName = (string)f.Attribute("PropertyName"),
                    Operator = (FilterOperator)Enum.Parse(typeof(FilterOperator), (string)f.Attribute("Operator")),
                    IsFilterEditor = (bool)f.Attribute("IsFilterEditor"),
                    Value = f.Attribute("Value") == null ? null : Convert.ChangeType((string)f.Attribute("Value"), Type.GetType((string)f.Attribute("Type")), System.Globalization.CultureInfo.InvariantCulture),
                };
                ordered.Add(c);
            }
            var rest = Columns.Where(c => !ordered.Contains(c)).ToList();
            rebuilding = true;
            Columns.Clear();
            foreach (var c in ordered.Concat(rest)) Columns.Add(c);
            rebuilding = false;
            RebuildColumns();
        }

        internal GridViewRowInfo Wrap(DataGridViewRow row) { return new GridViewRowInfo(this, row); }

        private GridViewDataColumn Column(int dgvIndex)
        {
            return dgvIndex < 0 || dgvIndex >= Dgv.Columns.Count ? null : Dgv.Columns[dgvIndex].Tag as GridViewDataColumn;
        }

        private void RaiseCell(GridViewCellEventHandler handler, int row, int column)
        {
            if (handler == null || row < 0 || row >= Dgv.Rows.Count) return;
            handler(this, new GridViewCellEventArgs(Wrap(Dgv.Rows[row]), Column(column), Dgv.EditingControl));
        }

        internal void RebuildColumns()
        {
            if (rebuilding) return;
            Dgv.Columns.Clear();
            foreach (var c in Columns) Dgv.Columns.Add(c.Build());
        }

        internal void ApplySettings()
        {
            var t = MasterTemplate;
            Dgv.AllowUserToAddRows = t.AllowAddNewRow && !readOnly && (binding == null || binding.AllowNew);
            Dgv.AllowUserToDeleteRows = t.AllowDeleteRow && !readOnly;
            Dgv.ReadOnly = readOnly || !t.AllowEditRow;
            Dgv.RowHeadersVisible = t.ShowRowHeaderColumn;
            Dgv.AllowUserToOrderColumns = t.AllowColumnReorder;
        }

        public void BeginInit() { }
        public void EndInit() { ApplySettings(); }
    }
}
