/*
 * Lets the user choose the default order series for private persons and for businesses, and opens
 * a further naming configuration dialog. On load it picks a document type from the order
 * configuration setting, fetches that type's series off the UI thread, adds "Domyślny" as the
 * first entry and binds it to both drop-downs. It then restores the saved choices. The selection
 * handlers write straight into the shared Settings instance, but a loading flag mutes them while
 * data is being bound.
 */
using Integrator_eCommerce;
using Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Utilities.ExtentionsMethods;

namespace Integrator_eCommerce
{
    public partial class KonfiguracjaSeriiDokForm : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// True while lists are bound and saved values restored, so the SelectedValueChanged events
        /// this raises do not overwrite settings.
        /// </summary>
        bool ladowanieDanych = false;
        public KonfiguracjaSeriiDokForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The Load handler does not await this, so the form can show before the lists fill; errors
        /// are caught here.
        /// </summary>
        async private void ladowanieUstawien()
        {
            Settings settings = Settings.GetInstance();
            ladowanieDanych = true;
            
            Models.Dokument.DokTypEnum dokTyp = Models.Dokument.DokTypEnum.PrzyjecieWewnetrzne;
            // ZamowienieOdbiorcy maps to ZamowienieOdbiorcy, PrzeniesienieZamOdbNaPr to
            // PrzyjecieZewnetrzne, and anything else to PrzyjecieWewnetrzne.
            if (settings.KonfZamowieniaTypTworzonegoDok == Models.Enums.TypTworzonegoDokEnum.ZamowienieOdbiorcy)
                dokTyp = Models.Dokument.DokTypEnum.ZamowienieOdbiorcy;
            else if(settings.KonfZamowieniaTypTworzonegoDok == Models.Enums.TypTworzonegoDokEnum.PrzeniesienieZamOdbNaPr)
                dokTyp = Models.Dokument.DokTypEnum.PrzyjecieZewnetrzne;
            else
                dokTyp = Models.Dokument.DokTypEnum.PrzyjecieWewnetrzne;

            try
            {
                List<string> dokSerieList = await Task.Run(() => Models.ModelsService.GetInstance().Dokument.PobierzListeSeriiDokumentu(dokTyp));
                // Index 0 is this entry; the handlers store null for it.
                dokSerieList.Insert(0, "Domyślny");
                // Each drop-down gets its own list copy rather than one shared source.
                SerieZamSeriiOsFizycznaCB.DataSource = dokSerieList.Select(x => x).ToList();
                SerieZamSeriiPodGospodarczyCB.DataSource = dokSerieList.Select(x => x).ToList();
                // Empty saved values leave the selection made by binding.
                if (!string.IsNullOrEmpty(settings.SerieZamSeriaOsFizyczna))
                    SerieZamSeriiOsFizycznaCB.Text = settings.SerieZamSeriaOsFizyczna;
                if (!string.IsNullOrEmpty(settings.SerieZamSeriaPodGospodarczy))
                    SerieZamSeriiPodGospodarczyCB.Text = settings.SerieZamSeriaPodGospodarczy;
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
            finally
            {
                // Cleared even on failure, so later user choices are saved.
                ladowanieDanych = false;
            }
        }

        private void KonfiguracjaSeriiDokForm_Load(object sender, EventArgs e)
        {
            ladowanieUstawien();
        }

        private void SerieZamSeriiPodGospodarczyCB_SelectedValueChanged(object sender, EventArgs e)
        {
            if (ladowanieDanych)
                return;

            // For example, choosing index 0 stores null, while index 2 stores that series' text.
            Settings.GetInstance().SerieZamSeriaPodGospodarczy = (SerieZamSeriiPodGospodarczyCB.SelectedIndex > 0) ?  SerieZamSeriiPodGospodarczyCB.Text : null;
        }

        private void SerieZamSeriiOsFizycznaCB_SelectedValueChanged(object sender, EventArgs e)
        {
            if (ladowanieDanych)
                return;

            Settings.GetInstance().SerieZamSeriaOsFizyczna = (SerieZamSeriiOsFizycznaCB.SelectedIndex > 0) ? SerieZamSeriiOsFizycznaCB.Text : null;
        }

        private void zaawansowanaKonfSeriiZamBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is disposed once it closes.
                using (var frm = new KonfiguracjaNazwForm(KonfiguracjaNazwyTrybEnum.TworzenieSeriiZamowienia))
                {
                    frm.ShowDialog();
                }
            }
            catch(Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd "+ex.Message);
            }
        }
    }
}
