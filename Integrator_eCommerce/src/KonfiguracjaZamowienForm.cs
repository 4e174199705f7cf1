/*
 * Lets the user edit the order-import settings held in the shared Settings singleton; each
 * control's change handler writes its value straight back into that object, so there is no
 * separate save step here. On Load the view is first adjusted to the ERP type, then
 * ladowanieUstawien copies stored values into the controls, then two helpers set which dependent
 * options can be used. Choosing a different document type goes through a Yes/No prompt that clears
 * the symbol and series pairings, and declining cancels the radio change. Pairing and
 * configuration buttons open modal dialogs and are enabled by the checkboxes they belong to.
 */
using Models;
using Models.Enums;
using System;
using Telerik.WinControls.UI;
using Utilities.ExtentionsMethods;

namespace Integrator_eCommerce
{
    public partial class KonfiguracjaZamowienForm : RadForm
    {
        /// <summary>
        /// True while ladowanieUstawien restores stored values. The three document-type
        /// CheckStateChanging handlers return early while it is set, so restoring the saved type
        /// neither prompts nor clears pairings. The other handlers ignore it, so loading still
        /// writes each value back into Settings.
        /// </summary>
        private bool ladowanieDanych = false;

        public KonfiguracjaZamowienForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// async void, so when the awaited count has not finished yet, Load carries on to the two
        /// availability helpers before the stored values reach the controls. Those helpers read
        /// Settings, not the controls, so they still see the right values.
        /// </summary>
        private async void ladowanieUstawien()
        {
            Settings settings = Settings.GetInstance();
            ladowanieDanych = true;

            // The group stays disabled while the count of orders already sent to the ERP runs on a
            // worker thread, which keeps the form responsive.
            typTworzonegoDokGB.Enabled = false;
            var pobieranieIlosci = System.Threading.Tasks.Task.Run(() => ModelsService.GetInstance().Zamowienie.IloscPobranychZamowienDoErp());
            try
            {
                await pobieranieIlosci;
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                System.Windows.Forms.MessageBox.Show("Wystąpił błąd " + ex.Message);
            }

            // Any other stored type leaves all three radio buttons unchecked.
            if (settings.KonfZamowieniaTypTworzonegoDok == TypTworzonegoDokEnum.RezOdb)
                KonfZamowieniaTworzenieRoRB.IsChecked = true;
            else if (settings.KonfZamowieniaTypTworzonegoDok == TypTworzonegoDokEnum.Fak)
                KonfZamowieniaTworzenieFaRB.IsChecked = true;
            else if (settings.KonfZamowieniaTypTworzonegoDok == TypTworzonegoDokEnum.Pa)
                KonfZamowieniaTworzeniePaRB.IsChecked = true;

            // Checking Bufor fires KonfZamowieniaDokBuforRB_CheckStateChanged, which stores the
            // same value and recomputes the auto-settlement option.
            if (settings.KonfZamowieniaTworzonyDokBufor)
                KonfZamowieniaTworzonyDokBuforRB.IsChecked = true;
            else
                KonfZamowieniaTworzonyDokPotwierdzonyRB.IsChecked = true;

            // The type may change only on Optima after a successful count that found no orders, or
            // in test mode. For example, Optima with 5 orders already sent gives a disabled group
            // outside test mode. Result is read only after the status test, because && stops at
            // the first false.
            typTworzonegoDokGB.Enabled = settings.ErpTyp == Utilities.ErpTypEnum.Optima && pobieranieIlosci.Status == System.Threading.Tasks.TaskStatus.RanToCompletion && (pobieranieIlosci.Result == 0 || settings.IsCtiTestMode());

            // Each assignment can fire that control's change handler, which stores the same value
            // and enables the matching pairing or configuration button when the box is checked.
            KonfZamowieniaUstawiajMagazynNaPodstawieStatusuZeSklepuChB.Checked = settings.KonfZamowieniaUstawiajMagazynNaPodstawieStatusuZeSklepu;
            KonfZamowieniaUstawiajCenePoczatkowaPozTakaJakNaZamowieniuChB.Checked = settings.KonfZamowieniaUstawiajCenePoczatkowaPozTakaJakNaZamowieniu;
            KonfZamowieniaUstawiajNazwePoczatkowaPozTakaJakNaZamowieniuChB.Checked = settings.KonfZamowieniaUstawiajNazwePoczatkowaPozTakaJakNaZamowieniu;
            KonfZamowieniaUstawiajAtrybutNaPodstawieStatusuZeSklepuChB.Checked = settings.KonfZamowieniaUstawiajAtrybutNaPodstawieStatusuZeSklepu;
            KonfZamowieniaDodawajAtrybutyZWartosciamiPolDodatkowychChB.IsChecked = settings.KonfZamowieniaDodawajAtrybutyZWartosciamiPolDodatkowych;
            KonfZamowieniaUstawiajDaneKntNaDokumencieChB.IsChecked = settings.KonfZamowieniaUstawiajDaneKntNaDokumencie;
            KonfZamowieniaCzyscPoleNipDanychOdbiorcyChB.IsChecked = settings.KonfZamowieniaCzyscPoleNipDanychOdbiorcy;
            KonfZamowieniaAutomatyczneRozliczanieFakturGotowkowychChB.IsChecked = settings.KonfZamowieniaAutomatyczneRozliczanieFakturGotowkowych;
            KonfZamowieniaUstawiajNrDokumentuZgodnyZeSklepemChB.IsChecked = settings.KonfZamowieniaUstawiajNrDokumentuZgodnyZeSklepem;


            ladowanieDanych = false;
        }

        /// <summary>
        /// The order matters: ERP-specific hiding comes first, then loading, then the two
        /// availability helpers, which depend on the stored type and buffer flag.
        /// </summary>
        private void KonfiguracjaZamowienForm_Load(object sender, EventArgs e)
        {
            dostosowanieWidokuDoRodzajuErp();
            ladowanieUstawien();
            ustawDostepnoscAutomatycznegoRozliczaniaFakturGotowkowych();
            ustawDostepnoscUstawianiaNrDokumentuZgodnegoZeSklepem();
        }

        /// <summary>
        /// For any ERP other than Optima, the Optima-only options are disabled or hidden, and the
        /// first type radio is relabelled. The document-type group is later recomputed in
        /// ladowanieUstawien, and that recomputation also gives false for these ERPs.
        /// </summary>
        private void dostosowanieWidokuDoRodzajuErp()
        {
            Settings settings = Settings.GetInstance();
            
            if (settings.ErpTyp != Utilities.ErpTypEnum.Optima)
            {
                typTworzonegoDokGB.Enabled = false;
                KonfZamowieniaUstawiajCenePoczatkowaPozTakaJakNaZamowieniuChB.Enabled = false;
                KonfZamowieniaUstawiajNazwePoczatkowaPozTakaJakNaZamowieniuChB.Enabled = false;
                KonfZamowieniaUstawiajMagazynNaPodstawieStatusuZeSklepuChB.Enabled = false;
                ParowanieStatusyZeSklepuMagErpBtn.Enabled = false;
                KonfZamowieniaUstawiajAtrybutNaPodstawieStatusuZeSklepuChB.Enabled = false;
                ParowanieStatusyZeSklepuAtrErpBtn.Enabled = false;
                KonfZamowieniaCzyscPoleNipDanychOdbiorcyChB.Visible = false;
                KonfZamowieniaAutomatyczneRozliczanieFakturGotowkowychChB.Visible = false;
                KonfZamowieniaTworzenieRoRB.Text = "Zamówienie sprzedaży";
                KonfZamowieniaTworzeniePaRB.Visible = false;
                KonfZamowieniaUstawiajNrDokumentuZgodnyZeSklepemChB.Visible = false;
            }
        }

        /// <summary>
        /// Runs from CheckStateChanging, before the radio actually changes. On Yes it clears the
        /// symbol and series pairings for both customer kinds and their query text, stores the new
        /// type, refreshes the two dependent checkboxes and returns true. On No nothing is changed
        /// and it returns false, so the caller cancels the change.
        /// </summary>
        private bool resetowanieSymboliDokumentow(TypTworzonegoDokEnum typTworzonegoDok)
        {
            if (System.Windows.Forms.MessageBox.Show("Uwaga! Zmiana typu dokumentu spowoduje zresetowanie parowań symboli oraz serii dokumentów." + Environment.NewLine + 
                "Czy chcesz kontynuować?", "Pytanie", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                Settings settings = Settings.GetInstance();

                settings.SymboleZamSymbolOsFizyczna = null;
                settings.SymboleZamSymbolPodGospodarczy = null;
                settings.SymboleTworzenieSymboluZamowienia.Zapytanie = "";

                settings.SerieZamSeriaOsFizyczna = null;
                settings.SerieZamSeriaPodGospodarczy = null;
                settings.SerieTworzenieSeriiZamowienia.Zapytanie = "";

                settings.KonfZamowieniaTypTworzonegoDok = typTworzonegoDok;
                ustawDostepnoscAutomatycznegoRozliczaniaFakturGotowkowych();
                ustawDostepnoscUstawianiaNrDokumentuZgodnegoZeSklepem();

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Skips the radio that is losing its check (OldValue Checked), so switching types prompts
        /// once, for the newly chosen button. Cancel is set when the user declines, and the
        /// previous selection then stays.
        /// </summary>
        private void KonfZamowieniaTworzenieRoRB_CheckStateChanging(object sender, CheckStateChangingEventArgs args)
        {
            if (ladowanieDanych || args.OldValue == System.Windows.Forms.CheckState.Checked)
                return;

            args.Cancel = !resetowanieSymboliDokumentow(TypTworzonegoDokEnum.RezOdb);
        }

        /// <summary>
        /// Same flow as the RezOdb handler, for the Fak type.
        /// </summary>
        private void KonfZamowieniaTworzenieFaRB_CheckStateChanging(object sender, CheckStateChangingEventArgs args)
        {
            if (ladowanieDanych || args.OldValue == System.Windows.Forms.CheckState.Checked)
                return;

            args.Cancel = !resetowanieSymboliDokumentow(TypTworzonegoDokEnum.Fak);
        }

        /// <summary>
        /// Same flow for the Pa type. Selecting it also makes the shop-numbering checkbox
        /// available.
        /// </summary>
        private void KonfZamowieniaTworzeniePaRB_CheckStateChanging(object sender, CheckStateChangingEventArgs args)
        {
            if (ladowanieDanych || args.OldValue == System.Windows.Forms.CheckState.Checked)
                return;

            args.Cancel = !resetowanieSymboliDokumentow(TypTworzonegoDokEnum.Pa);
        }

        /// <summary>
        /// Opens the status-to-warehouse pairing dialog modally and disposes it afterwards. Errors
        /// are logged and shown rather than passed up to the caller.
        /// </summary>
        private void ParowanieStatusyZeSklepuMagErpBtn_Click(object sender, EventArgs e)
        {
            try
            {
                using (var form = new ParowanieMagErpStatusyZeSklepuForm())
                {
                    form.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                System.Windows.Forms.MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        /// <summary>
        /// The pairing button is usable only while this option is on.
        /// </summary>
        private void KonfZamowieniaUstawiajMagazynNaPodstawieStatusuZeSklepuChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings settings = Settings.GetInstance();
            settings.KonfZamowieniaUstawiajMagazynNaPodstawieStatusuZeSklepu = KonfZamowieniaUstawiajMagazynNaPodstawieStatusuZeSklepuChB.Checked;

            ParowanieStatusyZeSklepuMagErpBtn.Enabled = KonfZamowieniaUstawiajMagazynNaPodstawieStatusuZeSklepuChB.Checked;
        }

        /// <summary>
        /// Stores the option at once, with no dependent controls.
        /// </summary>
        private void KonfZamowieniaUstawiajCenePoczatkowaPozTakaJakNaZamowieniuChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings settings = Settings.GetInstance();
            settings.KonfZamowieniaUstawiajCenePoczatkowaPozTakaJakNaZamowieniu = KonfZamowieniaUstawiajCenePoczatkowaPozTakaJakNaZamowieniuChB.Checked;
        }

        private void KonfZamowieniaUstawiajNazwePoczatkowaPozTakaJakNaZamowieniuChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings settings = Settings.GetInstance();
            settings.KonfZamowieniaUstawiajNazwePoczatkowaPozTakaJakNaZamowieniu = KonfZamowieniaUstawiajNazwePoczatkowaPozTakaJakNaZamowieniuChB.Checked;
        }

        /// <summary>
        /// Same modal-dialog and error handling as the warehouse pairing button, for attribute
        /// pairing.
        /// </summary>
        private void ParowanieStatusyZeSklepuAtrErpBtn_Click(object sender, EventArgs e)
        {
            try
            {
                using (var form = new ParowanieAtrErpStatusyZeSklepuForm())
                {
                    form.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                System.Windows.Forms.MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }
        /// <summary>
        /// The attribute pairing button follows the checkbox state.
        /// </summary>
        private void KonfZamowieniaUstawiajAtrybutNaPodstawieStatusuZeSklepuChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings settings = Settings.GetInstance();
            settings.KonfZamowieniaUstawiajAtrybutNaPodstawieStatusuZeSklepu = KonfZamowieniaUstawiajAtrybutNaPodstawieStatusuZeSklepuChB.Checked;

            ParowanieStatusyZeSklepuAtrErpBtn.Enabled = KonfZamowieniaUstawiajAtrybutNaPodstawieStatusuZeSklepuChB.Checked;
        }

        /// <summary>
        /// Fires both when Bufor is checked and when it is unchecked because Potwierdzone was
        /// chosen. In the second case IsChecked is false, so the buffer flag is cleared.
        /// Auto-settlement availability depends on that flag, so it is recomputed here.
        /// </summary>
        private void KonfZamowieniaDokBuforRB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings settings = Settings.GetInstance();
            settings.KonfZamowieniaTworzonyDokBufor = KonfZamowieniaTworzonyDokBuforRB.IsChecked;

            ustawDostepnoscAutomatycznegoRozliczaniaFakturGotowkowych();
        }


        /// <summary>
        /// The designer hides this button and its checkbox, and nothing in this file makes them
        /// visible.
        /// </summary>
        private void parowaniePolDodatkowychZAtrybutamiBtn_Click(object sender, EventArgs e)
        {
            using (var form = new ParowaniePolaDodatZAtrErpForm())
            {
                form.ShowDialog();
            }
        }

        private void KonfZamowieniaDoDawajAtrybutyZWartosciamiPolDodatkowychChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().KonfZamowieniaDodawajAtrybutyZWartosciamiPolDodatkowych = KonfZamowieniaDodawajAtrybutyZWartosciamiPolDodatkowychChB.IsChecked;
        }

        /// <summary>
        /// The buyer and recipient data configuration button is enabled only while this option is
        /// checked.
        /// </summary>
        private void KonfZamowieniaUstawiajDaneKntNaDokumencieChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().KonfZamowieniaUstawiajDaneKntNaDokumencie = KonfZamowieniaUstawiajDaneKntNaDokumencieChB.IsChecked;
            konfAktualizowanychDanychNabywcyOdbiorcyBtn.Enabled = KonfZamowieniaUstawiajDaneKntNaDokumencieChB.Checked;
        }

        private void konfAktualizowanychDanychNabywcyOdbiorcyBtn_Click(object sender, EventArgs e)
        {
            using (var form = new KonfiguracjaDanychNabywcyForm())
            {
                form.ShowDialog();
            }

        }

        private void KonfZamowieniaCzyscPoleNipDanychOdbiorcyChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().KonfZamowieniaCzyscPoleNipDanychOdbiorcy = KonfZamowieniaCzyscPoleNipDanychOdbiorcyChB.IsChecked;
        }

        private void KonfZamowieniaAutomatyczneRozliczanieFakturGotowkowychChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().KonfZamowieniaAutomatyczneRozliczanieFakturGotowkowych = KonfZamowieniaAutomatyczneRozliczanieFakturGotowkowychChB.IsChecked;
        }

        /// <summary>
        /// Clearing the checkbox fires its CheckStateChanged handler, so disabling the option also
        /// stores false in Settings.
        /// </summary>
        private void KonfZamowieniaAutomatyczneRozliczanieFakturGotowkowychChB_EnabledChanged(object sender, EventArgs e)
        {
            if (!KonfZamowieniaAutomatyczneRozliczanieFakturGotowkowychChB.Enabled)
            {
                KonfZamowieniaAutomatyczneRozliczanieFakturGotowkowychChB.Checked = false;
            }
        }

        /// <summary>
        /// Enabled only for a confirmed document whose type is neither RezOdb nor Pa. For example:
        /// Fak confirmed gives enabled, Fak in Bufor gives disabled, and Pa confirmed gives
        /// disabled. In the second branch the Bufor test can never be true, because the first
        /// branch already handled it.
        /// </summary>
        private void ustawDostepnoscAutomatycznegoRozliczaniaFakturGotowkowych()
        {
            Settings settings = Settings.GetInstance();

            if (settings.KonfZamowieniaTworzonyDokBufor || settings.KonfZamowieniaTypTworzonegoDok == TypTworzonegoDokEnum.RezOdb)
                KonfZamowieniaAutomatyczneRozliczanieFakturGotowkowychChB.Enabled = false;
            else if (settings.KonfZamowieniaTworzonyDokBufor || settings.KonfZamowieniaTypTworzonegoDok == TypTworzonegoDokEnum.Pa)
                KonfZamowieniaAutomatyczneRozliczanieFakturGotowkowychChB.Enabled = false;
            else
                KonfZamowieniaAutomatyczneRozliczanieFakturGotowkowychChB.Enabled = true;
        }

        /// <summary>
        /// Available only when the stored type is Pa. For any other type it is disabled, but its
        /// stored value is left as it is.
        /// </summary>
        private void ustawDostepnoscUstawianiaNrDokumentuZgodnegoZeSklepem()
        {
            Settings settings = Settings.GetInstance();

            if (settings.KonfZamowieniaTypTworzonegoDok == TypTworzonegoDokEnum.Pa)
                KonfZamowieniaUstawiajNrDokumentuZgodnyZeSklepemChB.Enabled = true;
            else
                KonfZamowieniaUstawiajNrDokumentuZgodnyZeSklepemChB.Enabled = false;
        }

        /// <summary>
        /// Stores the option as soon as it is toggled.
        /// </summary>
        private void KonfZamowieniaUstawiajNrDokumentuZgodnyZeSklepemChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().KonfZamowieniaUstawiajNrDokumentuZgodnyZeSklepem = KonfZamowieniaUstawiajNrDokumentuZgodnyZeSklepemChB.IsChecked;
        }
    }
}
