using ApiBuilder.Builders;
using ApiBuilder.Results;
using ApiNORBEZA.Slowniki;
using System;
using System.Globalization;

namespace OptimaApiBuilder
{
    public class APITowar : BaseTowarBuilder
    {
        /// <summary>
        /// Obiekt aktualnie edytowanego/tworzonego produktu.
        /// </summary>
        private dynamic Towar = null;

        /// <summary>
        /// Obiekt aktualnie edytowanego/tworzonego produktu.
        /// </summary>
        public override object _Towar
        {
            get { return Towar; }
        }

        /// <summary>
        /// Obiekt zawierający produkty wszystkie produkty w bazie.
        /// </summary>
        private dynamic Towary = null;

        /// <summary>
        /// Konstruktor dobudowania towaru
        /// </summary>
        /// <param name="logowanie"></param>
        public APITowar(BaseLogowanieBuilder logowanie) : base(logowanie) { }

        /// <summary>
        /// Tworzy nowy obiekt towaru i umieszcza go w przygotowanej sesji.
        /// Dostęp do towaru realizowany jest poprzez właściwość <see cref="_Towar" />.
        /// </summary>
        public override BaseTowarBuilder WykreujNowyTowar()
        {
            UtworzNowaSesje();

            // Each new product gets its own fresh Towary collection in the session opened just
            // above; the record exists only in that session until Zapisz saves it.
            Towary = Sesja.CreateObject("CDN.Towary", null);
            Towar = Towary.AddNew(null);

            return this;
        }

        /// <summary>
        /// Inicjuje proces modyfikacji produktu o wskazanym kodzie. 
        /// </summary>
        /// <param name="kod">Unikalny kod produktu.</param>
        /// <returns>Obiekt budujący definicję produktu</returns>
        public override BaseTowarBuilder ModyfikujTowar(string kod)
        {
            UtworzNowaSesje();

            Towar = this.ZnajdzTowarWgKodu(kod);
            return this;
        }

        /// <summary>
        /// Inicjuje proces modyfikacji produktu o wskazanym kodzie. 
        /// </summary>
        /// <param name="id">Id produktu</param>
        /// <returns>Obiekt budujący definicję produktu</returns>
        public override BaseTowarBuilder ModyfikujTowar(int id)
        {
            UtworzNowaSesje();

            Towar = this.ZnajdzTowarWgID(id);
            return this;
        }

        /// <summary>
        /// Finalizuje proces tworzenie/modyfikacji produktu w systemie ERP.
        /// </summary>
        /// <returns>Wynik operacji.</returns>
        public override TowarResult Zapisz()
        {
            this.ZapiszSesje();
            TowarResult result = new TowarResult();
            // ID and Kod are read after the save, so a newly created product returns the
            // identifier assigned during saving.
            result.Twr_Id = Towar.ID;
            result.Twr_Kod = Towar.Kod;
            return result;
        }

        ///<summary>
        /// Wyszukiwanie produktu w bazie na podstawie jego identyfikatora.
        ///</summary>
        private object ZnajdzTowarWgID(int id)
        {
            try
            {
                Towary = Sesja.CreateObject("CDN.Towary", null);
                // A failed lookup is turned into null here. Callers must check _Towar before
                // setting fields, because every setter dereferences it.
                Towar = Towary[String.Format("Twr_TwrId={0}", id)];
            }
            catch (Exception)
            {
                Towar = null;
            }
            return Towar;
        }

        /// <summary>
        /// Wyszukiwanie produktu w bazie na podstawie jego kodu.
        /// </summary>
        private object ZnajdzTowarWgKodu(string kod)
        {
            try
            {
                Towary = Sesja.CreateObject("CDN.Towary", null);
                Towar = Towary["Twr_Kod='" + EscapeSql(kod) + "'"];
            }
            catch (Exception)
            {
                Towar = null;
            }
            return Towar;
        }

        /// <summary>
        /// Wybiera towar o wskazanym typie.
        /// </summary>
        private TowarResult WybierzTwr(string kod, int? id)
        {
            UtworzNowaSesje();

            dynamic twr = Activator.CreateInstance(this.TypeBase);
            // When both a code and an id are given, the id lookup runs second and its result wins.
            // An empty code together with an id of 0 or null leaves the instance created from
            // TypeBase, so a non-null result is still built from that instance.
            if (kod != null && kod != "") { twr = ZnajdzTowarWgKodu(kod); }
            if (id != null && id != 0) { twr = ZnajdzTowarWgID(id.Value); }

            // The session is saved even when nothing was changed, so that the lookup session is
            // closed out before the result is built.
            ZapiszSesje();

            // A null from a failed lookup gives a null result, not an exception.
            if (twr == null) { return null; }
            var r = new TowarResult();
            r.Twr_Id = twr.ID;
            r.Twr_Kod = twr.Kod;

            return r;
        }

        /// <summary>
        /// Wybiera towar o wskazanym typie.
        /// </summary>
        public override TowarResult WybierzTwr(string kod)
        {
            return WybierzTwr(kod, null);
        }

        /// <summary>
        /// Wybiera towar o wskazanym typie.
        /// </summary>
        public override TowarResult WybierzTwr(int? id)
        {
            return WybierzTwr(null, id);
        }

        /// <summary>
        /// Definiuje typ produktu.
        /// </summary>
        public override BaseTowarBuilder Typ(TwrTyp typ)
        {
            this.Typ((int)typ);
            return this;
        }

        /// <summary>
        /// Definiuje typ produktu.
        /// </summary>
        /// <param name="value">
        /// 1 - magazynowy
        /// 2 - usługowy
        /// 4 - wyposażenie
        /// 3 - opakowanie
        /// </param>
        public override BaseTowarBuilder Typ(int value)
        {
            // Input codes map to a pair of Typ and Produkt values: 0→(0,0), 1→(1,0), 2→(1,1),
            // 3→(0,1), 4→(0,0). Any other value is handled like 1.
            switch (value)
            {
                case 0:
                    Towar.Typ = 0;
                    Produkt(0);
                    break;
                case 1:
                    Towar.Typ = 1;
                    Produkt(0);
                    break;
                case 2:
                    Towar.Typ = 1;
                    Produkt(1);
                    break;
                case 4:
                    Towar.Typ = 0;
                    Produkt(0);
                    break;
                case 3:
                    Towar.Typ = 0;
                    Produkt(1);
                    break;
                default:
                    Towar.Typ = 1;
                    Produkt(0);
                    break;
            }
            return this;
        }

        /// <summary>
        /// Określa, czy towar ma wystąpić w tabeli produkty.
        /// </summary>
        /// <param name="value">
        /// 1 - tak
        /// 0 - nie
        /// </param>
        private BaseTowarBuilder Produkt(int value)
        {
            Towar.Produkt = value;
            return this;
        }

        /// <summary>
        /// Ustawia kod produktu.
        /// </summary>
        public override BaseTowarBuilder Kod(string value)
        {
            // Empty input leaves the field unchanged, so a partial update never clears existing
            // data. The same rule applies to the string setters below.
            if (value != null && value != "")
            {
                Towar.Kod = value;
            }
            return this;
        }

        /// <summary>
        /// Ustawia nazwę produktu.
        /// </summary>
        public override BaseTowarBuilder Nazwa(string value)
        {
            if (value != null && value != "")
            {
                Towar.Nazwa = value;
            }
            return this;
        }

        /// <summary>
        /// Ustawia EAN produktu 
        /// </summary>
        public override BaseTowarBuilder EAN(string value)
        {
            if (value != null && value != "")
            {
                Towar.EAN = value;
            }
            return this;
        }

        /// <summary>
        /// Ustawia jednostkę miary produktu. 
        /// </summary>
        public override BaseTowarBuilder Jm(string value)
        {
            if (value != null && value != "")
            {
                Towar.JM = value;
            }
            return this;
        }

        /// <summary>
        /// Ustawia numer katalogowy produktu.
        /// </summary>
        public override BaseTowarBuilder NrKatalogowy(string value)
        {
            if (value != null && value != "")
            {
                Towar.NumerKat = value;
            }
            return this;
        }

        /// <summary>
        /// Ustawia flagę nieaktywności towaru.
        /// </summary>
        public override BaseTowarBuilder Nieaktywny(bool? nieaktywny)
        {
            if (nieaktywny != null)
            {
                // The object stores this flag as 1 or 0; null leaves it unchanged.
                Towar.Nieaktywny = (bool)nieaktywny ? 1 : 0;
            }
            return this;
        }

        /// <summary>
        /// Ustawia opis produktu.  
        /// </summary>
        public override BaseTowarBuilder Opis(string value)
        {
            if (value != null && value != "")
            {
                Towar.Opis = value;
            }
            return this;
        }

        /// <summary>
        /// Ustawia producenta dla produktu na podstawie jego kodu.
        /// </summary>
        public override BaseTowarBuilder Producent(string kod, bool ustawWartoscPusta = false)
        {
            // Passing ustawWartoscPusta lets a caller clear the producer on purpose by writing a
            // null or empty code; otherwise an empty code leaves the current producer unchanged.
            if (!String.IsNullOrEmpty(kod) || ustawWartoscPusta)
            {
                Towar.ProducentKod = kod;
            }
            return this;
        }

        /// <summary>
        /// Ustawia producenta dla produktu na podstawie jego Id.
        /// </summary>
        public override BaseTowarBuilder Producent(int? id)
        {
            if (id == null)
            {
                return this;
            }
            Towar.PrdID = id.Value;
            return this;
        }

        /// <summary>
        /// Ustawia grupę towarów indeksu.
        /// </summary>
        public override BaseTowarBuilder Grupa(int? twGGIDNumer)
        {
            if (twGGIDNumer == null)
            {
                return this;
            }
            Towar.TwGGIDNumer = twGGIDNumer.Value;
            return this;
        }

        /// <summary>
        /// Ustawia cenę produktu.
        /// </summary>
        public override BaseTowarBuilder CenaDomyslna(int? cenaNumer)
        {
            // Zero and negative numbers are ignored, so the default price stays as it was.
            if (cenaNumer == null || cenaNumer <= 0)
            {
                return this;
            }
            Towar.NumerCeny = cenaNumer.Value;
            return this;
        }

        /// <summary>
        /// Ustawia stawkę VAT sprzedaży i opcjonalnie zakupu.
        /// </summary>
        /// <param name="stawkaVat">Stawka</param>
        /// <param name="ustawStawkeZakupu">Czy ustawić stawkę VAT zakupu.</param>
        /// <param name="modyfikacja">Parametr true wymusza nadpisanie stawki ustawionej w towarze.</param>
        /// <param name="flagaVat">Flaga VAT: 2 - Opodatkowany
        /// 5 - Odwrotne obciążenie
        /// 6 - Zw
        /// 8 - np
        /// 9 - np UE
        /// 10 - Vat marża </param>
        public override BaseTowarBuilder StawkaVat(decimal? stawkaVat, bool ustawStawkeZakupu = true, bool modyfikacja = false, int? flagaVat = null)
        {
            // The sales rate is written only when none is set yet or when modyfikacja forces it,
            // so an existing rate survives a plain create or update. When stawkaVat is null,
            // ToString gives an empty string and the call does nothing.
            if (Towar.Stawka == null || Towar.Stawka == 0 || modyfikacja)
                StawkaVat(stawkaVat.ToString());

            // The flag is set after the rate because StawkaVat(string) sets Flaga to 2 for any
            // positive rate, and an explicit flagaVat must be able to override that.
            if (flagaVat != null)
                Towar.Flaga = (int)flagaVat;

            if (ustawStawkeZakupu)
            {
                if (Towar.StawkaZak == null ||
                    Towar.StawkaZak == 0 ||
                    modyfikacja)
                    StawkaVatZak(stawkaVat.ToString());

                if (flagaVat != null)
                    Towar.FlagaZak = (int)flagaVat;
            }
            return this;
        }

        /// <summary>
        /// Ustawia stawkę Vat produktu.
        /// </summary>
        public override BaseTowarBuilder StawkaVat(string stawkaVat)
        {
            //Obsługa Stawki VAT typu 23.0% 23.00%
            if (stawkaVat == null || stawkaVat == "") { return this; }
            decimal st = StawkaValue(stawkaVat);

            Towar.StawkaVat = stawkaVat;
            if (st > 0) { Towar.Flaga = 2; }
            // The current text is passed to StawkaTxt only when the parsed number equals the rate
            // the object reports back, so the existing text can be kept or replaced; otherwise an
            // empty string forces a rebuild from the number. Example: 8 gives "8.00  %".
            string txt = StawkaTxt(st == Towar.Stawka ? Towar.StawkaVat : "", st);
            if (txt != null && txt != "") { Towar.StawkaVat = txt; }
            return this;
        }

        /// <summary>
        /// Ustawia stawkę Vat zakupu produktu.
        /// </summary>
        public override BaseTowarBuilder StawkaVatZak(string stawkaVatZak)
        {
            //Obsługa Stawki VAT typu 23.0% 23.00%
            if (stawkaVatZak == null || stawkaVatZak == "") { return this; }
            decimal st = StawkaValue(stawkaVatZak);

            Towar.StawkaVatZak = stawkaVatZak;
            if (st > 0) { Towar.FlagaZak = 2; }
            string txt = StawkaTxt(st == Towar.StawkaZak ? Towar.StawkaVatZak : "", st);
            if (txt != null && txt != "") { Towar.StawkaVatZak = txt; }
            return this;
        }

        private decimal StawkaValue(string stawkaVat)
        {
            decimal st = 0;
            if (stawkaVat == null || stawkaVat == "") { return 0; }

            try
            {
                st = Convert.ToDecimal(stawkaVat.Trim());
            }
            catch
            {
                try
                {
                    // The second attempt swaps "." for "," for cultures that use a comma as the
                    // decimal separator, so "23.00" still parses. If that also fails, the
                    // exception goes to the caller.
                    st = Convert.ToDecimal(stawkaVat.Trim().Replace(".", ","));
                }
                catch (Exception) { throw; }
            }

            return st;
        }

        private string StawkaTxt(string stawkaVatAPI, decimal stawka)
        {
            // Only an empty text or one of the two zero-rate texts gets rebuilt, and only for a
            // positive rate. Any other existing text is left alone.
            if ((stawkaVatAPI == "" || stawkaVatAPI == "0.00 % " || stawkaVatAPI == "0.00  %") && stawka > 0)
            {
                string s = stawka.ToString("0.00", CultureInfo.InvariantCulture);
                // Rates below 10 get two spaces before "%" and rates of 10 or more get one, so 5
                // gives "5.00  %" and 23 gives "23.00 %". This matches the zero-rate form tested
                // above.
                if (stawka >= 10)
                    return s + " %";
                if (stawka < 10)
                    return s + "  %";
            }

            return "";
        }

        /// <summary>
        /// Definiuje cenę produktu.
        /// </summary>
        /// <param name="cenaNumer">Numer preferowanej ceny (od 1 do 10).</param>
        /// <param name="wartosc">Wartość ceny.</param>
        public override BaseTowarBuilder WartoscCeny(int cenaNumer, decimal wartosc)
        {
            // A non-positive number is ignored. A number that matches no price row makes cena
            // null, and the next line then throws.
            if (cenaNumer > 0)
            {
                var cena = Towar.Ceny[String.Format("TwC_TwCNumer={0}", cenaNumer)];
                cena.Wartosc = wartosc;
            }
            return this;
        }

        /// <summary>
        /// Dodaje jedostkę miary do produktu.
        /// </summary>
        public override BaseTowarBuilder JmPomocnicza(string kod, decimal PrzeliczM, decimal PrzeliczL)
        {
            if (String.IsNullOrEmpty(kod)) return this;
            // The conversion factor must be at least 1. Below, it is converted to an integer, so a
            // fractional value such as 1.5 is rounded rather than rejected.
            if (PrzeliczM < 1) throw new Exception("Niepoprawna wartość JMPrzelicznikM.");
            try
            {
                // If the indexer throws for a missing unit, the exception is swallowed so that the
                // unit gets added. An existing unit with the same code is skipped, so repeated
                // calls add no duplicates.
                if (Towar.JednostkiMiary["TwjZ_JM = '" + EscapeSql(kod) + "' "] != null) return this;
            }
            catch (Exception) { }

            var cfgGrupy = Sesja.CreateObject("CDN.CfgGrupy");
            // The unit has to be defined in the configuration groups before it can be attached to
            // a product; otherwise adding it fails with an exception.
            var jm = cfgGrupy["Gru_Typ = 32 and Gru_Nazwa = '" + EscapeSql(kod) + "'"];

            if (jm == null) throw new Exception("W bazie Optimy nie ma zdefiniowanej jednostki wskazanej jednostki " + kod);

            //Dodaje jednostkę pomocniczą do tabeli towrJM:
            var twrjm = Towar.JednostkiMiary.AddNew();
            twrjm.JM = kod;
            try
            {
                twrjm.JMPrzelicznikM = Convert.ToInt32(PrzeliczM);
                twrjm.JMPrzelicznikL = PrzeliczL;
            }
            catch (Exception ex)
            {
                throw new Exception("Niepoprawna wartość przeliczników " + ex.Message + ".");
            }

            return this;
        }

        /// <summary>
        /// Dodaje kod EAN do produktu.
        /// </summary>
        public override BaseTowarBuilder EanPomocniczy(string kod, string JM = "")
        {
            //kontrola EAN
            if (String.IsNullOrEmpty(kod)) return this;

            // Duplicate barcodes on the same product are skipped. A failed lookup is treated as
            // "not present".
            try { if (Towar.KodyKreskowe["TwE_EAN  = '" + EscapeSql(kod) + "' "] != null) { return this; } }
            catch (Exception) { }

            var twre = Towar.KodyKreskowe.AddNew(null);

            twre.EAN = kod;
            if (JM != null && JM != "")
                twre.JM = JM;

            return this;
        }

        /// <summary>
        /// Sprawdza, czy kod EAN jest już przypisany do produktu w bazie ERP.
        /// </summary>
        /// <param name="EAN">Weryfikowany kod EAN.</param>
        /// <param name="kod">Kod produktu, którego EAN'a weryfikujemy.</param>
        /// <returns>True - w bazie ERP istnieje produkt z tym kodem EAN; False - nie znaleziono produktu z tym kodem EAN.</returns>
        public override bool KontrolaIstnieniaEAN(string EAN, string kod)
        {

            dynamic EANproducta = ZnajdzTowarWgEAN(EAN);
            // A found object whose ID is 0 or negative counts as "not found".
            if (EANproducta == null || EANproducta.ID <= 0)
            {
                return false;
            }
            else { return true; }
        }

        /// <summary>
        /// Wyszukiwanie produktu w bazie na podstawie jego kodu EAN.
        /// </summary>
        private object ZnajdzTowarWgEAN(string value)
        {
            // The lookup uses a collection of its own, so the product being built stays in Towar.
            dynamic znalezionyTowar;
            try
            {
                dynamic towary = Sesja.CreateObject("CDN.Towary", null);
                znalezionyTowar = towary["Twr_EAN='" + EscapeSql(value) + "'"];
            }
            catch (Exception)
            {
                znalezionyTowar = null;
            }
            return znalezionyTowar;
        }

        /// <summary>
        /// Podwaja apostrofy w wartości wstawianej do filtra zapytania.
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubling single quotes keeps a value inside its quoted literal in the filter. Null
            // passes through as null.
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Nazwa dodatkowa (nieobsługiwana, zwraca obiekt budujący bez zmian).
        /// </summary>
        /// <param name="nazwa"></param>
        /// <returns></returns>
        public override BaseTowarBuilder NazwaDodatkowa(string nazwa)
        {
            return this;
        }
    }
}
