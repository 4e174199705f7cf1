// Stand-in for the ERP XL API (cdn_api.dll): the XL* functions the project calls. Each saves
// through plain SQL into the ERP tables of the company database (ErpBaza) and answers with the
// API's codes: 0 is success.
using System;
using System.Collections.Generic;
using System.IO;
using ErpStandIn;

namespace cdn_api
{
    public static class cdn_api
    {
        private class Sesja { public ErpBaza Baza; public string Operator; }
        private class Otwarty { public Sesja Sesja; public bool Zamowienie; public int GIDNumer; public int GIDTyp; }

        private static readonly Dictionary<int, Sesja> _sesje = new Dictionary<int, Sesja>();
        private static readonly Dictionary<int, Otwarty> _otwarte = new Dictionary<int, Otwarty>();
        private static readonly Dictionary<int, Sesja> _karty = new Dictionary<int, Sesja>();
        private static Sesja _ostatnia;
        private static string _ostatniBlad = "";
        private static int _licznik;

        /// <summary>
        /// XL dates are days counted from 1800-12-28; 0 means today.
        /// </summary>
        private static DateTime Data(int dni) => dni > 0 ? new DateTime(1800, 12, 28).AddDays(dni) : DateTime.Today;
        private static int Dni(DateTime data) => (int)(data - new DateTime(1800, 12, 28)).TotalDays;

        /// <summary>
        /// The API numbers order types 1-6; the database keeps them (ZaN_ZamTyp) as the codes the
        /// ERP's own queries use: 2688, 2816, 640, 768, 1152 (purchase order), 1280 (sales order).
        /// </summary>
        private static int TypZamowienia(int typ) => typ >= 1 && typ <= 6 ? new[] { 2688, 2816, 640, 768, 1152, 1280 }[typ - 1] : typ;

        private static int Blad(int kod, string opis)
        {
            _ostatniBlad = opis;
            return kod;
        }

        /// <summary>
        /// Wersja, SerwerKlucza, Winieta, TrybWsadowy and UtworzWlasnaSesje are not read here,
        /// while the real API takes them into account at login.
        /// </summary>
        public static int XLLogin(XLLoginInfo_20231 info, ref int sesja)
        {
            if (string.IsNullOrEmpty(info.ProgramID)) return Blad(-3, "Brak ProgramID.");
            if (string.IsNullOrEmpty(info.Baza)) return Blad(-8, "Brak nazwy bazy.");
            if (string.IsNullOrEmpty(info.OpeIdent)) return Blad(-6, "Brak operatora.");
            var baza = new ErpBaza(info.Baza);
            object haslo;
            try
            {
                haslo = baza.Wartosc("select Ope_Haslo from cdn.OpeKarty where Ope_Ident=@Ident", new Dictionary<string, object> { { "Ident", info.OpeIdent } });
            }
            catch (Exception ex)
            {
                return Blad(-7, ex.Message);
            }
            if (haslo == null) return Blad(-6, "Brak operatora " + info.OpeIdent + ".");
            if ((haslo.ToString() ?? "") != (info.OpeHaslo ?? "")) return Blad(-5, "Nieprawidłowe hasło.");
            sesja = ++_licznik;
            _ostatnia = _sesje[sesja] = new Sesja { Baza = baza, Operator = info.OpeIdent };
            return 0;
        }

        public static int XLLogout(int sesja) => _sesje.Remove(sesja) ? 0 : Blad(-1, "Brak sesji " + sesja + ".");

        /// <summary>
        /// Gives the text of the latest error from any call and ignores Funkcja and Blad, which the
        /// real API uses to choose the description it returns.
        /// </summary>
        public static int XLOpisBledu(XLKomunikatInfo_20231 info)
        {
            info.OpisBledu = _ostatniBlad;
            return 0;
        }

        public static int XLPolaczenie(XLPolaczenieInfo_20231 info)
        {
            if (_ostatnia == null) return Blad(-1, "Brak sesji.");
            info.ConnectString = _ostatnia.Baza.ConnString;
            return 0;
        }

        private static bool SesjaOk(int sesja, out Sesja s) => _sesje.TryGetValue(sesja, out s);

        /// <summary>
        /// Customer card (Knt_GIDNumer) by its code, or 0.
        /// </summary>
        private static int Kontrahent(ErpBaza b, string akronim, int numer)
        {
            if (numer > 0) return numer;
            if (string.IsNullOrEmpty(akronim)) return 0;
            return Convert.ToInt32(b.Wartosc("select Knt_GIDNumer from cdn.KntKarty where Knt_Akronim=@A", new Dictionary<string, object> { { "A", akronim } }) ?? 0);
        }

        private static Dictionary<string, object> Towar(ErpBaza b, string kod, int numer)
        {
            var w = numer > 0
                ? b.Wiersze("select Twr_GIDNumer, Twr_Kod, Twr_Nazwa, Twr_Typ, Twr_StawkaPod, Twr_StawkaPodSpr from cdn.TwrKarty where Twr_GIDNumer=@N", new Dictionary<string, object> { { "N", numer } })
                : b.Wiersze("select Twr_GIDNumer, Twr_Kod, Twr_Nazwa, Twr_Typ, Twr_StawkaPod, Twr_StawkaPodSpr from cdn.TwrKarty where Twr_Kod=@K", new Dictionary<string, object> { { "K", kod ?? "" } });
            return w.Count > 0 ? w[0] : null;
        }

        public static int XLNowyDokument(int sesja, ref int dokId, XLDokumentNagInfo_20231 info)
        {
            if (!SesjaOk(sesja, out var s)) return Blad(-1, "Brak sesji.");
            var b = s.Baza;
            int knt = Kontrahent(b, info.Akronim, info.KntNumer);
            if (knt == 0 && !string.IsNullOrEmpty(info.Akronim)) return Blad(3, "Nie znaleziono kontrahenta " + info.Akronim + ".");
            var data = Data(info.Data);
            int gid = b.Nastepny("cdn.TraNag", "TrN_GIDNumer");
            int numer = b.Nastepny("cdn.TraNag", "TrN_TrNNumer", "TrN_TrNTyp=@T and TrN_TrNRok=@R", new Dictionary<string, object> { { "T", info.Typ }, { "R", data.Year } });
            b.Wstaw("cdn.TraNag", new Dictionary<string, object>
            {
                { "TrN_GIDNumer", gid }, { "TrN_GIDTyp", info.Typ }, { "TrN_GIDFirma", 1 }, { "TrN_GIDLp", 0 },
                { "TrN_TrNTyp", info.Typ }, { "TrN_TrNNumer", numer }, { "TrN_TrNRok", data.Year }, { "TrN_TrNMiesiac", data.Month },
                { "TrN_TrNSeria", info.Seria ?? "" }, { "TrN_Stan", 1 }, { "TrN_SpiNumer", 0 }, { "TrN_SpiTyp", 0 },
                { "TrN_ZaNNumer", info.ZamNumer }, { "TrN_ZaNTyp", info.ZamTyp },
                { "TrN_KntNumer", knt }, { "TrN_KntTyp", 32 }, { "TrN_KnDNumer", info.KnDNumer }, { "TrN_Korekta", info.Korekta },
                { "TrN_DokumentObcy", info.DokumentObcy }, { "TrN_Waluta", info.Waluta }, { "TrN_Opis", info.Opis },
                { "TrN_FlagaNB", info.NB }, { "TrN_Data2", Dni(data) }
            });
            info.GIDNumer = gid;
            info.GIDTyp = info.Typ;
            info.Numer = numer;
            info.Rok = data.Year;
            dokId = ++_licznik;
            _otwarte[dokId] = new Otwarty { Sesja = s, GIDNumer = gid, GIDTyp = info.Typ };
            return 0;
        }

        public static int XLDodajPozycje(int dokId, XLDokumentElemInfo_20231 info)
        {
            if (!_otwarte.TryGetValue(dokId, out var d) || d.Zamowienie) return Blad(-1, "Brak otwartego dokumentu.");
            var b = d.Sesja.Baza;
            var twr = Towar(b, info.TowarKod, info.TwrNumer);
            if (twr == null) return Blad(4, "Nie znaleziono towaru " + info.TowarKod + ".");
            int lp = b.Nastepny("cdn.TraElem", "TrE_GIDLp", "TrE_GIDNumer=@G", new Dictionary<string, object> { { "G", d.GIDNumer } });
            decimal ilosc = ErpBaza.Liczba(info.Ilosc), cena = ErpBaza.Liczba(info.Cena), wartosc = ErpBaza.Liczba(info.Wartosc);
            b.Wstaw("cdn.TraElem", new Dictionary<string, object>
            {
                { "TrE_GIDNumer", d.GIDNumer }, { "TrE_GIDTyp", d.GIDTyp }, { "TrE_GIDLp", lp },
                { "TrE_TwrNumer", twr["Twr_GIDNumer"] }, { "TrE_TwrKod", twr["Twr_Kod"] },
                { "TrE_TwrNazwa", string.IsNullOrEmpty(info.TowarNazwa) ? twr["Twr_Nazwa"] : info.TowarNazwa },
                { "TrE_Ilosc", ilosc }, { "TrE_Cena", cena }, { "TrE_Wartosc", wartosc != 0 ? wartosc : ilosc * cena },
                { "TrE_StawkaPod", info.StawkaPod / 100m }, { "TrE_Rabat", info.Rabat / 100m }, { "TrE_Opis", info.Opis }
            });
            info.GIDLp = lp;
            info.TwrNumer = Convert.ToInt32(twr["Twr_GIDNumer"]);
            return 0;
        }

        public static int XLModyfikujPozycje(int dokId, XLModyfikujElemInfo_20231 info)
        {
            if (!_otwarte.TryGetValue(dokId, out var d) || d.Zamowienie) return Blad(-1, "Brak otwartego dokumentu.");
            var zmiany = new Dictionary<string, object>();
            if (!string.IsNullOrEmpty(info.Ilosc)) zmiany["TrE_Ilosc"] = ErpBaza.Liczba(info.Ilosc);
            if (!string.IsNullOrEmpty(info.Cena)) zmiany["TrE_Cena"] = ErpBaza.Liczba(info.Cena);
            if (!string.IsNullOrEmpty(info.Wartosc)) zmiany["TrE_Wartosc"] = ErpBaza.Liczba(info.Wartosc);
            d.Sesja.Baza.Zmien("cdn.TraElem", zmiany, "TrE_GIDNumer=@G and TrE_GIDLp=@L", new Dictionary<string, object> { { "G", d.GIDNumer }, { "L", info.EleLp } });
            return 0;
        }

        /// <summary>
        /// Tryb: 1 leaves the document in the buffer, 0 approves it, -1 discards it, -2 cancels it
        /// (the document is then named by GidNumer and GidTyp instead of dokId).
        /// </summary>
        public static int XLZamknijDokument(int dokId, XLZamkniecieDokumentuInfo_20231 info)
        {
            Otwarty d;
            if (info.Tryb == -2)
            {
                if (_ostatnia == null) return Blad(-1, "Brak sesji.");
                d = new Otwarty { Sesja = _ostatnia, GIDNumer = info.GidNumer, GIDTyp = info.GidTyp };
            }
            else if (!_otwarte.TryGetValue(dokId, out d) || d.Zamowienie) return Blad(-1, "Brak otwartego dokumentu.");
            _otwarte.Remove(dokId);
            var b = d.Sesja.Baza;
            var par = new Dictionary<string, object> { { "G", d.GIDNumer } };
            if (b.Wartosc("select count(*) from cdn.TraNag where TrN_GIDNumer=@G", par).ToString() == "0") return Blad(2, "Nie znaleziono dokumentu.");
            if (info.Tryb == -1)
            {
                b.Wykonaj("delete from cdn.TraElem where TrE_GIDNumer=@G", par);
                b.Wykonaj("delete from cdn.TraNag where TrN_GIDNumer=@G", par);
            }
            else
                b.Zmien("cdn.TraNag", new Dictionary<string, object> { { "TrN_Stan", info.Tryb == 1 ? 1 : info.Tryb == 0 ? 3 : 6 }, { "TrN_Anulowany", info.Tryb == -2 ? 1 : 0 } }, "TrN_GIDNumer=@G", par);
            return 0;
        }

        public static int XLOtworzDokument(int sesja, ref int dokId, XLOtwarcieNagInfo_20231 info)
        {
            if (!SesjaOk(sesja, out var s)) return Blad(-1, "Brak sesji.");
            if (s.Baza.Wartosc("select count(*) from cdn.TraNag where TrN_GIDNumer=@G", new Dictionary<string, object> { { "G", info.GIDNumer } }).ToString() == "0")
                return Blad(2, "Nie znaleziono dokumentu " + info.GIDNumer + ".");
            info.GIDFirma = 1;
            dokId = ++_licznik;
            _otwarte[dokId] = new Otwarty { Sesja = s, GIDNumer = info.GIDNumer, GIDTyp = info.GIDTyp };
            return 0;
        }

        public static int XLNowyDokumentZam(int sesja, ref int dokId, XLDokumentZamNagInfo_20231 info)
        {
            if (!SesjaOk(sesja, out var s)) return Blad(-1, "Brak sesji.");
            var b = s.Baza;
            int knt = Kontrahent(b, info.Akronim, info.KntNumer);
            if (knt == 0 && !string.IsNullOrEmpty(info.Akronim)) return Blad(3, "Nie znaleziono kontrahenta " + info.Akronim + ".");
            var data = Data(info.DataWystawienia);
            int typ = TypZamowienia(info.Typ);
            // The warehouse comes by its code, the payment method by its number among the
            // company's payment methods (CDN.Konfig 736), whose name the order keeps too.
            var magazyn = string.IsNullOrEmpty(info.Magazyn) ? 0 : b.Wartosc("select MAG_GIDNumer from cdn.Magazyny where MAG_Kod=@K", new Dictionary<string, object> { { "K", info.Magazyn } });
            if (magazyn == null) return Blad(5, "Nie znaleziono magazynu " + info.Magazyn + ".");
            var forma = b.Wartosc("select Kon_Wartosc from cdn.Konfig where Kon_Numer=736 and Kon_Lp=@L", new Dictionary<string, object> { { "L", info.FormaPl } });
            int gid = b.Nastepny("cdn.ZamNag", "ZaN_GIDNumer");
            int numer = b.Nastepny("cdn.ZamNag", "ZaN_ZamNumer", "ZaN_ZamTyp=@T and ZaN_ZamRok=@R", new Dictionary<string, object> { { "T", typ }, { "R", data.Year } });
            b.Wstaw("cdn.ZamNag", new Dictionary<string, object>
            {
                { "ZaN_GIDNumer", gid }, { "ZaN_GIDTyp", 960 }, { "ZaN_GIDFirma", 1 }, { "ZaN_ZamTyp", typ }, { "ZaN_Rodzaj", 4 },
                { "ZaN_Stan", 1 }, { "ZaN_DataWystawienia", Dni(data) }, { "ZaN_Waluta", info.Waluta }, { "ZaN_FlagaNB", info.FlagaNB },
                { "ZaN_KntNumer", knt }, { "ZaN_KntTyp", 32 }, { "ZaN_KnDNumer", info.KnDNumer > 0 ? info.KnDNumer : knt },
                { "ZaN_ZamNumer", numer }, { "ZaN_ZamRok", data.Year }, { "ZaN_ZamSeria", info.ZamSeria ?? "" }, { "ZaN_ZamMiesiac", data.Month },
                { "ZaN_DokumentObcy", info.DokumentObcy }, { "ZaN_FormaNr", info.FormaPl }, { "ZaN_FormaNazwa", forma }, { "ZaN_AdwTyp", info.AdwTyp },
                { "ZaN_AdwNumer", info.AdwNumer }, { "ZaN_MagNumer", magazyn }
            });
            // The order's description is kept beside it, where the ERP's own queries read it.
            if (!string.IsNullOrEmpty(info.Opis)) b.Wstaw("cdn.ZaNOpisy", new Dictionary<string, object> { { "ZnO_ZamNumer", gid }, { "ZnO_Opis", info.Opis } });
            info.GIDNumer = gid;
            info.Numer = numer;
            info.Rok = data.Year;
            dokId = ++_licznik;
            _otwarte[dokId] = new Otwarty { Sesja = s, Zamowienie = true, GIDNumer = gid, GIDTyp = 960 };
            return 0;
        }

        public static int XLDodajPozycjeZam(int dokId, XLDokumentZamElemInfo_20231 info)
        {
            if (!_otwarte.TryGetValue(dokId, out var d) || !d.Zamowienie) return Blad(-1, "Brak otwartego zamówienia.");
            var b = d.Sesja.Baza;
            var twr = Towar(b, info.Towar, info.TwrNumer);
            if (twr == null) return Blad(4, "Nie znaleziono towaru " + info.Towar + ".");
            var par = new Dictionary<string, object> { { "G", d.GIDNumer } };
            int lp = b.Nastepny("cdn.ZamElem", "ZaE_GIDLp", "ZaE_GIDNumer=@G", par);
            // The line's value (gross or net, as the order is) sets its price; a line given no VAT
            // rate takes the product card's: the purchase rate on a purchase order, else the sales one.
            decimal ilosc = ErpBaza.Liczba(info.Ilosc), wartosc = ErpBaza.Liczba(info.Wartosc);
            var stawka = !string.IsNullOrEmpty(info.StawkaVAT) ? (object)ErpBaza.Liczba(info.StawkaVAT)
                : twr[Convert.ToInt32(b.Wartosc("select ZaN_ZamTyp from cdn.ZamNag where ZaN_GIDNumer=@G", par)) == 1152 ? "Twr_StawkaPod" : "Twr_StawkaPodSpr"];
            b.Wstaw("cdn.ZamElem", new Dictionary<string, object>
            {
                { "ZaE_GIDNumer", d.GIDNumer }, { "ZaE_GIDTyp", 960 }, { "ZaE_GIDLp", lp },
                { "ZaE_TwrNumer", twr["Twr_GIDNumer"] }, { "ZaE_TwrKod", twr["Twr_Kod"] }, { "ZaE_TwrTyp", twr["Twr_Typ"] },
                { "ZaE_TwrNazwa", string.IsNullOrEmpty(info.Nazwa) ? twr["Twr_Nazwa"] : info.Nazwa },
                { "ZaE_Ilosc", ilosc }, { "ZaE_CenaUzgodniona", wartosc != 0 && ilosc != 0 ? Math.Round(wartosc / ilosc, 2) : ErpBaza.Liczba(info.CenaOferowana) },
                { "ZaE_StawkaPod", stawka }, { "ZaE_FlagaVAT", 2 }, { "ZaE_Opis", info.Opis }
            });
            info.GIDLp = lp;
            info.TwrNumer = Convert.ToInt32(twr["Twr_GIDNumer"]);
            return 0;
        }

        public static int XLModyfikujPozycjeZam(int dokId, XLDokumentZamElemModInfo_20231 info)
        {
            if (!_otwarte.TryGetValue(dokId, out var d) || !d.Zamowienie) return Blad(-1, "Brak otwartego zamówienia.");
            var zmiany = new Dictionary<string, object>();
            if (!string.IsNullOrEmpty(info.Ilosc)) zmiany["ZaE_Ilosc"] = ErpBaza.Liczba(info.Ilosc);
            if (!string.IsNullOrEmpty(info.Cena)) zmiany["ZaE_CenaUzgodniona"] = ErpBaza.Liczba(info.Cena);
            if (!string.IsNullOrEmpty(info.StawkaVAT)) zmiany["ZaE_StawkaPod"] = ErpBaza.Liczba(info.StawkaVAT);
            d.Sesja.Baza.Zmien("cdn.ZamElem", zmiany, "ZaE_GIDNumer=@G and ZaE_GIDLp=@L", new Dictionary<string, object> { { "G", d.GIDNumer }, { "L", info.EleLp } });
            return 0;
        }

        /// <summary>
        /// TrybZamkniecia: 0 leaves the order in the buffer, 1 discards it, 2 approves it, 4
        /// cancels it (the order is then named by ZamNumer instead of dokId).
        /// </summary>
        public static int XLZamknijDokumentZam(int dokId, XLZamkniecieDokumentuZamInfo_20231 info)
        {
            Otwarty d;
            if (!_otwarte.TryGetValue(dokId, out d))
            {
                if (info.ZamNumer <= 0 || _ostatnia == null) return Blad(-1, "Brak otwartego zamówienia.");
                d = new Otwarty { Sesja = _ostatnia, Zamowienie = true, GIDNumer = info.ZamNumer, GIDTyp = 960 };
            }
            _otwarte.Remove(dokId);
            var b = d.Sesja.Baza;
            var par = new Dictionary<string, object> { { "G", d.GIDNumer } };
            if (b.Wartosc("select count(*) from cdn.ZamNag where ZaN_GIDNumer=@G", par).ToString() == "0") return Blad(2, "Nie znaleziono zamówienia.");
            if (info.TrybZamkniecia == 1)
            {
                b.Wykonaj("delete from cdn.ZamElem where ZaE_GIDNumer=@G", par);
                b.Wykonaj("delete from cdn.ZaNOpisy where ZnO_ZamNumer=@G", par);
                b.Wykonaj("delete from cdn.ZamNag where ZaN_GIDNumer=@G", par);
            }
            else
                b.Zmien("cdn.ZamNag", new Dictionary<string, object> { { "ZaN_Stan", info.TrybZamkniecia == 0 ? 1 : info.TrybZamkniecia == 2 ? 3 : 19 } }, "ZaN_GIDNumer=@G", par);
            return 0;
        }

        public static int XLOtworzDokumentZam(int sesja, ref int dokId, XLOtwarcieDokumentuZamInfo_20231 info)
        {
            if (!SesjaOk(sesja, out var s)) return Blad(-1, "Brak sesji.");
            if (s.Baza.Wartosc("select count(*) from cdn.ZamNag where ZaN_GIDNumer=@G", new Dictionary<string, object> { { "G", info.ZaNNumer } }).ToString() == "0")
                return Blad(2, "Nie znaleziono zamówienia " + info.ZaNNumer + ".");
            info.ZaNFirma = 1;
            dokId = ++_licznik;
            _otwarte[dokId] = new Otwarty { Sesja = s, Zamowienie = true, GIDNumer = info.ZaNNumer, GIDTyp = 960 };
            return 0;
        }

        public static int XLDodajAtrybut(int sesja, XLAtrybutInfo_20231 info)
        {
            if (!SesjaOk(sesja, out var s)) return -1;
            var b = s.Baza;
            var klasa = b.Wartosc("select AtK_ID from cdn.AtrybutyKlasy where AtK_Nazwa=@K", new Dictionary<string, object> { { "K", info.Klasa ?? "" } });
            if (klasa == null) return Blad(3, "Nie znaleziono klasy atrybutu " + info.Klasa + ".");
            b.Wstaw("cdn.Atrybuty", new Dictionary<string, object>
            {
                { "Atr_Id", b.Nastepny("cdn.Atrybuty", "Atr_Id") }, { "Atr_AtkId", klasa }, { "Atr_ObiNumer", info.GIDNumer }, { "Atr_OBITyp", info.GIDTyp },
                { "Atr_OBIFirma", info.GIDFirma }, { "Atr_OBILp", info.GIDLp }, { "Atr_OBISubLp", info.GIDSubLp }, { "Atr_Wartosc", info.Wartosc }
            });
            return 0;
        }

        public static int XLNowyKontrahent(int sesja, ref int id, XLKontrahentInfo_20231 info)
        {
            if (!SesjaOk(sesja, out var s)) return Blad(-1, "Brak sesji.");
            var b = s.Baza;
            if (string.IsNullOrEmpty(info.Akronim)) return Blad(2, "Nie podano akronimu.");
            if (Kontrahent(b, info.Akronim, 0) != 0) return Blad(3, "Kontrahent " + info.Akronim + " już istnieje.");
            int gid = b.Nastepny("cdn.KntKarty", "Knt_GIDNumer");
            b.Wstaw("cdn.KntKarty", new Dictionary<string, object>
            {
                { "Knt_GIDNumer", gid }, { "Knt_GIDTyp", 32 }, { "Knt_GIDFirma", 1 }, { "Knt_Akronim", info.Akronim }, { "Knt_Archiwalny", 0 },
                { "Knt_Nazwa1", info.Nazwa1 ?? "" }, { "Knt_Nazwa2", info.Nazwa2 ?? "" }, { "Knt_Nazwa3", info.Nazwa3 ?? "" },
                { "Knt_Nip", info.NipE }, { "Knt_NipE", info.NipE }, { "Knt_NipPrefiks", info.NipPrefiks }, { "Knt_EMail", info.EMail }, { "Knt_Telefon1", info.Telefon1 },
                { "Knt_Ulica", info.Ulica }, { "Knt_Adres", info.Adres }, { "Knt_Miasto", info.Miasto }, { "Knt_KodP", info.KodP }, { "Knt_Kraj", info.Kraj },
                { "Knt_Wojewodztwo", info.Wojewodztwo }, { "Knt_ExpoKraj", info.ExpoKraj }, { "Knt_WSTO", info.WSTO }, { "Knt_FormaPl", info.FormaPl },
                { "Knt_Rabat", ErpBaza.Liczba(info.Rabat) }, { "Knt_Cena", info.Cena }, { "Knt_Status", info.Status }, { "Knt_PlatnikVat", info.PlatnikVat }
            });
            info.GIDNumer = id = gid;
            _karty[gid] = s;
            return 0;
        }

        public static int XLZamknijKontrahenta(int id, XLZamkniecieKontrahentaInfo_20231 info) => _karty.Remove(id) ? 0 : Blad(-1, "Brak otwartej karty.");

        private static Dictionary<string, object> Adres(XLAdresInfo_20231 info) => new Dictionary<string, object>
        {
            { "KnA_KntNumer", info.KntNumer }, { "KnA_KntTyp", info.KntTyp }, { "KnA_Akronim", info.Akronim },
            { "KnA_Nazwa1", info.Nazwa1 ?? "" }, { "KnA_Nazwa2", info.Nazwa2 ?? "" }, { "KnA_Nazwa3", info.Nazwa3 ?? "" },
            { "KnA_NipE", info.NipE }, { "KnA_NipPrefiks", info.NipPrefiks }, { "KnA_Telefon1", info.Telefon1 }, { "KnA_EMail", info.EMail },
            { "KnA_KodP", info.KodP }, { "KnA_Kraj", info.Kraj }, { "KnA_Miasto", info.Miasto }, { "KnA_Ulica", info.Ulica }, { "KnA_Wysylkowy", info.Wysylkowy }
        };

        public static int XLNowyAdres(int sesja, ref int id, XLAdresInfo_20231 info)
        {
            if (!SesjaOk(sesja, out var s)) return Blad(-1, "Brak sesji.");
            var b = s.Baza;
            if (b.Wartosc("select count(*) from cdn.KntKarty where Knt_GIDNumer=@N", new Dictionary<string, object> { { "N", info.KntNumer } }).ToString() == "0")
                return Blad(3, "Nie znaleziono kontrahenta " + info.KntNumer + ".");
            int gid = b.Nastepny("cdn.KntAdresy", "KnA_GIDNumer");
            var w = Adres(info);
            w["KnA_GIDNumer"] = gid;
            b.Wstaw("cdn.KntAdresy", w);
            info.GIDNumer = id = gid;
            _karty[gid] = s;
            return 0;
        }

        public static int XLZamknijAdres(int id, XLZamkniecieAdresuInfo_20231 info) => _karty.Remove(id) ? 0 : Blad(-1, "Brak otwartego adresu.");

        public static int XLZmienAdres(XLAdresInfo_20231 info)
        {
            if (_ostatnia == null) return Blad(-1, "Brak sesji.");
            var w = Adres(info);
            foreach (var k in new[] { "KnA_KntNumer", "KnA_KntTyp" }) w.Remove(k);
            _ostatnia.Baza.Zmien("cdn.KntAdresy", w, "KnA_GIDNumer=@G", new Dictionary<string, object> { { "G", info.GIDNumer } });
            return 0;
        }

        public static int XLNowyTowar(int sesja, ref int id, XLTowarInfo_20231 info)
        {
            if (!SesjaOk(sesja, out var s)) return Blad(-1, "Brak sesji.");
            var b = s.Baza;
            if (string.IsNullOrEmpty(info.Kod)) return Blad(2, "Nie podano kodu towaru.");
            if (Towar(b, info.Kod, 0) != null) return Blad(3, "Towar " + info.Kod + " już istnieje.");
            int gid = b.Nastepny("cdn.TwrKarty", "Twr_GIDNumer");
            b.Wstaw("cdn.TwrKarty", new Dictionary<string, object>
            {
                { "Twr_GIDNumer", gid }, { "Twr_GIDTyp", 16 }, { "Twr_GIDFirma", 1 }, { "Twr_Kod", info.Kod }, { "Twr_Nazwa", info.Nazwa ?? "" },
                { "Twr_EAN", info.EAN }, { "Twr_Jm", info.Jm }, { "Twr_Katalog", info.Symbol }, { "Twr_Typ", info.Typ }, { "Twr_Archiwalny", 0 },
                { "Twr_StawkaPod", ErpBaza.Liczba(info.StawkaPod) }, { "Twr_StawkaPodSpr", ErpBaza.Liczba(info.StawkaPodSpr) },
                { "Twr_GrupaPod", info.GrupaPod }, { "Twr_GrupaPodSpr", info.GrupaPodSpr }, { "Twr_CenaSpr", info.CenaSpr }
            });
            // A product belongs to its group through a row of the group tree.
            b.Wstaw("cdn.TwrGrupy", new Dictionary<string, object>
            {
                { "TwG_GIDTyp", 16 }, { "TwG_GIDNumer", gid }, { "TwG_GrONumer", info.TwGNumer }, { "TwG_Kod", info.Kod }, { "TwG_Nazwa", info.Nazwa ?? "" }
            });
            if (!string.IsNullOrEmpty(info.Opis)) b.Wstaw("cdn.TwrOpisy", new Dictionary<string, object> { { "TwO_TwrNumer", gid }, { "TwO_Jezyk", 0 }, { "TwO_Opis", info.Opis } });
            info.GIDNumer = id = gid;
            _karty[gid] = s;
            return 0;
        }

        public static int XLZamknijTowar(int id, XLZamkniecieTowaruInfo_20231 info) => _karty.Remove(id) ? 0 : Blad(-1, "Brak otwartej karty.");

        /// <summary>
        /// Sets price number Numer of the product with code Kod.
        /// </summary>
        public static int XLZmienCene(XLCenaInfo_20231 info)
        {
            if (_ostatnia == null) return Blad(-1, "Brak sesji.");
            var b = _ostatnia.Baza;
            var twr = Towar(b, info.Kod, 0);
            if (twr == null) return Blad(4, "Nie znaleziono towaru " + info.Kod + ".");
            var par = new Dictionary<string, object> { { "N", twr["Twr_GIDNumer"] }, { "L", info.Numer } };
            var cena = new Dictionary<string, object> { { "TwC_Wartosc", ErpBaza.Liczba(info.Wartosc) } };
            if (b.Wartosc("select count(*) from cdn.TwrCeny where TwC_TwrNumer=@N and TwC_TwrLp=@L", par).ToString() == "0")
            {
                cena["TwC_ID"] = b.Nastepny("cdn.TwrCeny", "TwC_ID");
                cena["TwC_TwrNumer"] = twr["Twr_GIDNumer"];
                cena["TwC_TwrTyp"] = 16;
                cena["TwC_TwrFirma"] = 1;
                cena["TwC_TwrLp"] = info.Numer;
                cena["TwC_TcnId"] = info.Numer;
                b.Wstaw("cdn.TwrCeny", cena);
            }
            else
                b.Zmien("cdn.TwrCeny", cena, "TwC_TwrNumer=@N and TwC_TwrLp=@L", par);
            return 0;
        }

        /// <summary>
        /// Prints into PlikDocelowy (a temporary PDF when none is given): a one-page PDF naming
        /// the print, its source, format and filter. The report layouts live in the ERP, which
        /// this stand-in does not render.
        /// </summary>
        public static int XLWykonajPodanyWydruk(XLWydrukInfo_20231 info)
        {
            // Only printing to a file is handled here, while the real API can also print elsewhere
            // than to a file.
            if (info.DrukujDoPliku != 1) return Blad(1, "Drukowanie poza plik nie jest obsługiwane.");
            if (string.IsNullOrEmpty(info.PlikDocelowy)) info.PlikDocelowy = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            PdfStandIn.PlikPdf.Zapisz(info.PlikDocelowy, new[] { $"Wydruk {info.Wydruk} zrodlo {info.Zrodlo} format {info.Format} filtr {info.FiltrSQL}" });
            return 0;
        }
    }
}
