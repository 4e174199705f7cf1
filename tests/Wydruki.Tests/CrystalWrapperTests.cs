/*
 * Checks the report-template store of SimpleWydrukiConfigurator on the SQL server from the shared
 * Serwery fixture. Zapisz saves a template and one parameter through SaveData. The tests then read
 * it back by id, pick it in ListaWydrukowForm, or run it to a file with WykonajWydruk. In that
 * run, the @ID macro value is put into the export name, the parameter value and the SQL filter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CrystalWrapper;
using CrystalWrapper.Forms;
using OptimaWydrukiCommon;
using Telerik.WinControls.UI;
using Xunit;

namespace Wydruki.Tests
{
    /// <summary>Report templates kept in the configurator's SQL tables, chosen from its list and run to PDF.</summary>
    [Collection("Serwery")]
    public class CrystalWrapperTests
    {
        private readonly SimpleWydrukiConfigurator _config;

        public CrystalWrapperTests(Serwery serwery)
        {
            // The configurator knows a single document type, Faktura, with one numeric macro @ID.
            var typy = new List<TypDokumentu> { new TypDokumentu(1, "Faktura", new List<Macro> { new Macro("@ID", "Id dokumentu", MacroType.Number) }) };
            _config = new SimpleWydrukiConfigurator(serwery.SerwerSql, "sa", Serwery.Haslo, serwery.Optima, false, typy, "WydrukiCrystal", "WydrukiCrystalParametry");
        }

        private WydrukCrystal Zapisz()
        {
            // A fresh Guid in the name keeps templates from different tests apart in the shared
            // tables.
            var wydruk = new WydrukCrystal
            {
                Nazwa = "Faktura " + Guid.NewGuid().ToString("N"),
                Base64 = Convert.ToBase64String(Encoding.UTF8.GetBytes("Parametr: NrDok StringField\nTabela: TraNag\n")),
                NazwaPliku = "faktura.rpt",
                TypDokumentuNazwa = "Faktura",
                FiltrSQL = "{TraNag.TrN_TrNID} = @ID",
                EksportNazwa = "Faktura @ID"
            };
            // The template is saved first because the parameter refers to the ID it is given.
            wydruk.SaveData(_config);
            new ParametrWydruku { WydrukID = wydruk.ID, Nazwa = "NrDok", Wartosc = "FS/@ID/2024" }.SaveData(_config);
            return wydruk;
        }

        [Fact]
        public void SaveData_SzablonZParametremWracaZTabel()
        {
            var wydruk = Zapisz();

            var wczytany = _config.GetWydrukByID(wydruk.ID);

            Assert.Equal(wydruk.Nazwa, wczytany.Nazwa);
            Assert.Equal(wydruk.Base64, wczytany.Base64);
            Assert.Equal("{TraNag.TrN_TrNID} = @ID", wczytany.FiltrSQL);
            var parametr = Assert.Single(wczytany.Parametry);
            Assert.Equal("FS/@ID/2024", parametr.Wartosc);
            Assert.Equal(wydruk.Nazwa, _config.GetDictionaryWydrukow()[wydruk.ID]);
        }

        [Fact]
        public void ListaWydrukow_WyborWiersza_ZwracaIdSzablonu()
        {
            var wydruk = Zapisz();
            using (var form = new ListaWydrukowForm(_config, true))
            {
                form.Show();
                var grid = (RadGridView)form.Controls.Find("gridWydruki", true).Single();
                // The row is matched by its ID cell, because other templates saved to the same
                // tables can also appear in the grid.
                grid.CurrentRow = grid.Rows.Single(r => Convert.ToInt32(r.Cells["ID"].Value) == wydruk.ID);

                ((Button)form.Controls.Find("buttonChoose", true).Single()).PerformClick();

                Assert.Equal(DialogResult.Yes, form.DialogResult);
                Assert.Equal(wydruk.ID, form.ResultID);
            }
        }

        [Fact]
        public void WykonajWydruk_SzablonZMakrem_EksportujePdf()
        {
            var wydruk = Zapisz();

            // With @ID = 12, EksportNazwa becomes Faktura 12 and gets a .pdf extension, NrDok
            // becomes FS/12/2024, and the filter compares TrN_TrNID to 12.
            var wynik = _config.WykonajWydruk(wydruk.ID, TrybWydruku.Plik, new Dictionary<string, string> { { "@ID", "12" } });

            Assert.Equal("Faktura 12.pdf", Path.GetFileName(wynik.Item1));
            var pdf = File.ReadAllText(wynik.Item1);
            Assert.Contains("Parametr NrDok = FS/12/2024", pdf);
            Assert.Contains("Filtr {TraNag.TrN_TrNID} = 12", pdf);
        }
    }
}
