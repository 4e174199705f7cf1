/*
 * Edits the scheduled tasks owned by the PrimaryForm that hosts this control. On load it fills the
 * editor's lists and binds the grid to a copy of PrimaryForm.Zadania. Choosing a row copies that
 * task into the editor. Add and save copy the editor back into a task through przepiszDoZadania.
 * Add, save and delete each then call PrimaryForm.ZapiszZadania and rebind the grid. While
 * odswiezListe rebinds with zostawWybor, odswiezanie stops the row-change handler from overwriting
 * the editor.
 */
using Models.Zadanie;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Utilities.ExtentionsMethods;

namespace Integrator_eCommerce
{
    /// <summary>
    /// The scheduled tasks tab: lists the tasks PrimaryForm runs and adds, edits and deletes them,
    /// saving the list to Program.SciezkaDoZadan after every change.
    /// </summary>
    public partial class ZadaniaUC : UserControl
    {
        /// <summary>
        /// Null until Load succeeds, and odswiezListe returns at once while it is null, so a
        /// refresh called before Load does nothing.
        /// </summary>
        private PrimaryForm primaryForm;
        /// <summary>
        /// True only inside odswiezListe(true), and read only by zadaniaRGV_CurrentRowChanged.
        /// </summary>
        private bool odswiezanie;

        public ZadaniaUC()
        {
            InitializeComponent();
        }

        private void ZadaniaUC_Load(object sender, EventArgs e)
        {
            try
            {
                // The control must be hosted on a PrimaryForm, which owns the task list.
                primaryForm = (PrimaryForm)this.ParentForm;
                // The members are set before DataSource, so the items bind as Key/Value pairs.
                // Their keys are what przepiszDoZadania casts to ZadanieTypEnum.
                zadanieTypCB.DisplayMember = "Value";
                zadanieTypCB.ValueMember = "Key";
                zadanieTypCB.DataSource = Zadanie.ListaTypowZadan().ToList();
                // No value member is set here; przepiszDoZadania casts SelectedValue straight to
                // CzasWykonaniaTypEnum.
                czasWykonaniaTypCB.DataSource = Enum.GetValues(typeof(CzasWykonaniaTypEnum));
                dniTygodniaCDDL.DisplayMember = "Value";
                dniTygodniaCDDL.ValueMember = "Key";
                // The int keys of these pairs are the values stored in and compared against
                // PowtarzanieDniList.
                dniTygodniaCDDL.DataSource = Zadanie.DniTygodniaDictionary().ToList();
                odswiezListe();
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        /// <summary>
        /// Shows the tasks as they are now. After a run of the scheduler (zostawWybor) the chosen task
        /// stays chosen, or none when it is gone, and the editor keeps what is typed in it.
        /// </summary>
        internal void odswiezListe(bool zostawWybor = false)
        {
            if (primaryForm == null)
                return;
            // The choice is read before rebinding, because clearing DataSource drops the current
            // row.
            Zadanie wybrane = wybraneZadanie();
            odswiezanie = zostawWybor;
            try
            {
                zadaniaRGV.DataSource = null;
                // ToList binds a snapshot holding the same Zadanie references, so changes to
                // Zadania show only after the next refresh.
                zadaniaRGV.DataSource = primaryForm.Zadania.ToList();
                if (zostawWybor)
                    zadaniaRGV.CurrentRow = zadaniaRGV.Rows.FirstOrDefault(x => x.DataBoundItem == wybrane);
            }
            finally
            {
                // This is reset in finally, so a failed rebind does not leave the editor handler
                // switched off.
                odswiezanie = false;
            }
        }

        private Zadanie wybraneZadanie()
        {
            // Null when there is no current row or the row is not bound to a Zadanie.
            return zadaniaRGV.CurrentRow?.DataBoundItem as Zadanie;
        }

        /// <summary>Shows the chosen task in the editor.</summary>
        private void zadaniaRGV_CurrentRowChanged(object sender, EventArgs e)
        {
            Zadanie zadanie = wybraneZadanie();
            // During a refresh that keeps the choice, this returns early, so unsaved edits stay in
            // the editor.
            if (zadanie == null || odswiezanie)
                return;
            zadanieTypCB.SelectedValue = zadanie.ZadanieTyp;
            czasWykonaniaTypCB.SelectedValue = zadanie.CzasWykonaniaTyp;
            // A stored interval of 0 or less is shown as 1.
            powtarzanieCoMinSE.Value = Math.Max(zadanie.PowtarzanieCoMin, 1);
            // A task whose time is below the picker's MinDate, such as a default DateTime, is
            // shown with the current time instead.
            planowanyCzasDTP.Value = zadanie.PlanowanyCzasWykonania < planowanyCzasDTP.MinDate ? DateTime.Now : zadanie.PlanowanyCzasWykonania;
            zakresGodzinChB.Checked = zadanie.GodzinaOd.HasValue;
            // GodzinaDo is read without its own check; przepiszDoZadania always sets both hours or
            // neither.
            if (zadanie.GodzinaOd.HasValue)
            {
                // A stored 08:30 becomes today at 08:30; only TimeOfDay is read back when saving.
                godzinaOdTP.Value = DateTime.Today + zadanie.GodzinaOd.Value;
                godzinaDoTP.Value = DateTime.Today + zadanie.GodzinaDo.Value;
            }
            // Ticks exactly the days whose keys are in the task's list and unticks the rest.
            foreach (RadCheckedListDataItem dzien in dniTygodniaCDDL.Items)
                dzien.Checked = zadanie.PowtarzanieDniList.Contains(((KeyValuePair<int, string>)dzien.DataBoundItem).Key);
        }

        /// <summary>Copies the editor into the task.</summary>
        private void przepiszDoZadania(Zadanie zadanie)
        {
            zadanie.ZadanieTyp = (ZadanieTypEnum)zadanieTypCB.SelectedValue;
            zadanie.CzasWykonaniaTyp = (CzasWykonaniaTypEnum)czasWykonaniaTypCB.SelectedValue;
            zadanie.PowtarzanieCoMin = (int)powtarzanieCoMinSE.Value;
            zadanie.PlanowanyCzasWykonania = planowanyCzasDTP.Value;
            // With the hour range unticked, both GodzinaOd and GodzinaDo are cleared together.
            zadanie.GodzinaOd = zakresGodzinChB.Checked ? godzinaOdTP.Value.TimeOfDay : (TimeSpan?)null;
            zadanie.GodzinaDo = zakresGodzinChB.Checked ? godzinaDoTP.Value.TimeOfDay : (TimeSpan?)null;
            // Ticking two days stores their two int keys, in CheckedItems order.
            zadanie.PowtarzanieDniList = dniTygodniaCDDL.CheckedItems.Select(x => ((KeyValuePair<int, string>)x.DataBoundItem).Key).ToList();
        }

        private void dodajBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The new Id is one above the highest: ids 1 and 4 give 5, and an empty list gives
                // 0 + 1 = 1. Deleting the highest task lets its Id be reused.
                var zadanie = new Zadanie { Id = primaryForm.Zadania.Select(x => x.Id).DefaultIfEmpty(0).Max() + 1 };
                przepiszDoZadania(zadanie);
                primaryForm.Zadania.Add(zadanie);
                primaryForm.ZapiszZadania();
                // The plain refresh lets the rebind's row change load a row into the editor.
                odswiezListe();
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        private void zapiszBtn_Click(object sender, EventArgs e)
        {
            try
            {
                Zadanie zadanie = wybraneZadanie();
                if (zadanie == null)
                    return;
                // The grid holds the same objects as PrimaryForm.Zadania, so this edits the stored
                // task in place before saving.
                przepiszDoZadania(zadanie);
                primaryForm.ZapiszZadania();
                odswiezListe();
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        private void usunBtn_Click(object sender, EventArgs e)
        {
            try
            {
                Zadanie zadanie = wybraneZadanie();
                if (zadanie == null)
                    return;
                // The object comes from the grid's snapshot, which holds the references stored in
                // Zadania.
                primaryForm.Zadania.Remove(zadanie);
                primaryForm.ZapiszZadania();
                odswiezListe();
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }
    }
}
