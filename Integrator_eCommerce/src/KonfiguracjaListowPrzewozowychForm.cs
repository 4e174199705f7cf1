/*
 * Binds the shared settings object from Settings.GetInstance() to a form of Telerik controls that
 * configure how waybill numbers, courier fields, pickup-point and additional attributes are
 * handled. On Load the form first enables or disables control groups for the ERP type, then copies
 * each stored value into its control. After that, each control's change handler writes its new
 * value straight back into the same settings instance. The ladowanieDanych flag mutes the
 * drop-down handlers while values are being filled in or rebound, so that programmatic changes do
 * not overwrite settings. Attribute drop-downs fill their lists from the ERP each time their popup
 * opens.
 */
namespace Integrator_eCommerce
{
    using Models;
    using Models.Atrybut;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Telerik.WinControls.UI;
    using Utilities;
    using Utilities.ExtentionsMethods;

    public partial class KonfiguracjaListowPrzewozowychForm : RadForm
    {
        /// <summary>
        /// Set while the form itself changes controls, during loading or rebinding a drop-down
        /// list; the SelectedValueChanged handlers return early while it is true, so those changes
        /// are not written into settings.
        /// </summary>
        bool ladowanieDanych = false;

        /// <summary>
        /// Konstruktor domyślny
        /// </summary>
        public KonfiguracjaListowPrzewozowychForm()
        {
            this.InitializeComponent();

            // Contains mode makes autocomplete suggest attribute codes that hold the typed text
            // anywhere, not only at the start.
            this.ListPrzewNrListuAtrybutCB.DropDownListElement.AutoCompleteSuggest.SuggestMode = SuggestMode.Contains;
            this.ZamKonfDodatPoleKurierAtrybutKodCB.DropDownListElement.AutoCompleteSuggest.SuggestMode = SuggestMode.Contains;
            this.ZamKonfDodatPunktOdbioruAtrybutKodCB.DropDownListElement.AutoCompleteSuggest.SuggestMode = SuggestMode.Contains;
        }

        /// <summary>
        /// Ładowanie ustawień
        /// </summary>
        private async void ladowanieUstawien()
        {
            try
            {
                // Raised before any control is touched. The check-box and radio handlers do not
                // read this flag, so they still run here and give dependent controls their Enabled
                // state from the loaded values.
                this.ladowanieDanych = true;

                Settings settings = Settings.GetInstance();

                // The data source goes in before SelectedValue is set further down, since a value
                // can only be selected once the list holds it.
                this.ZamKonfDodatDatyZamDoPrzesylaniaListowPrzewCB.DataSource = Static.AktualizacjaStatusowDataZamowieniaDictionary;

                #region ERP

                #region Pole listu przewoz. w ERP

                // If the stored value matches neither case, no radio is checked and the attribute
                // drop-down keeps its designer state.
                if (settings.ZamKonfDodatPoleListPrzewozowy == PoleListPrzewozowyErpEnum.Atrybut) this.ZamKonfDodatPoleListPrzewozowyAtrybutRB.IsChecked = true;
                else if (settings.ZamKonfDodatPoleListPrzewozowy == PoleListPrzewozowyErpEnum.PoleListu) this.ZamKonfDodatPoleListPrzewozowyPoleListuRB.IsChecked = true;

                // An empty attribute code is shown as the same "none" entry that the popup handler
                // puts first in the list. The SelectedValueChanged handler maps index 0 back to an
                // empty string.
                if (string.IsNullOrEmpty(settings.ListPrzewNrListuAtrybut)) this.ListPrzewNrListuAtrybutCB.Text = "Brak (nie stosuj reguły)";
                else this.ListPrzewNrListuAtrybutCB.Text = settings.ListPrzewNrListuAtrybut;
                #endregion

                #region Pole kuriera ERP
                if (settings.ZamKonfDodatPoleKurier == PoleKurierErpEnum.Atrybut) this.ZamKonfDodatPoleKurierAtrybutRB.IsChecked = true;
                else if (settings.ZamKonfDodatPoleKurier == PoleKurierErpEnum.PoleKuriera) this.ZamKonfDodatPoleKurierPoleKurierRB.IsChecked = true;
                else if (settings.ZamKonfDodatPoleKurier == PoleKurierErpEnum.PonPodstawieUslugi) this.ZamKonfDodatPoleKurierNaPodstawieUslugiRB.IsChecked = true;
                this.ZamKonfDodatPoleKurierAtrybutKodCB.Text = settings.ZamKonfDodatPoleKurierAtrybutKod;
                #endregion

                #region Przesyłanie numeru listu przewozowego

                if (settings.ZamKonfDodatDokPrzechowujacyNrListu == Models.Enums.TypTworzonegoDokEnum.RO) this.ZamKonfDodatDokPrzechowujacyNrListuRoRB.IsChecked = true;
                else if (settings.ZamKonfDodatDokPrzechowujacyNrListu == Models.Enums.TypTworzonegoDokEnum.FA) this.ZamKonfDodatDokPrzechowujacyNrListuFaRB.IsChecked = true;
                #endregion

                #region Atrybut punktu odbioru
                this.ZamKonfDodatPunktOdbioruDodawajAtrybutChB.Checked = settings.ZamKonfDodatPunktOdbioruDodawajAtrybut;
                this.ZamKonfDodatPunktOdbioruAtrybutKodCB.Text = settings.ZamKonfDodatPunktOdbioruAtrybutKod;
                #endregion

                this.ZamKonfDodatPrzesylajNrListuZErpChB.Checked = settings.ZamKonfDodatPrzesylajNrListuZErp;

                // Setting SelectedValue runs the handler below, which updates the day counter's
                // visibility even though the flag stops it from saving.
                this.ZamKonfDodatDatyZamDoPrzesylaniaListowPrzewCB.SelectedValue = settings.ZamKonfDodatDatyZamDoPrzesylaniaListowPrzew;
                this.ZamKonfDodatListyPrzewZOstatnichXDniNum.Value = settings.ZamKonfDodatListyPrzewZOstatnichXDni;

                #region Atrybuty dodatkowe
                this.ZamKonfDodatDodawajAtrybutyDodatkoweChB.Checked = settings.ZamKonfDodatDodawajAtrybutyDodatkowe;
                #endregion

                #endregion
                this.ladowanieDanych = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
            finally
            {
                // Runs on success and on error, so a failed load never leaves the drop-down
                // handlers muted.
                this.ladowanieDanych = false;
            }
        }

        /// <summary>
        /// For the GenesisPartner ERP, disables the "list field" option and four whole group boxes.
        /// Their controls still show the loaded values but cannot be changed.
        /// </summary>
        private void dostosowanieWidokuDoErp()
        {
            var erpTyp = Settings.GetInstance().ErpTyp;
            this.ZamKonfDodatPoleListPrzewozowyPoleListuRB.Enabled = !(erpTyp == ErpTypEnum.GenesisPartner);
            this.poleKurieraErpGB.Enabled = !(erpTyp == ErpTypEnum.GenesisPartner);
            this.atrybutPunktuOdbioruGB.Enabled = !(erpTyp == ErpTypEnum.GenesisPartner);
            this.przesListuPrzewozowegoGB.Enabled = !(erpTyp == ErpTypEnum.GenesisPartner);
            this.atrybutyDodatkoweGB.Enabled = !(erpTyp == ErpTypEnum.GenesisPartner);
        }

        private void KonfiguracjaListowPrzewozowychForm_Load(object sender, EventArgs e)
        {
            // Runs before loading, so the enabled states it sets are already in place when the
            // load triggers the change handlers.
            dostosowanieWidokuDoErp();
            this.ladowanieUstawien();
        }

        /// <summary>
        /// Rebuilds the list on every opening, so attribute codes added in the ERP since the last
        /// opening show up.
        /// </summary>
        private void ListPrzewNrListuAtrybutCB_PopupOpened(object sender, EventArgs e)
        {
            try
            {
                this.ladowanieDanych = true;
                // The default attribute type ids and level passed to the ERP query; GenesisPartner
                // uses its own lists below.
                List<int> idTypAtrybut = new List<int>() { 4 };
                List<int> poziomAtrybut = new List<int>() { 1 };

                if (Settings.GetInstance().ErpTyp == ErpTypEnum.GenesisPartner)
                {
                    idTypAtrybut = new List<int>() { 2033, 2034, 2001, 9472 };
                    poziomAtrybut = new List<int>() { 2 };
                }

                List<AtrybutBase> atrybutyBase = ModelsService.GetInstance().Atrybut.PobierzListeAtrybutowErp(idTypAtrybut, poziomAtrybut);
                var text = this.ListPrzewNrListuAtrybutCB.Text;
                // A fixed "none" entry is put first, so index 0 always means "don't apply the
                // rule". For example, ERP codes A and B give the list [none, A, B].
                List<string> lstSource = new List<string>() { "Brak (nie stosuj reguły)" };
                lstSource.AddRange(atrybutyBase.Select(x => x.Kod).ToList());
                // Replacing DataSource can change the selection. The flag raised above keeps
                // SelectedValueChanged from saving that change.
                this.ListPrzewNrListuAtrybutCB.DataSource = lstSource;
                // Re-selects the text shown before the rebind, so opening the popup alone does not
                // change the choice.
                this.ListPrzewNrListuAtrybutCB.SelectedValue = text;
            }
            catch (Exception ex)
            {
                Utilities.ExtentionsMethods.ExceptionExtensions.ErrorLog(ex);
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
            finally
            {
                this.ladowanieDanych = false;
            }
        }

        private void ListPrzewNrListuAtrybutCB_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.ladowanieDanych) return;

            // Index 0 is the "none" entry from the popup list. It is stored as an empty string,
            // which loading turns back into the "none" text.
            if (ListPrzewNrListuAtrybutCB.SelectedIndex == 0) Settings.GetInstance().ListPrzewNrListuAtrybut = "";
            else Settings.GetInstance().ListPrzewNrListuAtrybut = (string)this.ListPrzewNrListuAtrybutCB.SelectedValue;
        }

        /// <summary>
        /// Both radios share this handler and one unchecking as the other checks can raise it
        /// twice. Since it reads both current states, each call stores the same result.
        /// </summary>
        private void ZamKonfDodatPoleListPrzewozowyRB_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.ZamKonfDodatPoleListPrzewozowyAtrybutRB.IsChecked) Settings.GetInstance().ZamKonfDodatPoleListPrzewozowy = PoleListPrzewozowyErpEnum.Atrybut;
            else if (this.ZamKonfDodatPoleListPrzewozowyPoleListuRB.IsChecked) Settings.GetInstance().ZamKonfDodatPoleListPrzewozowy = PoleListPrzewozowyErpEnum.PoleListu;

            // The attribute code can be picked only when the attribute source is chosen.
            this.ListPrzewNrListuAtrybutCB.Enabled = ZamKonfDodatPoleListPrzewozowyAtrybutRB.IsChecked;
        }

        /// <summary>
        /// Shared by all three courier radios; the if-chain stores whichever is checked at the
        /// moment of the call.
        /// </summary>
        private void ZamKonfDodatPoleKurierRB_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.ZamKonfDodatPoleKurierAtrybutRB.IsChecked) Settings.GetInstance().ZamKonfDodatPoleKurier = PoleKurierErpEnum.Atrybut;
            else if (this.ZamKonfDodatPoleKurierPoleKurierRB.IsChecked) Settings.GetInstance().ZamKonfDodatPoleKurier = PoleKurierErpEnum.PoleKuriera;
            else if (this.ZamKonfDodatPoleKurierNaPodstawieUslugiRB.IsChecked) Settings.GetInstance().ZamKonfDodatPoleKurier = PoleKurierErpEnum.PonPodstawieUslugi;

            // The attribute drop-down and the service-pairing button each follow their own radio,
            // so at most one of them is enabled after this runs.
            this.ZamKonfDodatPoleKurierAtrybutKodCB.Enabled = ZamKonfDodatPoleKurierAtrybutRB.IsChecked;
            this.ZamKonfDodatParowanieUslugZKurieremBtn.Enabled = ZamKonfDodatPoleKurierNaPodstawieUslugiRB.IsChecked;
        }

        private void ZamKonfDodatPunktOdbioruDodawajAtrybutChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().ZamKonfDodatPunktOdbioruDodawajAtrybut = this.ZamKonfDodatPunktOdbioruDodawajAtrybutChB.Checked;
            this.ZamKonfDodatPunktOdbioruAtrybutKodCB.Enabled = this.ZamKonfDodatPunktOdbioruDodawajAtrybutChB.Checked;
        }

        /// <summary>
        /// The document type radios only take effect when sending is on, so they are enabled only
        /// then.
        /// </summary>
        private void ZamKonfDodatPrzesylajNrListuZErpChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().ZamKonfDodatPrzesylajNrListuZErp = this.ZamKonfDodatPrzesylajNrListuZErpChB.Checked;
            this.ZamKonfDodatDokPrzechowujacyNrListuRoRB.Enabled = this.ZamKonfDodatPrzesylajNrListuZErpChB.Checked;
            this.ZamKonfDodatDokPrzechowujacyNrListuFaRB.Enabled = this.ZamKonfDodatPrzesylajNrListuZErpChB.Checked;
        }

        /// <summary>
        /// Same rebuild as the waybill attribute list, but with no "none" entry. Here the stored
        /// code is the selected value as is.
        /// </summary>
        private void ZamKonfDodatPoleKurierAtrybutKodCB_PopupOpened(object sender, EventArgs e)
        {
            try
            {
                this.ladowanieDanych = true;
                List<int> idTypAtrybut = new List<int>() { 4 };
                List<int> poziomAtrybut = new List<int>() { 1 };

                if (Settings.GetInstance().ErpTyp == ErpTypEnum.GenesisPartner)
                {
                    idTypAtrybut = new List<int>() { 2033, 2034, 2001, 9472 };
                    poziomAtrybut = new List<int>() { 2 };
                }

                List<AtrybutBase> atrybutyBase = ModelsService.GetInstance().Atrybut.PobierzListeAtrybutowErp(idTypAtrybut, poziomAtrybut);
                var text = this.ZamKonfDodatPoleKurierAtrybutKodCB.Text;
                // The list holds only the Kod of each attribute returned by the ERP query.
                this.ZamKonfDodatPoleKurierAtrybutKodCB.DataSource = atrybutyBase.Select(x => x.Kod).ToList();
                this.ZamKonfDodatPoleKurierAtrybutKodCB.SelectedValue = text;
            }
            catch (Exception ex)
            {
                Utilities.ExtentionsMethods.ExceptionExtensions.ErrorLog(ex);
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
            finally
            {
                this.ladowanieDanych = false;
            }
        }

        private void ZamKonfDodatPunktOdbioruAtrybutKodCB_PopupOpened(object sender, EventArgs e)
        {
            try
            {
                this.ladowanieDanych = true;
                List<int> idTypAtrybut = new List<int>() { 4 };
                List<int> poziomAtrybut = new List<int>() { 1 };

                if (Settings.GetInstance().ErpTyp == ErpTypEnum.GenesisPartner)
                {
                    idTypAtrybut = new List<int>() { 2033, 2034, 2001, 9472 };
                    poziomAtrybut = new List<int>() { 2 };
                }

                List<AtrybutBase> atrybutyBase = ModelsService.GetInstance().Atrybut.PobierzListeAtrybutowErp(idTypAtrybut, poziomAtrybut);
                var text = this.ZamKonfDodatPunktOdbioruAtrybutKodCB.Text;
                this.ZamKonfDodatPunktOdbioruAtrybutKodCB.DataSource = atrybutyBase.Select(x => x.Kod).ToList();
                this.ZamKonfDodatPunktOdbioruAtrybutKodCB.SelectedValue = text;
            }
            catch (Exception ex)
            {
                Utilities.ExtentionsMethods.ExceptionExtensions.ErrorLog(ex);
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
            finally
            {
                this.ladowanieDanych = false;
            }
        }

        /// <summary>
        /// Not muted by loading itself, because loading sets Text rather than the data source. Only
        /// the popup rebind is muted.
        /// </summary>
        private void ZamKonfDodatPoleKurierAtrybutKodCB_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.ladowanieDanych) return;

            Settings.GetInstance().ZamKonfDodatPoleKurierAtrybutKod = (string)ZamKonfDodatPoleKurierAtrybutKodCB.SelectedValue;
        }

        private void ZamKonfDodatPunktOdbioruAtrybutKodCB_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.ladowanieDanych) return;

            Settings.GetInstance().ZamKonfDodatPunktOdbioruAtrybutKod = (string)ZamKonfDodatPunktOdbioruAtrybutKodCB.SelectedValue;
        }

        /// <summary>
        /// Shared by the RO and FA radios; whichever is checked when it runs is stored.
        /// </summary>
        private void ZamKonfDodatDokPrzechowujacyNrListuRB_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.ZamKonfDodatDokPrzechowujacyNrListuRoRB.IsChecked) Settings.GetInstance().ZamKonfDodatDokPrzechowujacyNrListu = Models.Enums.TypTworzonegoDokEnum.RO;
            else if (this.ZamKonfDodatDokPrzechowujacyNrListuFaRB.IsChecked) Settings.GetInstance().ZamKonfDodatDokPrzechowujacyNrListu = Models.Enums.TypTworzonegoDokEnum.FA;
        }

        private void ZamKonfDodatParowanieUslugZKurieremBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Shown modally, and disposed by the using block once it closes.
                using (ParowanieUslugErpZKurieramiForm parowanieUslugErpZKurieramiForm = new ParowanieUslugErpZKurieramiForm())
                {
                    parowanieUslugErpZKurieramiForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Utilities.ExtentionsMethods.ExceptionExtensions.ErrorLog(ex);
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        private void konfguratorAtrybutowDodatkowychBtn_Click(object sender, EventArgs e)
        {
            try
            {
                using (KonfiguracjaAtrybutowForm konfiguracjaAtrybutowForm = new KonfiguracjaAtrybutowForm())
                {
                    konfiguracjaAtrybutowForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Utilities.ExtentionsMethods.ExceptionExtensions.ErrorLog(ex);
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        /// <summary>
        /// The button to configure additional attributes can be used only while adding them is
        /// switched on.
        /// </summary>
        private void ZamKonfDodatDodawajAtrybutyDodatkoweChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().ZamKonfDodatDodawajAtrybutyDodatkowe = this.ZamKonfDodatDodawajAtrybutyDodatkoweChB.Checked;
            this.konfguratorAtrybutowDodatkowychBtn.Enabled = this.ZamKonfDodatDodawajAtrybutyDodatkoweChB.Checked;
            this.ZamKonfDodatPunktOdbioruAtrybutKodCB.Enabled = this.ZamKonfDodatPunktOdbioruDodawajAtrybutChB.Checked;
        }

        private void ZamKonfDodatDatyZamDoPrzesylaniaListowPrzewCB_SelectedValueChanged(object sender, EventArgs e)
        {
            // Runs before the flag check, so the day counter shows or hides even while loading. It
            // is visible only when the chosen key equals OstatnieX as an int.
            this.ZamKonfDodatListyPrzewZOstatnichXDniNum.Visible = (int)ZamKonfDodatDatyZamDoPrzesylaniaListowPrzewCB.SelectedValue == (int)Models.DatyAktualizacjiStatusowZamowien.OstatnieX;

            // Stops the value set during loading from being written back into settings.
            if (this.ladowanieDanych) return;

            Settings.GetInstance().ZamKonfDodatDatyZamDoPrzesylaniaListowPrzew = (int)ZamKonfDodatDatyZamDoPrzesylaniaListowPrzewCB.SelectedValue;
        }

        private void ZamKonfDodatListyPrzewZOstatnichXDniNum_ValueChanged(object sender, EventArgs e)
        {
            // The decimal spin value is cast to int; the designer caps it at 1000. This handler
            // does not read the flag, so loading's Value assignment also writes here.
            Settings.GetInstance().ZamKonfDodatListyPrzewZOstatnichXDni = (int)this.ZamKonfDodatListyPrzewZOstatnichXDniNum.Value;
        }
    }
}
