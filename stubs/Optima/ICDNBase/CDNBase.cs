// Stand-in for Optima's CDNBase API (Interop/ICDNBase.dll): the application, login, session and the
// business objects the program uses through dynamic. Objects keep their values in memory; the
// session's Save writes new and changed ones as rows of the ERP tables (ErpBaza).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text.RegularExpressions;
using ErpStandIn;

[assembly: AssemblyVersion("2024.1.0.0")]

namespace CDNBase
{
    public class ApplicationClass
    {
        public string HASPServerCommandLine { get; set; }
        public object AppToday { get; set; }
        public string HASPErrorDesc { get; set; } = "";
        private bool _zablokowana;

        /// <summary>
        /// In this stub LockApp only sets the flag that Login checks. It ignores its mode, wait
        /// time and other arguments, consults no key server, and returns null. Optima's LockApp
        /// reserves the application's licences.
        /// </summary>
        public object LockApp(int tryb, int czas, object a, object b, object c, object d)
        {
            _zablokowana = true;
            return null;
        }

        public void UnlockApp() => _zablokowana = false;
        /// <summary>
        /// In this stub LoginOut has an empty body, so a Login and the sessions it created stay
        /// usable afterwards. Optima's LoginOut logs the operator out of the company.
        /// </summary>
        public void LoginOut() { }

        /// <summary>
        /// Logs the operator into the company database; operators and their passwords are kept in
        /// CDN.Operatorzy of the configuration database the company names (CDN.BazaKonfiguracyjna()).
        /// </summary>
        public Login Login(string operatorKod, string haslo, string firma, params object[] moduly)
        {
            if (!_zablokowana) throw new Exception("Aplikacja nie została zablokowana (LockApp).");
            // The modules passed to Login are ignored here, so no module licence is taken and
            // HASPErrorDesc stays empty. Optima logs in only to the modules listed and can refuse
            // when their licences are missing.
            var baza = new ErpBaza(firma);
            var knf = new ErpBaza(baza.Wartosc("select CDN.BazaKonfiguracyjna()").ToString());
            var zapisane = knf.Wartosc("select Ope_Haslo from CDN.Operatorzy where Ope_Kod=@K", new Dictionary<string, object> { { "K", operatorKod ?? "" } });
            if (zapisane == null) throw new Exception("Operator " + operatorKod + " nie istnieje.");
            if (zapisane.ToString() != (haslo ?? "")) throw new Exception("Nieprawidłowe hasło operatora " + operatorKod + ".");
            return new Login { Application = this, Baza = baza };
        }
    }

    public class Login
    {
        public ApplicationClass Application { get; set; }
        internal ErpBaza Baza;
        public Sesja CreateSession() => new Sesja(Baza);
    }

    /// <summary>
    /// Which table each ProgID keeps its objects in, its key column, and the object's properties
    /// stored in that table's columns.
    /// </summary>
    internal class Definicja
    {
        public string Tabela, Klucz, Nadrzedny;
        public Dictionary<string, string> Pola = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public Dictionary<string, object> Domyslne = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public Definicja(string tabela, string klucz, string pola, string nadrzedny = null)
        {
            Tabela = tabela; Klucz = klucz; Nadrzedny = nadrzedny;
            foreach (var p in pola.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)) { var x = p.Split('='); Pola[x[0]] = x[1]; }
        }

        private static string P(string prefiks, string nazwy) => string.Join(" ", nazwy.Split(' ').Select(n => n + "=" + prefiks + n));

        public static readonly Dictionary<string, Definicja> Wszystkie = new Dictionary<string, Definicja>(StringComparer.OrdinalIgnoreCase)
        {
            { "CDN.DokumentyHaMag", new Definicja("CDN.TraNag", "TrN_TrNID", "TypDokumentu=TrN_TypDokumentu Rodzaj=TrN_Rodzaj Bufor=TrN_Bufor NumerPelny=TrN_NumerPelny DataWys=TrN_DataWys DataDok=TrN_DataDok WalutaSymbol=TrN_Waluta Uwagi=TrN_Opis NumerObcy=TrN_NumerObcy Anulowany=TrN_Anulowany " + P("TrN_", "NrListuPrzewozowego NrListuPrzewozowegoTypKuriera OdbEmail OdbTelefon OdbNazwa1 OdbNazwa2 OdbNazwa3 OdbNipE PodNazwa1 PodNazwa2 PodNazwa3 PodNipE")) },
            { "Elementy", new Definicja("CDN.TraElem", "TrE_TrEID", "TowarID=TrE_TwrId TowarKod=TrE_TwrKod TowarNazwa=TrE_TwrNazwa Ilosc=TrE_Ilosc Stawka=TrE_Stawka Flaga=TrE_Flaga Rabat=TrE_Rabat Lp=TrE_Lp Cena0WD=TrE_Cena0WD WartoscNettoWal=TrE_WartoscNettoWal WartoscBruttoWal=TrE_WartoscBruttoWal", "TrE_TrNId") { Domyslne = { { "TowarKod", "" }, { "TowarID", 0 }, { "Ilosc", 0m } } } },
            { "Atrybuty", new Definicja("CDN.DokAtrybuty", "DAt_DAtID", "DeAID=DAt_DeAId Kod=DAt_Kod Wartosc=DAt_WartoscTxt", "DAt_TrNId") },
            { "CDN.Kontrahenci", new Definicja("CDN.Kontrahenci", "Knt_KntId", "Akronim=Knt_Kod Nazwa1=Knt_Nazwa1 Nazwa2=Knt_Nazwa2 Nazwa3=Knt_Nazwa3 Nip=Knt_Nip Email=Knt_Email Telefon=Knt_Telefon Export=Knt_Export Finalny=Knt_Finalny PodatekVAT=Knt_PodatekVat FPlID=Knt_FPlId") },
            { "CDN.Towary", new Definicja("CDN.Towary", "Twr_TwrId", "Kod=Twr_Kod Nazwa=Twr_Nazwa EAN=Twr_EAN JM=Twr_JM NumerKat=Twr_NumerKat Nieaktywny=Twr_NieAktywny Opis=Twr_Opis Typ=Twr_Typ Produkt=Twr_Produkt PrdID=Twr_PrdID TwGGIDNumer=Twr_TwGGIDNumer NumerCeny=Twr_TwCNumer Stawka=Twr_Stawka Flaga=Twr_Flaga StawkaZak=Twr_StawkaZak FlagaZak=Twr_FlagaZak") },
            { "Ceny", new Definicja("CDN.TwrCeny", "TwC_TwCID", "Numer=TwC_TwCNumer Wartosc=TwC_Wartosc", "TwC_TwrID") },
            { "CDN.Producenci", new Definicja("CDN.Producenci", "Prd_PrdId", "Kod=Prd_Kod Nazwa=Prd_Nazwa") },
            { "CDN.DefinicjeDokumentow", new Definicja("CDN.DokDefinicje", "DDf_DDfID", "Symbol=DDf_Symbol Klasa=DDf_Klasa") },
            { "CDN.Magazyny", new Definicja("CDN.Magazyny", "Mag_MagId", "Symbol=Mag_Symbol Nazwa=Mag_Nazwa") },
            { "CDN.FormyPlatnosci", new Definicja("CDN.FormyPlatnosci", "FPl_FPlId", "Nazwa=FPl_Nazwa") },
            { "CDN.Kategorie", new Definicja("CDN.Kategorie", "Kat_KatID", "KodSzczegol=Kat_KodSzczegol") },
            { "CDN.CfgGrupy", new Definicja("CDN.Grupy", "Gru_GruID", "Nazwa=Gru_Nazwa Typ=Gru_Typ") },
        };
    }

    public class Sesja
    {
        internal ErpBaza Baza;
        internal List<Rekord> Zmienione = new List<Rekord>();
        public object Connection => Baza.ConnString;

        internal Sesja(ErpBaza baza) { Baza = baza; }

        public object CreateObject(string progId, object filtr = null)
        {
            if (!Definicja.Wszystkie.TryGetValue(progId, out var d)) throw new Exception("Nieznany obiekt " + progId + ".");
            var k = new Kolekcja(this, d, null);
            return filtr == null ? (object)k : k[filtr.ToString()];
        }

        /// <summary>
        /// Writes every object added or changed in this session, parents before their lines.
        /// </summary>
        public void Save()
        {
            foreach (var r in Zmienione.ToList()) if (Zmienione.Contains(r)) r.Zapisz();
            Zmienione.Clear();
        }
    }

    public class Kolekcja : IEnumerable
    {
        private readonly Sesja _sesja;
        private readonly Definicja _def;
        private readonly Rekord _rodzic;
        private readonly List<Rekord> _lista = new List<Rekord>();
        private bool _wczytana;

        internal Kolekcja(Sesja sesja, Definicja def, Rekord rodzic) { _sesja = sesja; _def = def; _rodzic = rodzic; }

        private List<Rekord> Lista()
        {
            if (!_wczytana && _rodzic != null && _rodzic.ID > 0)
                _lista.AddRange(_sesja.Baza.Wiersze("select * from " + _def.Tabela + " where " + _def.Nadrzedny + "=@R", new Dictionary<string, object> { { "R", _rodzic.ID } }).Select(w => new Rekord(_sesja, _def, _rodzic, w)));
            _wczytana = true;
            return _lista;
        }

        /// <summary>
        /// The first object matching a filter of "column = value" conditions joined by "and";
        /// top-level collections pass it to the database, lines are matched in memory.
        /// </summary>
        public object this[string filtr]
        {
            get
            {
                if (_rodzic == null)
                {
                    var w = _sesja.Baza.Wiersze("select * from " + _def.Tabela + " where " + filtr);
                    if (w.Count == 0) throw new Exception("Nie znaleziono obiektu: " + filtr);
                    return new Rekord(_sesja, _def, null, w[0]);
                }
                var warunki = Regex.Matches(filtr, @"(\w+)\s*=\s*'?([^' ]*)'?").Cast<Match>().ToList();
                var r = Lista().FirstOrDefault(x => warunki.All(m => string.Equals(Convert.ToString(x.Kolumna(m.Groups[1].Value)), m.Groups[2].Value, StringComparison.OrdinalIgnoreCase)));
                // Every product has each of its numbered prices.
                if (r == null && _def.Tabela == "CDN.TwrCeny" && warunki.Count == 1)
                {
                    r = (Rekord)AddNew();
                    r.Ustaw("Numer", Convert.ToInt32(warunki[0].Groups[2].Value));
                }
                if (r == null) throw new Exception("Nie znaleziono obiektu: " + filtr);
                return r;
            }
        }

        public object AddNew(object parametr = null)
        {
            var r = new Rekord(_sesja, _def, _rodzic, null);
            if (_def.Pola.ContainsKey("Lp")) r.Ustaw("Lp", Lista().Count + 1);
            Lista().Add(r);
            return r;
        }

        public void Delete(string filtr)
        {
            var r = (Rekord)this[filtr];
            _lista.Remove(r);
            r.Usun();
        }

        public IEnumerator GetEnumerator() => Lista().GetEnumerator();
        internal IEnumerable<Rekord> Rekordy => _wczytana ? _lista : Enumerable.Empty<Rekord>();
    }

    /// <summary>
    /// One business object. Properties it does not keep in its table (addresses, payment form,
    /// buyer) are objects of their own, read when saving.
    /// </summary>
    public class Rekord : DynamicObject
    {
        private readonly Sesja _sesja;
        private readonly Definicja _def;
        private readonly Rekord _rodzic;
        private readonly Dictionary<string, object> _wartosci = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private bool _usuniety;

        internal Rekord(Sesja sesja, Definicja def, Rekord rodzic, Dictionary<string, object> wiersz)
        {
            _sesja = sesja; _def = def; _rodzic = rodzic;
            if (def != null)
            {
                foreach (var p in def.Domyslne) _wartosci[p.Key] = p.Value;
                if (wiersz != null)
                {
                    _wartosci["ID"] = Convert.ToInt32(wiersz[def.Klucz]);
                    foreach (var p in def.Pola) if (wiersz.TryGetValue(p.Value, out var v)) _wartosci[p.Key] = v;
                    foreach (var p in wiersz) _wartosci["#" + p.Key] = p.Value;
                }
                else sesja.Zmienione.Add(this);
            }
        }

        public int ID => _wartosci.TryGetValue("ID", out var v) && v != null ? Convert.ToInt32(v) : 0;
        internal object Kolumna(string kolumna) => _def.Klucz.Equals(kolumna, StringComparison.OrdinalIgnoreCase) ? ID
            : _wartosci.TryGetValue(_def.Pola.FirstOrDefault(p => p.Value.Equals(kolumna, StringComparison.OrdinalIgnoreCase)).Key ?? "#" + kolumna, out var v) ? v : null;

        internal void Ustaw(string nazwa, object wartosc)
        {
            _wartosci[nazwa] = wartosc;
            if (_def != null && !_sesja.Zmienione.Contains(this)) _sesja.Zmienione.Add(this);
        }

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            var n = binder.Name;
            // A member this object does not hold never fails here. It reads as null, as a child
            // collection, or as an empty object, and is cached, so later reads return the same
            // instance. Optima's COM objects raise an error for a member name they do not define.
            if (!_wartosci.TryGetValue(n, out result))
            {
                if (Definicja.Wszystkie.TryGetValue(n, out var d) && d.Nadrzedny != null) result = new Kolekcja(_sesja, d, this);
                else if (n == "Podmiot" || n == "Odbiorca" || n == "FormaPlatnosci" || n == "Kategoria") result = null;
                else if (n == "Application") result = null;
                else result = new Rekord(_sesja, null, this, null);
                if (result != null) _wartosci[n] = result;
            }
            return true;
        }

        /// <summary>
        /// Lists the stand-in keeps no table for (units of measure, barcodes, deliveries) hold no
        /// entries to look up.
        /// </summary>
        public override bool TryGetIndex(GetIndexBinder binder, object[] indexes, out object result)
        {
            result = null;
            return _def == null;
        }

        public override bool TrySetMember(SetMemberBinder binder, object value)
        {
            Ustaw(binder.Name, value);
            // A VAT rate given as text ("23.00 %") sets the number beside it.
            if ((binder.Name == "StawkaVat" || binder.Name == "StawkaVatZak") && decimal.TryParse(Regex.Match(Convert.ToString(value), @"^\s*[\d.]+").Value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out var st))
                Ustaw(binder.Name == "StawkaVat" ? "Stawka" : "StawkaZak", st);
            return true;
        }

        /// <summary>
        /// A property that was never set holds an empty object, which reads as unset: equal to
        /// null, "" and 0, and converted to the type's empty value.
        /// </summary>
        internal bool Pusty => _def == null && _wartosci.Count == 0;

        public override bool TryBinaryOperation(BinaryOperationBinder binder, object arg, out object result)
        {
            result = null;
            if (!Pusty || (binder.Operation != ExpressionType.Equal && binder.Operation != ExpressionType.NotEqual)) return false;
            bool pusta = arg == null || arg as string == "" || (arg is DateTime data ? data == default(DateTime) : !(arg is string) && arg is IConvertible && Convert.ToDecimal(arg) == 0);
            result = binder.Operation == ExpressionType.Equal ? pusta : !pusta;
            return true;
        }

        public override bool TryConvert(ConvertBinder binder, out object result)
        {
            result = binder.Type == typeof(string) ? "" : binder.Type.IsValueType ? Activator.CreateInstance(binder.Type) : null;
            return Pusty;
        }

        public override bool TryInvokeMember(InvokeMemberBinder binder, object[] args, out object result)
        {
            result = null;
            switch (binder.Name)
            {
                case "UstawNazweTowaru": Ustaw("TowarNazwa", args[0]); return true;
                case "UstawJednostkeTowaru": Ustaw("JM", args[0]); return true;
                case "PrzeliczAgregaty": case "PrzegenerujKwotyDoZaplaty": return true;
                case "AddNew": result = new Rekord(_sesja, null, this, null); return true;
                case "Delete": return true;
            }
            return false;
        }

        private static readonly string[] PolaAdresu = { "Ulica", "NrDomu", "NrLokalu", "Miasto", "KodPocztowy", "Kraj", "Wojewodztwo" };
        private object Wartosc(string nazwa) => _wartosci.TryGetValue(nazwa, out var v) && !(v is Rekord r && r.Pusty) ? v : null;
        private static int IdRekordu(object o) => o is Rekord r ? r.ID : 0;

        internal void Usun()
        {
            _usuniety = true;
            _sesja.Zmienione.Remove(this);
            if (ID > 0) _sesja.Baza.Wykonaj("delete from " + _def.Tabela + " where " + _def.Klucz + "=@I", new Dictionary<string, object> { { "I", ID } });
        }

        internal void Zapisz()
        {
            if (_usuniety || _def == null) return;
            var b = _sesja.Baza;
            var w = _def.Pola.Where(p => _wartosci.ContainsKey(p.Key) && !(_wartosci[p.Key] is Rekord)).ToDictionary(p => p.Value, p => _wartosci[p.Key], StringComparer.OrdinalIgnoreCase);
            var t = _def.Tabela.ToUpperInvariant();
            if (t == "CDN.TRANAG")
            {
                // A document read back keeps what this session did not set; a warehouse is set by
                // its id or as an object.
                foreach (var p in new[] { "Podmiot=TrN_PodmiotID", "Odbiorca=TrN_OdbID", "FormaPlatnosci=TrN_FPlId", "MagazynZrodlowyID=TrN_MagZrdId", "MagazynZrodlowy=TrN_MagZrdId",
                    "MagazynDocelowyID=TrN_MagDocId", "MagazynDocelowy=TrN_MagDocId", "Kategoria=TrN_KatID" }.Select(x => x.Split('=')))
                    if (Wartosc(p[0]) != null) w[p[1]] = p[0].EndsWith("ID") ? Wartosc(p[0]) : IdRekordu(Wartosc(p[0]));
                foreach (var a in new[] { "Pod", "Odb" })
                    if (Wartosc(a + "Adres") is Rekord adr)
                        foreach (var p in PolaAdresu.Where(p => adr.Wartosc(p) != null))
                            w["TrN_" + a + p] = adr.Wartosc(p);
                if (ID == 0)
                {
                    // A number the program set is kept; without a chosen definition the document
                    // takes the symbol of the first active definition of its class.
                    var numerator = Wartosc("Numerator") as Rekord;
                    var ddf = numerator?.Wartosc("DefinicjaDokumentu") as Rekord;
                    var klasa = new Dictionary<string, object> { { "T", Wartosc("TypDokumentu") ?? 0 } };
                    int rok = DateTime.Today.Year;
                    int nr = numerator?.Wartosc("NumerNr") is object n ? Convert.ToInt32(n) : b.Nastepny("CDN.TraNag", "TrN_NumerNr", "TrN_TypDokumentu=@T", klasa);
                    w["TrN_NumerNr"] = nr;
                    // In this stub the full number is always symbol/number/year. For example,
                    // symbol FA and number 12 give FA/12/ followed by the current year, whatever
                    // numbering scheme the definition has. Optima builds the number from the
                    // document definition's own numbering scheme.
                    w["TrN_NumerPelny"] = (ddf?.Wartosc("Symbol") ?? b.Wartosc("select top 1 DDf_Symbol from CDN.DokDefinicje where DDf_Klasa=@T and DDf_Nieaktywna=0 order by DDf_DDfID", klasa) ?? Wartosc("TypDokumentu")) + "/" + nr + "/" + rok;
                    if (!w.ContainsKey("TrN_Bufor")) w["TrN_Bufor"] = 1;
                }
            }
            else if (t == "CDN.KONTRAHENCI")
            {
                // Only the address fields set are changed.
                if (Wartosc("Adres") is Rekord adr)
                    foreach (var p in PolaAdresu.Where(p => adr.Wartosc(p) != null))
                        w["Knt_" + p] = adr.Wartosc(p);
                var kraj = (Wartosc("NumerNIP") as Rekord)?.Wartosc("NIPKraj");
                if (ID == 0 || kraj != null)
                {
                    w["Knt_NipKraj"] = kraj;
                    w["Knt_NipPelny"] = kraj + "" + Wartosc("Nip");
                }
            }
            else if (t == "CDN.DOKATRYBUTY" && Convert.ToInt32(Wartosc("DeAID") ?? 0) == 0)
            {
                var dea = b.Wartosc("select DeA_DeAId from CDN.DefAtrybuty where DeA_Kod=@K", new Dictionary<string, object> { { "K", Wartosc("Kod") ?? "" } });
                if (dea == null) throw new Exception("Nie znaleziono atrybutu " + Wartosc("Kod") + ".");
                w["DAt_DeAId"] = dea;
            }
            else if (t == "CDN.TRAELEM")
            {
                // A line takes its product's id, code, type and name, and the VAT rate when none
                // was set, from the product card.
                int twrId = Convert.ToInt32(Wartosc("TowarID") ?? 0);
                var twr = b.Wiersze("select * from CDN.Towary where " + (twrId > 0 ? "Twr_TwrId=@K" : "Twr_Kod=@K"), new Dictionary<string, object> { { "K", twrId > 0 ? (object)twrId : Wartosc("TowarKod") ?? "" } }).FirstOrDefault()
                    ?? throw new Exception("Nie znaleziono towaru " + (twrId > 0 ? (object)twrId : Wartosc("TowarKod")) + ".");
                w["TrE_TwrId"] = twr["Twr_TwrId"];
                w["TrE_TwrKod"] = twr["Twr_Kod"];
                w["TrE_TwrTyp"] = twr["Twr_Typ"];
                if (Wartosc("TowarNazwa") == null) w["TrE_TwrNazwa"] = twr["Twr_Nazwa"];
                if (Wartosc("Stawka") == null) { w["TrE_Stawka"] = twr["Twr_Stawka"]; w["TrE_Flaga"] = twr["Twr_Flaga"]; }
            }
            if (_def.Nadrzedny != null)
            {
                if (_rodzic.ID == 0) _rodzic.Zapisz();
                w[_def.Nadrzedny] = _rodzic.ID;
            }
            if (ID == 0)
            {
                int id = b.Nastepny(_def.Tabela, _def.Klucz);
                w[_def.Klucz] = id;
                b.Wstaw(_def.Tabela, w);
                _wartosci["ID"] = id;
                if (w.TryGetValue("TrN_NumerPelny", out var np)) _wartosci["NumerPelny"] = np;
            }
            else
                b.Zmien(_def.Tabela, w, _def.Klucz + "=@I", new Dictionary<string, object> { { "I", ID } });
            _sesja.Zmienione.Remove(this);
            foreach (var k in _wartosci.Values.OfType<Kolekcja>().ToList())
                foreach (var r in k.Rekordy.ToList()) if (_sesja.Zmienione.Contains(r)) r.Zapisz();
        }
    }
}
