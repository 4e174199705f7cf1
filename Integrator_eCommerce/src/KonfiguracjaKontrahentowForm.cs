/*
 * Edits the contractor options held in the shared Models.Settings singleton through check boxes,
 * three radio buttons and a dropdown, and writes each change into the singleton as soon as a
 * control changes. On Load the view is first adjusted to the ERP type, and then the controls are
 * filled from the settings while the ladowanieDanych flag is raised. The radio buttons pick one of
 * three modes for attaching a contractor record to an order, and each mode enables only its own
 * follow-up buttons. The remaining buttons open modal sub-forms for the name, code, address,
 * update-data and ERP-creation setups. Closing is refused while the query mode is selected without
 * a stored query.
 */
using Models;
using System;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Utilities.ExtentionsMethods;

namespace Integrator_eCommerce
{
    public partial class KonfiguracjaKontrahentowForm : RadForm
    {
        /// <summary>
        /// Raised while code, not the user, fills the dropdown. Only SelectedValueChanged checks
        /// it, so the check box and radio handlers still run during loading and write the loaded
        /// values back.
        /// </summary>
        private bool ladowanieDanych = false;

        public KonfiguracjaKontrahentowForm()
        {
            InitializeComponent();
            // With Contains mode, autocomplete suggests any code that holds the typed text
            // anywhere. For example, typing "12" also matches "A12B", not only codes that start
            // with "12".
            this.KontrahenciDomyslnyKontrahentZamowieniaCB.DropDownListElement.AutoCompleteSuggest.SuggestMode = SuggestMode.Contains;
        }

        /// <summary>
        /// Setting Checked or IsChecked fires the CheckStateChanged handlers, which store the same
        /// values back and set the Enabled state of the dependent buttons. So this step also
        /// restores which follow-up buttons can be used. A mode value outside the three tested here
        /// leaves the radio buttons as the designer set them.
        /// </summary>
        private async void ladowanieUstawien()
        {
            var settings = Models.Settings.GetInstance();
            ladowanieDanych = true;
            KontrahenciIdentyfikujPoNipChB.Checked = settings.KontrahenciIdentyfikujPoNip;
            KontrahenciIdentyfikujPoEmailChB.Checked = settings.KontrahenciIdentyfikujPoEmail;
            KontrahenciAktualizujKartotekiChB.Checked = settings.KontrahenciAktualizujKartoteki;
            KontrahenciObslugaProceduryOssChB.Checked = settings.KontrahenciObslugaProceduryOss;
            KontrahenciUstawiajAdresDocelowyChB.Checked = settings.KontrahenciUstawiajAdresDocelowy;
            KontrahenciWycinajPrefiksPLZNipChB.Checked = settings.KontrahenciWycinajPrefiksPLZNip;
            // Checking one radio button unchecks the others in the same container. Only the
            // handler of the newly checked button writes the mode; the handlers of the unchecked
            // buttons just disable their buttons.
            if (settings.KontrahenciPrzypisywaniaKartotekiNaZamowienieTryb == Utilities.PrzypisywaniaKartotekiNaZamowienieTrybEnum.TworzNowyPodmiot) KontrahenciTworzNoweKartotekiRB.IsChecked = true;
            else if (settings.KontrahenciPrzypisywaniaKartotekiNaZamowienieTryb == Utilities.PrzypisywaniaKartotekiNaZamowienieTrybEnum.PrzypisujDoIstniejącego) KontrahenciPrzypisywanieZamDoIstniejacejKartotekiRB.IsChecked = true;
            else if (settings.KontrahenciPrzypisywaniaKartotekiNaZamowienieTryb == Utilities.PrzypisywaniaKartotekiNaZamowienieTrybEnum.TworzenieLubPrzypisywanieNaPodstawieZapytania) KontrahenciTworzeniePrzypisywanieNaPodstawieZapytaniaRB.IsChecked = true;
            // Only Text is set here, because the list of codes is loaded lazily on the first
            // popup. The raised flag keeps SelectedValueChanged from overwriting the setting
            // meanwhile.
            KontrahenciDomyslnyKontrahentZamowieniaCB.Text = settings.KontrahenciDomyslnyKontrahentZamowienia;
            ladowanieDanych = false;
        }

        /// <summary>
        /// Call this before loading the settings. The address check box and the address button
        /// start hidden and become visible only for XL, whose order download alone reads them.
        /// They are never hidden again in this form.
        /// </summary>
        private void dostosowanieWidokuDoTypuErp()
        {
            Settings settings = Settings.GetInstance();
            // The two address controls are shown only when ErpTyp is SUBIEKT. For any other type
            // they keep the hidden state set in the designer.
            if (settings.ErpTyp == Utilities.ErpTypEnum.SUBIEKT)
            {
                KontrahenciUstawiajAdresDocelowyChB.Visible = true;
                konfAdresowKontahentaBtn.Visible = true;
            }
        }

        private void KonfiguracjaKontrahentowForm_Load(object sender, EventArgs e)
        {
            dostosowanieWidokuDoTypuErp();
            // Runs after the visibility step, so the values land in controls whose final
            // visibility is already set.
            ladowanieUstawien();
        }

        private void KontrahenciIdentyfikujPoEmailChB_CheckStateChanged(object sender, EventArgs e)
        {
            var settings = Models.Settings.GetInstance();
            settings.KontrahenciIdentyfikujPoEmail = KontrahenciIdentyfikujPoEmailChB.Checked;
        }

        private void KontrahenciIAktualizujKartotekiChB_CheckStateChanged(object sender, EventArgs e)
        {
            var settings = Models.Settings.GetInstance();
            settings.KontrahenciAktualizujKartoteki = KontrahenciAktualizujKartotekiChB.Checked;
            // The update-data button can be used only while record updating is on. This holds
            // after loading as well as after user clicks.
            konfAktualizowanychDanychBtn.Enabled = KontrahenciAktualizujKartotekiChB.Checked;
        }

        private void KontrahenciTworzNoweKartotekiChB_CheckStateChanged(object sender, EventArgs e)
        {
            var settings = Models.Settings.GetInstance();
            // This boolean follows the radio button on both transitions, so it turns false when
            // another mode is picked. The mode enum, by contrast, is written only when this button
            // becomes checked.
            settings.KontrahenciTworzNoweKartoteki = KontrahenciTworzNoweKartotekiRB.IsChecked;
            konfTworzeniaKntWErpBtn.Enabled = KontrahenciTworzNoweKartotekiRB.IsChecked;
            if (KontrahenciTworzNoweKartotekiRB.IsChecked) settings.KontrahenciPrzypisywaniaKartotekiNaZamowienieTryb = Utilities.PrzypisywaniaKartotekiNaZamowienieTrybEnum.TworzNowyPodmiot;
        }

        private void KontrahenciPrzypisywanieZamDoIstniejacejKartotekiRB_CheckStateChanged(object sender, EventArgs e)
        {
            var settings = Models.Settings.GetInstance();
            // The default-contractor dropdown and its advanced button are enabled only in the
            // assign-to-existing mode.
            KontrahenciDomyslnyKontrahentZamowieniaCB.Enabled = KontrahenciPrzypisywanieZamDoIstniejacejKartotekiRB.IsChecked;
            konfKontrahentaNaZamowieniuBtn.Enabled = KontrahenciPrzypisywanieZamDoIstniejacejKartotekiRB.IsChecked;
            if (KontrahenciPrzypisywanieZamDoIstniejacejKartotekiRB.IsChecked) settings.KontrahenciPrzypisywaniaKartotekiNaZamowienieTryb = Utilities.PrzypisywaniaKartotekiNaZamowienieTrybEnum.PrzypisujDoIstniejącego;
        }

        private void KontrahenciTworzeniePrzypisywanieNaPodstawieZapytaniaRB_CheckStateChanged(object sender, EventArgs e)
        {
            var settings = Models.Settings.GetInstance();
            // Both query-mode buttons are enabled only while this mode is checked.
            konfTworzeniaKntWErpTrybZapytanieBtn.Enabled = KontrahenciTworzeniePrzypisywanieNaPodstawieZapytaniaRB.IsChecked;
            konfKontrahentaNaZamowieniuTrybZapytanieBtn.Enabled = KontrahenciTworzeniePrzypisywanieNaPodstawieZapytaniaRB.IsChecked;
            if (KontrahenciTworzeniePrzypisywanieNaPodstawieZapytaniaRB.IsChecked) settings.KontrahenciPrzypisywaniaKartotekiNaZamowienieTryb = Utilities.PrzypisywaniaKartotekiNaZamowienieTrybEnum.TworzenieLubPrzypisywanieNaPodstawieZapytania;
        }

        private void KontrahenciDomyslnyKontrahentZamowieniaCB_PopupOpened(object sender, EventArgs e)
        {
            try
            {
                // Codes are fetched from the ERP on the first opening. They are fetched again on
                // each opening for as long as the list is still empty.
                if (KontrahenciDomyslnyKontrahentZamowieniaCB.DataSource == null || KontrahenciDomyslnyKontrahentZamowieniaCB.Items.Count == 0)
                {
                    ladowanieDanych = true;
                    var list = ModelsService.GetInstance().Kontrahent.PobierzListeKontrahentowErp();
                    // The current text is captured before DataSource is replaced and then
                    // reapplied as the selected value. While this runs, the raised flag keeps the
                    // rebinding from being saved as a user choice.
                    var selected = KontrahenciDomyslnyKontrahentZamowieniaCB.Text;
                    KontrahenciDomyslnyKontrahentZamowieniaCB.DataSource = list.Select(x => x.Kod).ToList();
                    KontrahenciDomyslnyKontrahentZamowieniaCB.SelectedValue = selected;
                }
            }
            catch (Exception ex)
            {
                // A fetch failure is logged and shown to the user, and the dropdown stays unbound.
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
            finally
            {
                // The flag is lowered even after a failure. Otherwise later user selections would
                // never reach the settings.
                ladowanieDanych = false;
            }
        }

        private void KontrahenciDomyslnyKontrahentZamowieniaCB_SelectedValueChanged(object sender, EventArgs e)
        {
            if (ladowanieDanych) return;
            // SelectedValue is null when nothing is selected, and the cast then stores null as the
            // default contractor.
            Models.Settings.GetInstance().KontrahenciDomyslnyKontrahentZamowienia = (string)KontrahenciDomyslnyKontrahentZamowieniaCB.SelectedValue;

        }

        private void KontrahenciIdentyfikujPoNipChB_CheckStateChanged(object sender, EventArgs e)
        {
            var settings = Models.Settings.GetInstance();
            settings.KontrahenciIdentyfikujPoNip = KontrahenciIdentyfikujPoNipChB.Checked;
        }

        private void konfTworzeniaNazwyNabywcyBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Each sub-form is modal and is disposed once the user closes it.
                // KonfiguracjaNazwForm serves several setups, told apart by the mode value passed
                // in.
                using (var form = new KonfiguracjaNazwForm(KonfiguracjaNazwyTrybEnum.TworzenieNazwyPodmiotu))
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

        private void konfTworzeniaNazwyOdbiorcyBtn_Click(object sender, EventArgs e)
        {
            try
            {
                using (var form = new KonfiguracjaNazwForm(KonfiguracjaNazwyTrybEnum.TworzenieNazwyOdbiorcy))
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

        private void konfTworzeniaKodowKontrahentaBtn_Click(object sender, EventArgs e)
        {
            try
            {
                using (var form = new KonfiguracjaNazwForm(KonfiguracjaNazwyTrybEnum.TworzenieKoduKontrahenta))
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

        private void KontrahenciObsługaProceduryOssChB_CheckStateChanged(object sender, EventArgs e)
        {
            var settings = Models.Settings.GetInstance();
            // Like the other check box handlers, this writes straight into the singleton. This
            // form does not save the settings anywhere else.
            settings.KontrahenciObslugaProceduryOss = KontrahenciObslugaProceduryOssChB.Checked;
        }

        private void konfAdresowKontahentaBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The button that opens this form is visible only for the SUBIEKT ERP type.
                using (var form = new KonfiguracjaKntAdresowForm())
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

        private void KontrahenciUstawiajAdresDocelowyChB_CheckStateChanged(object sender, EventArgs e)
        {
            var settings = Models.Settings.GetInstance();
            settings.KontrahenciUstawiajAdresDocelowy = KontrahenciUstawiajAdresDocelowyChB.Checked;
        }

        private void konfAktualizowanychDanychBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // This button is enabled only while KontrahenciAktualizujKartotekiChB is checked.
                using (var form = new KonfiguracjaDanychKontrahentaForm())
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

        private void konfKontrahentaNaZamowieniuBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the naming form in the assign-to-existing mode. The query-mode button uses
                // a different mode value.
                using (var form = new KonfiguracjaNazwForm(KonfiguracjaNazwyTrybEnum.TworzenieKoduKntNaZamowieniuTrybPrzypisywania))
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
        /// The designer wires this handler to both the create-new button and the query-mode
        /// creation button, so both open the same ERP-creation setup.
        /// </summary>
        private void konfTworzeniaKntWErpBtn_Click(object sender, EventArgs e)
        {
            try
            {
                using (var form = new KonfiguracjaTworzeniaKontrahentaForm())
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

        private void KonfiguracjaKontrahentowForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            var settings = Models.Settings.GetInstance();
            // In query mode the form cannot close while no query is stored. A null
            // KontrahenciKodKntNaZamowieniu or an empty Zapytanie sets e.Cancel, so the form stays
            // open after the message.
            if (KontrahenciTworzeniePrzypisywanieNaPodstawieZapytaniaRB.IsChecked && (settings.KontrahenciKodKntNaZamowieniu == null || String.IsNullOrEmpty(settings.KontrahenciKodKntNaZamowieniu.Zapytanie)))
            {
                MessageBox.Show("Nie przypisano zapytania do tworzenia kodu kontrahenta na zamówieniu. W trybie 'Tworzenie/przypisywanie na podstawie zapytania' konieczne jest utworzenie zapytania.");
                e.Cancel = true;
            }
        }

        private void konfKontrahentaNaZamowieniuTrybZapytanieBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the same naming form as konfKontrahentaNaZamowieniuBtn, but with the mode
                // value for query-based creation or assignment.
                using (var form = new KonfiguracjaNazwForm(KonfiguracjaNazwyTrybEnum.TworzenieKoduKntNaZamowieniuTrybTworzeniePrzypisywanie))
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

        private void KontrahenciWycinajPrefiksPLZNipChB_CheckStateChanged(object sender, EventArgs e)
        {
            var settings = Models.Settings.GetInstance();
            // Like the other check box handlers, this stores the value on every toggle, including
            // toggles made while the settings are being loaded.
            settings.KontrahenciWycinajPrefiksPLZNip = KontrahenciWycinajPrefiksPLZNipChB.Checked;
        }
    }
}
