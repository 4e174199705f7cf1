/*
 * Binds the orders tab's option controls to the shared Settings singleton and starts the order
 * jobs for the shop and the ERP. On Load the control finds its parent PrimaryForm, shows or hides
 * ERP-specific buttons and copies settings into the controls while the ladowanieDanych flag is
 * set. After that, most change handlers write the new value straight back into Settings. Each job
 * button saves settings to Program.SciezkaDoUstawien, may test the ERP API connection, runs a
 * public job method with Task.Run, and wraps the work in PrzetwarzanieZadanStart/Stop on the
 * parent form. The configuration buttons open modal dialogs.
 */
using ApiBuilder;
using ApiKlient;
using Integrator_eCommerce.Helpers;
using LicencjonowanieLib;
using Models;
using Models.Atrybut;
using ShopService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Utilities;
using Utilities.ExtentionsMethods;

namespace Integrator_eCommerce
{
    public partial class ZamowieniaUC : UserControl
    {
        /// <summary>
        /// Parent form taken in ZamowieniaUC_Load; the job buttons call
        /// PrzetwarzanieZadanStart/Stop on it, so they need Load to have run first.
        /// </summary>
        private PrimaryForm primaryForm;
        /// <summary>
        /// Set while code fills controls, so the guarded SelectedValueChanged handlers skip writing
        /// back to Settings; the status list and checkboxes do not read this flag.
        /// </summary>
        private bool ladowanieDanych = false;

        public ZamowieniaUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies every stored option into its control, with no await inside, so it runs to the end
        /// before ZamowieniaUC_Load returns.
        /// </summary>
        private async void ladowanieUstawien()
        {
            try
            {
                Settings settings = Settings.GetInstance();

                // Disabling the list makes StatusZamowieniaChBList_ItemCheckedChanged ignore the
                // checks made by the Text assignment below, so the stored status list is not
                // changed while it is shown.
                StatusZamowieniaChBList.Enabled = false;
                ladowanieDanych = true;
                // These two buttons are shown only when the licence NIP equals this fixed string;
                // otherwise they stay hidden.
                przeslijZamowieniaBtn.Visible = LicencjaManager.LicencjaProgramu.NIP == "1234567890";
                konfiguracjaWysylkaZamowienBtn.Visible = LicencjaManager.LicencjaProgramu.NIP == "1234567890";


                // The list is bound to the stored statuses themselves, so until the full list is
                // fetched only the saved statuses can be picked.
                StatusZamowieniaChBList.DataSource = settings.ZamowieniaPobieraneStatusy;
                string zaznaczoneStatusy = "";
                if (settings.ZamowieniaPobieraneStatusy != null)
                    zaznaczoneStatusy = string.Join(";", settings.ZamowieniaPobieraneStatusy.Select(x => x.Nazwa));
                // Checks items by name, separated with ';', with a trailing ';' added when the
                // text is not empty: saved statuses A and B give "A;B;", and none gives "".
                StatusZamowieniaChBList.Text = string.IsNullOrEmpty(zaznaczoneStatusy) ? zaznaczoneStatusy : zaznaczoneStatusy + ";";

                // Binds the dictionary (Key as value, Value as text) before choosing the stored
                // key; SelectedValueChanged still toggles the date picker but does not save while
                // ladowanieDanych is true.
                ZamowieniaDataZlozeniaCB.DataSource = Static.DataZlozeniaZamowieniaDictionary;
                ZamowieniaDataZlozeniaCB.SelectedValue = settings.ZamowieniaDataZlozenia;

                // The ValueChanged handler has no loading guard, so this writes the value back to
                // Settings with its time part removed.
                ZamowieniaDataPobieraniaZamowienDTP.Value = settings.ZamowieniaDataPobieraniaZamowien;

                // Setting Checked runs a CheckStateChanged handler only when the state changes;
                // those handlers store the same value again and may change which dependent
                // controls are enabled.
                ZamowieniaTworzNoweKartotekiTowaroweChB.Checked = settings.ZamowieniaTworzNoweKartotekiTowarowe;
                ZamowieniaPomijajZamowieniaZNierozpoznanymiTowaramiChB.Checked = settings.ZamowieniaPomijajZamowieniaZNierozpoznanymiTowarami;
                ZamowieniaZapisujInfoONierozpoznanymTowarzeDoAtrybutuZamChB.Checked = settings.ZamowieniaZapisujInfoONierozpoznanymTowarzeDoAtrybutuZam;
                ZamowieniaAtrybutZNierozpoznanymTowaremCB.Text = settings.ZamowieniaAtrybutZNierozpoznanymTowarem;

                ZamowieniaUwagiNaOpisChB.Checked = settings.ZamowieniaUwagiNaOpis;
                ZamowieniaNrListPrzewozowegoNaOpisChB.Checked = settings.ZamowieniaNrListPrzewozowegoNaOpis;
                ZamowieniaLoginZamNaOpisChB.Checked = settings.ZamowieniaLoginZamNaOpis;
                ZamowieniaEmailZamNaOpisChB.Checked = settings.ZamowieniaEmailZamNaOpis;
                ZamowieniaTelefonZamNaOpisChB.Checked = settings.ZamowieniaTelefonZamNaOpis;
                ZamowieniaZrodloZamNaOpisChB.Checked = settings.ZamowieniaZrodloZamNaOpis;
                ZamowieniaNrZamowieniaNaOpisChB.Checked = settings.ZamowieniaNrZamowieniaNaOpis;

                // The attribute text is set before its checkbox, whose handler then decides
                // whether this drop-down is enabled.
                ZamowieniaAtrybutDlaOpcjiChceFaktureCB.Text = settings.ZamowieniaAtrybutDlaOpcjiChceFakture;
                ZamowieniaDodajAtrybutDlaOpcjiChceFaktureChB.Checked = settings.ZamowieniaDodajAtrybutDlaOpcjiChceFakture;
                ZamowieniaUzupelniajPoleNrZamowieniaRoChB.Checked = settings.ZamowieniaUzupelniajPoleNrZamowieniaRo;

                ZamowieniaPomijajDostawyOZerowymKoszcieChB.Checked = settings.ZamowieniaPomijajDostawyOZerowymKoszcie;
                ZamowieniaPobierajJedynieZamPotwierdzoneChB.Checked = settings.ZamowieniaPobierajJedynieZamPotwierdzone;

                // Reached only when nothing above threw; the catch shows a message and does not
                // run these two lines.
                ladowanieDanych = false;
                StatusZamowieniaChBList.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Wystąpił błąd. " + ex.Message);
            }
        }

        /// <summary>
        /// Downloads orders from the shop into the ERP, either all of them (null) or one order id;
        /// it blocks until the service task ends and is meant to run on a worker thread. It returns
        /// false only when the user declines to download again, and it rethrows every exception to
        /// the caller.
        /// </summary>
        public bool PobieranieZamowien(int? zamowienieId = null)
        {
            try
            {
                Settings settings = Settings.GetInstance();

                // The server key goes in only when ErpSerwerKluczaWlasny is true; otherwise an
                // empty string is passed.
                ApiDaneDoLogowania apiLogin = new ApiDaneDoLogowania(settings.ErpFirma, settings.ErpUser, settings.ErpHaslo, WersjaApiHelper.WersjaApi(), settings.ErpSerwerKluczaWlasny ? settings.ErpSerwerKlucza : "", settings.UtworzConnectionStringDoDB());
                KlientAPI clientAPI = new KlientAPI(apiLogin);

                ShopClient client = ShopClient.GetInstance();
                // Only a single id is checked for an earlier download; a full download (null) goes
                // straight to the service.
                if (zamowienieId != null)
                {
                    List<int> zam = Models.ModelsService.GetInstance().Zamowienie.PobierzZamowieniaDodaneDoErp(new List<int> { zamowienieId.Value });

                    // Jeżeli zamówienie jest na liście, to uzyskano informację o tym, że zamówienie zostało już pobrane.
                    if (zam.Contains(zamowienieId.Value))
                    {
                        DialogResult result = MessageBox.Show("Zamówienie o podanym ID zostało już pobrane do systemu ERP. Czy chcesz pobrać ponownie?", "Uwaga", MessageBoxButtons.YesNo);
                        if (result == DialogResult.No)
                            return false;
                    }
                }
                // Waits for the whole download, so the caller's PrzetwarzanieZadanStop comes after it.
                client.ShopService.PobierzZamowienia(clientAPI, zamowienieId).GetAwaiter().GetResult();

                // The button handler awaits this through Task.Run and ignores the bool result.
                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Starts the order download for the id in IdKonkretnegoZamowieniaNum, or for all orders
        /// when it is 0.
        /// </summary>
        private async void pobieranieZamowienBtn_Click(object sender, EventArgs e)
        {
            // Called before the try, so the finally below always makes a matching Stop call, even
            // when an error occurs.
            primaryForm.PrzetwarzanieZadanStart();

            try
            {
                // Settings are saved to disk first, so options changed on this tab are stored
                // before the job starts.
                Settings.GetInstance().SaveSettings(Program.SciezkaDoUstawien);

                Settings settings = Settings.GetInstance();

                // For Comarch the API connection is tested on the UI thread; if Test throws, the
                // catch below runs and no download is started.
                if (settings.ErpTyp == ErpTypEnum.Comarch)
                {
                    ApiDaneDoLogowania apiDaneDoLogowania = new ApiDaneDoLogowania(
                    settings.ErpFirma,
                    settings.ErpUser,
                    settings.ErpHaslo,
                    WersjaApiHelper.WersjaApi(),
                    settings.ErpSerwerKluczaWlasny ? settings.ErpSerwerKlucza : "",
                    settings.UtworzConnectionStringDoDB());

                    KlientAPI apiKlient = new KlientAPI(apiDaneDoLogowania);
                    apiKlient.Test();
                }

                // The decimal spinner value becomes the id only when positive: 125 gives 125, and
                // 0 gives null, meaning all orders. The maximum is int.MaxValue, so the cast to
                // int always fits.
                await Task.Run(() => PobieranieZamowien(IdKonkretnegoZamowieniaNum.Value > 0 ? (int?)IdKonkretnegoZamowieniaNum.Value : (int?)null));
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
            finally
            {
                // Runs after the download, after a failure, and after the user declines a repeated
                // download.
                primaryForm.PrzetwarzanieZadanStop();
            }
        }

        /// <summary>
        /// The document symbols button and the button that fetches waybill numbers are shown only
        /// when the ERP type is Optima.
        /// </summary>
        private void dostosowanieWidokuDoRodzajuErp()
        {
            Settings settings = Settings.GetInstance();

            konfiguracjaSymboleBtn.Visible = settings.ErpTyp == ErpTypEnum.Optima;
            pobierzNrListowPrzewozowychBtn.Visible = settings.ErpTyp == ErpTypEnum.Optima;
        }

        /// <summary>
        /// Load order matters: primaryForm is needed by every job button, and the view is adjusted
        /// before settings fill the controls.
        /// </summary>
        private void ZamowieniaUC_Load(object sender, EventArgs e)
        {
            // A direct cast, so a parent that is not a PrimaryForm throws InvalidCastException
            // here.
            primaryForm = (PrimaryForm)this.ParentForm;
            dostosowanieWidokuDoRodzajuErp();
            ladowanieUstawien();
        }

        /// <summary>
        /// Replaces the status list with the shop's current statuses, with an extra "Wszystkie"
        /// entry of id 0 at the top, and keeps the checked names.
        /// </summary>
        private void wczytajListeStatusowZamowienBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // While disabled, the checks made by rebinding and restoring the text do not
                // change the stored status list; the finally enables it again.
                StatusZamowieniaChBList.Enabled = false;

                ShopClient client = ShopClient.GetInstance();

                // The checked names are read before rebinding, because changing DataSource clears
                // the checks.
                string zaznaczoneStatusy = StatusZamowieniaChBList.Text;

                List<StatusZamowienia> statusyZam = client.ShopService.PobierzStatusyZamowienia();
                // The entry with id 0 is added here only; it comes from nothing the shop service
                // returned.
                statusyZam.Insert(0, new StatusZamowienia(0, "Wszystkie"));

                StatusZamowieniaChBList.DataSource = statusyZam;

                // Checks again every fetched status whose name appears in the saved text; saved
                // names that the shop no longer returns stay unchecked.
                StatusZamowieniaChBList.Text = zaznaczoneStatusy;
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
            finally { StatusZamowieniaChBList.Enabled = true; }
        }

        /// <summary>
        /// Keeps Settings.ZamowieniaPobieraneStatusy matching the user's checks, and only while the
        /// list is enabled.
        /// </summary>
        private void StatusZamowieniaChBList_ItemCheckedChanged(object sender, RadCheckedListDataItemEventArgs e)
        {
            // False during ladowanieUstawien and wczytajListeStatusowZamowienBtn_Click, so checks
            // done by code are not saved.
            if(StatusZamowieniaChBList.Enabled)
            {
                Settings settings = Settings.GetInstance();
                // Checking adds a new StatusZamowienia holding the same Id and Nazwa, so the
                // settings list does not hold the bound item itself.
                StatusZamowienia statusZamowienia = (StatusZamowienia)e.Item.DataBoundItem;
                // Adding does not look for an existing entry; unchecking removes every entry with
                // that Id, so duplicate entries are removed together.
                if (e.Item.Checked)
                    settings.ZamowieniaPobieraneStatusy.Add(new StatusZamowienia(statusZamowienia.Id, statusZamowienia.Nazwa));
                else
                    settings.ZamowieniaPobieraneStatusy.RemoveAll(x => x.Id == statusZamowienia.Id);
            }
        }

        /// <summary>
        /// Opens the contractor configuration dialog; errors are logged and shown, as in the other
        /// dialog buttons here.
        /// </summary>
        private void pobieranieKontrahentowBtn_Click(object sender, EventArgs e)
        {
            try
            {
                using (KonfiguracjaKontrahentowForm form = new KonfiguracjaKontrahentowForm())
                    form.ShowDialog();
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        /// <summary>
        /// Shows the date picker only for key 4 and stores the chosen key in Settings unless the
        /// settings are being loaded.
        /// </summary>
        private void ZamowieniaDataZlozeniaCB_SelectedValueChanged(object sender, EventArgs e)
        {
            int wartosc = (int)ZamowieniaDataZlozeniaCB.SelectedValue;

            // Runs before the loading check, so loading the stored key also shows or hides the
            // picker.
            ZamowieniaDataPobieraniaZamowienDTP.Visible = wartosc == 4;

            if (ladowanieDanych)
                return;

            Settings.GetInstance().ZamowieniaDataZlozenia = wartosc;
        }

        /// <summary>
        /// Not guarded by ladowanieDanych, so loading the value also writes it back.
        /// </summary>
        private void ZamowieniaDataPobieraniaZamowienDTP_ValueChanged(object sender, EventArgs e)
        {
            // Only the date is stored: a value with a time of 14:30 is saved as midnight of the
            // same day.
            Settings.GetInstance().ZamowieniaDataPobieraniaZamowien = ZamowieniaDataPobieraniaZamowienDTP.Value.Date;
        }

        private void ZamowieniaTworzNoweKartotekiTowaroweChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().ZamowieniaTworzNoweKartotekiTowarowe = ZamowieniaTworzNoweKartotekiTowaroweChB.Checked;
        }

        /// <summary>
        /// Skipping orders with unknown products disables the option that writes info to an
        /// attribute; the attribute drop-down stays enabled only if that option is still enabled
        /// and checked.
        /// </summary>
        private void ZamowieniaPomijajZamowieniaZNierozpoznanymiTowaramiChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().ZamowieniaPomijajZamowieniaZNierozpoznanymiTowarami = ZamowieniaPomijajZamowieniaZNierozpoznanymiTowaramiChB.Checked;
            // With skipping checked, the option is disabled but keeps its checked state and its
            // stored setting.
            ZamowieniaZapisujInfoONierozpoznanymTowarzeDoAtrybutuZamChB.Enabled = !ZamowieniaPomijajZamowieniaZNierozpoznanymiTowaramiChB.Checked;
            ZamowieniaAtrybutZNierozpoznanymTowaremCB.Enabled = ZamowieniaZapisujInfoONierozpoznanymTowarzeDoAtrybutuZamChB.Enabled && ZamowieniaZapisujInfoONierozpoznanymTowarzeDoAtrybutuZamChB.Checked;
        }

        /// <summary>
        /// Stores the option and enables the attribute drop-down from this checkbox alone, without
        /// looking at the skip option.
        /// </summary>
        private void ZamowieniaZapisujInfoONierozpoznanymTowarzeDoAtrybutuZamChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().ZamowieniaZapisujInfoONierozpoznanymTowarzeDoAtrybutuZam = ZamowieniaZapisujInfoONierozpoznanymTowarzeDoAtrybutuZamChB.Checked;
            ZamowieniaAtrybutZNierozpoznanymTowaremCB.Enabled = ZamowieniaZapisujInfoONierozpoznanymTowarzeDoAtrybutuZamChB.Checked;
        }

        /// <summary>
        /// Before each popup opens, reloads the ERP attribute codes into the drop-down and keeps
        /// the earlier choice.
        /// </summary>
        private void ZamowieniaAtrybutZNierozpoznanymTowaremCB_PopupOpened(object sender, EventArgs e)
        {
            try
            {
                // Stops the SelectedValueChanged handler from saving while DataSource and
                // SelectedValue are replaced; the finally clears the flag even on failure.
                ladowanieDanych = true;
                // These are the default attribute type and format ids. Comarch uses the
                // CechyZamowienia2021 group with Standard instead.
                List<int> idGrup = new List<int> { (int)GrupaEnum.CechyZamowienia };
                List<int> atrFormat = new List<int> { (int)AtrybutFormatEnum.Tekst };
                if (Settings.GetInstance().ErpTyp == ErpTypEnum.Comarch)
                {
                    idGrup = new List<int> { (int)GrupaEnum.CechyZamowienia2021 };
                    atrFormat = new List<int> { (int)AtrybutFormatEnum.Uniwersalny };
                }
                List<AtrybutBase> atrybuty = ModelsService.GetInstance().Atrybut.PobierzListeAtrybutowErp(idGrup, atrFormat);

                // Saved before rebinding, because a new DataSource replaces the current text.
                string wcześniejZaznaczony = ZamowieniaAtrybutZNierozpoznanymTowaremCB.Text;

                ZamowieniaAtrybutZNierozpoznanymTowaremCB.DataSource = atrybuty.Select(x => x.Kod).ToList();

                // Selects the earlier code again by value, since the list holds plain code
                // strings.
                ZamowieniaAtrybutZNierozpoznanymTowaremCB.SelectedValue = wcześniejZaznaczony;
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
            finally { ladowanieDanych = false; }
        }

        /// <summary>
        /// Saves the chosen attribute code, except when a popup reload or the settings load is
        /// running.
        /// </summary>
        private void ZamowieniaAtrybutZNierozpoznanymTowaremCB_SelectedValueChanged(object sender, EventArgs e)
        {
            if (ladowanieDanych)
                return;

            // The list holds only the Kod values, so the selected value is the code string itself.
            Settings.GetInstance().ZamowieniaAtrybutZNierozpoznanymTowarem = (string)ZamowieniaAtrybutZNierozpoznanymTowaremCB.SelectedValue;
        }

        /// <summary>
        /// Opens the shared naming dialog in payment form mode; the delivery service and order
        /// description buttons use the same form with other modes.
        /// </summary>
        private void parowanieFormPlatnosciBtn_Click(object sender, EventArgs e)
        {
            try
            {
                using (KonfiguracjaNazwForm form = new KonfiguracjaNazwForm(KonfiguracjaNazwyTrybEnum.TworzenieNazwyFormyPlatnosci))
                    form.ShowDialog();
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        private void parowanieUslugDostawyBtn_Click(object sender, EventArgs e)
        {
            try
            {
                using (KonfiguracjaNazwForm form = new KonfiguracjaNazwForm(KonfiguracjaNazwyTrybEnum.TworzenieNazwyUslugDostaw))
                    form.ShowDialog();
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        /// <summary>
        /// These checkboxes store each description option as soon as it changes, including when
        /// ladowanieUstawien sets them.
        /// </summary>
        private void ZamowieniaUwagiNaOpisChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().ZamowieniaUwagiNaOpis = ZamowieniaUwagiNaOpisChB.Checked;
        }

        private void ZamowieniaNrListPrzewozowegoNaOpisChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().ZamowieniaNrListPrzewozowegoNaOpis = ZamowieniaNrListPrzewozowegoNaOpisChB.Checked;
        }

        private void ZamowieniaLoginZamNaOpisChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().ZamowieniaLoginZamNaOpis = ZamowieniaLoginZamNaOpisChB.Checked;
        }

        private void ZamowieniaEmailZamNaOpisChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().ZamowieniaEmailZamNaOpis = ZamowieniaEmailZamNaOpisChB.Checked;
        }

        private void ZamowieniaTelefonZamNaOpisChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().ZamowieniaTelefonZamNaOpis = ZamowieniaTelefonZamNaOpisChB.Checked;
        }

        private void ZamowieniaZrodloZamNaOpisChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().ZamowieniaZrodloZamNaOpis = ZamowieniaZrodloZamNaOpisChB.Checked;
        }

        /// <summary>
        /// Stores the "Chcę fakturę" option and enables its attribute drop-down only while it is
        /// checked.
        /// </summary>
        private void ZamowieniaDodajAtrybutDlaOpcjiChceFaktureChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().ZamowieniaDodajAtrybutDlaOpcjiChceFakture = ZamowieniaDodajAtrybutDlaOpcjiChceFaktureChB.Checked;
            ZamowieniaAtrybutDlaOpcjiChceFaktureCB.Enabled = ZamowieniaDodajAtrybutDlaOpcjiChceFaktureChB.Checked;
        }

        /// <summary>
        /// Loads attribute codes the same way as
        /// ZamowieniaAtrybutZNierozpoznanymTowaremCB_PopupOpened and uses the same group and format
        /// choice for each ERP type.
        /// </summary>
        private void ZamowieniaAtrybutDlaOpcjiChceFaktureCB_PopupOpened(object sender, EventArgs e)
        {
            try
            {
                ladowanieDanych = true;
                List<int> idGrup = new List<int> { (int)GrupaEnum.CechyZamowienia };
                List<int> atrFormat = new List<int> { (int)AtrybutFormatEnum.Tekst };
                if (Settings.GetInstance().ErpTyp == ErpTypEnum.Comarch)
                {
                    idGrup = new List<int> { (int)GrupaEnum.CechyZamowienia2021 };
                    atrFormat = new List<int> { (int)AtrybutFormatEnum.Uniwersalny };
                }

                List<AtrybutBase> atrybuty = ModelsService.GetInstance().Atrybut.PobierzListeAtrybutowErp(idGrup, atrFormat);

                string wcześniejZaznaczony = ZamowieniaAtrybutDlaOpcjiChceFaktureCB.Text;

                ZamowieniaAtrybutDlaOpcjiChceFaktureCB.DataSource = atrybuty.Select(x => x.Kod).ToList();

                ZamowieniaAtrybutDlaOpcjiChceFaktureCB.SelectedValue = wcześniejZaznaczony;
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
            finally { ladowanieDanych = false; }
        }

        /// <summary>
        /// Saves the chosen attribute code unless a reload or the settings load is running.
        /// </summary>
        private void ZamowieniaAtrybutDlaOpcjiChceFaktureCB_SelectedValueChanged(object sender, EventArgs e)
        {
            if (ladowanieDanych)
                return;

            Settings.GetInstance().ZamowieniaAtrybutDlaOpcjiChceFakture = (string)ZamowieniaAtrybutDlaOpcjiChceFaktureCB.SelectedValue;
        }

        /// <summary>
        /// Opens the order status pairing dialog.
        /// </summary>
        private void parowanieStatusowBtn_Click(object sender, EventArgs e)
        {
            try
            {
                using (KonfiguracjaStatusowForm form = new KonfiguracjaStatusowForm())
                    form.ShowDialog();
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        /// <summary>
        /// Asks the shop service to update order statuses for one id or for all (null), with no ERP
        /// client or connection test; exceptions reach the caller.
        /// </summary>
        public bool AktualizujStatusyZamowien(int? zamowienieId = null)
        {
            try
            {
                ShopClient client = ShopClient.GetInstance();

                client.ShopService.AktualizujStatusyZamowien(zamowienieId);

                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Saves settings, then runs the status update for the spinner's id, where 0 means all
        /// orders, on a worker thread.
        /// </summary>
        private async void aktualizujStatusyZamBtn_Click(object sender, EventArgs e)
        {
            primaryForm.PrzetwarzanieZadanStart();

            try
            {
                Settings.GetInstance().SaveSettings(Program.SciezkaDoUstawien);

                await Task.Run(() => AktualizujStatusyZamowien(IdKonkretnegoZamowieniaNum.Value > 0 ? (int?)IdKonkretnegoZamowieniaNum.Value : (int?)null));
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
            finally
            {
                primaryForm.PrzetwarzanieZadanStop();
            }
        }

        /// <summary>
        /// Sends invoices through the shop service; an ERP API client is passed only for Comarch
        /// and is null for other ERP types.
        /// </summary>
        public bool PrzeslijFaktury()
        {
            try
            {
                ShopClient client = ShopClient.GetInstance();

                Settings s = Settings.GetInstance();
                KlientAPI api = null;
                if (s.ErpTyp == ErpTypEnum.Comarch)
                {
                    ApiDaneDoLogowania apiLogin = new ApiDaneDoLogowania(s.ErpFirma, s.ErpUser, s.ErpHaslo, WersjaApiHelper.WersjaApi(), s.ErpSerwerKluczaWlasny ? s.ErpSerwerKlucza : "", s.UtworzConnectionStringDoDB());
                    api = new KlientAPI(apiLogin);
                }

                // Synchronous call, so the bool is returned only after the service call ends.
                client.ShopService.PrzeslijFaktury(api);

                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// For Comarch, tests the API connection on the UI thread before the invoice job;
        /// PrzeslijFaktury then builds its own client from the same settings.
        /// </summary>
        private async void przeslijFakturyBtn_Click(object sender, EventArgs e)
        {
            primaryForm.PrzetwarzanieZadanStart();

            try
            {
                Settings.GetInstance().SaveSettings(Program.SciezkaDoUstawien);

                Settings settings = Settings.GetInstance();

                if (settings.ErpTyp == ErpTypEnum.Comarch)
                {
                    ApiDaneDoLogowania apiDaneDoLogowania = new ApiDaneDoLogowania(
                    settings.ErpFirma,
                    settings.ErpUser,
                    settings.ErpHaslo,
                    WersjaApiHelper.WersjaApi(),
                    settings.ErpSerwerKluczaWlasny ? settings.ErpSerwerKlucza : "",
                    settings.UtworzConnectionStringDoDB());

                    KlientAPI apiKlient = new KlientAPI(apiDaneDoLogowania);
                    apiKlient.Test();
                }

                // Any exception from the worker comes back through await and is logged and shown
                // by the catch below.
                await Task.Run(() => PrzeslijFaktury());
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
            finally
            {
                primaryForm.PrzetwarzanieZadanStop();
            }
        }

        /// <summary>
        /// Opens the invoice sending configuration dialog.
        /// </summary>
        private void konfiguracjaWysylkiFakturBtn_Click(object sender, EventArgs e)
        {
            try
            {
                using (KonfiguracjaWysylkiFakturForm form = new KonfiguracjaWysylkiFakturForm())
                    form.ShowDialog();
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Handles the "Konfiguracja dodatkowa" button and opens the waybill configuration dialog.
        /// </summary>
        private void konfiguracjaListowPrzewozowychBtn_Click(object sender, EventArgs e)
        {
            try
            {
                using (KonfiguracjaListowPrzewozowychForm form = new KonfiguracjaListowPrzewozowychForm())
                    form.ShowDialog();
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        /// <summary>
        /// Opens the document symbol dialog; its button is shown only for Optima.
        /// </summary>
        private void konfiguracjaSymboleBtn_Click(object sender, EventArgs e)
        {
            try
            {
                using (KonfiguracjaSymboliDokForm form = new KonfiguracjaSymboliDokForm())
                    form.ShowDialog();
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        /// <summary>
        /// Stores whether the order number goes into the order description.
        /// </summary>
        private void ZamowieniaNrZamowieniaNaOpisChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().ZamowieniaNrZamowieniaNaOpis = ZamowieniaNrZamowieniaNaOpisChB.Checked;
        }

        private void ZamowieniaUzupelniajPoleNrZamowieniaRoChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().ZamowieniaUzupelniajPoleNrZamowieniaRo = ZamowieniaUzupelniajPoleNrZamowieniaRoChB.Checked;
        }

        private void ZamowieniaPomijajDostawyOZerowymKoszcieChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().ZamowieniaPomijajDostawyOZerowymKoszcie = ZamowieniaPomijajDostawyOZerowymKoszcieChB.Checked;
        }

        /// <summary>
        /// Opens the naming dialog in order description mode.
        /// </summary>
        private void zaawansowanaKonfOpisuZamowieniaBtn_Click(object sender, EventArgs e)
        {
            try
            {
                using (KonfiguracjaNazwForm form = new KonfiguracjaNazwForm(KonfiguracjaNazwyTrybEnum.TworzenieOpisuZamowienia))
                    form.ShowDialog();
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        /// <summary>
        /// Opens the order configuration dialog.
        /// </summary>
        private void konfiguracjaZamowienBtn_Click(object sender, EventArgs e)
        {
            try
            {
                using (KonfiguracjaZamowienForm form = new KonfiguracjaZamowienForm())
                    form.ShowDialog();
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        /// <summary>
        /// Opens the document series dialog.
        /// </summary>
        private void konfiguracjaSerieBtn_Click(object sender, EventArgs e)
        {
            try
            {
                using (KonfiguracjaSeriiDokForm form = new KonfiguracjaSeriiDokForm())
                    form.ShowDialog();
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        /// <summary>
        /// Sends orders to the shop through the shop service; no ERP client is created and
        /// exceptions reach the caller.
        /// </summary>
        public bool PrzeslijZamowienia()
        {
            try
            {
                ShopClient client = ShopClient.GetInstance();

                client.ShopService.PrzeslijZamowienia();

                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Saves settings and sends orders to the shop only if the stored option
        /// WysylkaZamPrzesylajZamDoSklepu is on.
        /// </summary>
        private async void przeslijZamowieniaBtn_Click(object sender, EventArgs e)
        {
            primaryForm.PrzetwarzanieZadanStart();

            try
            {
                Settings.GetInstance().SaveSettings(Program.SciezkaDoUstawien);

                // Checked after saving, so the value read is the one just saved.
                if (!Settings.GetInstance().WysylkaZamPrzesylajZamDoSklepu)
                {
                    MessageBox.Show("Aby przesłać zamówienia do sklepu proszę włączyć odpowiednią opcję w ustawieniach.");
                    // This return is inside the try, so the finally still calls
                    // PrzetwarzanieZadanStop.
                    return;
                }

                await Task.Run(() => PrzeslijZamowienia());
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
            finally
            {
                primaryForm.PrzetwarzanieZadanStop();
            }
        }

        private void konfiguracjaWysylkaZamowienBtn_Click(object sender, EventArgs e)
        {
            try
            {
                using (KonfiguracjaWysylkiZamowienForm form = new KonfiguracjaWysylkiZamowienForm())
                    form.ShowDialog();
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        /// <summary>
        /// When the spinner is left empty, it is set to 0, which the job handlers treat as all
        /// orders.
        /// </summary>
        private void IdKonkretnegoZamowieniaNum_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(IdKonkretnegoZamowieniaNum.Text))
            {
                IdKonkretnegoZamowieniaNum.Value = 0;
            }
        }

        /// <summary>
        /// Sends waybill numbers to the shop through the service, with no ERP client.
        /// </summary>
        public bool PrzeslijNrListowPrzewozowy()
        {
            try
            {
                Settings settings = Settings.GetInstance();

                ShopClient client = ShopClient.GetInstance();

                client.ShopService.PrzeslijListPrzewozowy();

                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Saves settings and sends waybill numbers on a worker thread, with no connection test
        /// first.
        /// </summary>
        private async void przeslijNrListowPrzewozowychBtn_Click(object sender, EventArgs e)
        {
            primaryForm.PrzetwarzanieZadanStart();
            try
            {
                Settings.GetInstance().SaveSettings(Program.SciezkaDoUstawien);
                Settings settings = Settings.GetInstance();
                await Task.Run(() => PrzeslijNrListowPrzewozowy());
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
            finally
            {
                primaryForm.PrzetwarzanieZadanStop();
            }
        }

        /// <summary>
        /// Stores whether only confirmed orders are downloaded.
        /// </summary>
        private void ZamowieniaPobierajJedynieZamPotwierdzoneChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().ZamowieniaPobierajJedynieZamPotwierdzone = ZamowieniaPobierajJedynieZamPotwierdzoneChB.Checked;
        }

        /// <summary>
        /// Opens the extra fields dialog with no try/catch, so an exception from the form is not
        /// logged or shown by this handler.
        /// </summary>
        private void konfPolDodatkowychBtn_Click(object sender, EventArgs e)
        {
            using (UstawianiePolDodatkowychBLForm form = new UstawianiePolDodatkowychBLForm())
            {
                form.ShowDialog();
            }
        }
        /// <summary>
        /// Fetches waybill numbers into the ERP; unlike PrzeslijFaktury, it always builds an ERP
        /// API client, whatever the ERP type.
        /// </summary>
        public bool PobierzNrListowPrzewozowy()
        {
            try
            {
                ShopClient client = ShopClient.GetInstance();

                Settings s = Settings.GetInstance();
                KlientAPI api = null;
                // Built with the same login data as in PobieranieZamowien, including an empty
                // server key when ErpSerwerKluczaWlasny is false.
                ApiDaneDoLogowania apiLogin = new ApiDaneDoLogowania(s.ErpFirma, s.ErpUser, s.ErpHaslo, WersjaApiHelper.WersjaApi(), s.ErpSerwerKluczaWlasny ? s.ErpSerwerKlucza : "", s.UtworzConnectionStringDoDB());
                api = new KlientAPI(apiLogin);
                

                client.ShopService.PobierzListPrzewozowy(api);

                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs PobierzNrListowPrzewozowy on a worker thread after saving settings; its button is
        /// shown only for Optima.
        /// </summary>
        private async void pobierzNrListowPrzewozowychBtn_Click(object sender, EventArgs e)
        {
            primaryForm.PrzetwarzanieZadanStart();

            try
            {
                Settings.GetInstance().SaveSettings(Program.SciezkaDoUstawien);

                Settings settings = Settings.GetInstance();               
                await Task.Run(() => PobierzNrListowPrzewozowy());
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
            finally
            {
                primaryForm.PrzetwarzanieZadanStop();
            }
        }
    }
}
