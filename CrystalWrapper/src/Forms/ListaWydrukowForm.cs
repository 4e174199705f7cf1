/*
 * Shows the report definitions from the configurator in a grid and lets the user add, edit or
 * delete them; in choice mode it also returns the picked row's ID to the caller. LoadList rebuilds
 * the grid from the configurator's table after every change. The edit, delete and choose handlers
 * all read the hidden ID column of the current row and resolve it through the configurator. A cell
 * double-click runs choose in choice mode and edit otherwise.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Dialogs;
using Telerik.WinControls.UI;
using IconSetter;

namespace CrystalWrapper.Forms
{
    public partial class ListaWydrukowForm : RadForm
    {
        /// <summary>
        /// Stays -1 unless buttonChoose_Click stores the ID of a selected row, so callers should
        /// only read it when DialogResult is Yes.
        /// </summary>
        public int ResultID = -1;
        private BaseWydrukiConfigurator _config;
        private bool _choiceMode;
        #region Configuration

        public ListaWydrukowForm(BaseWydrukiConfigurator config, bool choiceMode)
        {
            InitializeComponent();
            IconHelper.SetFormIcons(this);
            _config = config;
            _choiceMode = choiceMode;

            buttonChoose.Visible = choiceMode;
            ResultID = -1;
            // Initial result; only buttonChoose_Click replaces it, with Yes.
            DialogResult = DialogResult.Cancel;
            // Runs in the constructor, so the configurator is queried before the form is shown; if
            // it throws, the error form appears and the grid stays empty.
            LoadList();
        }

        private void buttonZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void LoadList()
        {
            try
            {
                DataTable wydrukiTable = _config.GetWydrukiListView();

                // Cleared first so that reloading after add, edit or delete does not leave
                // duplicate rows.
                gridWydruki.Rows.Clear();
                foreach (DataRow row in wydrukiTable.Rows)
                {
                    // Values are added by position and must follow the designer's column order:
                    // ID, Nazwa, Typ dokumentu, Nazwa pliku. The hidden ID column holds the key
                    // that the other handlers read back.
                    gridWydruki.Rows.Add(
                        row["WW_ID"],
                        row["WW_Nazwa"],
                        row["WW_TypDokumentuNazwa"],
                        row["WW_NazwaPliku"]);
                }
            }
            catch (Exception e) { DialogHelper.ShowErrorForm(e); }

        }

        #endregion

        private void buttonDodaj_Click(object sender, EventArgs e)
        {
            try
            {
                WydrukCrystal newWydruk = new WydrukCrystal(null);
                using (WydrukCrystalForm ef = new WydrukCrystalForm(newWydruk, _config))
                {
                    ef.StartPosition = FormStartPosition.CenterParent;
                    ef.ShowDialog();
                }
                
                // Reloads whatever result the dialog closed with, so a cancelled dialog also
                // refreshes the list.
                LoadList();
            }
            catch (Exception ex)
            {
                DialogHelper.ShowErrorForm(ex);
            }
        }

        private void buttonEdytuj_Click(object sender, EventArgs e)
        {
            try
            {
                GridViewRowInfo selRow = gridWydruki.CurrentRow;
                // Nothing happens when there is no valid current row, for example in an empty
                // grid.
                if (!TelerikWrapper.TelerikWrapper.IsRowValid(selRow))
                    return;

                int rowID = Convert.ToInt32(selRow.Cells["ID"].Value);
                WydrukCrystal wydruk = _config.GetWydrukByID(rowID);

                using (WydrukCrystalForm ef = new WydrukCrystalForm(wydruk, _config))
                {
                    ef.StartPosition = FormStartPosition.CenterParent;
                    ef.ShowDialog();
                }
                LoadList();
            }
            catch (Exception ex)
            {
                DialogHelper.ShowErrorForm(ex);
            }
        }

        private void gridWydruki_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            if (_choiceMode)
                buttonChoose.PerformClick();
            else
                buttonEdytuj.PerformClick();

        }

        private void buttonUsun_Click(object sender, EventArgs e)
        {
            try
            {
                GridViewRowInfo selRow = gridWydruki.CurrentRow;
                if (!TelerikWrapper.TelerikWrapper.IsRowValid(selRow))
                    return;

                int rowID = Convert.ToInt32(selRow.Cells["ID"].Value);
                string nazwa = selRow.Cells["Nazwa"].Value.ToString();
                // Deletion goes ahead only on an explicit Yes; any other answer leaves the record
                // and the grid unchanged.
                DialogResult result = DialogHelper.AskYesNo($"Czy na pewno usunąć wydruk własny: {nazwa}?");
                if (result != DialogResult.Yes)
                    return;
                _config.DeleteWydruk(rowID);
                LoadList();
            }
            catch (Exception ex)
            {
                DialogHelper.ShowErrorForm(ex);
            }
        }

        private void buttonChoose_Click(object sender, EventArgs e)
        {
            try
            {
                GridViewRowInfo selRow = gridWydruki.CurrentRow;
                if (!TelerikWrapper.TelerikWrapper.IsRowValid(selRow))
                    return;

                int rowID = Convert.ToInt32(selRow.Cells["ID"].Value);
                ResultID = rowID;
                // Yes tells the caller that ResultID now holds the chosen row's ID.
                DialogResult = DialogResult.Yes;
                Close();
            }
            catch (Exception ex)
            {
                DialogHelper.ShowErrorForm(ex);
            }
        }
    }
}
