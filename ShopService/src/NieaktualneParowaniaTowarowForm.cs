/*
 * Shows products in a grid with a checkbox column and starts with every row ticked; two buttons
 * tick or untick all rows at once. Saving collects the Id of each ticked row's bound TowarBase
 * into NieaktualneParowania and closes the form. Closing the form any other way leaves that
 * property null, so callers should read it only after the dialog returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Telerik.WinControls.UI;

using Models.Towar;

namespace ShopService
{
    public partial class NieaktualneParowaniaTowarowForm : RadForm
    {
        public List<int> NieaktualneParowania { get; set; }

        public NieaktualneParowaniaTowarowForm(List<TowarBase> nieaktualneParowaniaList)
        {
            InitializeComponent();

            // wyłącz sortowanie czy filtorwanie
            nieaktualneParowaniaRGV.BeginUpdate();

            nieaktualneParowaniaRGV.DataSource = nieaktualneParowaniaList;
            // Ticks are set after DataSource is assigned because rows exist only once the list is
            // bound. The BeginUpdate/EndUpdate pair keeps the grid from reacting to each change.
            nieaktualneParowaniaRGV.Rows.ToList().ForEach(x => x.Cells["Wybierz"].Value = true);

            // włącz sortowanie czy filtorwanie
            nieaktualneParowaniaRGV.EndUpdate();
        }

        private void zapiszBtn_Click(object sender, EventArgs e)
        {
            // Rows come from the bound list, so DataBoundItem casts to TowarBase.
            NieaktualneParowania = nieaktualneParowaniaRGV.Rows.ToList().Where(x => (bool)x.Cells["Wybierz"].Value == true).Select(x => ((TowarBase)x.DataBoundItem).Id).ToList();

            this.Close();
        }

        private void zaznaczWszystkieBtn_Click(object sender, EventArgs e)
        {
            // wyłącz sortowanie czy filtorwanie
            nieaktualneParowaniaRGV.BeginUpdate();

            nieaktualneParowaniaRGV.Rows.ToList().ForEach(x => x.Cells["Wybierz"].Value = true);

            // włącz sortowanie czy filtorwanie
            nieaktualneParowaniaRGV.EndUpdate();
        }

        private void odznaczWszystkieBtn_Click(object sender, EventArgs e)
        {
            // wyłącz sortowanie czy filtorwanie
            nieaktualneParowaniaRGV.BeginUpdate();

            nieaktualneParowaniaRGV.Rows.ToList().ForEach(x => x.Cells["Wybierz"].Value = false);

            // włącz sortowanie czy filtorwanie
            nieaktualneParowaniaRGV.EndUpdate();
        }
    }
}
