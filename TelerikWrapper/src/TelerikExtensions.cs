/*
 * Adds extension methods on RadGridView, GridViewTemplate and GridViewRowInfo. They read row ids,
 * collect rows ticked in a check column, switch column visibility and editability, tidy column
 * names, and fill a grid from ExpandoObject records. The id and selection readers walk
 * grid.ChildRows and recurse into group rows, but only into expanded groups that have children, so
 * rows inside collapsed groups are never returned. Filtering, autosize and row validity are
 * forwarded to TelerikWrapper methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data.SqlTypes;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls.Data;
using Telerik.WinControls.Primitives;
using Telerik.WinControls;
using Telerik.WinControls.RichTextEditor;
using Telerik.WinControls.RichTextEditor.UI;
using FluentValidation;
using System.ComponentModel;


namespace TelerikWrapper
{
    public static class TelerikExtensions
    {
        /// <summary>
        /// Thin forwarders: each passes its arguments unchanged to a TelerikWrapper method and adds
        /// no logic of its own.
        /// </summary>
        public static void SetFiltry(this RadGridView grid, StylFiltra styl)
        {
            TelerikWrapper.SetFiltry(grid, styl);
        }
        public static void EnableAutosizeRowHeight(this RadGridView grid)
        {
            TelerikWrapper.EnableAutosizeRowHeight(grid);
        }
        public static void AddClearFilter(this RadGridView grid, string columnName, System.Drawing.Image image)
        {
            TelerikWrapper.AddClearFilter(grid, columnName, image);
        }
        public static bool IsValid(this GridViewRowInfo row)
        {
            return TelerikWrapper.IsRowValid(row);
        }
        /// <summary>
        /// Returns null when IsValid rejects the row. Otherwise it converts the id cell with
        /// Convert.ToInt32, which gives 0 for a null value and 12 for the string "12", and throws
        /// for DBNull or non-numeric text.
        /// </summary>
        public static int? MyID(this GridViewRowInfo row, string idColumn = "ID")
        {
            if (!row.IsValid()) return null;
            return Convert.ToInt32(row.Cells[idColumn].Value);
        }
        /// <summary>
        /// Reads the id of the grid's current row. CurrentRow is passed on as it is, so IsValid
        /// decides what happens when there is no current row.
        /// </summary>
        public static int? MyID(this RadGridView grid, string idColumn = "ID")
        {
            return grid.CurrentRow.MyID(idColumn);
        }
        /// <summary>
        /// Zwraca listę ID zaznaczonych wierszy
        /// </summary>
        public static List<int> MySelectedIDS(this RadGridView grid, string idColumn = "ID", string wyborColumn = "Wybierz")
        {
            List<int> IDS = new List<int>();

            // Without the check column, the result is an empty list rather than an exception.
            if (!grid.Columns.Contains(wyborColumn))
                return IDS;

            // Top-level rows may be group rows, which GetSelectedIDS flattens in ChildRows order.
            // Example: expanded group A holds id 3 ticked and id 5 unticked, and collapsed group B
            // holds id 7 ticked, so the result is [3].
            foreach (GridViewRowInfo row in grid.ChildRows)
            {
                IDS.AddRange(GetSelectedIDS(row, idColumn, wyborColumn));
            }
            return IDS;
        }
        public static List<GridViewRowInfo> MySelectedRows(this RadGridView grid, string wyborColumn = "Wybierz")
        {
            List<GridViewRowInfo> rows = new List<GridViewRowInfo>();

            if (!grid.Columns.Contains(wyborColumn))
                return rows;

            foreach (GridViewRowInfo row in grid.ChildRows)
            {
                rows.AddRange(GetSelectedRows(row, wyborColumn));
            }
            return rows;
        }
        /// <summary>
        /// Recursive helper with the same shape as GetAllIDS and GetSelectedIDS. A group row
        /// contributes its descendants only when it is expanded. A data row contributes itself when
        /// its check cell converts to true, and Convert.ToBoolean turns a null cell into false.
        /// </summary>
        private static List<GridViewRowInfo> GetSelectedRows(this GridViewRowInfo row, string wyborColumn)
        {
            List<GridViewRowInfo> rows = new List<GridViewRowInfo>();
            if (row is GridViewGroupRowInfo)
            {
                GridViewGroupRowInfo childRow = row as GridViewGroupRowInfo;
                if (childRow.HasChildRows() && childRow.IsExpanded)
                {
                    foreach (GridViewRowInfo row2 in childRow.ChildRows)
                    {
                        rows.AddRange(GetSelectedRows(row2, wyborColumn));
                    }
                }
            }
            else
            {
                if (Convert.ToBoolean(row.Cells[wyborColumn].Value))
                    rows.Add(row);
            }
            return rows;
        }
        /// <summary>
        /// Unlike the selection readers, this does not check that idColumn exists. It collects the
        /// id of every data row reachable through expanded groups, ticked or not.
        /// </summary>
        public static List<int> MyAllIDS(this RadGridView grid, string idColumn = "ID")
        {
            List<int> IDS = new List<int>();
            foreach (GridViewRowInfo row in grid.ChildRows)
            {
                IDS.AddRange(GetAllIDS(row, idColumn));
            }
            return IDS;
        }
        private static List<int> GetAllIDS(this GridViewRowInfo row, string idColumn)
        {
            List<int> IDS = new List<int>();
            if (row is GridViewGroupRowInfo)
            {
                GridViewGroupRowInfo childRow = row as GridViewGroupRowInfo;
                if (childRow.HasChildRows() && childRow.IsExpanded)
                {
                    foreach (GridViewRowInfo row2 in childRow.ChildRows)
                    {
                        IDS.AddRange(GetAllIDS(row2, idColumn));
                    }
                }
            }
            else
            {
                // Each data row's id goes through Convert.ToInt32, so a null cell adds 0 to the
                // list.
                IDS.Add(Convert.ToInt32(row.Cells[idColumn].Value));
            }
            return IDS;
        }
        /// <summary>
        /// Metoda pomocnicza do funkcji MySelectedIDS
        /// </summary>
        private static List<int> GetSelectedIDS(this GridViewRowInfo row, string idColumn, string wyborColumn)
        {
            List<int> IDS = new List<int>();
            if (row is GridViewGroupRowInfo)
            {
                GridViewGroupRowInfo childRow = row as GridViewGroupRowInfo;
                if (childRow.HasChildRows() && childRow.IsExpanded)
                {
                    foreach (GridViewRowInfo row2 in childRow.ChildRows)
                    {
                        IDS.AddRange(GetSelectedIDS(row2, idColumn, wyborColumn));
                    }
                }
            }
            else
            {
                if (Convert.ToBoolean(row.Cells[wyborColumn].Value))
                    IDS.Add(Convert.ToInt32(row.Cells[idColumn].Value));
            }
            return IDS;
        }
        /// <summary>
        /// Pokazuje lub ukrywa wybrana kolumne
        /// </summary>
        public static void SetColumnVisible(this RadGridView grid, string column, bool visible)
        {
            // An unknown column name is ignored without error. Column chooser visibility is set
            // together with IsVisible, so a hidden column is also removed from the column chooser.
            if (grid.Columns.Contains(column))
            {
                grid.Columns[column].VisibleInColumnChooser = visible;
                grid.Columns[column].IsVisible = visible;
            }
        }
        /// <summary>
        /// Pokazuje lub ukrywa wybrana kolumne
        /// </summary>
        public static void SetColumnVisible(this GridViewTemplate grid, string column, bool visible)
        {
            if (grid.Columns.Contains(column))
            {
                grid.Columns[column].VisibleInColumnChooser = visible;
                grid.Columns[column].IsVisible = visible;
            }
        }
        public static void SetColumnsEditable(this GridViewTemplate grid, bool editable)
        {
            // Applies one ReadOnly flag to every column, overwriting any earlier per-column
            // setting; SetColumnEditable can then change single columns.
            foreach (GridViewDataColumn column in grid.Columns)
            {
                column.ReadOnly = !editable;
            }
        }
        public static void SetColumnsEditable(this RadGridView grid, bool editable)
        {
            foreach (GridViewDataColumn column in grid.Columns)
            {
                column.ReadOnly = !editable;
            }
        }
        public static void SetColumnEditable(this GridViewTemplate grid, string column, bool editable)
        {
            if (grid.Columns.Contains(column))
            {
                grid.Columns[column].ReadOnly = !editable;
            }
        }
        public static void SetColumnEditable(this RadGridView grid, string column, bool editable)
        {
            if (grid.Columns.Contains(column))
            {
                grid.Columns[column].ReadOnly = !editable;
            }
        }
        public static void ReplaceUnderscores(this GridViewTemplate grid)
        {
            foreach (GridViewDataColumn column in grid.Columns)
            {
                // Both Name and HeaderText lose their underscores, e.g. "Data_od" becomes "Data
                // od". Later lookups by name, such as SetColumnVisible, must use the spaced form.
                column.Name = column.Name.Replace("_", " ");
                column.HeaderText = column.HeaderText.Replace("_", " ");
            }
        }
        public static void ReplaceUnderscores(this RadGridView grid)
        {
            foreach (GridViewDataColumn column in grid.Columns)
            {
                column.Name = column.Name.Replace("_", " ");
                column.HeaderText = column.HeaderText.Replace("_", " ");
            }
        }
        public static void LoadFromExpando(this RadGridView grid, IEnumerable<System.Dynamic.ExpandoObject> data)
        {
            // Columns and rows are cleared between BeginEdit and EndEdit, so an empty sequence
            // leaves a grid with no columns and no rows.
            grid.BeginEdit();
            grid.Columns.Clear();
            grid.Rows.Clear();
            if (data.Count() > 0)
            {
                // The first record alone defines the columns: each of its keys becomes one column
                // whose name and header have underscores replaced by spaces.
                IDictionary<string, object> first = data.First();
                int count = 0;
                foreach (string item in first.Keys)
                {
                    count++;
                    grid.Columns.Add(item.Replace("_", " "), item.Replace("_", " "));
                }
                // Values are placed by position in each record's own key order, not matched to
                // column names. Example: a first record {Nr_dok, Kwota} gives the columns "Nr dok"
                // and "Kwota", and a later record {Kwota=7, Nr_dok=2} puts 7 under "Nr dok". A
                // record with fewer keys leaves its trailing cells null, and one with more keys
                // than the first throws IndexOutOfRangeException.
                foreach (IDictionary<string, object> item in data)
                {
                    object[] values = new object[count];
                    int columnCount = 0;

                    foreach (string key in item.Keys)
                    {
                        values[columnCount] = item[key];
                        columnCount++;
                    }
                    grid.Rows.Add(values);
                }
            }
            grid.EndEdit();
        }
    }
}
