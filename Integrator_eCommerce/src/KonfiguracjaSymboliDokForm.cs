/*
 * Lets the user choose which document symbol new orders get for private persons and for
 * businesses, saving each choice into the shared Settings singleton as soon as the selection
 * changes. On Load, symbols are fetched for the document class that matches the configured order
 * document type. A "Domyślny" entry is put at index 0, and the saved values are restored. The
 * ladowanieDanych flag stops the change handlers from writing back while the lists are being
 * filled.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Telerik.WinControls.UI;
using Models;
using Models.DokDefinicja;
using Utilities.ExtentionsMethods;
using Models.Enums;

namespace Integrator_eCommerce
{
    public partial class KonfiguracjaSymboliDokForm : RadForm
    {
        #region Zmienne

        /// <summary>
        /// True only while ladowanieUstawien fills the drop-downs, so the SelectedValueChanged
        /// handlers skip writing to Settings.
        /// </summary>
        bool ladowanieDanych = false;

        #endregion

        #region Konstruktory

        public KonfiguracjaSymboliDokForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Metody

        /// <summary>
        /// Because this is async void, callers cannot await it, so errors from the background fetch
        /// are caught inside.
        /// </summary>
        private async void ladowanieUstawien()
        {
            int dokTyp;
            Models.Settings ustawienia = Settings.GetInstance();
            ladowanieDanych = true;

            // Optima's document classes: FA 302, PA 305, RO 308.
            if (ustawienia.KonfZamowieniaTypTworzonegoDok == TypTworzonegoDokEnum.ParagonFiskalny)
                dokTyp = 305;
            else if (ustawienia.KonfZamowieniaTypTworzonegoDok == TypTworzonegoDokEnum.FakturaSprzedazy)
                dokTyp = 302;
            else
                dokTyp = 308;

            try
            {
                // The query runs on a pool thread so the form stays responsive, and the await
                // resumes on the UI thread before any control is touched.
                var dokSymboleList = await Task.Run(() => ModelsService.GetInstance().DokDefinicja.PobierzDokDefinicje(dokTyp).Select(x => x.ErpSymbol).ToList());
                dokSymboleList.Insert(0, "Domyślny");

                this.SymboleZamSymbolOsFizycznaCB.DataSource = dokSymboleList.Select(x => x).ToList();
                this.SymboleZamSymbolPodGospodarczyCB.DataSource = dokSymboleList.Select(x => x).ToList();

                // A null or empty saved symbol keeps whatever item the list selected when it was
                // bound.
                if (!string.IsNullOrEmpty(ustawienia.SymboleZamSymbolOsFizyczna))
                    this.SymboleZamSymbolOsFizycznaCB.Text = ustawienia.SymboleZamSymbolOsFizyczna;

                if (!string.IsNullOrEmpty(ustawienia.SymboleZamSymbolPodGospodarczy))
                    this.SymboleZamSymbolPodGospodarczyCB.Text = ustawienia.SymboleZamSymbolPodGospodarczy;
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                System.Windows.Forms.MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
            finally
            {
                // Cleared in finally so a failed load does not leave both handlers ignoring user
                // changes.
                ladowanieDanych = false;
            }
        }

        #endregion

        #region Zdarzenia

        private void KonfiguracjaSymboliDokForm_Load(object sender, EventArgs e)
        {
            this.ladowanieUstawien();
        }

        private void SymboleZamSymbolOsFizycznaCB_SelectedValueChanged(object sender, EventArgs e)
        {
            if (ladowanieDanych) return;

            // Index 0 ("Domyślny") and -1 (nothing selected) are stored as null; picking index 2,
            // for example, stores that item's symbol text.
            Settings.GetInstance().SymboleZamSymbolOsFizyczna = (SymboleZamSymbolOsFizycznaCB.SelectedIndex) > 0 ? SymboleZamSymbolOsFizycznaCB.Text : null;
        }

        private void SymboleZamSymbolPodGospodarczyCB_SelectedValueChanged(object sender, EventArgs e)
        {
            if (ladowanieDanych) return;

            Settings.GetInstance().SymboleZamSymbolPodGospodarczy = (SymboleZamSymbolPodGospodarczyCB.SelectedIndex) > 0 ? SymboleZamSymbolPodGospodarczyCB.Text : null;
        }

        #endregion

        private void zaawansowanaKonfSymboluZamBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The using block disposes the modal dialog once it closes.
                using (var frm = new KonfiguracjaNazwForm(KonfiguracjaNazwyTrybEnum.TworzenieSymboluZamowienia))
                {
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                System.Windows.Forms.MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }
    }
}
