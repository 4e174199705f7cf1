/*
 * Sends print requests through the static methods of OptimaWydrukiKlient to the server at
 * Serwery.SerwerWydrukow and reads the files that come back. Dane fills a request for either ERP
 * system with the same template, source, format and filter. Each test varies the system, output
 * path, password or variables. Plain, serial and report-file prints are covered, along with the
 * server's password error passed back as an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OptimaWydrukiCommon;
using Xunit;
using Klient = OptimaWydrukiKlient.OptimaWydrukiKlient;

namespace Wydruki.Tests
{
    /// <summary>Print jobs sent through the client to the print server the build puts beside the program.</summary>
    [Collection("Serwery")]
    public class SerwerWydrukowTests
    {
        private readonly Serwery _serwery;
        public SerwerWydrukowTests(Serwery serwery) { _serwery = serwery; }

        /// <summary>
        /// API_Firma takes the fixture's XL or Optima database name to match the system, and the
        /// other fields are the same for both.
        /// </summary>
        private DaneDoWydrukuAPI Dane(SystemERP system) => new DaneDoWydrukuAPI
        {
            System = system,
            API_User = "ADMIN",
            API_Haslo = "tajne",
            API_Firma = system == SystemERP.XL ? _serwery.XL : _serwery.Optima,
            WydrukID = 7,
            ZrodloID = 3,
            FormatID = 2,
            WydrukStandardowy = true,
            FiltrAplikacji = "TrN_TrNID = 12"
        };

        [Fact]
        public void WykonajWydruk_Optima_ZwracaPdfZeZmiennymi()
        {
            var dane = Dane(SystemERP.Optima);
            // Each variable is reported with a type for its value: the decimal as DecimalNumber
            // and the string as Text. The asserted output has Zamówienie without its accent.
            dane.ZmienneDynamiczne = new Dictionary<string, object> { { "Kwota", 12.5m }, { "Opis", "Zamówienie 5" } };

            var pdf = File.ReadAllText(Klient.WykonajWydruk(dane, Serwery.SerwerWydrukow));

            Assert.StartsWith("%PDF", pdf);
            Assert.Contains("Wydruk standardowy 7", pdf);
            Assert.Contains("Filtr TrN_TrNID = 12", pdf);
            Assert.Contains("Zmienna Kwota [DecimalNumber] = 12.5", pdf);
            Assert.Contains("Zmienna Opis [Text] = Zamowienie 5", pdf);
        }

        [Fact]
        public void WykonajWydrukSeryjny_Optima_ZwracaPlikiWKataloguWyniku()
        {
            var dane = Dane(SystemERP.Optima);
            // For the serial print, OutputPath is a directory, and the one file returned must sit
            // directly in it.
            dane.OutputPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

            var pliki = Klient.WykonajWydrukSeryjny(dane, Serwery.SerwerWydrukow);

            var plik = Assert.Single(pliki);
            Assert.Equal(dane.OutputPath, Path.GetDirectoryName(plik));
            Assert.Contains("Wydruk standardowy 7", File.ReadAllText(plik));
        }

        [Fact]
        public void WykonajWydruk_XL_ZwracaPdfWSciezceDocelowej()
        {
            var dane = Dane(SystemERP.XL);
            // For XL, OutputPath is the target file, and the client returns that same path.
            dane.OutputPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");

            Assert.Equal(dane.OutputPath, Klient.WykonajWydruk(dane, Serwery.SerwerWydrukow));
            Assert.Contains("Wydruk 7 zrodlo 3 format 2 filtr TrN_TrNID = 12", File.ReadAllText(dane.OutputPath));
        }

        [Fact]
        public void WykonajWydruk_BledneHaslo_RzucaBladSerwera()
        {
            var xl = Dane(SystemERP.XL);
            xl.API_Haslo = "zle";
            var optima = Dane(SystemERP.Optima);
            optima.API_Haslo = "zle";

            // The two systems word the error differently, so each message is checked separately.
            Assert.Contains("nieprawidłowe hasło", Assert.Throws<Exception>(() => Klient.WykonajWydruk(xl, Serwery.SerwerWydrukow)).Message);
            Assert.Contains("Nieprawidłowe hasło operatora ADMIN", Assert.Throws<Exception>(() => Klient.WykonajWydruk(optima, Serwery.SerwerWydrukow)).Message);
        }

        [Fact]
        public void WykonajWydrukCrystal_ZwracaPdfZParametramiILogowaniem()
        {
            var raport = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".rpt");
            // The template is a text file naming a parameter and a table. The output reports the
            // parameter's value and the SQL server, database and user used for that table.
            File.WriteAllText(raport, "Parametr: NrDok StringField\nTabela: TraNag\n");
            var dane = new DaneDoWydrukuCrystal
            {
                ReportPath = raport,
                ResultPath = Path.ChangeExtension(raport, ".pdf"),
                MSSQL_Server = _serwery.SerwerSql,
                MSSQL_User = "sa",
                MSSQL_Password = Serwery.Haslo,
                MSSQL_Database = _serwery.Optima,
                WartosciParametrow = { { "NrDok", "FS/1/2024" } }
            };

            Assert.Equal(dane.ResultPath, Klient.WykonajWydrukCrystal(dane, Serwery.SerwerWydrukow));
            var pdf = File.ReadAllText(dane.ResultPath);
            Assert.Contains("Parametr NrDok = FS/1/2024", pdf);
            Assert.Contains($"Tabela TraNag: serwer {_serwery.SerwerSql}, baza {_serwery.Optima}, uzytkownik sa", pdf);
        }
    }
}
