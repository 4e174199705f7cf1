/*
 * Lists the print parameters configured for one Crystal printout and lets the user add, edit or
 * delete them, with add and edit going through a modal ParametrForm. The Crystal parameter names
 * are read from the printout once, in the constructor, while the configured parameters are re-read
 * from the configurator on each action. After every dialog or deletion LoadList rebuilds the grid,
 * so the grid always mirrors the configurator's data rather than being edited in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.WinControls.UI;
using Dialogs;

namespace CrystalWrapper.Forms
{
    public partial class ListaParametrowForm : RadForm
    {
        #region Fields
        private WydrukCrystal _wydruk;
        private BaseWydrukiConfigurator _config;
        /// <summary>
        /// Crystal parameter names of the printout mapped to int values; filled once in the
        /// constructor and used by add and edit to work out which names are still free.
        /// </summary>
        private Dictionary<string, int> _parametry;
        #endregion Fields

        public ListaParametrowForm(BaseWydrukiConfigurator config, WydrukCrystal wydruk)
        {
            InitializeComponent();
            IconSetter.IconHelper.SetFormIcons(this);

            _wydruk = wydruk;
            _config = config;
            _parametry = _wydruk.PobierzListeParametrowCrystal();

            LoadList();
        }

        #region Methods
        //Metoda pobiera listę i wstawia do gridaParametry
        private void LoadList()
        {
            try
            {
                List<ParametrWydruku> listaParametrow = _config.GetParametryWydruku(_wydruk.ID);
                // Clearing first keeps repeated reloads from duplicating rows; values are added in
                // grid column order: ID, Nazwa, Typ, Definicja.
                gridParametry.Rows.Clear();
                foreach (var p in listaParametrow)
                {
                    gridParametry.Rows.Add(new object[] { p.ID, p.Nazwa, p.TypNazwa, p.Wartosc });
                }
            }
            catch (Exception ex)
            {
                DialogHelper.ShowErrorForm(ex);
            }
        }
        #endregion Methods

        private void buttonZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buttonDodaj_Click(object sender, EventArgs e)
        {
            try
            {
                ParametrWydruku p = new ParametrWydruku
                {
                    WydrukID = _wydruk.ID
                };

                List<ParametrWydruku> listaParametrow = _config.GetParametryWydruku(_wydruk.ID);
                // Names are upper-cased before comparing with the dictionary keys; e.g. configured
                // "data" becomes "DATA", so a Crystal key "DATA" is skipped while "NUMER" is
                // offered.
                List<string> istniejaceParametry = listaParametrow.Select(o => o.Nazwa.ToUpper()).ToList();

                bool dostepneParametry = false;
                Dictionary<string, int> nieDodaneParametry = new Dictionary<string, int>();
                foreach (var parametr in _parametry)
                {
                    if (istniejaceParametry.Contains(parametr.Key)) continue;

                    dostepneParametry = true;
                    nieDodaneParametry.Add(parametr.Key, parametr.Value);
                }
                // Thrown into this method's own catch, so the user sees an error dialog and no
                // ParametrForm opens.
                if(!dostepneParametry)
                    throw new Exception("Wszystkie parametry Crystal dla tego wydruku zostały już zdefiniowane.");

                using (ParametrForm f = new ParametrForm(p, _config, _wydruk.TypDokumentuID, nieDodaneParametry))
                {
                    f.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                    f.ShowDialog();
                }
                // Reloads whatever the dialog result was, since the list cannot tell whether
                // anything was saved.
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
                GridViewRowInfo row = gridParametry.CurrentRow;
                if (!TelerikWrapper.TelerikWrapper.IsRowValid(row)) return;

                int ID = Convert.ToInt32(row.Cells["ID"].Value);

                List<ParametrWydruku> listaParametrow = _config.GetParametryWydruku(_wydruk.ID);
                // The edited parameter's own name is excluded from the taken names, so it stays
                // selectable in the dialog.
                List<string> istniejaceParametry = listaParametrow.Where(o => o.ID != ID).Select(o => o.Nazwa.ToUpper()).ToList();
                Dictionary<string, int> nieDodaneParametry = new Dictionary<string, int>();

                foreach (var parametr in _parametry)
                {
                    if (istniejaceParametry.Contains(parametr.Key)) continue;

                    nieDodaneParametry.Add(parametr.Key, parametr.Value);
                }

                // First throws if the selected ID no longer exists in the configuration; the catch
                // below shows that as an error.
                ParametrWydruku p = _config.GetParametryWydruku(_wydruk.ID).First(o => o.ID == ID);

                using (ParametrForm f = new ParametrForm(p, _config, _wydruk.TypDokumentuID, nieDodaneParametry))
                {
                    f.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                    f.ShowDialog();
                }

                LoadList();
            }
            catch (Exception ex)
            {
                DialogHelper.ShowErrorForm(ex);
            }
        }

        private void gridParametry_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            // Double-click goes through the edit button, which works on the grid's current row.
            buttonEdytuj.PerformClick();
        }

        private void buttonUsun_Click(object sender, EventArgs e)
        {
            try
            {
                GridViewRowInfo row = gridParametry.CurrentRow;
                if (!TelerikWrapper.TelerikWrapper.IsRowValid(row)) return;

                int id = Convert.ToInt32(row.Cells["ID"].Value);
                string nazwa = row.Cells["Nazwa"].Value.ToString();

                System.Windows.Forms.DialogResult result = DialogHelper.AskYesNo("Czy na pewno usunąć parametr: "
                                                                                + nazwa + "?");
                // Any answer other than Yes leaves the parameter in place.
                if (result != System.Windows.Forms.DialogResult.Yes) return;

                _config.DeleteParametr(id);
                LoadList();
            }
            catch (Exception ex)
            {
                DialogHelper.ShowErrorForm(ex);
            }
        }
    }
}
