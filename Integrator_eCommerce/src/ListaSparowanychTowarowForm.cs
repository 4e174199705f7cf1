/*
 * Lists products already paired with shop products and lets the user unpair one from the grid.
 * Loading starts from the form's Load event. The product list is fetched on a worker thread while
 * a waiting bar spins, and the list is bound to the grid. The unpair button and the Delete key
 * both go through one method. That method asks for confirmation, calls the product's own unpair
 * logic and then drops the row.
 */
using Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Integrator_eCommerce
{
    public partial class ListaSparowanychTowarowForm : RadForm
    {
        private RadGridView sparowaneTowaryRGV;
        private RadWaitingBar otwieranieOknaWaitingBar;
        private DotsRingWaitingBarIndicatorElement dotsRingWaitingBarIndicatorElement1;
        private RadGroupBox radGroupBox1;
        private RadButton usunZaznaczonyBtn;

        /// <summary>
        /// Set true when loading starts and cleared both after binding and in finally.
        /// </summary>
        private bool ladowanieDanych = false;
        private IContainer components = null;
        public ListaSparowanychTowarowForm()
        {
            InitializeComponent();
            // Hides the operator text in the grid's filter cells.
            sparowaneTowaryRGV.MasterTemplate.ShowFilterCellOperatorText = false;
        }
        /// <summary>
        /// Errors are caught here because this async void method has no caller to pass them back
        /// to. They are shown in a message box, and the waiting bar is stopped in finally.
        /// </summary>
        private async void ladowanieUstawien()
        {
            try
            {
                ladowanieDanych = true;
                otwieranieOknaWaitingBar.StartWaiting();

                var settings = Models.Settings.GetInstance();
                var modelsService = Models.ModelsService.GetInstance();

                // The true flag goes to PobierzSparowaneTowary as is. ConfigureAwait(true) resumes
                // on the UI thread so that the grid can be bound.
                List<Models.Towar.TowarBase> sparowaneTowary = await Task.Run(() => modelsService.Towar.PobierzSparowaneTowary(true)).ConfigureAwait(true);
                sparowaneTowaryRGV.DataSource = sparowaneTowary;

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
        private void ListaSparowanychTowarowForm_Load(object sender, EventArgs e)
        {
            ladowanieUstawien();
        }

        private void rozparujTowar()
        {
            // Does nothing when no row is selected.
            if (sparowaneTowaryRGV.SelectedRows != null && sparowaneTowaryRGV.SelectedRows.Count > 0)
            {
                try
                {
                    var dialogResult = MessageBox.Show("Czy na pewno chcesz usunąć zaznaczoną pozycję?", "", MessageBoxButtons.YesNo);
                    if (dialogResult != DialogResult.Yes)
                        return;

                    // Uses only the first selected row. The null-conditional call skips unpairing
                    // when the row has no bound item, but the row is still removed.
                    Models.Towar.TowarBase twarBase = (Models.Towar.TowarBase)sparowaneTowaryRGV.SelectedRows[0].DataBoundItem;
                    twarBase?.RozparujTowar();
                    // If RozparujTowar throws, this line is not reached, so the row stays in the
                    // grid next to the error message.
                    sparowaneTowaryRGV.Rows.Remove(sparowaneTowaryRGV.SelectedRows[0]);

                }
                catch (Exception ex)
                {
                    MessageBox.Show("Wystąpił błąd " + ex.Message);
                }
            }
        }

        private void usunZaznaczonyBtn_Click(object sender, EventArgs e)
        {
            rozparujTowar();
        }

        /// <summary>
        /// Pressing Delete in the grid starts the same confirmed unpairing as the button.
        /// </summary>
        private void sparowaneTowaryRGV_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                rozparujTowar();
            }
        }

        /// <summary>
        /// Disposes the designer components container, when there is one, and then lets the base
        /// form dispose itself.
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
