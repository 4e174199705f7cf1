/*
 * Exercises the main window's transfer buttons and their configuration dialogs against an ERP
 * database and the shop API. Each test seeds ERP rows through Sql or shop data through Api, then
 * opens a dialog with Kliknij and a callback that fills it. It then presses a transfer button and
 * checks the shop data, the sync tables and the settings object s. Several callbacks return false
 * while their dialog has not finished loading and true once it is filled. The list bledy collects
 * errors, so most tests end by asserting it is empty.
 */
using Integrator_eCommerce;
using Models.Zdjecie;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

namespace Towary.Tests
{
    public partial class TowaryTests
    {
        [Fact]
        public void PrzesylanieTowarow_ZFiltremKodu_ZeStawkaVatIPolamiZKonfiguracji()
        {
            TowarErp("SOK1", "Sok");
            TowarErp("WODA1", "Woda");
            Api("addInventoryCategory", new { inventory_id = 1, name = "Napoje", parent_id = 0 });
            // Maps the shop VAT rate 23 into the VAT pairing grid, so the product sent later
            // carries tax_rate 23.
            Kliknij("konfiguracjaStawkiVatBtn", f => UstawKomorke(f, "stawkiVatRGV", "ShopStawkaString", "23"));
            Kliknij("konfiguracjaPrzesylaniaTowarowBtn", f =>
            {
                // The new-product group list stays disabled until the dialog has loaded. The
                // callback returns false until then, so the checkboxes are only set on a ready
                // form.
                if (!Znajdz<RadDropDownList>(f, "PrzesTowGrupaNowegoTowaruCB").Enabled) return false;
                Znajdz<RadCheckBox>(f, "PrzesTowTworzenieKodChB").Checked = true;
                Znajdz<RadCheckBox>(f, "PrzesTowTworzenieStawkaVatChB").Checked = true;
                return true;
            });
            // The code filter SOK leaves out WODA1, so the shop ends up with SOK1 alone.
            Znajdz<Control>(okno, "PrzesTowarowFiltrKoduTxtBox").Text = "SOK";

            Kliknij("przesylanieTowarowBtn");

            Assert.Equal(new[] { "SOK1" }, SkuWSklepie());
            // The single product's shop id is the name of the first property under products.
            int id = int.Parse(((Newtonsoft.Json.Linq.JProperty)Api("getInventoryProductsList", new { inventory_id = 1 })["products"].First).Name);
            Assert.Equal(23m, (decimal)DaneProduktu(id)["tax_rate"]);
            Assert.Empty(bledy);
        }

        [Fact]
        public void PrzesylanieCen_ZFiltremKodu_WedlugParowaniaCenZKonfiguracji()
        {
            int sok = TowarSparowany("SOK1", "Sok");
            TowarSparowany("WODA1", "Woda");
            Sql(baza, "INSERT INTO CDN.DefCeny (DfC_Nazwa, DfC_LP) VALUES ('Hurtowa', 2)");
            // The rows for goods 1 and 2 rely on SOK1 and WODA1 having been created in that order.
            // List 1 holds 20, and list 2, the Hurtowa list, holds 12.3456.
            Sql(baza, "INSERT INTO CDN.TwrCeny (TwC_TwrID, TwC_TwCNumer, TwC_Typ, TwC_Wartosc) VALUES (1, 1, 2, 20), (1, 2, 2, 12.3456), (2, 2, 2, 3)");
            // Choosing Hurtowa pairs shop price 1 with ERP list number 2, which the query below
            // checks.
            Kliknij("konfiguracjaCenBtn", f => WybierzWKomorce(f, "cenyRGV", "ErpId", "Hurtowa"));
            Assert.Equal(2, Convert.ToInt32(Sql(baza, "SELECT EC_ErpID FROM norbeza.CtiECommerceCenySparowane WHERE EC_ShopID = 1")));
            Znajdz<Control>(okno, "PrzesTowarowFiltrKoduTxtBox").Text = "SOK";

            Kliknij("przesylanieCenBtn");

            // Only the paired list's value is sent, rounded to two places: 12.3456 becomes 12.35.
            // The code filter keeps the price sync table at one row.
            Assert.Equal(12.35m, (decimal)DaneProduktu(sok)["prices"]["1"]);
            Assert.Equal(1, Ile("norbeza.CtiECommerceSynchroTwrCeny"));
            Assert.Empty(bledy);
        }

        [Fact]
        public void PrzesylanieStanow_ZFiltremNazwy_WedlugParowaniaMagazynowZKonfiguracji()
        {
            int sok = TowarSparowany("SOK1", "Sok");
            int woda = TowarSparowany("WODA1", "Woda");
            // Quantities for warehouse 1, dated yesterday: 7 for SOK1 and 4 for WODA1.
            Sql(baza, "INSERT INTO CDN.TwrIlosci (TwI_TwrId, TwI_MagId, TwI_Data, TwI_Ilosc) VALUES (1, 1, @p0, 7), (2, 1, @p0, 4)", DateTime.Today.AddDays(-1));
            Kliknij("konfiguracjaMagazynowBtn", f => WybierzWKomorce(f, "magazynyRGV", "ErpId", "MAGAZYN"));
            Assert.Equal(1, Convert.ToInt32(Sql(baza, "SELECT EM_ErpID FROM norbeza.CtiECommerceMagazynySparowane")));
            string pokazany = null;
            // Reopening the dialog waits for the grid to load, then reads the paired warehouse's
            // shown name to check the pairing is displayed as saved.
            Kliknij("konfiguracjaMagazynowBtn", f => Zaladowana(f, "magazynyRGV") && (pokazany = (string)Komorki(f, "magazynyRGV").Rows[0].Cells["ErpId"].FormattedValue) != null);
            Assert.Equal("MAGAZYN", pokazany);
            // The name filter Wo matches only Woda, so SOK1 gets no bl_1 stock while WODA1 gets 4.
            Znajdz<Control>(okno, "PrzesTowarowFiltrNazwyTxtBox").Text = "Wo";

            Kliknij("przesylanieStanowMagazynowychBtn");

            Assert.Equal(4m, (decimal)DaneProduktu(woda)["stock"]["bl_1"]);
            Assert.Null(DaneProduktu(sok)["stock"]?["bl_1"]);
            Assert.Empty(bledy);
        }

        [Fact]
        public void PobieranieTowarow_TworzyKartotekeWErp_WedlugKonfiguracji()
        {
            ProduktSklepu("NOWY1", "Nowy towar");
            Kliknij("konfiguracjaPobieraniaTowarowBtn", f =>
            {
                // The unit list is empty until it loads. Index 0 is then the first unit, which the
                // assertion below expects to be szt.
                if (Znajdz<RadDropDownList>(f, "PobTowarowDomyslnaJmCB").Items.Count == 0) return false;
                Znajdz<RadCheckBox>(f, "PobTowarowKodChB").Checked = true;
                Znajdz<RadCheckBox>(f, "PobTowarowNazwaChB").Checked = true;
                Znajdz<RadDropDownList>(f, "PobTowarowDomyslnaJmCB").SelectedIndex = 0;
                Znajdz<RadCheckBox>(f, "PobTowarowAktualizujIstniejaceKartotekiChB").Checked = Znajdz<RadCheckBox>(f, "PobTowarowAktualizujDomyslnaJmChB").Checked = true;
                return true;
            });
            Assert.Equal("szt.", s.PobTowarowDomyslnaJm);

            Kliknij("pobierzTowaryBtn");

            Assert.Equal("Nowy towar", Sql(baza, "SELECT Twr_Nazwa FROM CDN.Towary WHERE Twr_Kod = 'NOWY1'"));
            // One row in the goods sync table ties the new ERP card to the shop product.
            Assert.Equal(1, Ile("norbeza.CtiECommerceSynchroTowary"));
            // The unit's "Aktualizuj" box is shown as kept and brings the default unit onto the existing card.
            bool zapamietane = false;
            // The trailing or true makes the callback succeed once the list has loaded, whatever
            // the checkbox shows, while still recording the box's state.
            Kliknij("konfiguracjaPobieraniaTowarowBtn", f => Znajdz<RadDropDownList>(f, "PobTowarowDomyslnaJmCB").Items.Count > 0 && ((zapamietane = Znajdz<RadCheckBox>(f, "PobTowarowAktualizujDomyslnaJmChB").Checked) || true));
            Assert.True(zapamietane);
            // Every card's unit is changed to kg and the goods are downloaded again. This checks
            // that the update flags put the default unit szt. back on the existing card.
            Sql(baza, "UPDATE CDN.Towary SET Twr_JM = 'kg'");
            Kliknij("pobierzTowaryBtn");
            Assert.Equal("szt.", Sql(baza, "SELECT Twr_JM FROM CDN.Towary WHERE Twr_Kod = 'NOWY1'"));
            Assert.Empty(bledy);
        }

        [Fact]
        public void PozostaleKonfiguracje_OtwierajaSieIZapisujaWybor()
        {
            // One attribute definition is added and the export list is emptied, and the assertion
            // below expects the chosen attribute as id 1.
            Sql(baza, "INSERT INTO CDN.DefAtrybuty (DeA_Kod, DeA_Typ, DeA_Format) VALUES ('KOLOR', 1, 1)");
            s.PrzesTowAtrybutyExportList = new System.Collections.Generic.List<int>();
            Api("addInventoryCategory", new { inventory_id = 1, name = "Napoje", parent_id = 0 });
            bool otwarte = false, wybrane = false, pokazane = false;
            // The callback runs for both the goods dialog and the attribute picker opened from it.
            // In the picker it ticks Wybrany, while the goods dialog keeps returning wybrane, so
            // it is accepted only after the picker has been handled.
            Kliknij("konfiguracjaPrzesylaniaTowarowBtn", f =>
            {
                if (!(f is KonfiguracjaPrzesylaniaTowarowForm))
                    return wybrane = UstawKomorke(f, "atrybutyRGV", "Wybrany", true);
                // The radio clicks and the deferred picker click happen only on the first call,
                // because the callback can run again while the picker is pending.
                if (!otwarte)
                {
                    Znajdz<RadRadioButton>(f, "PrzesTowOpisTowaruPoleOpisRB").PerformClick();
                    Znajdz<RadRadioButton>(f, "PrzesTowOpisTowaruWpisESklepRB").PerformClick();
                    // Clicking the second description option must uncheck the first, and
                    // OPIS_SKLEPU is the choice saved.
                    pokazane = Znajdz<RadRadioButton>(f, "PrzesTowOpisTowaruWpisESklepRB").IsChecked && !Znajdz<RadRadioButton>(f, "PrzesTowOpisTowaruPoleOpisRB").IsChecked;
                    Pozniej(Znajdz<Control>(f, "wyborWysylanychAtrybutowBtn"));
                }
                otwarte = true;
                return wybrane;
            });
            Assert.Equal(new[] { 1 }, s.PrzesTowAtrybutyExportList);
            Assert.Equal(Utilities.PrzesTowZrodloOpisuEnum.OPIS_SKLEPU, s.PrzesTowOpisTowaru);
            Assert.True(pokazane);

            Kliknij("konfiguracjaWariantowBtn", f => (Znajdz<RadCheckBox>(f, "WariantyWysylajTwrWariantoweChB").Checked = true));
            Assert.True(s.WariantyWysylajTwrWariantowe);

            s.KonfZdjeciaPodmianaZnakowList = new System.Collections.Generic.List<Models.PodmianaZnaku>();
            // The flags are reset so the photo dialog follows the same two-form pattern as the
            // goods dialog.
            otwarte = wybrane = pokazane = false;
            Kliknij("konfiguracjaZdjecBtn", f =>
            {
                if (!(f is KonfiguracjaZrodlaZdjecForm))
                {
                    // In the character-swap form, one slash-to-underscore rule is added, giving
                    // the single entry asserted below.
                    Znajdz<Control>(f, "zeZnakuTxtBox").Text = "/";
                    Znajdz<Control>(f, "naZnakTxtBox").Text = "_";
                    Znajdz<Button>(f, "dodajPodmianeBtn").PerformClick();
                    return wybrane = true;
                }
                if (!otwarte)
                {
                    Znajdz<RadRadioButton>(f, "KonfZdjeciaZrodloFolderRB").PerformClick();
                    // Optima's photo readers serve attributes, not attachments.
                    pokazane = Znajdz<RadRadioButton>(f, "KonfZdjeciaZrodloFolderRB").IsChecked && Znajdz<RadRadioButton>(f, "KonfZdjeciaZrodloAtrybutRB").Visible && !Znajdz<RadRadioButton>(f, "KonfZdjeciaZrodloZalacznikRB").Visible;
                    // The folder path typed here is the one later saved to
                    // KonfZdjeciaSciezkaFolderu.
                    Znajdz<Control>(f, "KonfZdjeciaSciezkaFolderuTxtBox").Text = folder;
                    Pozniej(Znajdz<Control>(f, "konfigPodmianyZnakowBtn"));
                }
                otwarte = true;
                return wybrane;
            });
            Assert.Equal(ZrodloZdjecEnum.Folder, s.KonfZdjeciaZrodlo);
            Assert.True(pokazane);
            Assert.Equal(folder, s.KonfZdjeciaSciezkaFolderu);
            Assert.Single(s.KonfZdjeciaPodmianaZnakowList);

            Kliknij("konfRaportowaniaEmailBtn", f =>
            {
                Znajdz<Control>(f, "WysylkaEmailHostTxtBox").Text = "smtp.firma.pl";
                // The callback returns the checkbox's new value, true, so the dialog is accepted
                // after one pass.
                return (Znajdz<RadCheckBox>(f, "RaportowanieEmaiImportZamowienChB").Checked = true);
            });
            Assert.Equal("smtp.firma.pl", s.WysylkaEmailHost);
            Assert.True(s.RaportowanieEmaiImportZamowien);
            Assert.Empty(bledy);
        }

        [Fact]
        public void PustyToken_PokazujeBlad_IOdblokowujeZakladki()
        {
            // An empty token stops the transfer with one error. The status label ends with the
            // error count, and the tabs are enabled again after the failed run.
            s.ShopApiToken = "";
            Kliknij("przesylanieTowarowBtn");
            Assert.EndsWith("(Błędy: 1)", Znajdz<StatusStrip>(okno, "statusSS").Items["postepLbl"].Text);
            Assert.Contains(bledy, x => x.StartsWith("Proszę uzupełnić token."));
            Assert.True(Znajdz<TabControl>(okno, "zakladkiTC").Enabled);
        }
    }
}
