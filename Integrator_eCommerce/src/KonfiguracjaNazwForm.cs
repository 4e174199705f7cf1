/*
 * A Telerik WinForms dialog for editing the SQL query that builds one kind of code, name, symbol,
 * series, description or field content, chosen by a KonfiguracjaNazwyTrybEnum mode. The
 * constructors build the controls, then konfiguracjaOkna sets the title and help text and calls
 * ladowanieDnych. That method uses pobierzDaneDlaAktualnejKonfiguracji to fetch the settings
 * object, default query and parameter dictionary for the mode. The user edits the query, fills
 * parameter values in the grid and tests the query through ModelsService. Save and restore write
 * into the TworzenieKoduNazwy object held in tworzenieKoduNazwy, which the caller reads back
 * through PobierzAkrualneZapytanie.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Models;
using ShopService;
using Telerik.WinControls.UI;

namespace Integrator_eCommerce
{
    /// <summary>
    /// Klasa prezentująca okno służące do zadawania SQL tworzenia nazw/kodów
    /// </summary>
    public class KonfiguracjaNazwForm : RadForm
    {
        #region Zmienne
        /// <summary>
        /// Pole przechowujące tryb działania ekranu
        /// </summary>
        private readonly KonfiguracjaNazwyTrybEnum konfiguracjaOknaTryb;

        /// <summary>
        /// Obiekt przechowujący ciąg opisujący dostepne parametry, na podstawie których następuje tworzenie kodu/nazwy
        /// </summary>
        private readonly System.Text.StringBuilder opis = new System.Text.StringBuilder();

        /// <summary>
        /// Obiekt przechowujący ustawienia działania dla pytania
        /// </summary>
        private TworzenieKoduNazwy tworzenieKoduNazwy;

        /// <summary>
        /// Obiekt przechowujący zapytanie przyjęte z zewnątrz
        /// </summary>
        private TworzenieKoduNazwy zapytanie = null;
            
        #endregion

        #region Kontrolki
        private RadGridView parametryRGV;
        private RadGroupBox radGroupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private RadGroupBox zajetyKodGB;
        private System.Windows.Forms.Panel panel1;
        private RadGroupBox radGroupBox1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private RadRadioButton anulujTworzenieZamowieniaRB;
        private RadRadioButton przypiszZamowienieDoZnalezionegoKontrahentaRB;
        private RadRadioButton dodajNumerDoKoduRB;
        private RadButton zapiszZapytanieBtn;
        private RadButton testZapytaniaBtn;
        private System.Windows.Forms.Panel panel5;
        private RadTextBox wynikZapytaniaTxtBox;
        private RadLabel radLabel1;
        private RadButton przywrocDomyslneZapytanieBtn;
        private System.Windows.Forms.RichTextBox pomocTxtBox;
        private RadTextBox zapytanieSqlTxtBox;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Konstruktor
        /// <summary>
        /// Podstawowy konstruktor 
        /// </summary>
        /// <param name="konfiguracjaOknaTryb">paramter określający tryb działania</param>
        public KonfiguracjaNazwForm(KonfiguracjaNazwyTrybEnum konfiguracjaOknaTryb)
        {
            // The controls must exist before konfiguracjaOkna runs, because it sets their text,
            // height and rows. The zapytanie field stays null with this constructor.
            InitializeComponent();
            this.konfiguracjaOknaTryb = konfiguracjaOknaTryb;
            konfiguracjaOkna();
        }

        /// <summary>
        /// Przeciążony konstruktor
        /// </summary>
        /// <param name="konfiguracjaOknaTryb">paramter określający tryb działania</param>
        /// <param name="zapytanie">zapytanie przyjęte z zewnątrz</param>
        public KonfiguracjaNazwForm(KonfiguracjaNazwyTrybEnum konfiguracjaOknaTryb, string zapytanie)
        {
            // As in the other constructor, the controls are created first because konfiguracjaOkna
            // and ladowanieDnych write to them.
            InitializeComponent();
            // The query string is wrapped in a new settings object. Only the
            // TworzenieZawartosciPolaDodatkowego and TworzenieZawartosciAtrybutu modes read this
            // field, where it becomes the edited object. In every other mode the passed string is
            // ignored.
            this.zapytanie = new TworzenieKoduNazwy { Zapytanie = zapytanie };
            this.konfiguracjaOknaTryb = konfiguracjaOknaTryb;
            konfiguracjaOkna();
        }
        #endregion

        /// <summary>
        /// Metoda konfiguruje okno na podstawie przyjętego trybu działania okna
        /// </summary>
        private void konfiguracjaOkna()
        {
            // The group with the busy-code options is collapsed to zero height in every mode
            // except TworzenieKoduKontrahenta. Its radio buttons are still set by ladowanieDnych.
            if (konfiguracjaOknaTryb != KonfiguracjaNazwyTrybEnum.TworzenieKoduKontrahenta)
                zajetyKodGB.Height = 0;

            // For modes not matched below, such as the two content modes, celAkcji stays empty and
            // the title keeps its designer value. The first help sentence then ends after
            // "zostanie".
            var celAkcji = "";
            if (konfiguracjaOknaTryb == KonfiguracjaNazwyTrybEnum.TworzenieKoduKontrahenta)
            {
                celAkcji = "utworzony kod kontrahenta.";
                this.Text = "Konfiguracja towrzenia kodów kontrahenta";
            }
            else if (konfiguracjaOknaTryb == KonfiguracjaNazwyTrybEnum.TworzenieNazwyPodmiotu)
            {
                celAkcji = "utworzona nazwa podmiotu.";
                this.Text = "Konfiguracja towrzenia nazw nabywcy";
            }
            else if (konfiguracjaOknaTryb == KonfiguracjaNazwyTrybEnum.TworzenieNazwyOdbiorcy)
            {
                celAkcji = "utworzona nazwa odbiorcy.";
                this.Text = "Konfiguracja towrzenia nazw odbiorcy";
            }
            else if (konfiguracjaOknaTryb == KonfiguracjaNazwyTrybEnum.TworzenieNazwyFormyPlatnosci)
            {
                celAkcji = "utworzona nazwa formy płatności.";
                this.Text = "Parowanie form płatności";
            }
            else if (konfiguracjaOknaTryb == KonfiguracjaNazwyTrybEnum.TworzenieNazwyUslugDostaw)
            {
                celAkcji = "utworzona nazwa usługi dostawy.";
                this.Text = "Parowanie usług dostawy";
            }
            else if (konfiguracjaOknaTryb == KonfiguracjaNazwyTrybEnum.TworzenieSymboluZamowienia)
            {
                celAkcji = "utworzony symbol zamówienia.";
                this.Text = "Parowanie symbolu zamówienia";
            }
            else if (konfiguracjaOknaTryb == KonfiguracjaNazwyTrybEnum.TworzenieSeriiZamowienia)
            {
                celAkcji = "utworzona seria zamówienia.";
                this.Text = "Parowanie serii zamówienia";
            }
            else if (konfiguracjaOknaTryb == KonfiguracjaNazwyTrybEnum.TworzenieOpisuZamowienia)
            {
                celAkcji = "utworzony opis zamówienia.";
                this.Text = "Konfiguracja tworzenia opisu zamówienia";
            }
            else if (konfiguracjaOknaTryb == KonfiguracjaNazwyTrybEnum.TworzenieKoduKntNaZamowieniuTrybPrzypisywania ||
                     konfiguracjaOknaTryb == KonfiguracjaNazwyTrybEnum.TworzenieKoduKntNaZamowieniuTrybTworzeniePrzypisywanie)
            {
                celAkcji = "utworzony kod kontrahenta na zamówieniu.";
                this.Text = "Konfiguracja towrzenia kodów kontrahenta na zamówieniu";
            }

            // opis is a field, but konfiguracjaOkna runs once per instance from a constructor, so
            // the help text is built only once.
            opis.AppendFormat("W polu Zapytanie SQL należy wpisać zapytanie, wykorzystując dostępne parametry, na podstawie którego zostanie {0}", celAkcji);
            opis.AppendLine("");
            opis.AppendLine("Zapytanie musi zaczynać się od SELECT a nazwa parametru musi być poprzedzona znakiem @.");
            pomocTxtBox.Text = opis.ToString();
            // Only the create-or-assign mode for the customer code on an order gets the extra note
            // that an empty result creates a new customer record.
            if (konfiguracjaOknaTryb == KonfiguracjaNazwyTrybEnum.TworzenieKoduKntNaZamowieniuTrybTworzeniePrzypisywanie)
            {
                pomocTxtBox.Text += Environment.NewLine + Environment.NewLine + "*w przypadku gdy wynikiem zapytania jest pusty ciąg następuje tworzenie nowej kartoteki kontrahenta.";
            }

            // Loading comes last, after the title and help text are set, so the grid and query box
            // are filled for the mode already chosen.
            ladowanieDnych();
        }

        /// <summary>
        /// Ładowanie danych 
        /// </summary>
        private void ladowanieDnych()
        {
            var konfiguracja = Models.Settings.GetInstance();
            var zapytanieStr = "";
            Dictionary<string, (string WartoscParametru, string OpisParametru)> parametry = null;
            var konfiguracjaSklepu = ShopService.ShopClient.GetInstance();
            (tworzenieKoduNazwy, zapytanieStr, parametry) = pobierzDaneDlaAktualnejKonfiguracji();

            // A saved non-empty query wins over the default from the shop service. If the saved
            // query is null or empty, the default is shown instead. In the two content modes the
            // default is "", so the box shows either the passed query or nothing.
            if (!string.IsNullOrEmpty(tworzenieKoduNazwy.Zapytanie))
                zapytanieStr = tworzenieKoduNazwy.Zapytanie;

            // Any value other than the two listed checks the cancel button. Checking a button
            // raises its CheckStateChanged handler, which writes the matching enum value back into
            // tworzenieKoduNazwy.
            if (tworzenieKoduNazwy.ZnalezionoPoszukiwanyKodDzialanie == ZnalezionoPoszukiwanyKodDzialanieEnum.DodajNumerKolejny)
                dodajNumerDoKoduRB.IsChecked = true;
            else if (tworzenieKoduNazwy.ZnalezionoPoszukiwanyKodDzialanie == ZnalezionoPoszukiwanyKodDzialanieEnum.UtworzZamowienieNaIstniejacymObiekcie)
                przypiszZamowienieDoZnalezionegoKontrahentaRB.IsChecked = true;
            else
                anulujTworzenieZamowieniaRB.IsChecked = true;

            zapytanieSqlTxtBox.Text = zapytanieStr;
            // The caret is placed at the end of the query because parametryRGV_DoubleClick inserts
            // at SelectionStart. A parameter double-clicked before the user clicks in the box is
            // therefore appended.
            zapytanieSqlTxtBox.SelectionStart = zapytanieSqlTxtBox.Text.Length;
            zapytanieSqlTxtBox.SelectionLength = 0;
            // BeginUpdate and EndUpdate wrap the row additions so the grid refreshes once, not
            // once per row.
            parametryRGV.BeginUpdate();
            // Each dictionary entry becomes one row in column order name, value, description.
            // testZapytaniaBtn_Click and parametryRGV_DoubleClick rely on that order.
            parametry.ToList().ForEach(x =>
            {
                var nazwa = x.Key;
                (string wartoscParametru, string opisParametru) = x.Value;
                parametryRGV.Rows.Add(new object[] { nazwa, wartoscParametru, opisParametru });
            });
            parametryRGV.EndUpdate();
        }

        /// <summary>
        /// Metoda służy do pobierania danych dla odpowiedniego ekranu
        /// </summary>
        /// <returns>zaincjalizowane dane dla odpowiedniego ekranu</returns>
        private (TworzenieKoduNazwy tworzenieKoduNazwy, string zapytanieStr, Dictionary<string, (string WartoscParametru, string OpisParametru)> parametry) pobierzDaneDlaAktualnejKonfiguracji()
        {
            // All modes draw on two singletons. The stored settings object comes from
            // Models.Settings, and the default query and parameter dictionary come from
            // ShopClient.ShopService.
            var konfiguracja = Models.Settings.GetInstance();
            var zapytanieStr = "";
            Dictionary<string, (string WartoscParametru, string OpisParametru)> parametry = null;
            var konfiguracjaSklepu = ShopService.ShopClient.GetInstance();
            TworzenieKoduNazwy tworzenieKoduNazwy;
            // The two customer-code-on-order modes share one settings object and default. The two
            // content modes take the object passed to the second constructor, with an empty
            // default. The final else covers the delivery-service mode and any value not listed
            // here.
            if (konfiguracjaOknaTryb == KonfiguracjaNazwyTrybEnum.TworzenieKoduKontrahenta)
            {
                tworzenieKoduNazwy = konfiguracja.KontrahenciTworzenieKoduKontrahenta;
                zapytanieStr = konfiguracjaSklepu.ShopService.TworzenieKntKodZapytanie;
                parametry = konfiguracjaSklepu.ShopService.TworzenieKntKodParamDictionary;
            }
            else if (konfiguracjaOknaTryb == KonfiguracjaNazwyTrybEnum.TworzenieNazwyPodmiotu)
            {
                tworzenieKoduNazwy = konfiguracja.KontrahenciTworzenieNazwyPodmiotu;
                zapytanieStr = konfiguracjaSklepu.ShopService.TworzeniePodmiotNazwaZapytanie;
                parametry = konfiguracjaSklepu.ShopService.TworzeniePodmiotNazwaParamDictionary;
            }
            else if (konfiguracjaOknaTryb == KonfiguracjaNazwyTrybEnum.TworzenieNazwyOdbiorcy)
            {
                tworzenieKoduNazwy = konfiguracja.KontrahenciTworzenieNazwyOdbiorcy;
                zapytanieStr = konfiguracjaSklepu.ShopService.TworzenieOdbiorcaNazwaZapytanie;
                parametry = konfiguracjaSklepu.ShopService.TworzenieOdbiorcaNazwaParamDictionary;
            }
            else if (konfiguracjaOknaTryb == KonfiguracjaNazwyTrybEnum.TworzenieNazwyFormyPlatnosci)
            {
                tworzenieKoduNazwy = konfiguracja.ZamowieniaTworzenieNazwyFormyPlatnosci;
                zapytanieStr = konfiguracjaSklepu.ShopService.TworzenieFormaPlatnosciNazwaZapytanie;
                parametry = konfiguracjaSklepu.ShopService.TworzenieFormaPlatnosciNazwaParamDictionary;
            }
            else if (konfiguracjaOknaTryb == KonfiguracjaNazwyTrybEnum.TworzenieSymboluZamowienia)
            {
                tworzenieKoduNazwy = konfiguracja.SymboleTworzenieSymboluZamowienia;
                zapytanieStr = konfiguracjaSklepu.ShopService.TworzenieSymboluZamowieniaZapytanie;
                parametry = konfiguracjaSklepu.ShopService.TworzenieSymboluZamowieniaParamDictionary;
            }
            else if (konfiguracjaOknaTryb == KonfiguracjaNazwyTrybEnum.TworzenieSeriiZamowienia)
            {
                tworzenieKoduNazwy = konfiguracja.SerieTworzenieSeriiZamowienia;
                zapytanieStr = konfiguracjaSklepu.ShopService.TworzenieSeriiZamowieniaZapytanie;
                parametry = konfiguracjaSklepu.ShopService.TworzenieSeriiZamowieniaParamDictionary;
            }
            else if (konfiguracjaOknaTryb == KonfiguracjaNazwyTrybEnum.TworzenieOpisuZamowienia)
            {
                tworzenieKoduNazwy = konfiguracja.ZamowieniaTworzenieOpisuZamowienia;
                zapytanieStr = konfiguracjaSklepu.ShopService.TworzenieOpisuZamowieniaZapytanie;
                parametry = konfiguracjaSklepu.ShopService.TworzenieOpisuZamowieniaParamDictionary;
            }
            else if (konfiguracjaOknaTryb == KonfiguracjaNazwyTrybEnum.TworzenieKoduKntNaZamowieniuTrybPrzypisywania
                     || konfiguracjaOknaTryb == KonfiguracjaNazwyTrybEnum.TworzenieKoduKntNaZamowieniuTrybTworzeniePrzypisywanie)
            {
                tworzenieKoduNazwy = konfiguracja.KontrahenciKodKntNaZamowieniu;
                zapytanieStr = konfiguracjaSklepu.ShopService.TworzenieKoduKntNaZamowieniu;
                parametry = konfiguracjaSklepu.ShopService.TworzenieKoduKntNaZamowieniuParamDictionary;
            }
            else if (konfiguracjaOknaTryb == KonfiguracjaNazwyTrybEnum.TworzenieZawartosciPolaDodatkowego)
            {
                tworzenieKoduNazwy = zapytanie;
                zapytanieStr = "";
                parametry = konfiguracjaSklepu.ShopService.TworzenieZawartosciPolaDodatkowegoParamDictionary;
            }
            else if (konfiguracjaOknaTryb == KonfiguracjaNazwyTrybEnum.TworzenieZawartosciAtrybutu)
            {
                tworzenieKoduNazwy = zapytanie;
                zapytanieStr = "";
                parametry = konfiguracjaSklepu.ShopService.TworzenieZawartosciAtrybutuParamDictionary;
            }
            else
            {
                tworzenieKoduNazwy = konfiguracja.ZamowieniaTworzenieKoduUslugiDostawy;
                zapytanieStr = konfiguracjaSklepu.ShopService.TworzenieUslugaDostawyKodZapytanie;
                parametry = konfiguracjaSklepu.ShopService.TworzenieUslugaDostawyKodParamDictionary;
            }

            // ladowanieDnych uses all three values. przywrocDomyslneZapytanieBtn_Click uses only
            // the default query.
            return (tworzenieKoduNazwy, zapytanieStr, parametry);
        }

        /// <summary>
        /// Metoda służy do testowania zapytania 
        /// </summary>
        private void testZapytaniaBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Parameter names become keys and the typed values become strings, with an empty
                // cell sent as "". The names come from dictionary keys, so Add meets no
                // duplicates.
                Dictionary<string, object> param = new Dictionary<string, object>();
                parametryRGV.BeginUpdate();
                parametryRGV.Rows.ToList().ForEach(x => param.Add(x.Cells[0].Value.ToString(), x.Cells[1].Value == null ? "" : x.Cells[1].Value.ToString()));
                parametryRGV.EndUpdate();
                // The result box is cleared first. If UtworzKodNazwe throws, the assignment below
                // never happens and no earlier result is left showing next to the error.
                wynikZapytaniaTxtBox.Text = "";
                // The test runs the text currently in the box, not the saved query, and saves
                // nothing. For example, parameter Imie with value Jan is passed as the pair
                // ("Imie", "Jan").
                wynikZapytaniaTxtBox.Text = ModelsService.GetInstance().TworzenieKoduNazwy.UtworzKodNazwe(zapytanieSqlTxtBox.Text, param);
            }
            catch (Exception ex)
            {
                // Any failure, including a database error from the test or a null parameter name,
                // is shown as a message and the form stays open.
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }
        /// <summary>
        /// Metoda służy do zaznaczenia działania w przypadku użycia zajętego kodu
        /// </summary>
        private void dodajNumerDoKoduRB_CheckStateChanged(object sender, EventArgs e)
        {
            // Only the button that becomes checked writes its value. The event raised when another
            // button is unchecked is ignored, so each switch stores exactly one value.
            if (dodajNumerDoKoduRB.IsChecked)
                tworzenieKoduNazwy.ZnalezionoPoszukiwanyKodDzialanie = ZnalezionoPoszukiwanyKodDzialanieEnum.DodajNumerKolejny;
        }
        /// <summary>
        /// Metoda służy do zaznaczenia działania w przypadku użycia zajętego kodu
        /// </summary>
        private void przypiszZamowienieDoZnalezionegoKontrahentaRB_CheckStateChanged(object sender, EventArgs e)
        {
            if (przypiszZamowienieDoZnalezionegoKontrahentaRB.IsChecked)
                tworzenieKoduNazwy.ZnalezionoPoszukiwanyKodDzialanie = ZnalezionoPoszukiwanyKodDzialanieEnum.UtworzZamowienieNaIstniejacymObiekcie;
        }
        /// <summary>
        /// Metoda służy do zaznaczenia działania w przypadku użycia zajętego kodu
        /// </summary>
        private void anulujTworzenieZamowieniaRB_CheckStateChanged(object sender, EventArgs e)
        {
            if (anulujTworzenieZamowieniaRB.IsChecked)
                tworzenieKoduNazwy.ZnalezionoPoszukiwanyKodDzialanie = ZnalezionoPoszukiwanyKodDzialanieEnum.AnulujTworzenieZamowienia;
        }

        /// <summary>
        /// Metoda służy do zapisu zdefiniowanego zapytania, po tym jak zostało wykonane jego testowanie
        /// </summary>
        private void zapiszZapytanieBtn_Click(object sender, EventArgs e)
        {
            // Only the in-memory settings object is updated. This handler neither runs nor
            // requires a test, and nothing else in this form writes the query further.
            tworzenieKoduNazwy.Zapytanie = zapytanieSqlTxtBox.Text;
            MessageBox.Show("Zapisano.");
        }
        /// <summary>
        /// Metoda zwraca aktualny zapis zapytania
        /// </summary>
        /// <returns>zapis zapytania</returns>
        public string PobierzAkrualneZapytanie()
        {
            // The caller reads the query from the object being edited. The result is null when
            // there is no such object.
            return tworzenieKoduNazwy?.Zapytanie;
        }
        /// <summary>
        /// Metoda służy do przywracania domyślnego zapytania
        /// </summary>
        private void przywrocDomyslneZapytanieBtn_Click(object sender, EventArgs e)
        {
            (var tworzenieKoduNazwy, var zapytanieStr, var parametry) = pobierzDaneDlaAktualnejKonfiguracji();
            // The settings object returned here is discarded and only the mode's default query is
            // used. The default is written into the edited object at once, without Save. In the
            // content modes it is "", which clears the query.
            this.tworzenieKoduNazwy.Zapytanie = zapytanieStr;
            zapytanieSqlTxtBox.Text = zapytanieStr;
        }
        /// <summary>
        /// Metoda służy do podawania parametrów podczas zapytania
        /// </summary>
        private void parametryRGV_DoubleClick(object sender, EventArgs e)
        {
            // Nothing is inserted when the grid has no selected or current row.
            if (parametryRGV.SelectedRows.Count == 0 || parametryRGV.CurrentRow == null)
                return;

            var nazwaTagu = parametryRGV.CurrentRow.Cells[0].Value;
            // The parameter name is inserted with an @ prefix at the caret. For example, with text
            // "SELECT " and the caret at 7, double-clicking Imie gives "SELECT @Imie".
            zapytanieSqlTxtBox.Text = zapytanieSqlTxtBox.Text.Insert(zapytanieSqlTxtBox.SelectionStart, "@" + nazwaTagu);
        }

        #region Kod generowany przez projektanta
        /// <summary>
        /// Zwalnia używane zasoby
        /// </summary>
        /// <param name="disposing">czy zwalniać zasoby zarządzane</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call, not from the finalizer
            // path, before the base form releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid columns are added in the order name, value, description, and the handlers read
        /// them by index 0 and 1. Only the value column is editable. The form size is fixed to 984
        /// by 567 through equal minimum and maximum sizes.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KonfiguracjaNazwForm));
            this.parametryRGV = new Telerik.WinControls.UI.RadGridView();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.zapytanieSqlTxtBox = new Telerik.WinControls.UI.RadTextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.wynikZapytaniaTxtBox = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pomocTxtBox = new System.Windows.Forms.RichTextBox();
            this.zajetyKodGB = new Telerik.WinControls.UI.RadGroupBox();
            this.anulujTworzenieZamowieniaRB = new Telerik.WinControls.UI.RadRadioButton();
            this.przypiszZamowienieDoZnalezionegoKontrahentaRB = new Telerik.WinControls.UI.RadRadioButton();
            this.dodajNumerDoKoduRB = new Telerik.WinControls.UI.RadRadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.przywrocDomyslneZapytanieBtn = new Telerik.WinControls.UI.RadButton();
            this.zapiszZapytanieBtn = new Telerik.WinControls.UI.RadButton();
            this.testZapytaniaBtn = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.parametryRGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametryRGV.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zapytanieSqlTxtBox)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wynikZapytaniaTxtBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zajetyKodGB)).BeginInit();
            this.zajetyKodGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.anulujTworzenieZamowieniaRB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.przypiszZamowienieDoZnalezionegoKontrahentaRB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dodajNumerDoKoduRB)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.przywrocDomyslneZapytanieBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zapiszZapytanieBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.testZapytaniaBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // parametryRGV
            // 
            this.parametryRGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.parametryRGV.Location = new System.Drawing.Point(2, 18);
            this.parametryRGV.MasterTemplate.AllowAddNewRow = false;
            this.parametryRGV.MasterTemplate.AllowColumnReorder = false;
            this.parametryRGV.MasterTemplate.AllowDeleteRow = false;
            gridViewTextBoxColumn1.HeaderText = "Nazwa Parametru";
            gridViewTextBoxColumn1.Name = "NazwaParametru";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 180;
            gridViewTextBoxColumn2.HeaderText = "Wartość Parametru";
            gridViewTextBoxColumn2.Name = "WartoscParametru";
            gridViewTextBoxColumn2.Width = 200;
            gridViewTextBoxColumn3.HeaderText = "Opis Parametru";
            gridViewTextBoxColumn3.Name = "OpisParametru";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.Width = 200;
            this.parametryRGV.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3});
            this.parametryRGV.MasterTemplate.EnableGrouping = false;
            this.parametryRGV.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.parametryRGV.Name = "parametryRGV";
            this.parametryRGV.Size = new System.Drawing.Size(624, 284);
            this.parametryRGV.TabIndex = 3;
            this.parametryRGV.DoubleClick += new System.EventHandler(this.parametryRGV_DoubleClick);
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox2.Controls.Add(this.zapytanieSqlTxtBox);
            this.radGroupBox2.Controls.Add(this.panel5);
            this.radGroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.radGroupBox2.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.radGroupBox2.HeaderText = "Zapytanie SQL";
            this.radGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Size = new System.Drawing.Size(628, 227);
            this.radGroupBox2.TabIndex = 22;
            this.radGroupBox2.Text = "Zapytanie SQL";
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.radGroupBox2.GetChildAt(0).GetChildAt(1))).GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.radGroupBox2.GetChildAt(0).GetChildAt(1).Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            // 
            // zapytanieSqlTxtBox
            // 
            this.zapytanieSqlTxtBox.AcceptsReturn = true;
            this.zapytanieSqlTxtBox.AutoScroll = true;
            this.zapytanieSqlTxtBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zapytanieSqlTxtBox.Font = new System.Drawing.Font("Segoe UI", 10.25F);
            this.zapytanieSqlTxtBox.Location = new System.Drawing.Point(2, 18);
            this.zapytanieSqlTxtBox.Multiline = true;
            this.zapytanieSqlTxtBox.Name = "zapytanieSqlTxtBox";
            this.zapytanieSqlTxtBox.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.zapytanieSqlTxtBox.RootElement.StretchVertically = true;
            this.zapytanieSqlTxtBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.zapytanieSqlTxtBox.Size = new System.Drawing.Size(624, 177);
            this.zapytanieSqlTxtBox.TabIndex = 5;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.wynikZapytaniaTxtBox);
            this.panel5.Controls.Add(this.radLabel1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(2, 195);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(624, 30);
            this.panel5.TabIndex = 4;
            // 
            // wynikZapytaniaTxtBox
            // 
            this.wynikZapytaniaTxtBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.wynikZapytaniaTxtBox.Location = new System.Drawing.Point(101, 4);
            this.wynikZapytaniaTxtBox.Name = "wynikZapytaniaTxtBox";
            this.wynikZapytaniaTxtBox.ReadOnly = true;
            this.wynikZapytaniaTxtBox.Size = new System.Drawing.Size(520, 20);
            this.wynikZapytaniaTxtBox.TabIndex = 1;
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(9, 8);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(88, 18);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = "Wynik zapytania";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(976, 537);
            this.tableLayoutPanel2.TabIndex = 24;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radGroupBox1);
            this.panel1.Controls.Add(this.radGroupBox2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(628, 531);
            this.panel1.TabIndex = 0;
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.parametryRGV);
            this.radGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGroupBox1.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.radGroupBox1.HeaderText = "Dostępne parametry";
            this.radGroupBox1.Location = new System.Drawing.Point(0, 227);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(628, 304);
            this.radGroupBox1.TabIndex = 23;
            this.radGroupBox1.Text = "Dostępne parametry";
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.radGroupBox1.GetChildAt(0).GetChildAt(1))).GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.radGroupBox1.GetChildAt(0).GetChildAt(1).Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(637, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(336, 531);
            this.panel2.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.pomocTxtBox);
            this.panel3.Controls.Add(this.zajetyKodGB);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(336, 468);
            this.panel3.TabIndex = 0;
            // 
            // pomocTxtBox
            // 
            this.pomocTxtBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pomocTxtBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pomocTxtBox.Font = new System.Drawing.Font("Segoe UI", 10.25F);
            this.pomocTxtBox.Location = new System.Drawing.Point(0, 0);
            this.pomocTxtBox.Name = "pomocTxtBox";
            this.pomocTxtBox.ReadOnly = true;
            this.pomocTxtBox.Size = new System.Drawing.Size(336, 369);
            this.pomocTxtBox.TabIndex = 24;
            this.pomocTxtBox.Text = "";
            // 
            // zajetyKodGB
            // 
            this.zajetyKodGB.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.zajetyKodGB.Controls.Add(this.anulujTworzenieZamowieniaRB);
            this.zajetyKodGB.Controls.Add(this.przypiszZamowienieDoZnalezionegoKontrahentaRB);
            this.zajetyKodGB.Controls.Add(this.dodajNumerDoKoduRB);
            this.zajetyKodGB.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.zajetyKodGB.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.zajetyKodGB.HeaderText = "Działanie w przypadku zajętego kodu";
            this.zajetyKodGB.Location = new System.Drawing.Point(0, 369);
            this.zajetyKodGB.Name = "zajetyKodGB";
            this.zajetyKodGB.Size = new System.Drawing.Size(336, 99);
            this.zajetyKodGB.TabIndex = 23;
            this.zajetyKodGB.Text = "Działanie w przypadku zajętego kodu";
            ((Telerik.WinControls.UI.GroupBoxHeader)(this.zajetyKodGB.GetChildAt(0).GetChildAt(1))).GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.zajetyKodGB.GetChildAt(0).GetChildAt(1).Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            // 
            // anulujTworzenieZamowieniaRB
            // 
            this.anulujTworzenieZamowieniaRB.Location = new System.Drawing.Point(11, 70);
            this.anulujTworzenieZamowieniaRB.Name = "anulujTworzenieZamowieniaRB";
            this.anulujTworzenieZamowieniaRB.Size = new System.Drawing.Size(166, 18);
            this.anulujTworzenieZamowieniaRB.TabIndex = 0;
            this.anulujTworzenieZamowieniaRB.Text = "Anuluj tworzenie zamówienia";
            this.anulujTworzenieZamowieniaRB.CheckStateChanged += new System.EventHandler(this.anulujTworzenieZamowieniaRB_CheckStateChanged);
            // 
            // przypiszZamowienieDoZnalezionegoKontrahentaRB
            // 
            this.przypiszZamowienieDoZnalezionegoKontrahentaRB.Location = new System.Drawing.Point(11, 46);
            this.przypiszZamowienieDoZnalezionegoKontrahentaRB.Name = "przypiszZamowienieDoZnalezionegoKontrahentaRB";
            this.przypiszZamowienieDoZnalezionegoKontrahentaRB.Size = new System.Drawing.Size(272, 18);
            this.przypiszZamowienieDoZnalezionegoKontrahentaRB.TabIndex = 0;
            this.przypiszZamowienieDoZnalezionegoKontrahentaRB.Text = "Przypisz zamówienie do znalezionego kontrahenta";
            this.przypiszZamowienieDoZnalezionegoKontrahentaRB.CheckStateChanged += new System.EventHandler(this.przypiszZamowienieDoZnalezionegoKontrahentaRB_CheckStateChanged);
            // 
            // dodajNumerDoKoduRB
            // 
            this.dodajNumerDoKoduRB.Location = new System.Drawing.Point(11, 22);
            this.dodajNumerDoKoduRB.Name = "dodajNumerDoKoduRB";
            this.dodajNumerDoKoduRB.Size = new System.Drawing.Size(169, 18);
            this.dodajNumerDoKoduRB.TabIndex = 0;
            this.dodajNumerDoKoduRB.Text = "Dodaj numer kolejny do kodu";
            this.dodajNumerDoKoduRB.CheckStateChanged += new System.EventHandler(this.dodajNumerDoKoduRB_CheckStateChanged);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.przywrocDomyslneZapytanieBtn);
            this.panel4.Controls.Add(this.zapiszZapytanieBtn);
            this.panel4.Controls.Add(this.testZapytaniaBtn);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 468);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(336, 63);
            this.panel4.TabIndex = 1;
            // 
            // przywrocDomyslneZapytanieBtn
            // 
            this.przywrocDomyslneZapytanieBtn.Location = new System.Drawing.Point(225, 6);
            this.przywrocDomyslneZapytanieBtn.Name = "przywrocDomyslneZapytanieBtn";
            this.przywrocDomyslneZapytanieBtn.Size = new System.Drawing.Size(107, 50);
            this.przywrocDomyslneZapytanieBtn.TabIndex = 29;
            this.przywrocDomyslneZapytanieBtn.Text = "Przywróć domyślne\r\nzapytanie";
            this.przywrocDomyslneZapytanieBtn.Click += new System.EventHandler(this.przywrocDomyslneZapytanieBtn_Click);
            // 
            // zapiszZapytanieBtn
            // 
            this.zapiszZapytanieBtn.Location = new System.Drawing.Point(114, 6);
            this.zapiszZapytanieBtn.Name = "zapiszZapytanieBtn";
            this.zapiszZapytanieBtn.Size = new System.Drawing.Size(107, 50);
            this.zapiszZapytanieBtn.TabIndex = 28;
            this.zapiszZapytanieBtn.Text = "Zapisz zapytanie";
            this.zapiszZapytanieBtn.Click += new System.EventHandler(this.zapiszZapytanieBtn_Click);
            // 
            // testZapytaniaBtn
            // 
            this.testZapytaniaBtn.Location = new System.Drawing.Point(3, 6);
            this.testZapytaniaBtn.Name = "testZapytaniaBtn";
            this.testZapytaniaBtn.Size = new System.Drawing.Size(107, 50);
            this.testZapytaniaBtn.TabIndex = 27;
            this.testZapytaniaBtn.Text = "Test zapytania";
            this.testZapytaniaBtn.Click += new System.EventHandler(this.testZapytaniaBtn_Click);
            // 
            // KonfiguracjaNazwForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(233, 240, 249);
            this.ClientSize = new System.Drawing.Size(976, 537);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(984, 567);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(984, 567);
            this.Name = "KonfiguracjaNazwForm";
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.MaxSize = new System.Drawing.Size(984, 567);
            this.RootElement.MinSize = new System.Drawing.Size(984, 567);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "KonfiguracjaNazwForm";
            ((System.ComponentModel.ISupportInitialize)(this.parametryRGV.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametryRGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            this.radGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zapytanieSqlTxtBox)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wynikZapytaniaTxtBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zajetyKodGB)).EndInit();
            this.zajetyKodGB.ResumeLayout(false);
            this.zajetyKodGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.anulujTworzenieZamowieniaRB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.przypiszZamowienieDoZnalezionegoKontrahentaRB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dodajNumerDoKoduRB)).EndInit();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.przywrocDomyslneZapytanieBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zapiszZapytanieBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.testZapytaniaBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
