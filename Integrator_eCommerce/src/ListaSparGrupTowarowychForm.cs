/*
 * Shows ERP product groups that are paired with a shop group and lets the user unpair one. When
 * the form loads, all ERP groups are fetched on a background thread, those with a GrupaShopId are
 * bound to the grid, and a waiting bar runs during the fetch. The user can unpair from the button
 * or the Delete key. Both paths ask for confirmation, unpair the group's model and then remove its
 * row from the grid.
 */
using Models;
using Models.TwrGrupa;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Integrator_eCommerce
{
    public partial class ListaSparGrupTowarowychForm : RadForm
    {
        private RadGridView sparowaneGrupyRGV;
        private RadGroupBox radGroupBox1;
        private RadButton usunZaznaczonyBtn;
        private RadWaitingBar otwieranieOknaWaitingBar;
        private DotsRingWaitingBarIndicatorElement dotsRingWaitingBarIndicatorElement1;

        /// <summary>
        /// Raised for the length of a load and cleared in both the try and finally blocks.
        /// </summary>
        private bool ladowanieDanych = false;
        private IContainer components = null;
        public ListaSparGrupTowarowychForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Errors are caught here because this async void method has no caller to pass them back
        /// to. The finally block stops the waiting bar on success and on failure.
        /// </summary>
        private async void ladowanieUstawien()
        {
            try
            {
                ladowanieDanych = true;
                otwieranieOknaWaitingBar.StartWaiting();

                var settings = Models.Settings.GetInstance();
                var modelsService = Models.ModelsService.GetInstance();

                // The fetch runs off the UI thread. ConfigureAwait(true) returns control to the UI
                // thread before the grid's DataSource is set.
                var grupyErp = await Task.Run(() => modelsService.TwrGrupa.PobierzListeGrupErp(false)).ConfigureAwait(true);
                // A null GrupaShopId means the group has no shop group, so those groups are left
                // out.
                var sparowaneGrupy = grupyErp.Where(x => x.GrupaShopId != null).ToList();
                sparowaneGrupyRGV.DataSource = sparowaneGrupy;

                ladowanieDanych = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
            finally
            {
                ladowanieDanych = false;
                otwieranieOknaWaitingBar.StopWaiting();
            }
        }

        private void ListaSparGrupTowarowychForm_Load(object sender, EventArgs e)
        {
            ladowanieUstawien();
        }

        private void rozparujGrupe()
        {
            if (sparowaneGrupyRGV.SelectedRows != null && sparowaneGrupyRGV.SelectedRows.Count > 0)
            {
                try
                {
                    // Any answer except Yes cancels without changing anything.
                    var dialogResult = MessageBox.Show("Czy na pewno chcesz usunąć zaznaczoną pozycję?", "", MessageBoxButtons.YesNo);
                    if (dialogResult != DialogResult.Yes)
                        return;

                    // Only the first selected row is handled, even if more are selected.
                    TwrGrupaBase twrGrupaBase = (TwrGrupaBase)sparowaneGrupyRGV.SelectedRows[0].DataBoundItem;
                    twrGrupaBase?.RozparujGrupe();
                    // The row is removed only after RozparujGrupe returns. If that call throws,
                    // the row stays and the error is shown.
                    sparowaneGrupyRGV.Rows.Remove(sparowaneGrupyRGV.SelectedRows[0]);

                }
                catch (Exception ex)
                {
                    MessageBox.Show("Wystąpił błąd " + ex.Message);
                }
            }
        }

        private void usunZaznaczonyBtn_Click(object sender, EventArgs e)
        {
            rozparujGrupe();
        }

        /// <summary>
        /// The Delete key does the same as the button.
        /// </summary>
        private void sparowaneGrupyRGV_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                rozparujGrupe();
            }
        }

        /// <summary>
        /// Disposes the designer components, if any, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
