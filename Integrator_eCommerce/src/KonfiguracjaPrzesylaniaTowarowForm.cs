/*
 * Lets the user edit the product-transfer settings held in the shared Settings singleton, using
 * Telerik controls. On Load, dostosowanieWidokuDoErp first adjusts which controls are visible for
 * the Optima SQL ERP type. Then ladowanieUstawien copies the current settings into the controls.
 * After that, each change handler writes its control's value back into Settings at once. The
 * ladowanieDanych flag stops the three dimension-attribute dropdowns from writing to Settings
 * while they are being filled. The new-product group dropdown is filled by a background task from
 * the shop service and is enabled only after that, which gates its own handler.
 */
using Models;
using Models.TwrAtrybut;
using TwrAtrybut = Models.TwrAtrybut;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Utilities;
using Utilities.ExtentionsMethods;

namespace Integrator_eCommerce
{
    public partial class KonfiguracjaPrzesylaniaTowarowForm : RadForm
    {
        private RadGroupBox radGroupBox4;
        private RadRadioButton PrzesTowNazwaTowaruWpisESklepRB;
        private RadRadioButton PrzesTowNazwaTowaruPoleNazwaRB;
        private RadGroupBox radGroupBox1;
        private RadRadioButton PrzesTowOpisTowaruWpisESklepRB;
        private RadRadioButton PrzesTowOpisTowaruPoleOpisRB;
        private RadButton wyborWysylanychAtrybutowBtn;
        private RadGroupBox radGroupBox2;
        private RadRadioButton PrzesTowParametrBLAtrNazwaRB;
        private RadRadioButton PrzesTowParametrBLAtrKodRB;
        private RadLabel radLabel1;
        private Panel nazwaParametruBLPanel;
        private RadCheckBox PrzesTowOpisTowaruNieWysylajChB;
        private Panel poleOpisPanel;
        private RadGroupBox radGroupBox3;
        private RadCheckBox PrzesTowPrzypisujNoweTowaryDoGrupyChB;
        private RadDropDownList PrzesTowGrupaNowegoTowaruCB;
        private RadGroupBox radGroupBox5;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private RadCheckBox PrzesTowAktualizujOpisChB;
        private RadCheckBox PrzesTowAktualizujProducentChB;
        private Panel panel4;
        private RadCheckBox PrzesTowAktualizujGrupyTowaroweChB;
        private RadCheckBox PrzesTowAktualizujEanChB;
        private Panel panel3;
        private RadCheckBox PrzesTowAktualizujStawkaVatChB;
        private Panel panel2;
        private RadCheckBox PrzesTowAktualizujKodChB;
        private RadCheckBox PrzesTowAktualizujNazwaChB;
        private RadCheckBox PrzesTowTworzenieProducentChB;
        private RadGroupBox radGroupBox6;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel panel5;
        private Panel panel6;
        private RadCheckBox PrzesTowTworzenieGrupaTowarowaChB;
        private RadCheckBox PrzesTowTworzenieEanChB;
        private Panel panel7;
        private RadCheckBox PrzesTowTworzenieOpisChB;
        private RadCheckBox PrzesTowTworzenieStawkaVatChB;
        private Panel panel8;
        private RadCheckBox PrzesTowTworzenieKodChB;
        private RadCheckBox radCheckBox7;
        private RadCheckBox PrzesTowAktualizujWymiaryChB;
        private RadCheckBox PrzesTowTworzenieWymiaryChB;
        private RadGroupBox atrybutyWymiarowGB;
        private RadLabel radLabel4;
        private RadDropDownList PrzesTowAtrWysokosciCB;
        private RadLabel radLabel3;
        private RadDropDownList PrzesTowAtrSzerokosciCB;
        private RadLabel radLabel2;
        private RadDropDownList PrzesTowAtrDlugosciCB;
        private RadCheckBox PrzesTowAktualizujWagaChB;
        private RadCheckBox PrzesTowTworzenieWagaChB;
        private RadCheckBox PrzesTowAktualizujTlumaczeniaChB;
        private RadCheckBox PrzesTowTworzenieTlumaczeniaChB;
        /// <summary>
        /// Set to true while code, not the user, is filling controls. Only the three dimension
        /// SelectedValueChanged handlers read it, and they skip writing to Settings while it is
        /// true.
        /// </summary>
        private bool ladowanieDanych = false;
        private RadGroupBox radGroupBox7;
        private RadCheckedDropDownList PrzesTowJezykiChBList;
        /// <summary>
        /// Designer component container. Dispose releases it when it is not null.
        /// </summary>
        private IContainer components = null;

        public KonfiguracjaPrzesylaniaTowarowForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies Settings into the controls. It is marked async but awaits nothing, so it runs
        /// synchronously to the end. The shop-group fetch is started as a separate task and is not
        /// awaited. Setting Checked or IsChecked here raises the controls' change handlers, which
        /// write the same values back into Settings.
        /// </summary>
        private async void ladowanieUstawien()
        {
            Settings settings = Settings.GetInstance();

            ladowanieDanych = true;

            // If the stored enum matches neither case, no radio button in the pair is checked here
            // and the designer state stays as it is. The same holds for the description pair and
            // the parameter-name pair below.
            if (settings.PrzesTowNazwaTowaru == PrzesTowZrodloNazwyEnum.POLE_NAZWA) PrzesTowNazwaTowaruPoleNazwaRB.IsChecked = true;
            else if (settings.PrzesTowNazwaTowaru == PrzesTowZrodloNazwyEnum.OPIS_SKLEPU) PrzesTowNazwaTowaruWpisESklepRB.IsChecked = true;

            if (settings.PrzesTowOpisTowaru == PrzesTowZrodloOpisuEnum.POLE_OPIS) PrzesTowOpisTowaruPoleOpisRB.IsChecked = true;
            else if (settings.PrzesTowOpisTowaru == PrzesTowZrodloOpisuEnum.OPIS_SKLEPU) PrzesTowOpisTowaruWpisESklepRB.IsChecked = true;

            if (settings.PrzesTowNazwaParametruBLZrodlo == TwrAtrybut.PrzesTowNazwaParametruBLZrodloEnum.KOD) PrzesTowParametrBLAtrKodRB.IsChecked = true;
            else if (settings.PrzesTowNazwaParametruBLZrodlo == TwrAtrybut.PrzesTowNazwaParametruBLZrodloEnum.NAZWA) PrzesTowParametrBLAtrNazwaRB.IsChecked = true;

            PrzesTowOpisTowaruNieWysylajChB.Checked = settings.PrzesTowOpisTowaruNieWysylaj;
            PrzesTowPrzypisujNoweTowaryDoGrupyChB.Checked = settings.PrzesTowPrzypisujNoweTowaryDoGrupy;

            PrzesTowAktualizujGrupyTowaroweChB.Checked = settings.PrzesTowAktualizujGrupyTowarowe;
            PrzesTowAktualizujKodChB.Checked = settings.PrzesTowAktualizujKod;
            PrzesTowAktualizujNazwaChB.Checked = settings.PrzesTowAktualizujNazwa;
            PrzesTowAktualizujStawkaVatChB.Checked = settings.PrzesTowAktualizujStawkaVat;
            PrzesTowAktualizujOpisChB.Checked = settings.PrzesTowAktualizujOpis;
            PrzesTowAktualizujEanChB.Checked = settings.PrzesTowAktualizujEan;
            PrzesTowAktualizujProducentChB.Checked = settings.PrzesTowAktualizujProducent;
            PrzesTowAktualizujWymiaryChB.Checked = settings.PrzesTowAktualizujWymiary;

            PrzesTowTworzenieKodChB.Checked = settings.PrzesTowTworzenieKod;
            PrzesTowTworzenieStawkaVatChB.Checked = settings.PrzesTowTworzenieStawkaVat;
            PrzesTowTworzenieOpisChB.Checked = settings.PrzesTowTworzenieOpis;
            PrzesTowTworzenieGrupaTowarowaChB.Checked = settings.PrzesTowTworzenieGrupaTowarowa;
            PrzesTowTworzenieEanChB.Checked = settings.PrzesTowTworzenieEan;
            PrzesTowTworzenieProducentChB.Checked = settings.PrzesTowTworzenieProducent;
            PrzesTowTworzenieWymiaryChB.Checked = settings.PrzesTowTworzenieWymiary;

            // Only the text is set here. These dropdowns get their list of attribute codes later,
            // when their popup opens, so the saved code is shown before any list exists.
            PrzesTowAtrDlugosciCB.Text = settings.PrzesTowAtrDlugosci;
            PrzesTowAtrSzerokosciCB.Text = settings.PrzesTowAtrSzerokosci;
            PrzesTowAtrWysokosciCB.Text = settings.PrzesTowAtrWysokosci;

            PrzesTowAktualizujWagaChB.Checked = settings.PrzesTowAktualizujWaga;
            PrzesTowTworzenieWagaChB.Checked = settings.PrzesTowTworzenieWaga;

            PrzesTowAktualizujTlumaczeniaChB.Checked = settings.PrzesTowAktualizujTlumaczenia;
            PrzesTowTworzenieTlumaczeniaChB.Checked = settings.PrzesTowTworzenieTlumaczenia;

            // The checked dropdown is bound to a dictionary. Items are matched by their displayed
            // Value, while Settings stores the Keys.
            PrzesTowJezykiChBList.DataSource = Static.KrajeOptimaDictionary;
            var zaznaczoneJezyki = "";

            // Builds the display text from the dictionary, not from the saved list, so the order
            // follows the dictionary's enumeration. For example, saved keys {3, 1} with dictionary
            // entries 1→"X" and 3→"Y" give "X;Y". Saved keys that are not in the dictionary are
            // dropped. A null list leaves the text empty.
            if (settings.PrzesTowJezykiList != null)
                zaznaczoneJezyki = string.Join(";", Static.KrajeOptimaDictionary.Where(x => settings.PrzesTowJezykiList.Contains(x.Key)).Select(x => x.Value).ToList());

            // Adds a trailing separator only when at least one language was found. The example
            // above becomes "X;Y;", and an empty string stays empty.
            PrzesTowJezykiChBList.Text = string.IsNullOrEmpty(zaznaczoneJezyki) ? zaznaczoneJezyki : zaznaczoneJezyki + ";";

            // The shop call runs off the UI thread so the form does not block while groups are
            // fetched. The task is discarded, so if the fetch or the tree building throws, the
            // Invoke below never runs and the group dropdown stays disabled.
            _ = Task.Run(() =>
            {
                var shopService = ShopService.ShopClient.GetInstance().ShopService;
                var listaGrupTowarowZeSklepu = shopService.PobierzGrupyTowaroweZeSklepu();
                // Turns the flat list of shop groups into the structure used as the dropdown's
                // data source.
                var drzewoDic = Models.TwrGrupa.TwrGrupaBase.UtworzDrzewoGrupZeSklepu(listaGrupTowarowZeSklepu);
                // Invoke moves the control updates back onto the UI thread, because WinForms
                // controls must only be changed from the thread that created them.
                this.Invoke(new Action(() =>
                {
                    PrzesTowGrupaNowegoTowaruCB.DataSource = drzewoDic;
                    // The value is selected before Enabled is set to true. The
                    // SelectedValueChanged handler writes only while the dropdown is enabled, so
                    // binding and restoring the selection do not write back into Settings.
                    PrzesTowGrupaNowegoTowaruCB.SelectedValue = settings.PrzesTowGrupaNowegoTowaruId;
                    PrzesTowGrupaNowegoTowaruCB.Enabled = true;
                }));
            });

            // This runs right after the task is started, not after it finishes. The group dropdown
            // relies on its Enabled state instead of this flag.
            ladowanieDanych = false;
        }

        /// <summary>
        /// Only the Optima SQL ERP type changes anything: it hides the two shop-entry radio buttons
        /// and the BL parameter-name panel, shows the dimension-attribute group, and appends "
        /// brutto" to both weight check-box captions. Every other ERP type keeps the designer
        /// layout.
        /// </summary>
        private void dostosowanieWidokuDoErp()
        {
            if (Settings.GetInstance().ErpTyp == ErpTypEnum.OPTIMA_SQL)
            {
                PrzesTowNazwaTowaruWpisESklepRB.Visible = false;
                PrzesTowOpisTowaruWpisESklepRB.Visible = false;
                nazwaParametruBLPanel.Visible = false;
                atrybutyWymiarowGB.Visible = true;
                this.PrzesTowTworzenieWagaChB.Text += " brutto";
                this.PrzesTowAktualizujWagaChB.Text += " brutto";
            }
        }

        /// <summary>
        /// The view is adjusted before the settings are loaded, so the controls that get filled are
        /// already in their ERP-specific state.
        /// </summary>
        private void KonfiguracjaPrzesylaniaTowarowForm_Load(object sender, EventArgs e)
        {
            dostosowanieWidokuDoErp();
            ladowanieUstawien();
        }

        /// <summary>
        /// Each of the six radio-button handlers stores its own fixed enum value. The pairs for
        /// name source, description source and BL parameter-name source each write to one shared
        /// Settings property.
        /// </summary>
        private void PrzesTowNazwaTowaruPoleNazwaRB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().PrzesTowNazwaTowaru = PrzesTowZrodloNazwyEnum.POLE_NAZWA;
        }

        private void PrzesTowNazwaTowaruWpisESklepRB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().PrzesTowNazwaTowaru = PrzesTowZrodloNazwyEnum.OPIS_SKLEPU;
        }

        private void PrzesTowOpisTowaruPoleOpisRB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().PrzesTowOpisTowaru = PrzesTowZrodloOpisuEnum.POLE_OPIS;
        }

        private void PrzesTowOpisTowaruWpisESklepRB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().PrzesTowOpisTowaru = PrzesTowZrodloOpisuEnum.OPIS_SKLEPU;
        }

        /// <summary>
        /// Opens the attribute-selection dialog modally. The using block disposes it after it
        /// closes. Any exception is logged and shown, so it does not leave this click handler.
        /// </summary>
        private void wyborWysylanychAtrybutowBtn_Click(object sender, EventArgs e)
        {
            try
            {
                using (var f = new WyborWysylanychAtrybutowTowaruForm())
                {
                    f.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        private void PrzesTowParametrBLAtrKodRB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().PrzesTowNazwaParametruBLZrodlo = TwrAtrybut.PrzesTowNazwaParametruBLZrodloEnum.KOD;
        }

        private void PrzesTowParametrBLAtrNazwaRB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().PrzesTowNazwaParametruBLZrodlo = TwrAtrybut.PrzesTowNazwaParametruBLZrodloEnum.NAZWA;
        }

        /// <summary>
        /// Besides storing the flag, disables the description-source panel while descriptions are
        /// not being sent. It runs again when ladowanieUstawien sets the check box, so the panel
        /// matches the loaded value.
        /// </summary>
        private void PrzesTowOpisTowaruNieWysylajChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().PrzesTowOpisTowaruNieWysylaj = PrzesTowOpisTowaruNieWysylajChB.Checked;
            poleOpisPanel.Enabled = !PrzesTowOpisTowaruNieWysylajChB.Checked;
        }

        /// <summary>
        /// Disabled until the background load has bound the list and restored the saved id, so
        /// changes caused by the data binding are ignored.
        /// </summary>
        private void PrzesTowGrupaNowegoTowaruCB_SelectedValueChanged(object sender, EventArgs e)
        {
            if (PrzesTowGrupaNowegoTowaruCB.Enabled)
            {
                // Expects an int value. A null SelectedValue cannot be unboxed to int and throws
                // here.
                Settings.GetInstance().PrzesTowGrupaNowegoTowaruId = (int)PrzesTowGrupaNowegoTowaruCB.SelectedValue;
            }
        }

        private void PrzesTowPrzypisujNoweTowaryDoGrupyChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().PrzesTowPrzypisujNoweTowaryDoGrupy = PrzesTowPrzypisujNoweTowaryDoGrupyChB.Checked;
        }

        /// <summary>
        /// Like the handlers around it, copies Checked into the Settings property with the matching
        /// name, so each check box maps to exactly one flag.
        /// </summary>
        private void PrzesTowAktualizujGrupyTowaroweChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().PrzesTowAktualizujGrupyTowarowe = PrzesTowAktualizujGrupyTowaroweChB.Checked;
        }

        private void PrzesTowAktualizujKodChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().PrzesTowAktualizujKod = PrzesTowAktualizujKodChB.Checked;
        }

        private void PrzesTowAktualizujNazwaChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().PrzesTowAktualizujNazwa = PrzesTowAktualizujNazwaChB.Checked;
        }

        private void PrzesTowAktualizujStawkaVatChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().PrzesTowAktualizujStawkaVat = PrzesTowAktualizujStawkaVatChB.Checked;
        }

        private void PrzesTowAktualizujOpisChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().PrzesTowAktualizujOpis = PrzesTowAktualizujOpisChB.Checked;
        }

        private void PrzesTowAktualizujEanChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().PrzesTowAktualizujEan = PrzesTowAktualizujEanChB.Checked;
        }

        private void PrzesTowAktualizujProducentChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().PrzesTowAktualizujProducent = PrzesTowAktualizujProducentChB.Checked;
        }

        private void PrzesTowTworzenieKodChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().PrzesTowTworzenieKod = PrzesTowTworzenieKodChB.Checked;
        }

        private void PrzesTowTworzenieStawkaVatChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().PrzesTowTworzenieStawkaVat = PrzesTowTworzenieStawkaVatChB.Checked;
        }

        private void PrzesTowTworzenieOpisChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().PrzesTowTworzenieOpis = PrzesTowTworzenieOpisChB.Checked;
        }

        private void PrzesTowTworzenieGrupaTowarowaChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().PrzesTowTworzenieGrupaTowarowa = PrzesTowTworzenieGrupaTowarowaChB.Checked;
        }

        private void PrzesTowTworzenieEanChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().PrzesTowTworzenieEan = PrzesTowTworzenieEanChB.Checked;
        }

        private void PrzesTowTworzenieProducentChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().PrzesTowTworzenieProducent = PrzesTowTworzenieProducentChB.Checked;
        }

        private void PrzesTowAktualizujWymiaryChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().PrzesTowAktualizujWymiary = PrzesTowAktualizujWymiaryChB.Checked;
        }

        private void PrzesTowTworzenieWymiaryChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().PrzesTowTworzenieWymiary = PrzesTowTworzenieWymiaryChB.Checked;
        }

        /// <summary>
        /// Reloads the attribute codes each time the popup opens. The source id list passed to
        /// PobierzListeAtrybutowErp differs for Optima SQL, while the target list is the same for
        /// both ERP types. The flag is raised so that rebinding does not write to Settings, and the
        /// finally block clears it even when loading fails.
        /// </summary>
        private void PrzesTowAtrDlugosciCB_PopupOpened(object sender, EventArgs e)
        {
            try
            {
                ladowanieDanych = true;
                var atrybutyIdZrodla = new List<int> { 1 };
                var atrybutyIdDocelowe = new List<int> { 3 };

                if (Settings.GetInstance().ErpTyp == ErpTypEnum.OPTIMA_SQL)
                {
                    atrybutyIdZrodla = new List<int> { 16 };
                    atrybutyIdDocelowe = new List<int> { 3 };
                }

                var atrybutyAgregacji = ModelsService.GetInstance().Atrybut.PobierzListeAtrybutowErp(atrybutyIdZrodla, atrybutyIdDocelowe);
                // The current text is saved before the list is replaced, because rebinding the
                // data source can change the text and selection. It is then used to reselect the
                // saved code.
                var text = PrzesTowAtrDlugosciCB.Text;
                PrzesTowAtrDlugosciCB.DataSource = atrybutyAgregacji.Select(x => x.Kod).ToList();
                PrzesTowAtrDlugosciCB.SelectedValue = text;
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

        /// <summary>
        /// Follows the same steps as the length dropdown, using the same id lists, but fills the
        /// width dropdown.
        /// </summary>
        private void PrzesTowAtrSzerokosciCB_PopupOpened(object sender, EventArgs e)
        {
            try
            {
                ladowanieDanych = true;
                var atrybutyIdZrodla = new List<int> { 1 };
                var atrybutyIdDocelowe = new List<int> { 3 };

                if (Settings.GetInstance().ErpTyp == ErpTypEnum.OPTIMA_SQL)
                {
                    atrybutyIdZrodla = new List<int> { 16 };
                    atrybutyIdDocelowe = new List<int> { 3 };
                }

                var atrybutyAgregacji = ModelsService.GetInstance().Atrybut.PobierzListeAtrybutowErp(atrybutyIdZrodla, atrybutyIdDocelowe);
                var text = PrzesTowAtrSzerokosciCB.Text;
                PrzesTowAtrSzerokosciCB.DataSource = atrybutyAgregacji.Select(x => x.Kod).ToList();
                PrzesTowAtrSzerokosciCB.SelectedValue = text;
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

        /// <summary>
        /// Follows the same steps as the length dropdown, using the same id lists, but fills the
        /// height dropdown.
        /// </summary>
        private void PrzesTowAtrWysokosciCB_PopupOpened(object sender, EventArgs e)
        {
            try
            {
                ladowanieDanych = true;

                var atrybutyIdZrodla = new List<int> { 1 };
                var atrybutyIdDocelowe = new List<int> { 3 };

                if (Settings.GetInstance().ErpTyp == ErpTypEnum.OPTIMA_SQL)
                {
                    atrybutyIdZrodla = new List<int> { 16 };
                    atrybutyIdDocelowe = new List<int> { 3 };
                }

                var atrybutyAgregacji = ModelsService.GetInstance().Atrybut.PobierzListeAtrybutowErp(atrybutyIdZrodla, atrybutyIdDocelowe);
                var text = PrzesTowAtrWysokosciCB.Text;
                PrzesTowAtrWysokosciCB.DataSource = atrybutyAgregacji.Select(x => x.Kod).ToList();
                PrzesTowAtrWysokosciCB.SelectedValue = text;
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

        /// <summary>
        /// Ignores changes made while ladowanieDanych is set, such as popup rebinding. Otherwise it
        /// stores the selected code. Casting a null SelectedValue to string gives null, so clearing
        /// the selection stores null.
        /// </summary>
        private void PrzesTowAtrDlugosciCB_SelectedValueChanged(object sender, EventArgs e)
        {
            if (ladowanieDanych)
            {
                return;
            }

            Settings.GetInstance().PrzesTowAtrDlugosci = (string)PrzesTowAtrDlugosciCB.SelectedValue;
        }

        /// <summary>
        /// Uses the same guard and storage as the length handler, for the width code.
        /// </summary>
        private void PrzesTowAtrSzerokosciCB_SelectedValueChanged(object sender, EventArgs e)
        {
            if (ladowanieDanych)
            {
                return;
            }

            Settings.GetInstance().PrzesTowAtrSzerokosci = (string)PrzesTowAtrSzerokosciCB.SelectedValue;
        }

        /// <summary>
        /// Uses the same guard and storage as the length handler, for the height code.
        /// </summary>
        private void PrzesTowAtrWysokosciCB_SelectedValueChanged(object sender, EventArgs e)
        {
            if (ladowanieDanych)
            {
                return;
            }

            Settings.GetInstance().PrzesTowAtrWysokosci = (string)PrzesTowAtrWysokosciCB.SelectedValue;
        }

        /// <summary>
        /// Stores the weight flag for newly created products. On Optima SQL the caption of this
        /// check box carries the " brutto" suffix added at load.
        /// </summary>
        private void PrzesTowTworzenieWagaChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().PrzesTowTworzenieWaga = PrzesTowTworzenieWagaChB.Checked;
        }

        private void PrzesTowAktualizujWagaChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().PrzesTowAktualizujWaga = PrzesTowAktualizujWagaChB.Checked;
        }

        /// <summary>
        /// Stores whether translations are updated for existing products. The languages used are
        /// chosen in the checked dropdown below.
        /// </summary>
        private void PrzesTowAktualizujTlumaczeniaChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().PrzesTowAktualizujTlumaczenia = PrzesTowAktualizujTlumaczeniaChB.Checked;
        }

        private void PrzesTowTworzenieTlumaczeniaChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().PrzesTowTworzenieTlumaczenia = PrzesTowTworzenieTlumaczeniaChB.Checked;
        }

        /// <summary>
        /// Keeps PrzesTowJezykiList in step with a single item. The item's Value, which is a
        /// dictionary key, is parsed as an int. Checking an item appends that id, and unchecking it
        /// removes every copy of the id. The list must already exist, because a null list makes Add
        /// or RemoveAll throw.
        /// </summary>
        private void PrzesTowJezykiChBList_ItemCheckedChanged(object sender, RadCheckedListDataItemEventArgs e)
        {
            var settings = Settings.GetInstance();
            var jezykId = Int32.Parse(e.Item.Value.ToString());

            if (e.Item.Checked)
                settings.PrzesTowJezykiList.Add(jezykId);
            else
                settings.PrzesTowJezykiList.RemoveAll(x => x == jezykId);
        }

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base form release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
