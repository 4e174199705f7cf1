/*
 * Edits the photo-source settings stored on the shared Models.Settings instance. The load step
 * copies those settings into the controls, and from then on each control's change handler writes
 * its new value straight back into that instance. The photo attribute list is the exception: the
 * grid is bound to a List<AtrybutZdjecia>, the add, remove and move handlers rebuild or renumber
 * that list, and the closing handler writes the grid's list back into the settings. The closing
 * handler also refuses to close while the attribute source is chosen with no attributes. The
 * catalog button creates product photo folders on a worker thread and reports how many products
 * failed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Utilities;
using Utilities.ExtentionsMethods;
using Models;
using System.IO;
using Models.Towar;
using ShopService;
using Models.Atrybut;
using Zdjecie = Models.Zdjecie;

namespace Integrator_eCommerce
{
    public partial class KonfiguracjaZrodlaZdjecForm : Telerik.WinControls.UI.RadForm
    {

        /// <summary>
        /// Raised while ladowanieUstawien and atrybutyCB_PopupOpened fill controls, and reset in
        /// their finally blocks.
        /// </summary>
        private bool ladowanieDanych = false;

        public KonfiguracjaZrodlaZdjecForm()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Contains no await, so it runs to completion inside Load. Setting IsChecked, Text and
        /// Checked here fires the change handlers below. Those handlers write the same values back
        /// into the settings and set which dependent controls are enabled, so loading also applies
        /// the enable rules.
        /// </summary>
        private async void ladowanieUstawien()
        {
            try
            {
                ladowanieDanych = true;
                Models.Settings settings = Models.Settings.GetInstance();

                // A stored source matching none of the three leaves the folder radio checked by
                // the designer default.
                if (settings.KonfZdjeciaZrodlo == Zdjecie.ZrodloZdjecEnum.Folder) KonfZdjeciaZrodloFolderRB.IsChecked = true;
                else if (settings.KonfZdjeciaZrodlo == Zdjecie.ZrodloZdjecEnum.Atrybut) KonfZdjeciaZrodloAtrybutRB.IsChecked = true;
                else if (settings.KonfZdjeciaZrodlo == Zdjecie.ZrodloZdjecEnum.Zalacznik) KonfZdjeciaZrodloZalacznikRB.IsChecked = true;
                KonfZdjeciaSciezkaFolderuTxtBox.Text = settings.KonfZdjeciaSciezkaFolderu;
                KonfZdjeciaAutoTworzenieFolderowTowarowChB.Checked = settings.KonfZdjeciaAutoTworzenieFolderowTowarow;
                // Ensures the grid and the closing check always receive a list, even before any
                // attribute has been saved.
                if (settings.KonfZdjeciaAtrybutyList == null) settings.KonfZdjeciaAtrybutyList = new List<AtrybutZdjecia>();
                // Each ERP is offered the source its photo readers serve: Optima attributes (the
                // attachment source is hidden), XL attachments (the attribute source and its panel
                // are hidden instead).
                if (settings.ErpTyp == ErpTypEnum.Optima) KonfZdjeciaZrodloZalacznikRB.Visible = false;
                else
                {
                    KonfZdjeciaZrodloAtrybutRB.Visible = false;
                    atrybutyPanel.Visible = false;
                }

                // The handlers below cast DataSource back to List<AtrybutZdjecia>, so the grid
                // must always be bound to a list of that type.
                KonfZdjeciaAtrybutyRGV.DataSource = settings.KonfZdjeciaAtrybutyList;
            }
            catch (Exception e)
            {
                MessageBox.Show("Wystąpił błąd " + e.Message);
            }
            finally
            {
                ladowanieDanych = false;
            }
        }

        private void KonfiguracjaZrodlaZdjecForm_Load(object sender, EventArgs e)
        {
            ladowanieUstawien();
        }

        private void WybierzFolderBtn_Click(object sender, EventArgs e)
        {
            try
            {
                using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                {
                    DialogResult result = dialog.ShowDialog();
                    // Cancel or a blank path leaves the textbox as it was; assigning Text fires
                    // TextChanged, which stores the path in the settings.
                    if (result == DialogResult.OK && !string.IsNullOrWhiteSpace(dialog.SelectedPath))
                    {
                        KonfZdjeciaSciezkaFolderuTxtBox.Text = dialog.SelectedPath;
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        private void OtworzFolderBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty path does nothing; an existing folder is handed to the shell to open.
                if (KonfZdjeciaSciezkaFolderuTxtBox.Text.Length > 0)
                {
                    if (Directory.Exists(KonfZdjeciaSciezkaFolderuTxtBox.Text))
                        System.Diagnostics.Process.Start(KonfZdjeciaSciezkaFolderuTxtBox.Text);
                    else MessageBox.Show("Podany folder nie istnieje.");
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }


        /// <summary>
        /// Every folder-related control follows this radio. When it is unchecked, nothing is
        /// written here, because the newly checked radio's own handler stores the new source.
        /// </summary>
        private void KonfZdjeciaZrodloFolderRB_CheckStateChanged(object sender, EventArgs e)
        {
            WybierzFolderBtn.Enabled = KonfZdjeciaZrodloFolderRB.IsChecked;
            OtworzFolderBtn.Enabled = KonfZdjeciaZrodloFolderRB.IsChecked;
            KonfZdjeciaSciezkaFolderuTxtBox.Enabled = KonfZdjeciaZrodloFolderRB.IsChecked;
            WygenerujKatalogiBtn.Enabled = KonfZdjeciaZrodloFolderRB.IsChecked;
            konfigPodmianyZnakowBtn.Enabled = KonfZdjeciaZrodloFolderRB.IsChecked;
            KonfZdjeciaAutoTworzenieFolderowTowarowChB.Enabled = KonfZdjeciaZrodloFolderRB.IsChecked;
            if (KonfZdjeciaZrodloFolderRB.IsChecked) Models.Settings.GetInstance().KonfZdjeciaZrodlo = Zdjecie.ZrodloZdjecEnum.Folder;
        }

        private void KonfZdjeciaZrodloAtrybutRB_CheckStateChanged(object sender, EventArgs e)
        {
            // The attribute editing panel is usable only while the attribute source is selected.
            atrybutyPanel.Enabled = KonfZdjeciaZrodloAtrybutRB.IsChecked;
            if (KonfZdjeciaZrodloAtrybutRB.IsChecked) Models.Settings.GetInstance().KonfZdjeciaZrodlo = Zdjecie.ZrodloZdjecEnum.Atrybut;
        }



        private void KonfZdjeciaSciezkaFolderuTxtBox_TextChanged(object sender, EventArgs e)
        {
            Models.Settings.GetInstance().KonfZdjeciaSciezkaFolderu = KonfZdjeciaSciezkaFolderuTxtBox.Text;
        }

        private void KonfZdjeciaAutoTworzenieFolderowTowarowChB_CheckStateChanged(object sender, EventArgs e)
        {
            Models.Settings.GetInstance().KonfZdjeciaAutoTworzenieFolderowTowarow = KonfZdjeciaAutoTworzenieFolderowTowarowChB.Checked;
        }

        /// <summary>
        /// Loads the ERP attribute list on the first popup, or again whenever the list is empty.
        /// The two one-element lists are passed to the service unchanged.
        /// </summary>
        private void atrybutyCB_PopupOpened(object sender, EventArgs e)
        {
            try
            {
                if (atrybutyCB.DataSource == null || atrybutyCB.Items.Count == 0)
                {
                    ladowanieDanych = true;
                    List<AtrybutBase> atrybuty = ModelsService.GetInstance().Atrybut.PobierzListeAtrybutowErp(new List<int>() { 1 }, new List<int>() { 5 });
                    atrybutyCB.DataSource = atrybuty;
                    // Leaves nothing preselected, so Dodaj does nothing until the user actually
                    // picks an attribute.
                    atrybutyCB.SelectedIndex = -1;
                }
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
            finally
            {
                ladowanieDanych = false;
            }
        }

        private void dodajAtrybutBtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (atrybutyCB.SelectedIndex < 0) return;
                int lp = 0;
                var item = ((AtrybutBase)atrybutyCB.SelectedItem.DataBoundItem);
                // For a non-empty grid, duplicates are rejected by comparing the chosen ErpId with
                // each AtrybutId. The new entry gets the highest Lp plus one: Lp values 1, 2 and 3
                // give 4.
                if (KonfZdjeciaAtrybutyRGV.DataSource != null && KonfZdjeciaAtrybutyRGV.RowCount > 0)
                {
                    List<AtrybutZdjecia> atrybutyDS = (List<AtrybutZdjecia>)KonfZdjeciaAtrybutyRGV.DataSource;
                    if (atrybutyDS.Select(x => x.AtrybutId).Contains(item.ErpId))
                    {
                        MessageBox.Show("Wybrany atrybut znajduje się już na liście.");
                        return;
                    }
                    lp = atrybutyDS.Max(x => x.Lp);
                    atrybutyDS.Add(new AtrybutZdjecia(lp + 1, item.ErpId, item.Kod));
                    // List<T> raises no change notifications, so the grid is unbound and rebound
                    // to make it read the added item.
                    KonfZdjeciaAtrybutyRGV.DataSource = null;
                    KonfZdjeciaAtrybutyRGV.DataSource = atrybutyDS;
                }
                else
                {
                    // With an empty grid lp is still 0, so the first entry gets Lp 1. This new
                    // list reaches the settings only when the form closes.
                    List<AtrybutZdjecia> atrybutyDS = new List<AtrybutZdjecia>() { new AtrybutZdjecia(lp + 1, item.ErpId, item.Kod) };
                    KonfZdjeciaAtrybutyRGV.DataSource = atrybutyDS;
                }


            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }

        }

        /// <summary>
        /// Unbinds the grid, renumbers Lp as 1..n in list order, rebinds, and returns the same
        /// list. For example, after the middle of Lp 1, 2, 3 is removed, the remaining 1 and 3
        /// become 1 and 2.
        /// </summary>
        private List<AtrybutZdjecia> reorderAtrybuty()
        {
            List<AtrybutZdjecia> array = (List<AtrybutZdjecia>)KonfZdjeciaAtrybutyRGV.DataSource;
            KonfZdjeciaAtrybutyRGV.DataSource = null;
            for (int i = 1; i <= array.Count; i++)
            {
                array[i - 1].Lp = i;
            }
            KonfZdjeciaAtrybutyRGV.DataSource = array;
            return array;
        }


        private void usunAtrybutBtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (KonfZdjeciaAtrybutyRGV.SelectedRows.Count == 0) return;
                KonfZdjeciaAtrybutyRGV.Rows.Remove(KonfZdjeciaAtrybutyRGV.SelectedRows[0]);
                // Renumbering after the removal keeps Lp contiguous from 1.
                KonfZdjeciaAtrybutyRGV.DataSource =  reorderAtrybuty();
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        private void atrybutUpBtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (KonfZdjeciaAtrybutyRGV.SelectedRows.Count == 0) return;
                Telerik.WinControls.UI.GridViewRowInfo row = KonfZdjeciaAtrybutyRGV.SelectedRows[0];
                // The row index is used as the list position, which holds only while the grid
                // shows rows in list order.
                int index = row.Index;
                if (index == 0) return;
                List<AtrybutZdjecia> atrybutyDS = (List<AtrybutZdjecia>)KonfZdjeciaAtrybutyRGV.DataSource;
                // Moving index 2 in [A,B,C]: Insert(1, C) gives [A,C,B,C], then RemoveAt(3) drops
                // the old C, leaving [A,C,B].
                atrybutyDS.Insert(index-1, atrybutyDS[index]);
                atrybutyDS.RemoveAt(index+1);
                KonfZdjeciaAtrybutyRGV.DataSource = reorderAtrybuty();
                // Reselects the moved item at its new position so repeated clicks keep moving the
                // same attribute.
                KonfZdjeciaAtrybutyRGV.Rows[index - 1].IsSelected = true;
                KonfZdjeciaAtrybutyRGV.Rows[index - 1].IsCurrent = true;
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        private void atrybutDownBtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (KonfZdjeciaAtrybutyRGV.SelectedRows.Count == 0) return;
                Telerik.WinControls.UI.GridViewRowInfo row = KonfZdjeciaAtrybutyRGV.SelectedRows[0];
                int index = row.Index;
                // The last row cannot move down; index+2 would also go past the end of the list
                // for Insert.
                if (index == KonfZdjeciaAtrybutyRGV.RowCount - 1) return;
                List<AtrybutZdjecia> atrybutyDS = (List<AtrybutZdjecia>)KonfZdjeciaAtrybutyRGV.DataSource;
                // Moving index 0 in [A,B,C]: Insert(2, A) gives [A,B,A,C], then RemoveAt(0) drops
                // the original, leaving [B,A,C].
                atrybutyDS.Insert(index+2, atrybutyDS[index]);
                atrybutyDS.RemoveAt(index);
                KonfZdjeciaAtrybutyRGV.DataSource = reorderAtrybuty();
                KonfZdjeciaAtrybutyRGV.Rows[index + 1].IsSelected = true;
                KonfZdjeciaAtrybutyRGV.Rows[index + 1].IsCurrent = true;
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        private void KonfiguracjaZrodlaZdjecForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Needed because adding to an empty grid binds a new list that the settings do not yet
            // reference.
            List<AtrybutZdjecia> atrybuty = (List<AtrybutZdjecia>)KonfZdjeciaAtrybutyRGV.DataSource;
            Models.Settings.GetInstance().KonfZdjeciaAtrybutyList = atrybuty;
            // Keeps the form open until the attribute source has at least one attribute or another
            // source is chosen.
            if (KonfZdjeciaZrodloAtrybutRB.IsChecked && atrybuty.Count == 0)
            {
                e.Cancel = true;
                MessageBox.Show("Proszę ustawić przynajmniej jeden atrybut przechowujący zdjęcia lub zmienić źródło zdjęć.");
            }
        }

        private void konfigPodmianyZnakowBtn_Click(object sender, EventArgs e)
        {
            try
            {
                using (KonfiguracjaPodmianyZnakowForm form = new KonfiguracjaPodmianyZnakowForm())
                {
                    form.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }






        /// <summary>
        /// Runs on a worker thread. A failure for one product is logged and counted, and the loop
        /// continues with the rest. Returns the number of products whose folder could not be
        /// created; 0 means all succeeded.
        /// </summary>
        private int generowanieKatalogow()
        {
            ModelsService service = ModelsService.GetInstance();
            ShopClient client = ShopClient.GetInstance();
            List<TowarBase> towary = service.Towar.PobierzTowaryDoAktualizacjiZdjec(null);
            int iloscBledow = 0;
            towary.ForEach(towar =>
            {
                try
                {
                    client.ShopService.GenerowanieFolderowZdjec(towar);
                }
                catch (Exception ex)
                {
                    iloscBledow++;
                    Logger.GetInstance().Error($"generowanieKatalogow - błąd tworzenia folderu dla towaru {towar.Kod}. " + ex.Message);
                }
            });
            return iloscBledow;
        }

        private async void WygenerujKatalogiBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Disables the whole form so the button cannot be clicked again and settings
                // cannot change during the run.
                Enabled = false;
                // The await resumes on the UI thread, so the message boxes and the re-enable in
                // finally run there.
                int iloscBledow = await Task.Run(() => generowanieKatalogow());
                if (iloscBledow > 0) MessageBox.Show($"Nie udało się utworzyć {iloscBledow} katalogów.");
                else MessageBox.Show("Zakończono generowanie katalogów.");
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
            finally
            {
                Enabled = true;
            }
        }

        private void KonfZdjeciaZrodloZalacznikRB_CheckStateChanged(object sender, EventArgs e)
        {
            // Only stores the choice; the other radios' handlers disable their controls when they
            // become unchecked.
            if (KonfZdjeciaZrodloZalacznikRB.IsChecked) Models.Settings.GetInstance().KonfZdjeciaZrodlo = Zdjecie.ZrodloZdjecEnum.Zalacznik;
        }
    }
}
