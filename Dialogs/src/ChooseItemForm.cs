using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Dialogs
{
    /// <summary>
    /// Lists the table's rows; SelectedItem is the idColumn value of the row chosen with OK or a
    /// double click. url, when given, shows as a link above the list; bestFit sizes the columns to
    /// their contents.
    /// </summary>
    public class ChooseItemForm : DialogForm
    {
        private readonly RadGridView grid;
        private readonly string idColumn;
        public string SelectedItem;

        public ChooseItemForm(string question, DataTable data, string idColumn, int width, string url = "", bool bestFit = true)
            : base(question, true, false)
        {
            this.idColumn = idColumn;
            grid = new RadGridView { Dock = DockStyle.Fill, ReadOnly = true };
            grid.MasterTemplate.AllowAddNewRow = false;
            grid.DataSource = data;
            grid.CellDoubleClick += (s, e) => okButton.PerformClick();
            Controls.Add(grid);
            grid.BringToFront();
            if (!string.IsNullOrEmpty(url))
            {
                var link = new LinkLabel { Text = url, Dock = DockStyle.Top, Height = 24, Padding = new Padding(8, 4, 8, 0) };
                link.LinkClicked += (s, e) => Process.Start(url);
                Controls.Add(link);
                link.BringToFront();
            }
            AddMessage(question);
            if (bestFit) ((DataGridView)grid.Controls[0]).AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            ClientSize = new Size(width > 0 ? width : 600, 420);
        }

        protected override bool Accept()
        {
            if (grid.CurrentRow == null) return false;
            SelectedItem = grid.CurrentRow.Cells[idColumn].Value?.ToString();
            return true;
        }
    }
}
