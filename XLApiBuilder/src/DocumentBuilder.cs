using ApiBuilder.Builders;
using System;

namespace XLApiBuilder
{
    public class DocumentBuilder : BaseDokumentBuilder
    {
        /// <summary>
        /// Header of a standard document, created by nowyDokument for the standard kind. After
        /// closing, GIDNumer, Numer, Rok and Seria are read back from it. It is null after Clear
        /// and while an order is being built.
        /// </summary>
        private cdn_api.XLDokumentNagInfo_20231 Dokument;
        /// <summary>
        /// Line waiting to be sent by ZapiszPozycjeDokumentu. Each DodajPozycjeDokumentu call
        /// replaces it, and it is set to null after every save attempt, whether or not the save
        /// succeeds.
        /// </summary>
        private cdn_api.XLDokumentElemInfo_20231 Pozycja;
        /// <summary>
        /// Change request for an existing line; ModyfikujPozycjeDok builds it and sends it in the
        /// same call.
        /// </summary>
        private cdn_api.XLModyfikujElemInfo_20231 PozycjaModyfikowana;
        /// <summary>
        /// Close settings passed to XLZamknijDokument. Before the call, Tryb is set by
        /// nowyDokument, UstawBufor, ZatwierdzDokument, UsunDokument or AnulujDokument.
        /// </summary>
        private cdn_api.XLZamkniecieDokumentuInfo_20231 ZamkniecieDokumentu;
        /// <summary>
        /// Non-null only after OtworzDokument has opened a standard document. ZapiszDokument checks
        /// it to switch to ZapiszOtwartyDokument, and DodajAtrybut reads the document ids from it.
        /// </summary>
        private cdn_api.XLOtwarcieNagInfo_20231 OtwarcieDokumentu;

        /// <summary>
        /// Order counterparts of the five standard structures above. They are used when dokXlTyp is
        /// zamowienie, and Clear nulls them together with the standard ones.
        /// </summary>
        private cdn_api.XLDokumentZamNagInfo_20231 Zamowienie;
        private cdn_api.XLDokumentZamElemInfo_20231 ZamPozycja;
        private cdn_api.XLDokumentZamElemModInfo_20231 ZamPozycjaModyfikowana;
        private cdn_api.XLZamkniecieDokumentuZamInfo_20231 ZamkniecieZamowienia;
        private cdn_api.XLOtwarcieDokumentuZamInfo_20231 OtwarcieZamowienia;

        /// <summary>
        /// Attribute that DodajAtrybut fills from the ids of the opened document; _Atrybut exposes
        /// it.
        /// </summary>
        private cdn_api.XLAtrybutInfo_20231 Atrybut;

        /// <summary>
        /// The API document handle of this DocumentBuilder instance. Clear() sets it back to 0.
        /// </summary>
        public int _DokumentIdAPI;
        /// <summary>
        /// Kind selector the methods read to choose between the standard and order structures and
        /// API calls. It defaults to standard and is changed only by the TypPrzetwarzanegoDokumentu
        /// overloads, which OtworzDokument, UsunDokument and ZatwierdzDokument also call.
        /// </summary>
        ApiNORBEZA.Slowniki.DokXlTyp dokXlTyp = ApiNORBEZA.Slowniki.DokXlTyp.standard;
        /// <summary>
        /// Connection string resolved by Polaczenie and used by ZnajdzNumerDokumentu for its SQL
        /// query.
        /// </summary>
        public string ConnString = "";
        /// <summary>
        /// Extra query parameters that SqlHelper.PolaczSlownikiPrametrow merges into the parameters
        /// of ZnajdzNumerDokumentu; this class only reads the dictionary.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, object> paramDic = new System.Collections.Generic.Dictionary<string, object>();

        /// <summary>
        /// Exposes only the standard header, whatever the current kind.
        /// </summary>
        public override object _Dokument { get { return Dokument; } }
        /// <summary>
        /// Returns the line of the current kind, so a line builder working on an order sees
        /// ZamPozycja and one working on a standard document sees Pozycja.
        /// </summary>
        public override object _Pozycja { get { return dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard ? Pozycja : (object)ZamPozycja; } }
        public override object _AdresKontrahenta { get => throw new System.NotImplementedException(); }
        public override object _AdresOdbiorcy { get => throw new System.NotImplementedException(); }
        public override object _Atrybut { get => Atrybut;  }

        public DocumentBuilder(BaseLogowanieBuilder logowanie) : base(logowanie)
        {

        }

        /// <summary>
        /// Sets the kind directly. Call it before WykreujNowyDokument, because nowyDokument creates
        /// only the structures of the kind set at that moment.
        /// </summary>
        public override BaseDokumentBuilder TypPrzetwarzanegoDokumentu(ApiNORBEZA.Slowniki.DokXlTyp dokXlTyp)
        {
            this.dokXlTyp = dokXlTyp;

            return this;
        }
        public override BaseDokumentBuilder TypPrzetwarzanegoDokumentu(int typ)
        {
            // Maps a numeric type to a kind: 0 is standard, any other value up to 6 (negatives
            // included) is an order, 960 is an order, and everything else is standard. For
            // example, 3 gives zamowienie, 7 gives standard and -1 gives zamowienie.
            if (typ == 0)
                dokXlTyp = ApiNORBEZA.Slowniki.DokXlTyp.standard;
            else if (typ <= 6)
                dokXlTyp = ApiNORBEZA.Slowniki.DokXlTyp.zamowienie;
            else if (typ == 960)
                dokXlTyp = ApiNORBEZA.Slowniki.DokXlTyp.zamowienie;
            else
                dokXlTyp = ApiNORBEZA.Slowniki.DokXlTyp.standard;

            return this;
        }

        /// <summary>
        /// If base._ConnString is non-empty it is copied as is. Otherwise XLPolaczenie is asked
        /// with the base version, and its ConnectString is cut down to the part that starts at the
        /// data source key.
        /// </summary>
        private void Polaczenie()
        {
            try
            {
                if (base._ConnString == null || base._ConnString == "")
                {
                    cdn_api.XLPolaczenieInfo_20231 p = new cdn_api.XLPolaczenieInfo_20231()
                    {
                        Wersja = base.APIWersja
                    };
                    cdn_api.cdn_api.XLPolaczenie(p);
                    // This local variable shadows the ConnString field, which is assigned only
                    // through this.ConnString below.
                    string ConnString = p.ConnectString;

                    if (ConnString == null || ConnString == "")
                        throw new Exception(" Api nie zwróciło ConnectString.");

                    try
                    {
                        // IndexOf runs on the lower-cased text, so the key is found in any letter
                        // case, while Substring keeps the original casing. For a string with a
                        // provider part followed by Data Source=srv;Initial Catalog=db, the result
                        // starts at Data Source=srv. When the key is absent, IndexOf gives -1,
                        // Substring throws, and its message is rethrown here.
                        this.ConnString = ConnString.Substring(p.ConnectString.ToLower().IndexOf("data source="));
                    }
                    catch (Exception e)
                    {
                        throw new Exception($" ' {e.Message}");
                    }
                }
                else
                    this.ConnString = base._ConnString;
            }
            catch (Exception ex)
            {
                // Every failure above reaches the caller with this prefix, including the empty
                // ConnectString case and the substring failure.
                throw new Exception("API Polaczenie. " + ex.Message);
            }
        }
        /// <summary>
        /// Order matters. A fresh session comes first, then Clear() drops all state from the
        /// previous document (including the handle), then the connection is resolved. Only
        /// the header and closing structures for the current dokXlTyp are created, so the other
        /// kind's fields stay null.
        /// </summary>
        private void nowyDokument()
        {
            base.UtworzNowaSesje();
            Clear();
            Polaczenie();

            // A standard close starts with Tryb 1, the value UstawBufor(true) writes. The document
            // keeps that mode unless UstawBufor(false) or one of the closing methods changes it.
            if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
            {
                Dokument = new cdn_api.XLDokumentNagInfo_20231
                {
                    Wersja = base.APIWersja,
                    Tryb = 2,
                    IgnorujRodzajKnt = 1
                };

                ZamkniecieDokumentu = new cdn_api.XLZamkniecieDokumentuInfo_20231
                {
                    Wersja = base.APIWersja,
                    Tryb = 1
                };
            }
            else
            {
                // An order close starts with TrybZamkniecia 0, the value UstawBufor(true) writes
                // for orders; UstawBufor(false) would set 2.
                Zamowienie = new cdn_api.XLDokumentZamNagInfo_20231
                {
                    Wersja = base.APIWersja,
                    Tryb = 2,
                    IgnorujRodzajKnt = 1
                };

                ZamkniecieZamowienia = new cdn_api.XLZamkniecieDokumentuZamInfo_20231
                {
                    Wersja = base.APIWersja,
                    TrybZamkniecia = 0
                };
            }

        }
        public override BaseDokumentBuilder WykreujNowyDokument()
        {
            // Starts an empty document of the current kind. Header fields are then set through the
            // Ustaw methods before ZapiszNaglowekDokumentu.
            nowyDokument();

            return this;
        }
        /// <summary>
        /// Sets the type and code on the header of the current kind.
        /// </summary>
        public override BaseDokumentBuilder WykreujNowyDokument(int? typ, string KntKod)
        {
            nowyDokument();

            // A null or non-positive typ leaves the header type unset, because UstawTypDokumentu
            // skips such values.
            UstawTypDokumentu(typ);
            if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
                Dokument.Akronim = KntKod;
            else
                Zamowienie.Akronim = KntKod;

            return this;
        }
        /// <summary>
        /// Creates the document in the API and fills _DokumentIdAPI by ref. Lines and
        /// closing both need that handle, so call this before ZapiszPozycjeDokumentu or
        /// ZapiszDokument.
        /// </summary>
        public override BaseDokumentBuilder ZapiszNaglowekDokumentu()
        {
            try
            {
                // The header structure of the current kind must already exist, so
                // WykreujNowyDokument has to run first. The handle returned by ref replaces the 0
                // left by Clear.
                if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
                {
                    int err = cdn_api.cdn_api.XLNowyDokument(
                   base.Sesja,
                   ref _DokumentIdAPI,
                   Dokument);

                    // The first argument to APIInfo.Error differs per API call: 1 here, 41 for
                    // order headers, 2 and 42 for lines, and 7 and 43 for closing. The returned
                    // code is passed with it.
                    if (err != 0)
                        throw new Exception($" Błąd nagłówka : {err}\r\n" +
                            $" {APIInfo.Error(1, err)}");
                }
                else
                {
                    int err = cdn_api.cdn_api.XLNowyDokumentZam(
                   base.Sesja,
                   ref _DokumentIdAPI,
                   Zamowienie);

                    // Code 33 from the order call gets its own message before the general check
                    // below, which covers every other non-zero code.
                    if (err == 33)
                        throw new Exception($" Błąd nagłówka : {err}\r\n Brak licencji na moduł Zamówienia. ");

                    if (err != 0)
                        throw new Exception($" Błąd nagłówka : {err}\r\n" +
                            $" {APIInfo.Error(41, err)}");
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                
            }

            return this;
        }
        public override BaseDokumentBuilder UstawTypNettoBrutto(int typ)
        {
            // 1 selects N and any other value selects B. UstawDokLiczonyOdBrutto writes the same
            // field and maps true to B, so whichever of the two runs last wins.
            if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
                Dokument.NB = typ == 1 ? "N" : "B";
            else
                Zamowienie.FlagaNB = typ == 1 ? "N" : "B";

            return this;
        }
        public override BaseDokumentBuilder UstawTypDokumentu(int? typ)
        {
            // The lifted comparison is false for null, so null, 0 and negative values all leave
            // Typ untouched.
            if (typ > 0)
            {
                if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
                    Dokument.Typ = (int)typ;
                else
                    Zamowienie.Typ = (int)typ;
            }

            return this;
        }
        public override BaseDokumentBuilder UstawTypDokumentu(ApiNORBEZA.Slowniki.DokTyp typ)
        {
            // Same rule as the int overload: the enum value is compared with 0 and cast to int
            // before it is stored.
            if (typ > 0)
            {
                if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
                    Dokument.Typ = (int)typ;
                else
                    Zamowienie.Typ = (int)typ;
            }

            return this;
        }
        public override BaseDokumentBuilder UstawieniaKorekty(int? typDokumentu, int? typKorekty, int? dokPowId, int? dokPowTyp = null)
        {
            // Returns at once unless typKorekty is set and non-zero. Past that point typDokumentu,
            // dokPowId and dokPowTyp are all required, and the type is written before the id and
            // type checks run, so a failed check can leave the header type already changed.
            if (typKorekty == 0 || typKorekty == null) 
                return this;

            if (typDokumentu == null || typDokumentu == 0)
                throw new Exception("Dla korekty wymagane jest wskazanie typu dokumentu.");

            UstawTypDokumentu(typDokumentu);

            if (dokPowId == null || dokPowId == 0)
                throw new Exception("Dla korekty wymagane jest id dokumentu korygowanego.");

            if (dokPowTyp == null || dokPowTyp == 0)
                throw new Exception("Dla korekty wymagane jest typ dokumentu korygowanego.");

            // Orders pass the same validation but get no correction fields, because only the
            // standard header stores them.
            if (dokXlTyp != ApiNORBEZA.Slowniki.DokXlTyp.standard)
                return this;

            // A positive typKorekty gives 1 and a negative one gives 0. The correcting document
            // points back to the other one through ZwrTyp and ZwrNumer.
            Dokument.Korekta = (typKorekty > 0 ? 1 : 0);
            Dokument.ZwrTyp = (int)dokPowTyp;
            Dokument.ZwrNumer = (int)dokPowId;

            return this;
        }
        public override BaseDokumentBuilder UstawBufor(bool bufor)
        {

            // Standard Tryb becomes 1 for true and 0 for false; order TrybZamkniecia becomes 0 for
            // true and 2 for false. ZapiszDokument sends whatever value is set at close time.
            if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
                ZamkniecieDokumentu.Tryb = (bufor ? 1 : 0);
            else
                ZamkniecieZamowienia.TrybZamkniecia = (bufor ? 0 : 2);

            return this;
        }
        public override BaseDokumentBuilder UstawNumerObcy(string value)
        {
            // Null or empty text leaves any earlier value in place. The other string setters below
            // follow the same rule.
            if (string.IsNullOrEmpty(value))
                return this;

            if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
                Dokument.DokumentObcy = value;
            else
                Zamowienie.DokumentObcy = value;

            return this;
        }
        public override BaseDokumentBuilder UstawWalute(string value)
        {
            if (string.IsNullOrEmpty(value))
                return this;

            if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
                Dokument.Waluta = value;
            else
                Zamowienie.Waluta = value;

            return this;
        }
        public override BaseDokumentBuilder UstawRabat(decimal procent)
        {
            // Applies to standard documents only. The percentage is scaled by 100 and truncated to
            // int, so 12.5 becomes 1250 and 12.345 becomes 1234. Zero skips the field.
            if (procent != 0)
            {
                if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
                    Dokument.Rabat = (int)(procent * 100);
            }

            return this;
        }
        public override BaseDokumentBuilder UstawUwagi(string uwagi)
        {
            // Remarks and description both end up in the Opis field, so the later of UstawUwagi
            // and UstawOpis wins.
            return UstawOpis(uwagi);
        }
        public override BaseDokumentBuilder UstawOpis(string value)
        {
            if (string.IsNullOrEmpty(value))
                return this;

            if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
                Dokument.Opis = value;
            else
                Zamowienie.Opis = value;

            return this;
        }
        public override BaseDokumentBuilder UstawWlasciciela(int? id)
        {
            // Only positive ids are written. The standard header spells the field FRSID and the
            // order header FrsID.
            if (id > 0)
            {
                if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
                    Dokument.FRSID = id.Value;
                else
                    Zamowienie.FrsID = id.Value;
            }

            return this;
        }
        public override BaseDokumentBuilder UstawSposobDostawy(string value)
        {
            if (string.IsNullOrEmpty(value))
                return this;

            if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
                Dokument.SposobDst = value;
            else
                Zamowienie.SposobDst = value;

            return this;
        }
        public override BaseDokumentBuilder UstawMagazynZrodlowy(int? magZid)
        {
            if (magZid != null && magZid != 0)
            {
                throw new System.NotImplementedException();
            }

            return this;
        }
        public override BaseDokumentBuilder UstawMagazynDocelowy(int? magDid)
        {
            if (magDid != null && magDid != 0)
            {
                throw new System.NotImplementedException();
            }

            return this;
        }
        public override BaseDokumentBuilder UstawMagazynZrodlowy(string magZkod)
        {
            // For orders the source warehouse code goes to Magazyn.
            if (magZkod != null && magZkod != "")
            {
                if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
                    Dokument.MagazynZ = magZkod;
                else
                    Zamowienie.Magazyn = magZkod;
            }

            return this;
        }
        public override BaseDokumentBuilder UstawMagazynDocelowy(string magDkod)
        {
            // For orders the target warehouse code goes to MagazynW.
            if (magDkod != null && magDkod != "")
            {
                if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
                    Dokument.MagazynD = magDkod;
                else
                    Zamowienie.MagazynW = magDkod;
            }

            return this;
        }

        public override BaseDokumentBuilder UstawDateWystawienia(DateTime? dataWystawienia)
        {
            // Dates are stored as whole days since a fixed base date. The Days of the difference
            // drops any time of day, so a value one day and six hours after the base gives 1. A
            // null date leaves the field unset.
            if (dataWystawienia == null) return this;

            if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
                Dokument.Data = (dataWystawienia - System.Convert.ToDateTime("1800-12-28")).Value.Days;
            else
                Zamowienie.DataWystawienia = (dataWystawienia - System.Convert.ToDateTime("1800-12-28")).Value.Days;

            return this;
        }
        public override BaseDokumentBuilder UstawDatePrzyjeciaWydania(DateTime? data)
        {
            // Standard documents only; orders skip this date. It uses the same base-date day count
            // as UstawDateWystawienia, and so do the two setters that follow.
            if (data == null) return this;

            if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
                Dokument.DataMag = (data - System.Convert.ToDateTime("1800-12-28")).Value.Days;

            return this;
        }
        public override BaseDokumentBuilder UstawDateZakupuSprzedazy(DateTime? data)
        {
            if (data == null) return this;

            if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
                Dokument.DataSpr = (data - System.Convert.ToDateTime("1800-12-28")).Value.Days;

            return this;
        }
        public override BaseDokumentBuilder UstawDateWplywu(DateTime? data)
        {
            if (data == null) return this;

            if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
                Dokument.DataVat = (data - System.Convert.ToDateTime("1800-12-28")).Value.Days;

            return this;
        }
        public override BaseDokumentBuilder UstawTerminPlatnosci(DateTime? terminPlatnosci)
        {
            if (terminPlatnosci == null) return this;

            // Both kinds store the day count. For orders, TerminPlatnosci is also written by
            // UstawIloscDniNaPlatnosc as a plain number of days, so the later of the two calls
            // wins.
            if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
                Dokument.Termin = (terminPlatnosci - System.Convert.ToDateTime("1800-12-28")).Value.Days;
            else
                Zamowienie.TerminPlatnosci = (terminPlatnosci - System.Convert.ToDateTime("1800-12-28")).Value.Days;

            return this;
        }
        public override BaseDokumentBuilder UstawDateRealizacji(DateTime? dataRealizacji)
        {
            // Orders only; a standard document skips this date. The two setters below follow the
            // same rule.
            if (dataRealizacji == null) return this;

            if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.zamowienie)
                Zamowienie.DataRealizacji = (dataRealizacji - System.Convert.ToDateTime("1800-12-28")).Value.Days;

            return this;
        }
        public override BaseDokumentBuilder UstawDateAktywacjiRealizacji(DateTime? dataAktywacji)
        {
            if (dataAktywacji == null) return this;

            if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.zamowienie)
                Zamowienie.DataAktywacjiRezerwacji = (dataAktywacji - System.Convert.ToDateTime("1800-12-28")).Value.Days;

            return this;
        }
        public override BaseDokumentBuilder UstawDateWaznosci(DateTime? dataWaznosci)
        {
            if (dataWaznosci == null) return this;

            if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.zamowienie)
                Zamowienie.DataWaznosci = (dataWaznosci - System.Convert.ToDateTime("1800-12-28")).Value.Days;

            return this;
        }
        public override BaseDokumentBuilder UstawSerie(string seria)
        {
            if (seria != null && seria != "")
            {
                // The order header keeps the series in ZamSeria, and NumerDokumentu reads it back
                // from that field.
                if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
                    Dokument.Seria = seria;
                else
                    Zamowienie.ZamSeria = seria;
            }

            return this;
        }
        public override BaseDokumentBuilder UstawSymbol(string symbol)
        {
            // The symbol is stored in IncotermsSymbol on either header.
            if (symbol != null && symbol != "")
            {
                if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
                    Dokument.IncotermsSymbol = symbol;
                else
                    Zamowienie.IncotermsSymbol = symbol;
            }

            return this;
        }
        public override BaseDokumentBuilder UstawKodRodzajuTransportu(string kodRodzajuTransportu)
        {
            if (kodRodzajuTransportu != null && kodRodzajuTransportu != "")
            {
                if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
                    Dokument.KodRodzajuTransportu = kodRodzajuTransportu;
                else
                    Zamowienie.KodRodzajuTransportu = kodRodzajuTransportu;
            }

            return this;
        }
        public override BaseDokumentBuilder UstawKodRodzajuTransakcji(string kodRodzajuTransakcji)
        {
            if (kodRodzajuTransakcji != null && kodRodzajuTransakcji != "")
            {
                if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
                    Dokument.KodRodzajuTransakcji = kodRodzajuTransakcji;
                else
                    Zamowienie.KodRodzajuTransakcji = kodRodzajuTransakcji;
            }

            return this;
        }
        public override BaseDokumentBuilder UstawDokLiczonyOdBrutto(bool? czyBrutto)
        {
            // true gives B and false gives N. Null leaves whatever UstawTypNettoBrutto set.
            if (czyBrutto == null) return this;

            if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
                Dokument.NB = (bool)czyBrutto ? "B" : "N";
            else
                Zamowienie.FlagaNB = (bool)czyBrutto ? "B" : "N";

            return this;
        }
        public override BaseDokumentBuilder UstawFormePlatnosci(int id)
        {
            // An id of 0 leaves the payment form unset. The order header names the field FormaPl.
            if (id == 0) return this;

            if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
                Dokument.Forma = id;
            else
                Zamowienie.FormaPl = id;

            return this;
        }
        public override BaseDokumentBuilder UstawRodzajTransakcji(int? rodzaj)
        {
            // Unlike most int setters here, 0 is written and only null is skipped.
            if (rodzaj == null) return this;

            if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
                Dokument.ExpoNorm = (int)rodzaj;
            else
                Zamowienie.ExpoNorm = (int)rodzaj;

            return this;
        }
        public override BaseDokumentBuilder UstawKrajPrzeznaczeniaWysylki(string kraj)
        {
            if (kraj != null && kraj != "")
            {
                if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
                    Dokument.Kraj = kraj;
                else
                    Zamowienie.Kraj = kraj;
            }

            return this;
        }
        public override BaseDokumentBuilder UstawOpiekuna(string opiekunKod)
        {
            // Orders only; a standard header gets nothing from this setter.
            if (opiekunKod != null && opiekunKod != "")
            {
                if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.zamowienie)
                    Zamowienie.Opiekun = opiekunKod;
            }

            return this;
        }
        public override BaseDokumentBuilder UstawIloscDniNaPlatnosc(int? iloscDni)
        {
            // Orders only. It writes the raw count into TerminPlatnosci, replacing a date set by
            // UstawTerminPlatnosci and the other way round. Only null is skipped, so 0 is written.
            if (iloscDni != null)
            {
                if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.zamowienie)
                    Zamowienie.TerminPlatnosci = (int)iloscDni;
            }

            return this;
        }
        public override BaseDokumentBuilder UstawKontrahenta(int? kntID)
        {
            // Only positive ids are used. The contractor number goes in with the fixed firm value
            // 1 and type value 32, the same pair the recipient and delivery address setters use.
            if (kntID > 0)
            {
                if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
                {
                    Dokument.KntNumer = (int)kntID;
                    Dokument.KntFirma = 1;
                    Dokument.KntTyp = 32;
                }
                else
                {
                    Zamowienie.KntNumer = (int)kntID;
                    Zamowienie.KntFirma = 1;
                    Zamowienie.KntTyp = 32;
                }
            }

            return this;
        }
        public override BaseDokumentBuilder UstawOdbiorce(int? kntID)
        {
            // Recipient fields KnDNumer, KnDFirma and KnDTyp follow the same pattern as
            // UstawKontrahenta.
            if (kntID > 0)
            {
                if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
                {
                    Dokument.KnDNumer = (int)kntID;
                    Dokument.KnDFirma = 1;
                    Dokument.KnDTyp = 32;
                }
                else
                {
                    Zamowienie.KnDNumer = (int)kntID;
                    Zamowienie.KnDFirma = 1;
                    Zamowienie.KnDTyp = 32;
                }
            }

            return this;
        }
        public override BaseDokumentBuilder UstawKontrahenta(string kntKod)
        {
            // Sets the contractor by code in Akronim, the same field WykreujNowyDokument(typ,
            // KntKod) writes.
            if (kntKod != null && kntKod != "")
            {
                if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
                    Dokument.Akronim = kntKod;
                else
                    Zamowienie.Akronim = kntKod;
            }

            return this;
        }
        public override BaseDokumentBuilder UstawAdresDostawy(int? id)
        {
            // Null and 0 are skipped, but unlike the contractor setters, a negative id is still
            // written.
            if (id == null || id == 0) return this;
            
            if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
            {
                Dokument.AdwTyp = 32;
                Dokument.AdwFirma = 1;
                Dokument.AdwNumer = (int)id;
            }
            else
            {
                Zamowienie.AdwTyp = 32;
                Zamowienie.AdwFirma = 1;
                Zamowienie.AdwNumer = (int)id;
            }

            return this;
        }
        public override BaseDokumentBuilder UstawPlatnika(int? kntID)
        {
            // The payer gets a number and type 32 but no firm value, unlike the contractor and
            // recipient.
            if (kntID > 0)
            {
                if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
                {
                    Dokument.KnPNumer = (int)kntID;
                    Dokument.KnPTyp = 32;
                }
                else
                {
                    Zamowienie.KnPNumer = (int)kntID;
                    Zamowienie.KnPTyp = 32;
                }
            }

            return this;
        }
        public override BaseDokumentuPozycjaBuilder DodajPozycjeDokumentu()
        {
            // Replaces any unsaved line of the current kind with a fresh one. The returned line
            // builder receives this instance, and _Pozycja exposes the new line to it. Standard
            // lines start with IloscReq 1.
            if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
                Pozycja = new cdn_api.XLDokumentElemInfo_20231
                {
                    Wersja = base.APIWersja,
                    IloscReq = 1
                };
            else
                ZamPozycja = new cdn_api.XLDokumentZamElemInfo_20231
                {
                    Wersja = base.APIWersja,
                };

            return new DokumentPozycje_20231(this);
        }
        public override BaseDokumentuPozycjaBuilder DodajPozycjeDokumentu(decimal ilosc, string kodTowaru)
        {
            // Same as the parameterless overload, but it fills the quantity and item code in the
            // same step.
            if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
            {
                Pozycja = new cdn_api.XLDokumentElemInfo_20231
                {
                    Wersja = base.APIWersja,
                    IloscReq = 1                    
                };

                // Zero quantity and an empty code are left unset. ToString follows the current
                // culture, so a decimal comma is replaced by a dot, as in ModyfikujPozycjeDok.
                if (ilosc != 0) Pozycja.Ilosc = ilosc.ToString().Replace(",", ".");
                if (kodTowaru != null && kodTowaru != "") Pozycja.TowarKod = kodTowaru;
            }
            else
            {
                ZamPozycja = new cdn_api.XLDokumentZamElemInfo_20231
                {
                    Wersja = base.APIWersja,
                };

                if (ilosc != 0) ZamPozycja.Ilosc = ilosc.ToString().Replace(",", ".");
                // Order lines keep the item code in Towar rather than TowarKod.
                if (kodTowaru != null && kodTowaru != "") ZamPozycja.Towar = kodTowaru;
            }

            return new DokumentPozycje_20231(this);
        }
        public override BaseDokumentuPozycjaBuilder UstawPozycjeDoKorekty(int? typKorekty, int? dokPowLp, int? dokPowId = null)
        {
            // typKorekty and dokPowLp are required for both kinds. For an order, a line builder
            // comes back without any correction fields set.
            if (typKorekty == null || typKorekty == 0)
                throw new Exception("Nie wskazano typu dokumentu.");

            if (dokPowLp == null || dokPowLp == 0)
                throw new Exception("Dla korekty wymagane jest lp dokumentu korygowanego.");

            if (dokXlTyp != ApiNORBEZA.Slowniki.DokXlTyp.standard)
                return new DokumentPozycje_20231(this);

            // Creates a line when none is pending, so this works before or after
            // DodajPozycjeDokumentu. A pending line keeps its quantity and code.
            if (Pozycja == null)
                DodajPozycjeDokumentu();

            Pozycja.TypKorekty = (int)typKorekty;
            Pozycja.GIDLpOrg = (int)dokPowLp;

            return new DokumentPozycje_20231(this);
        }
        public override BaseDokumentBuilder ZapiszPozycjeDokumentu(out int lp)
        {
            try
            {

                // Needs the handle from ZapiszNaglowekDokumentu or OtworzDokument and a pending
                // line of the current kind.
                if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
                {
                    int err = cdn_api.cdn_api.XLDodajPozycje(
                        _DokumentIdAPI,
                        Pozycja
                        );

                    if (err != 0)
                        throw new Exception($" Błąd Pozycji {Pozycja.TowarKod}: {err}\r\n" +
                            $" {APIInfo.Error(2, err)}");

                    // GIDLp is read from the line structure after the call and returned as lp,
                    // which ModyfikujPozycjeDok later takes as Lp.
                    lp = Pozycja.GIDLp;
                }
                else
                {
                    int err = cdn_api.cdn_api.XLDodajPozycjeZam(
                        _DokumentIdAPI,
                        ZamPozycja
                        );

                    if (err != 0)
                        throw new Exception($" Błąd Pozycji {ZamPozycja.Towar}: {err}\r\n" +
                            $" {APIInfo.Error(42, err)}");

                    lp = ZamPozycja.GIDLp;
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs on both success and failure, so each line is sent at most once and the next
                // one must start with DodajPozycjeDokumentu.
                Pozycja = null;
                ZamPozycja = null;
            }

            return this;
        }
        public override BaseDokumentBuilder ModyfikujPozycjeDok(int? Lp, string waluta, string vat, decimal? ilosc, decimal? cena, decimal? wartosc, int? rabat, int? stawkaPod, int? flagaVAT)
        {
            // Builds a change request for line Lp of the document behind the handle and sends it
            // at once through ZapiszModyfikowanaPozycjeDok. A null or zero argument leaves its
            // field unset, except rabat, where 0 is still sent.
            if (Lp == null || Lp == 0) throw new Exception(" Nie podano Lp pozycji do modyfikacji.");

            if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
            {
                PozycjaModyfikowana = new cdn_api.XLModyfikujElemInfo_20231
                {
                    Wersja = base.APIWersja,
                    EleLp = (int)Lp
                };

                if (waluta != null && waluta != "") PozycjaModyfikowana.Waluta = waluta;

                if (rabat != null ) PozycjaModyfikowana.Rabat = (int)rabat;
                // The tax rate is scaled by 100 before being stored as an int, so 23 becomes 2300.
                if (stawkaPod != null && stawkaPod != 0) PozycjaModyfikowana.StawkaPod = (int)(stawkaPod * 100);
                if (flagaVAT != null && flagaVAT != 0) PozycjaModyfikowana.FlagaVAT = (int)flagaVAT;
                if (vat != null && vat != "") PozycjaModyfikowana.Vat = vat;
                // cena fills both CenaP and Cena with the same text. Decimals are turned into text
                // with the current culture and a comma is replaced by a dot, so 12,50 becomes
                // 12.50.
                if (cena != null && cena != 0) PozycjaModyfikowana.CenaP = cena.ToString().Replace(",", ".");
                if (ilosc != null && ilosc != 0) PozycjaModyfikowana.Ilosc = ilosc.ToString().Replace(",", ".");
                if (cena != null && cena !=0) PozycjaModyfikowana.Cena = cena.ToString().Replace(",", ".");
                if (wartosc != null && wartosc != 0) PozycjaModyfikowana.Wartosc = wartosc.ToString().Replace(",", ".");
            }
            else
            {
                ZamPozycjaModyfikowana = new cdn_api.XLDokumentZamElemModInfo_20231
                {
                    Wersja = base.APIWersja,
                    EleLp = (int)Lp
                };

                if (waluta != null && waluta != "") ZamPozycjaModyfikowana.Waluta = waluta;

                if (rabat != null) ZamPozycjaModyfikowana.Rabat = (int)rabat;
                // Orders take the scaled rate as text, so 23 becomes the string 2300.
                if (stawkaPod != null && stawkaPod != 0) ZamPozycjaModyfikowana.StawkaVAT = (stawkaPod * 100).ToString();
                if (flagaVAT != null && flagaVAT != 0) ZamPozycjaModyfikowana.FlagaVat = (int)flagaVAT;
                if (vat != null && vat != "") ZamPozycjaModyfikowana.Vat = vat;
                if (cena != null && cena != 0) ZamPozycjaModyfikowana.CenaP = cena.ToString().Replace(",", ".");
                if (ilosc != null && ilosc != 0) ZamPozycjaModyfikowana.Ilosc = ilosc.ToString().Replace(",", ".");
                if (cena != null && cena != 0) ZamPozycjaModyfikowana.Cena = cena.ToString().Replace(",", ".");
                if (wartosc != null && wartosc != 0) ZamPozycjaModyfikowana.Wartosc = wartosc.ToString().Replace(",", ".");
            }

            ZapiszModyfikowanaPozycjeDok();

            return this;
        }
        private BaseDokumentBuilder ZapiszModyfikowanaPozycjeDok()
        {
            try
            {
                // Sends the change request that matches dokXlTyp to the document behind
                // _DokumentIdAPI. Both kinds report errors with the same first argument, 72.
                if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
                {

                    int err = cdn_api.cdn_api.XLModyfikujPozycje(
                    _DokumentIdAPI,
                    PozycjaModyfikowana);

                    if (err != 0)
                        throw new Exception($" Błąd Pozycji {PozycjaModyfikowana.EleLp}.: {err}\r\n" +
                            $" {APIInfo.Error(72, err)}");
                }
                else
                {
                    int err = cdn_api.cdn_api.XLModyfikujPozycjeZam(
                    _DokumentIdAPI,
                    ZamPozycjaModyfikowana);

                    if (err != 0)
                        throw new Exception($" Błąd Pozycji {ZamPozycjaModyfikowana.EleLp}.: {err}\r\n" +
                            $" {APIInfo.Error(72, err)}");
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                PozycjaModyfikowana = null;
            }

            return this;
        }
        public override BaseDokumentBuilder UstawDokPow(int? dokId, int? dokTyp)
        {
            // Both the id and the type are required. Only a linked type of 960 is handled: it is
            // written into the standard header as ZamNumer and ZamTyp, with ZamLp 0.
            if (dokId == null || dokId == 0)
                throw new Exception(" Błąd nie podano id dokumentu powiązanego.");

            if (dokTyp == null || dokTyp == 0)
                throw new Exception(" Błąd nie podano typu dokumentu powiązanego.");

            if (dokTyp == 960)
            {
                Dokument.ZamNumer = (int)dokId;
                Dokument.ZamTyp = (int)dokTyp;
                Dokument.ZamLp = 0;
            }
            else
                throw new System.NotImplementedException();

            return this;
        }
        public override ApiBuilder.Results.DokumentResult ZapiszDokument()
        {
            try
            {
                string NrDok = "";

                // A builder filled by OtworzDokument has an open structure, so its close goes
                // through ZapiszOtwartyDokument, which returns the id from that structure and no
                // number.
                if (OtwarcieDokumentu != null || OtwarcieZamowienia != null)
                    return ZapiszOtwartyDokument();

                if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
                {
                    int err = cdn_api.cdn_api.XLZamknijDokument(
                        _DokumentIdAPI,
                        ZamkniecieDokumentu);

                    if (err != 0)
                    {
                        // On a failed close the document is first handed to UsunDokument(0, 0),
                        // which closes the handle with Tryb -1 and calls Clear; only then is the
                        // close error thrown. If that second close fails, its exception is the one
                        // the caller sees.
                        UsunDokument(0, 0);

                        throw new Exception($" Błąd zamknięcia: {err}\r\n" +
                            $" {APIInfo.Error(7, err)}");
                    }

                    // The full number is looked up in the database by GIDNumer. When the query
                    // gives null or an empty string, NumerDokumentu builds a number from the
                    // header fields instead.
                    NrDok = ZnajdzNumerDokumentu(Dokument.GIDNumer);
                    if (NrDok == null || NrDok == "") NrDok = NumerDokumentu();

                    return new ApiBuilder.Results.DokumentResult { TrN_ID = Dokument.GIDNumer, TrN_NumerPelny = NrDok };
                }
                else
                {
                    int err = cdn_api.cdn_api.XLZamknijDokumentZam(
                        _DokumentIdAPI,
                        ZamkniecieZamowienia);

                    if (err != 0)
                    {
                        // Same sequence for orders, with TrybZamkniecia 1 used by UsunDokument and
                        // 43 as the APIInfo.Error argument.
                        UsunDokument(0, 0);

                        throw new Exception($" Błąd zamknięcia: {err}\r\n" +
                            $" {APIInfo.Error(43, err)}");
                    }

                    NrDok = ZnajdzNumerDokumentu(Zamowienie.GIDNumer);
                    if (NrDok == null || NrDok == "") NrDok = NumerDokumentu();

                    return new ApiBuilder.Results.DokumentResult { TrN_ID = Zamowienie.GIDNumer, TrN_NumerPelny = NrDok };
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // Clear runs after the return value is built, so the result keeps its values while
                // the builder is emptied.
                Clear();
            }
        }
        public override ApiBuilder.Results.DokumentResult ZapiszOtwartyDokument()
        {
            // Closes a document opened by OtworzDokument using the close structure created there,
            // as changed by setters such as UstawBufor. The result carries the opened id and an
            // empty number.
            try
            {

                if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
                {
                    int err = cdn_api.cdn_api.XLZamknijDokument(
                        _DokumentIdAPI,
                        ZamkniecieDokumentu);


                    if (err != 0)
                    {
                        UsunDokument(0, 0);

                        throw new Exception($" Błąd zamknięcia: {err}\r\n" +
                            $" {APIInfo.Error(7, err)}");
                    }

                    return new ApiBuilder.Results.DokumentResult { TrN_ID = OtwarcieDokumentu.GIDNumer, TrN_NumerPelny = "" };
                }
                else
                {
                    int err = cdn_api.cdn_api.XLZamknijDokumentZam(
                        _DokumentIdAPI,
                        ZamkniecieZamowienia);


                    if (err != 0)
                    {
                        UsunDokument(0, 0);

                        throw new Exception($" Błąd zamknięcia: {err}\r\n" +
                            $" {APIInfo.Error(43, err)}");
                    }

                    return new ApiBuilder.Results.DokumentResult { TrN_ID = OtwarcieZamowienia.ZaNNumer, TrN_NumerPelny = "" };
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                Clear();
            }
        }
        private string NumerDokumentu()
        {
            // Builds a fallback full number from header fields: the DokTyp enum name of the type
            // without its XL_ prefix, then the number, the last two digits of the year, and the
            // series if present. An enum name XL_AB, Numer 15, a Rok ending in 24 and series S
            // give AB-15/24/S.
            string TypDok = "";
            string Nr = "";
            string Rok = "";
            string Seria = "";

            if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
            {
                TypDok = Enum.GetName(typeof(ApiNORBEZA.Slowniki.DokTyp), Dokument.GIDTyp).Replace("XL_", "");
                Nr = Dokument.Numer.ToString();
                Rok = Dokument.Rok.ToString();
                // Math.Min keeps a one-digit year whole, so Rok 7 gives 7, while longer values
                // keep their last two digits.
                Rok = Rok.Substring(Rok.Length - Math.Min(2, Rok.Length));
                Seria = Dokument.Seria;
            }
            else
            {
                // For orders the type comes from Zamowienie.Typ, while the standard branch uses
                // GIDTyp.
                TypDok = Enum.GetName(typeof(ApiNORBEZA.Slowniki.DokTyp), Zamowienie.Typ).Replace("XL_", "");
                Nr = Zamowienie.Numer.ToString();
                Rok = Zamowienie.Rok.ToString();
                Rok = Rok.Substring(Rok.Length - Math.Min(2, Rok.Length));
                Seria = Zamowienie.ZamSeria;
            }

            if (Seria != null && Seria != "")
                return TypDok + "-" + Nr + "/" + Rok + "/" + Seria;
            else
                return TypDok + "-" + Nr + "/" + Rok;
        }
        private string ZnajdzNumerDokumentu(int id)
        {
            string qr = "";

            // The id is passed as the @id parameter rather than spliced into the text. The order
            // query wraps the result in ISNULL, so a missing number comes back as an empty string.
            if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
            {
                // cdn.NumerDokumentu builds the number inside the database from the stored type,
                // number, year, series and month columns of the header row.
                qr = @"select top 1 cdn.NumerDokumentu(TrN_GIDTyp,TrN_SpiTyp,TrN_TrNTyp,TrN_TrNNumer,TrN_TrNRok,TrN_TrNSeria,TrN_TrNMiesiac) Dokument from cdn.tranag 
where TrN_GIDNumer = @id ";
            }
            else
            {
                qr = @"select top 1 ISNULL(CDN.NumerDokumentu( CDN.DokMapTypDokumentu (ZaN_GIDTyp, ZaN_ZamTyp, ZaN_Rodzaj),0,0, ZaN_ZamNumer, ZaN_ZamRok, ZaN_ZamSeria,ZaN_ZamMiesiac),'') Dokument from cdn.Zamnag
where ZaN_GIDNumer = @id ";
            }

            System.Collections.Generic.Dictionary<string, object> param = new System.Collections.Generic.Dictionary<string, object>();
            param.Add("id", id);
            param = SqlHelper.PolaczSlownikiPrametrow(param, paramDic);

            return SqlHelper.GetData(ConnString, "NumerDokumentu", qr, param).Item1;
        }
        public override BaseDokumentBuilder UsunDokument(int? DokId = 0, int? DokTyp = 0)
        {
            try
            {
                // Without DokId, the document behind the current handle is closed with Tryb -1
                // (standard) or TrybZamkniecia 1 (order). With DokId, the document is opened first
                // and then closed the same way. Clear runs afterwards in both cases.
                if (DokId == null || DokId == 0)
                {
                    if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
                    {
                        // The close structure of the current kind must exist here, which holds for
                        // the calls with 0 from ZapiszDokument and ZapiszOtwartyDokument.
                        ZamkniecieDokumentu.Tryb = -1;
                        int err = cdn_api.cdn_api.XLZamknijDokument(
                        _DokumentIdAPI,
                        ZamkniecieDokumentu);

                        if (err != 0)
                            throw new Exception($" Błąd zamknięcia: {err}\r\n" +
                                $" {APIInfo.Error(7, err)}");
                    }
                    else
                    {
                        ZamkniecieZamowienia.TrybZamkniecia = 1;
                        int err = cdn_api.cdn_api.XLZamknijDokumentZam(
                            _DokumentIdAPI,
                            ZamkniecieZamowienia);

                        if (err != 0)
                            throw new Exception($" Błąd zamknięcia: {err}\r\n" +
                                $" {APIInfo.Error(43, err)}");
                    }
                }
                else
                {
                    // OtworzDokument resets dokXlTyp from DokTyp, so the kind is taken from
                    // DokTyp before the branch is chosen.
                    TypPrzetwarzanegoDokumentu(DokTyp ?? 0);
                    if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
                    {
                        OtworzDokument(DokId, DokTyp);
                        ZamkniecieDokumentu.Tryb = -1;
                        int err = cdn_api.cdn_api.XLZamknijDokument(
                        _DokumentIdAPI,
                        ZamkniecieDokumentu);

                        if (err != 0)
                            throw new Exception($" Błąd zamknięcia: {err}\r\n" +
                                $" {APIInfo.Error(7, err)}");
                    }
                    else
                    {
                        OtworzDokument(DokId, DokTyp);
                        ZamkniecieZamowienia.TrybZamkniecia = 1;
                        int err = cdn_api.cdn_api.XLZamknijDokumentZam(
                            _DokumentIdAPI,
                            ZamkniecieZamowienia);

                        if (err != 0)
                            throw new Exception($" Błąd zamknięcia: {err}\r\n" +
                                $" {APIInfo.Error(43, err)}");
                    }

                    return this;
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                Clear();
            }

            return this;
        }
        public override BaseDokumentBuilder ZatwierdzDokument(int? DokId = 0, int? DokTyp = 0)
        {
            try
            {
                // The kind is taken from DokTyp, then OtworzDokument opens the stored document and
                // it is closed with Tryb 0 or TrybZamkniecia 2, the values UstawBufor(false)
                // writes. DokId and DokTyp must be non-zero, as OtworzDokument checks.
                TypPrzetwarzanegoDokumentu(DokTyp ?? 0);
                if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
                {
                    OtworzDokument(DokId, DokTyp);
                    ZamkniecieDokumentu.Tryb = 0;
                    int err = cdn_api.cdn_api.XLZamknijDokument(
                    _DokumentIdAPI,
                    ZamkniecieDokumentu);

                    if (err != 0)
                        throw new Exception($" Błąd zamknięcia: {err}\r\n {APIInfo.Error(7, err)}");
                }
                else
                {
                    OtworzDokument(DokId, DokTyp);
                    ZamkniecieZamowienia.TrybZamkniecia = 2;
                    int err = cdn_api.cdn_api.XLZamknijDokumentZam(
                        _DokumentIdAPI,
                        ZamkniecieZamowienia);

                    if (err != 0)
                        throw new Exception($" Błąd zamknięcia: {err}\r\n" +
                            $" {APIInfo.Error(43, err)}");
                }

                return this;
            }
            catch
            {
                throw;
            }
            finally
            {
                Clear();
            }
        }
        public override BaseDokumentBuilder OtworzDokument(int? DokId, int? DokTyp)
        {
            // Both checks run before any state changes, so a failed check leaves the current
            // document untouched.
            if (DokId == null || DokId == 0)
                throw new Exception(" Błąd nie podano id dokumentu.");

            if (DokTyp == null || DokTyp == 0)
                throw new Exception(" Błąd nie podano typu dokumentu.");

            // Same reset order as nowyDokument, after which the kind is taken from DokTyp.
            base.UtworzNowaSesje();
            Clear();
            Polaczenie();
            TypPrzetwarzanegoDokumentu((int)DokTyp);

            if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
            {

                // The stored document is identified by GIDNumer and GIDTyp, and its handle comes
                // back through _DokumentIdAPI.
                OtwarcieDokumentu = new cdn_api.XLOtwarcieNagInfo_20231
                {
                    Wersja = base.APIWersja,
                    Tryb = 2,
                    GIDNumer = (int)DokId,
                    GIDTyp = (int)DokTyp,
                    GIDLp = 0
                };

                int err = cdn_api.cdn_api.XLOtworzDokument(
                    base.Sesja,
                    ref _DokumentIdAPI,
                    OtwarcieDokumentu);

                if (err != 0)
                    throw new Exception($" Błąd otwarcia dokumentu: {err}\r\n" +
                        $" {APIInfo.Error(37, err)}");

                // A fresh close structure with only the version set. ZatwierdzDokument,
                // UsunDokument or UstawBufor set the mode before the document is closed.
                ZamkniecieDokumentu = new cdn_api.XLZamkniecieDokumentuInfo_20231
                {
                    Wersja = base.APIWersja
                };
            }
            else
            {
                OtwarcieZamowienia = new cdn_api.XLOtwarcieDokumentuZamInfo_20231
                {
                    Wersja = base.APIWersja,
                    Tryb = 2,
                    ZaNNumer = (int)DokId,
                    ZaNTyp = (int)DokTyp,
                    ZaNLp = 0
                };

                int err = cdn_api.cdn_api.XLOtworzDokumentZam(
                    base.Sesja,
                    ref _DokumentIdAPI,
                    OtwarcieZamowienia);

                if (err != 0)
                    throw new Exception($" Błąd otwarcia dokumentu: {err}\r\n" +
                        $" {APIInfo.Error(128, err)}");

                ZamkniecieZamowienia = new cdn_api.XLZamkniecieDokumentuZamInfo_20231
                {
                    Wersja = base.APIWersja
                };
            }

            return this;
        }
        public override BaseDokumentBuilder AnulujDokument(int? DokId = 0, int? DokTyp = 0)
        {
            try
            {
                // Closes a stored document by id without opening it. The close call gets handle 0,
                // with the target id and type inside the close structure and Tryb -2 or
                // TrybZamkniecia 4. The kind comes from the current dokXlTyp rather than DokTyp,
                // so TypPrzetwarzanegoDokumentu has to be set beforehand.
                if (dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard)
                {
                    if (DokId == null || DokId == 0)
                        throw new Exception(" Błąd nie podano id dokumentu.");

                    if (DokTyp == null || DokTyp == 0)
                        throw new Exception(" Błąd nie podano typu dokumentu.");

                    base.UtworzNowaSesje();
                    Clear();

                    ZamkniecieDokumentu = new cdn_api.XLZamkniecieDokumentuInfo_20231
                    {
                        Wersja = base.APIWersja,
                        Tryb = -2,
                        GidNumer = (int)DokId,
                        GidTyp = (int)DokTyp
                    };

                    int err = cdn_api.cdn_api.XLZamknijDokument(
                        0,
                        ZamkniecieDokumentu);

                    if (err != 0)
                        throw new Exception($" Błąd anulowania: {err}\r\n" +
                            $" {APIInfo.Error(7, err)}");
                }
                else
                {
                    if (DokId == null || DokId == 0)
                        throw new Exception(" Błąd nie podano id dokumentu.");

                    if (DokTyp == null || DokTyp == 0)
                        throw new Exception(" Błąd nie podano typu dokumentu.");

                    base.UtworzNowaSesje();
                    Clear();

                    ZamkniecieZamowienia = new cdn_api.XLZamkniecieDokumentuZamInfo_20231
                    {
                        Wersja = base.APIWersja,
                        TrybZamkniecia = 4,
                        ZamNumer = (int)DokId,
                        ZamTyp = (int)DokTyp
                    };

                    int err = cdn_api.cdn_api.XLZamknijDokumentZam(
                        0,
                        ZamkniecieZamowienia);

                    if (err != 0)
                        throw new Exception($" Błąd anulowania: {err}\r\n" +
                            $" {APIInfo.Error(43, err)}");
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // On success Clear runs twice, once before the call and once here, so the builder
                // ends up empty either way.
                Clear();
            }

            return this;
        }

        /// <summary>
        /// Drops every header, line, open and close structure and resets the handle to 0.
        /// Any later call that needs one of them must first create or open a document again.
        /// </summary>
        private void Clear()
        {
            Dokument = null;

            Pozycja = null;
            PozycjaModyfikowana = null;

            OtwarcieDokumentu = null;
            ZamkniecieDokumentu = null;

            Zamowienie = null;

            ZamPozycja = null;
            ZamPozycjaModyfikowana = null;

            OtwarcieZamowienia = null;
            ZamkniecieZamowienia = null;

            Atrybut = null;

            _DokumentIdAPI = 0;
        }

        public override BaseDokumentAtrybutBuilder DodajAtrybut()
        {
            // Needs an opened document, because the ids come from OtwarcieDokumentu or
            // OtwarcieZamowienia; after WykreujNowyDokument alone those are null. Order attributes
            // use the fixed type 960 instead of the type given to OtworzDokument.
            Atrybut = new cdn_api.XLAtrybutInfo_20231
            {
                GIDTyp = dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard ? OtwarcieDokumentu.GIDTyp : 960,
                GIDFirma = dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard ? OtwarcieDokumentu.GIDFirma : OtwarcieZamowienia.ZaNFirma,
                GIDLp = dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard ? OtwarcieDokumentu.GIDLp : OtwarcieZamowienia.ZaNLp,
                GIDNumer = dokXlTyp == ApiNORBEZA.Slowniki.DokXlTyp.standard ? OtwarcieDokumentu.GIDNumer : OtwarcieZamowienia.ZaNNumer,
                Wersja = base.APIWersja
            };

            return new DokumentAtrybut_20231(this);
        }

        public override BaseDokumentBuilder UstawOdbiorce(string value)
        {
            if (value == null || value == "") return this;

            return this;
        }

        public override BaseDokumentKntAdresBuilder DodajAdresKontrahenta()
        {
            return null;
        }

        public override BaseDokumentOdbAdresBuilder DodajAdresOdbiorcy()
        {
            return null;
        }

        public override BaseDokumentBuilder UstawRodzajDokumentu(int? typ, int? rodzajDokumentu)
        {
            return this;
        }

        public override BaseDokumentBuilder UstawKtoOdebral(string value)
        {
            if (value == null || value == "") return this;

            return this;
        }

        public override BaseDokumentBuilder UstawWysylke(string nrListuPrzewozowego, string Kuriera)
        {
            return this;
        }

        public override BaseDokumentBuilder UstawPodmiotNazwa(string value)
        {
            if (value == null || value == "") return this;

            return this;

        }

        public override BaseDokumentBuilder UstawOdbiorcaNazwa(string value)
        {
            if (value == null || value == "") return this;

            return this;
        }

        public override BaseDokumentBuilder UstawFormePlatnosci(string value)
        {
            if (value == null || value == "") return this;

            throw new System.NotImplementedException();
        }

        public override BaseDokumentBuilder UstawNrListuPrzewozowego(string value)
        {
            if (value == null || value == "") return this;

            return this;
        }

        public override ApiBuilder.Results.DokumentResult PrzeksztalcDokument(int? id, int? typ, int? newDokMagId, int? newDokTyp)
        {
            if (id == null || id <= 0 || typ == null || typ <= 0 || newDokMagId == null || newDokMagId <= 0 || newDokTyp == null || newDokTyp <= 0)
                return null;

            throw new NotImplementedException();

        }

        public override BaseDokumentuPozycjaBuilder ModyfikujPozycjeDok(int? elemId, int? elemLp)
        {
            if (elemId == null || elemId <= 0 || elemLp == null || elemLp <= 0)
                return null;

            throw new NotImplementedException();
        }

        public override BaseDokumentBuilder UsunPozycjeDok(int? value)
        {
            if (value == null || value <= 0)
                return this;

            throw new NotImplementedException();
        }

        public override BaseDokumentBuilder UstawOdbiorcaEmail(string email)
        {
            return this;
        }

        public override BaseDokumentBuilder UstawNipOdbiorcy(string nip)
        {
            return this;
        }

        public override BaseDokumentBuilder PotwierdzenieCalkowitejWplatyGotowki()
        {
            return this;
        }

        public override BaseDokumentBuilder UstawNipPodmiotu(string nip)
        {
            return this;
        }

        public override BaseDokumentBuilder UsunPozycjeDokZWykluczeniem(System.Collections.Generic.List<int> ids = null, System.Collections.Generic.List<int> lps = null)
        {
            return this;
        }

        public override BaseDokumentBuilder UstawFiskalizujDokument(bool? fiskalizuj)
        {
            return this;
        }

        public override BaseDokumentBuilder UstawGenerujWZ(bool? generujWZ)
        {
            return this;
        }

        public override BaseDokumentBuilder UstawNumerDokumentu(int? numer)
        {
            return this;
        }

        public override BaseDokumentBuilder UstawKategorie(string kod)
        {
            return this;
        }
    }
}
