// Stand-in for Optima's print engine (Common.Logic.dll): the print object and the export device
// settings the print server sets through reflection. The layouts live in the ERP and are not
// rendered: a print exports a one-page PDF listing the print, its filter, copies and variables.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Optima.Common.Logic.DynamicParametersLanguage;
using PdfStandIn;

namespace Optima.Common.Logic.DynamicParametersLanguage
{
    public enum DynamicVariableValueType { None, Text, IntegerNumber, DecimalNumber, Boolean, Date }

    public class DynamicVariable
    {
        public string Name { get; set; }
        public object Value { get; set; }
        public DynamicVariableValueType ValueType { get; set; }
    }
}

namespace Optima.Common.Logic.Wydruki
{
    public enum UrzadzenieWydrukuFormatEksportu { PortableDocFormat, RichTextFormat, Excel }
    public enum UrzadzenieWydrukuTyp { Drukarka, PlikEksp }
    public enum UrzadzenieWydrukuTypKataloguEksp { Domyslny, Podany }

    public class UrzadzenieWydrukuParametryPlikuEksp
    {
        public UrzadzenieWydrukuFormatEksportu Format { get; set; }
        public UrzadzenieWydrukuTypKataloguEksp TypKatalogu { get; set; }
        public string Katalog { get; set; }
    }

    public class UrzadzenieWydrukuParametry
    {
        public UrzadzenieWydrukuParametryPlikuEksp ParametryPlikuEksp { get; set; }
    }

    public class UrzadzenieWydruku
    {
        public UrzadzenieWydrukuTyp TypUrzadzenia { get; set; }
        public UrzadzenieWydrukuParametry ParametryUrzadzenia { get; set; }
    }

    public class Wydruk
    {
        private readonly bool _standardowy;
        private readonly int _id;
        public string FiltrAplikacji { get; set; }
        public short IloscKopii { get; set; } = 1;
        public List<string> WyeksportowanePlikiWynikowePodwydrukow { get; private set; }

        public Wydruk(bool standardowy, int id)
        {
            _standardowy = standardowy;
            _id = id;
        }

        /// <summary>
        /// Runs the print on a device; only export to files is served. The exported files are
        /// listed in WyeksportowanePlikiWynikowePodwydrukow.
        /// </summary>
        public void Wykonaj(UrzadzenieWydruku urzadzenie, Dictionary<string, DynamicVariable> zmienne = null)
        {
            if (urzadzenie.TypUrzadzenia != UrzadzenieWydrukuTyp.PlikEksp)
                throw new NotSupportedException("Zastępcza Optima drukuje tylko do pliku.");
            var eksport = urzadzenie.ParametryUrzadzenia.ParametryPlikuEksp;
            var katalog = eksport.TypKatalogu == UrzadzenieWydrukuTypKataloguEksp.Podany ? eksport.Katalog : Path.GetTempPath();
            var plik = Path.Combine(katalog, $"Wydruk {_id} {DateTime.Now:yyyyMMdd HHmmss fff}.pdf");
            EksportujDoPliku(eksport.Format, plik, zmienne);
            WyeksportowanePlikiWynikowePodwydrukow = new List<string> { plik };
        }

        /// <summary>
        /// Shows the print: exported to a temporary PDF opened in the system's viewer.
        /// </summary>
        public void Podgladaj(Dictionary<string, DynamicVariable> zmienne = null)
        {
            var plik = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            EksportujDoPliku(UrzadzenieWydrukuFormatEksportu.PortableDocFormat, plik, zmienne);
            System.Diagnostics.Process.Start(plik);
        }

        public void EksportujDoPliku(UrzadzenieWydrukuFormatEksportu format, string plik, Dictionary<string, DynamicVariable> zmienne = null)
        {
            if (format != UrzadzenieWydrukuFormatEksportu.PortableDocFormat)
                throw new NotSupportedException("Zastępcza Optima eksportuje tylko do PDF.");
            var linie = new List<string>
            {
                $"Wydruk {(_standardowy ? "standardowy" : "wlasny")} {_id}",
                "Filtr " + FiltrAplikacji,
                "Kopie " + IloscKopii
            };
            if (zmienne != null)
                linie.AddRange(zmienne.Values.Select(z => string.Format(CultureInfo.InvariantCulture, "Zmienna {0} [{1}] = {2}", z.Name, z.ValueType, z.Value)));
            PlikPdf.Zapisz(plik, linie);
        }
    }
}
