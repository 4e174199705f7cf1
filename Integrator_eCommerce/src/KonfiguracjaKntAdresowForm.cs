/*
 * Shows the contractor-address settings from the shared Models.Settings instance and writes each
 * change straight back to it. On Load, ladowanieUstawien copies the four match flags into
 * checkboxes and selects one of the two radio buttons. Every later toggle fires a
 * CheckStateChanged handler that stores the control's new state. Only the "always create new"
 * radio button has a handler, so both radio choices are saved through it.
 */
using System;
using System.Windows.Forms;

namespace Integrator_eCommerce
{
    public partial class KonfiguracjaKntAdresowForm : Telerik.WinControls.UI.RadForm
    {
        private bool ladowanieDanych = false;

        public KonfiguracjaKntAdresowForm()
        {
            InitializeComponent();
        }

        private async void ladowanieUstawien()
        {
            Models.Settings settings = Models.Settings.GetInstance();
            ladowanieDanych = true;

            KntAdresZgodneMiastoChB.Checked = settings.KntAdresZgodneMiasto;
            KntAdresZgodnaUlicaChB.Checked = settings.KntAdresZgodnaUlica;
            KntAdresZgodnyNazwaChB.Checked = settings.KntAdresZgodnyNazwa;
            KntAdresZgodnaKodPocztowyChB.Checked = settings.KntAdresZgodnaKodPocztowy;

            // Checking the other radio button clears this one, so its handler still runs, stores
            // false and enables the match options.
            if (settings.KntAdresZawszeTworzNowy)
                KntAdresZawszeTworzNowyRB.IsChecked = true;
            else
                KntAdresPrzypisujDoIstniejacegoRB.IsChecked = true;

            ladowanieDanych = false;
        }

        private void KonfiguracjaKntAdresowForm_Load(object sender, EventArgs e)
        {
            ladowanieUstawien();
        }

        private void KntAdresZgodneMiastoChB_CheckStateChanged(object sender, EventArgs e)
        {
            Models.Settings.GetInstance().KntAdresZgodneMiasto = KntAdresZgodneMiastoChB.Checked;
        }
        private void KntAdresZgodnaUlicaChB_CheckStateChanged(object sender, EventArgs e)
        {
            Models.Settings.GetInstance().KntAdresZgodnaUlica = KntAdresZgodnaUlicaChB.Checked;
        }
        private void KntAdresZgodnyNazwaChB_CheckStateChanged(object sender, EventArgs e)
        {
            Models.Settings.GetInstance().KntAdresZgodnyNazwa = KntAdresZgodnyNazwaChB.Checked;
        }
        private void KntAdresZawszeTworzNowyRB_CheckStateChanged(object sender, EventArgs e)
        {
            Models.Settings.GetInstance().KntAdresZawszeTworzNowy = KntAdresZawszeTworzNowyRB.IsChecked;
            // The match checkboxes only apply when assigning to an existing address, so they are
            // locked while "always create new" is selected. The designer starts them disabled to
            // match that button's default checked state.
            parametryGB.Enabled = !KntAdresZawszeTworzNowyRB.IsChecked;
        }
        private void KntAdresZgodnaKodPocztowyChB_CheckStateChanged(object sender, EventArgs e)
        {
            Models.Settings.GetInstance().KntAdresZgodnaKodPocztowy = KntAdresZgodnaKodPocztowyChB.Checked;
        }
    }
}
