/*
 * Wraps an ERP client library in one facade that creates, modifies, deletes, cancels and converts
 * documents, and creates or looks up products, contractors and addresses. Most operations open
 * their own KlientAPI session from the login data in the dane field inside a using block, so that
 * session ends with the call. Document creation runs in stages. Validation first rewrites parts of
 * the incoming header. The document is then built and saved in the buffer. Attributes and features
 * are written in later sessions through ModyfikacjaDokumentu and DodanieAtrybutu, and a final
 * session applies the caller's buffer flag. The lookups WybierzKontrahenta and WybierzTowar are
 * reused by the create methods to decide whether to return, edit or add a record.
 */
using ApiBuilder;
using ApiBuilder.Builders;
using ApiBuilder.Exceptions;
using ApiBuilder.Results;
using ApiNORBEZA;
using ApiNORBEZA.Slowniki;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ApiKlient
{
    /// <summary>
    /// Holds no state besides the login data, so methods can be called in any order. Methods that
    /// reopen a document, however, need an id and type that came from an earlier save.
    /// </summary>
    public class ComarchApi
    {
        /// <summary>
        /// Login data of this instance. Each ComarchApi instance keeps the company and operator
        /// given to its own constructor.
        /// </summary>
        private ApiDaneDoLogowania dane;

        /// <summary>
        /// Overload for a known program version and an optional connection string. None of the
        /// three constructors creates a KlientAPI; sessions are opened per operation.
        /// </summary>
        public ComarchApi(string Firma, string Operator, string Haslo, ApiNORBEZA.Slowniki.ApiWersja wersja, string SerwerKlucza = "", string ConnString = "")
        {
            dane = new ApiDaneDoLogowania(Firma, Operator, Haslo, wersja, SerwerKlucza, ConnString);
        }

		 /// <summary>
		 /// Overload taking an installation path, a key server and an optional module array, which
		 /// defaults to null and is passed on as given.
		 /// </summary>
		 public ComarchApi (string Firma, string Operator, string Haslo, string Sciezka = "", string SerwerKlucza = "", object[] Moduly = null)
        {
            dane = new ApiDaneDoLogowania (Firma, Operator, Haslo, Sciezka, SerwerKlucza, Moduly);
        }

        /// <summary>
        /// Overload taking the installation path, a key server and two licence flags, both off by
        /// default.
        /// </summary>
        public ComarchApi(string Firma, string Operator, string Haslo, string Sciezka = "", string SerwerKlucza = "", bool Licencja_KBP = false, bool Licencja_HAP = false)
        {
            dane = new ApiDaneDoLogowania(Firma, Operator, Haslo, Sciezka, SerwerKlucza, Licencja_KBP, Licencja_HAP);
        }

        /// <summary>
        /// Funkcja otwiera połączenie do testu połączenia.
        /// </summary>
        public void LoginTest()
        {
            // The session is used only to run the library's Test call; any failure comes back as
            // the library's exception.
            KlientAPI klient = new KlientAPI(dane);
            klient.Test();
        }

        /// <summary>
        /// Funkcja przekazuje dokument do bazy danych Comarch ERP Optima.
        /// </summary>
        public DokumentResult UtworzDokument(DokNag dokNag)
        {
            // KONTROLA POPRAWNOŚCI DOKUMENTU
            try
            {
                // Validation runs before any session is opened and may rewrite the warehouse
                // fields of dokNag. Its exceptions reach the caller unchanged.
                SprPoprawnosciDokumentu(dokNag);
            }
            catch (Exception)
            {
                throw;
            }

            // Stays an empty result unless ZapiszDokument succeeds; this is what the caller gets
            // back.
            DokumentResult returnWynik = new DokumentResult();
            // Captured first because the header below is always put into the buffer; this value
            // decides at the end whether a separate session changes that.
            bool czyBufor = dokNag.CzyBufor; // zapisuje informację, czy dokument był wystawiany w buforze. Jeśli nie zmienia stan dokumentu na zatwierdzony

            //Rozpoczęcie kalienta api
            try
            {
                // First session: builds the header and lines and saves the document. It is
                // disposed before any attribute or feature work starts.
                using (KlientAPI klient = new KlientAPI(dane))
                {
                    //Ustawienie dokumentu podstawowego
                    // sprawdzenie czy typ jest korektą
                    var dok = klient.Dokumenty.TypPrzetwarzanegoDokumentu(dokNag.TypOperacjiAPI);
                    // A positive TypKorekty builds a correction of the document given by DokPowId
                    // and DokPowTyp; zero or less builds a plain document of type Typ.
                    if (dokNag.TypKorekty > 0) dok.DodajNowaKorekte(dokNag.Typ, dokNag.TypKorekty, dokNag.DokPowId, dokNag.DokPowTyp);
                    else dok.DodajNowyDokument(dokNag.Typ);

                    // ustawienie obsługiwane we wszystkich dokumentach 
                    dok.UstawWalute(dokNag.Waluta)
                        .UstawBufor(true)
                        .UstawKontrahenta(dokNag.KntId)
                        .UstawKontrahenta(dokNag.KntKod)
                        .UstawAdresDostawy(dokNag.AdrId)
                        .UstawOdbiorce(dokNag.OdbId)
                        .UstawOdbiorce(dokNag.OdbKod)
                        .UstawNumerObcy(dokNag.NumerObcy)
                        .UstawRabat(dokNag.Rabat)
                        .UstawSerie(dokNag.Seria)
                        .UstawOpis(dokNag.Opis)
                        .UstawSymbol(dokNag.Symbol)
                        .UstawKodRodzajuTransakcji(dokNag.KodRodzajuTransakcji)
                        .UstawKodRodzajuTransportu(dokNag.KodRodzajuTransportu)
                        .UstawDokLiczonyOdBrutto(dokNag.CzyLiczonyOdBrutto)
                        .UstawKtoOdebral(dokNag.Odebral)
                        .UstawWysylke(dokNag.NumerListuPrzewozowego, dokNag.Kurier)
                        .UstawWlasciciela(dokNag.FRSID)
                        .UstawSposobDostawy(dokNag.SposobDostawy)
                        .UstawFormePlatnosci(dokNag.FormaPlatnosciID)
                        .UstawRodzajTransakcji(dokNag.RodzajTransakcji)
                        .UstawKategorie(dokNag.KategoriaKod)
                        .UstawMagazynDocelowy(dokNag.MagDId)
                        .UstawMagazynZrodlowy(dokNag.MagZId)
                        .UstawMagazynDocelowy(dokNag.MagDKod)
                        .UstawMagazynZrodlowy(dokNag.MagZKod);

                    // ustawienie dat w zależności od wartości
                    dok.UstawDateWystawienia(dokNag.DataWystawienia)
                        .UstawDatePrzyjeciaWydania(dokNag.DataPrzyjeciaWydania)
                        .UstawDateWplywu(dokNag.DataWplywu)
                        .UstawDateZakupuSprzedazy(dokNag.DataZakupuSprzedazy);

                    // For these three types the issue and inflow dates are set a second time,
                    // after the receipt/issue and purchase/sale dates, so they are the last date
                    // calls the builder receives.
                    if (dokNag.Typ == (int)DokTyp.Opt_RO || dokNag.Typ == (int)DokTyp.Opt_FPF || dokNag.Typ == (int)DokTyp.XL_FS)
                    {
                        dok.UstawDateWystawienia(dokNag.DataWystawienia).UstawDateWplywu(dokNag.DataWplywu);
                    }

                    // UZUPEŁNIENIE ADRESÓW
                    // Adres kontrahenta
                    if (dokNag.kontrahent != null && (dokNag.kontrahent.Nazwa1 != null || dokNag.kontrahent.Nazwa2 != null || dokNag.kontrahent.Nazwa3 != null || dokNag.kontrahent.Kraj != null
                        || dokNag.kontrahent.KodPocztowy != null || dokNag.kontrahent.Miasto != null || dokNag.kontrahent.Ulica != null || dokNag.kontrahent.NumerDomu != null
                        || dokNag.kontrahent.NumerLokalu != null || dokNag.kontrahent.Wojewodztwo != null || dokNag.kontrahent.Dodatkowe != null))
                    {
                        // Reached only when at least one of the eleven contractor address fields
                        // is non-null. If the library returns no builder, the address override is
                        // skipped.
                        var dkn = dok.DodajAdresKontrahenta();
                        if (dkn != null)
                            dkn.Nazwa1(dokNag.kontrahent.Nazwa1)
                            .Nazwa2(dokNag.kontrahent.Nazwa2)
                            .Nazwa3(dokNag.kontrahent.Nazwa3)
                            .Kraj(dokNag.kontrahent.Kraj)
                            .KodPocztowy(dokNag.kontrahent.KodPocztowy)
                            .Miasto(dokNag.kontrahent.Miasto)
                            .Ulica(dokNag.kontrahent.Ulica)
                            .NumerDomu(dokNag.kontrahent.NumerDomu)
                            .NumerLokalu(dokNag.kontrahent.NumerLokalu)
                            .Wojewodztwo(dokNag.kontrahent.Wojewodztwo)
                            .Dodatkowe(dokNag.kontrahent.Dodatkowe);
                    }
                    // Adres odbiorcy
                    if (dokNag.odbiorca != null && (dokNag.odbiorca.Nazwa1 != null || dokNag.odbiorca.Nazwa2 != null || dokNag.odbiorca.Nazwa3 != null || dokNag.odbiorca.Kraj != null
                        || dokNag.odbiorca.KodPocztowy != null || dokNag.odbiorca.Miasto != null || dokNag.odbiorca.Ulica != null || dokNag.odbiorca.NumerDomu != null
                        || dokNag.odbiorca.NumerLokalu != null || dokNag.odbiorca.Wojewodztwo != null || dokNag.odbiorca.Dodatkowe != null))
                    {
                        // Same rule as for the contractor address: nothing is set when the library
                        // returns no recipient address builder.
                        var dod = dok.DodajAdresOdbiorcy();

                        if (dod != null)
                            dod.Nazwa1(dokNag.odbiorca.Nazwa1)
                            .Nazwa2(dokNag.odbiorca.Nazwa2)
                            .Nazwa3(dokNag.odbiorca.Nazwa3)
                            .Kraj(dokNag.odbiorca.Kraj)
                            .KodPocztowy(dokNag.odbiorca.KodPocztowy)
                            .Miasto(dokNag.odbiorca.Miasto)
                            .Ulica(dokNag.odbiorca.Ulica)
                            .NumerDomu(dokNag.odbiorca.NumerDomu)
                            .NumerLokalu(dokNag.odbiorca.NumerLokalu)
                            .Wojewodztwo(dokNag.odbiorca.Wojewodztwo)
                            .Dodatkowe(dokNag.odbiorca.Dodatkowe);
                    }

                    // Links a plain document to its source at header level; corrections already
                    // carry that link through DodajNowaKorekte.
                    if (dokNag.TypKorekty == 0 && dokNag.DokPowId != 0)
                        dok.UstawDokPow(dokNag.DokPowId, dokNag.DokPowTyp);

                    //Utworzenie zasadniczej treści instancji dokumentu
                    dok.ZapiszNaglowekDokumentu();

                    // Collects every line failure so that all bad lines are reported together
                    // instead of stopping at the first one.
                    string komunikat = "";
                    // Fallback numbering for lines whose save reports position number 0.
                    int liniaNr = 0;
                    // PRZYJMOWANIE POZYCJI W TABELI
                    if (dokNag.dokElem != null && dokNag.dokElem.Count() > 0)
                    {
                       
                        // Lines are added in ascending Lp order whatever the list order; OrderBy
                        // is stable, so equal Lp values keep their list order.
                        foreach (var linia in dokNag.dokElem.OrderBy(i => i.Lp))
                        {
                            try
                            {
                                // Correction lines point at an existing position through Pozycja
                                // and send only the values the correction type allows.
                                if (dokNag.TypKorekty > 0) // Sprawdzam czy to jest dokumnet NK czy DK
                                {
                                    if (dokNag.TypKorekty == (int)KorektaTyp.ilościowa)
                                    {
                                        // A quantity correction carries only the quantity, so the
                                        // adjusted quantity and the price are cleared on the
                                        // caller's own line object.
                                        linia.IloscKW = null;
                                        linia.Cena = null;
                                    }

                                    if (dokNag.TypKorekty == (int)KorektaTyp.wartościowa)
                                    {
                                        linia.Ilosc = null;
                                        // A value correction clears the quantity and uses the
                                        // price as IloscKW when IloscKW is null. For example, Cena
                                        // 12.50 with IloscKW null sends both IloscKW and Cena as
                                        // 12.50.
                                        linia.IloscKW = (linia.IloscKW) == null ? linia.Cena : linia.IloscKW;
                                    }

                                    dok.UstawPozycjeDoKorekty(dokNag.TypKorekty, linia.Pozycja, null)
                                        .UstawIlosc(linia.Ilosc)
                                        .UstawIloscKW(linia.IloscKW)
                                        .UstawCene(linia.Cena)
                                        .Zatwierdz();
                                }
                                else
                                {
                                    // Lines of a document linked to a source take their own source
                                    // id and type. The position falls back to Lp when Pozycja is 0
                                    // or less, so Pozycja 0 with Lp 3 targets position 3.
                                    if (dokNag.DokPowId != 0)
                                    {
                                        dok.DodajPozycjeDokumentu()
                                            .UstawDokPow(linia.DokPowId, linia.DokPowTyp, linia.Pozycja > 0 ? linia.Pozycja : linia.Lp)
                                            .UstawIlosc(linia.Ilosc)
                                            .UstawCene(linia.Cena)
                                            .UstawOpis(linia.Opis)
                                            .UstawStawkeVAT(linia.Vat, "")
                                            .UstawPrecyzjeCeny(linia.PrecyzjaCeny)
                                            .UstawRownanie(linia.Rownanie)
                                            .UstawWartoscOst(linia.WartoscOst)
                                            .Zatwierdz();
                                    }
                                    else
                                    {
                                        // A free line needs a product id above 0 or a non-empty
                                        // code. This error is caught below and collected like any
                                        // other line failure.
                                        if (linia.TwrID <= 0 && linia.TwrKod == "") throw new Exception("Brak towaru.");

                                        // The quantity is zeroed before the new values are set,
                                        // and the gross value is applied before the net value.
                                        dok.DodajPozycjeDokumentu()
                                            .ZerujIlosc()
                                            .UstawIdTowaru(linia.TwrID)
                                            .UstawKodTowaru(linia.TwrKod)
                                            .UstawNazweTowaru(linia.TwrNazwa)
                                            .UstawIlosc(linia.Ilosc)
                                            .UstawIloscJMZ(linia.Ilosc, linia.JMZ, linia.PrzeliczM, linia.PrzeliczL)
                                            .UstawWalute(dokNag.Waluta)
                                            .UstawCene(linia.Cena)
                                            .UstawOpis(linia.Opis)
                                            .UstawStawkeVAT(linia.Vat, "")
                                            .UstawPrecyzjeCeny(linia.PrecyzjaCeny)
                                            .UstawRownanie(linia.Rownanie)
                                            .UstawWartoscOst(linia.WartoscOst)
                                            .UstawWartosc(linia.WartoscBrutto, true, false)
                                            .UstawWartosc(linia.WartoscNetto, false, false)
                                            .Zatwierdz();
                                    }
                                }

                                int nrPozycji;
                                // Stores the line in the open document and reports the position
                                // number it received.
                                dok.ZapiszPozycjeDokumentu(out nrPozycji);

                                // Lp is overwritten so that the later attribute and feature steps
                                // address the stored position. When the library reports 0, the
                                // running counter is used instead, giving 1, 2, 3 for three such
                                // lines.
                                linia.Lp = (nrPozycji != 0) ? nrPozycji : ++liniaNr;
                            }
                            catch (Exception ex)
                            {
                                // Takes the last four characters of the message. A message ending
                                // in -17) gets an extra hint appended about reservations,
                                // quantities already realised and warehouse stock.
                                string kod = ex.Message.Substring(ex.Message.Length - 4, 4);
                                if (kod == "-17)")
                                    komunikat += $" {linia.Lp}. '{linia.TwrKod}' Ilość:{linia.Ilosc}\r\n{ex.Message}\r\n Należy porównać dostępne rezerwacje lub ilość już zrealizowaną dla dokumentu powiązanego lub dostępne zasoby na magazynie.";
                                else
                                    komunikat += $" {linia.Lp}. '{linia.TwrKod}' Ilość:{linia.Ilosc}\r\n{ex.Message} ";
                            }
                        }
                    }

                    if (dokNag.TypKorekty > 0)
                    {
                        // For corrections, the Lp values as rewritten by the loop above are passed
                        // as the exclusion list of UsunPozycjeDokZWykluczeniem.
                        dok.UsunPozycjeDokZWykluczeniem(null, dokNag.dokElem.Select(i => i.Lp).ToList());
                    }


                    if (komunikat != "")
                    {
                        // A single failed line makes UsunDokument drop the whole document before
                        // the collected messages are thrown as one exception.
                        dok.UsunDokument(0, 0);
                        throw new Exception("\r\nBłąd pozycji: " + komunikat);
                    }

                    //Zapisanie dokumentu do bazy
                    returnWynik = dok.ZapiszDokument();
                    // The saved id is written back into dokNag. The attribute stage and the final
                    // buffer change both reopen the document using this id and Typ.
                    dokNag.Id = returnWynik.TrN_ID;
                }

                //Ponowne otwarcie dokumentu bufora w celu dodania Atrybutów ORAZ CECH POZYCJI
                bool czyNaglowekArbut = dokNag.dokAtrybuty.Any();
                // Line attributes trigger both the second session and DodanieAtrybutu below. Which
                // of the two actually writes them depends on whether the session exposes an
                // Atrybut object.
                bool czyPozycjeArbut = dokNag.dokElem.Exists(i => i.elemAtrybuty.Count > 0);
                // The feature splits of all lines are flattened, and any entry at all sends the
                // document through ModyfikacjaDokumentu.
                bool czyPozycjeCecha = dokNag.dokElem.SelectMany(x => x.cechyRozbicie).Any();


                // Header attributes, line attributes and line features are applied in a second
                // session on the saved document. czyPozycjeArbut is passed as the Optima
                // line-attribute flag. Line positions are not modified again.
                if (czyNaglowekArbut || czyPozycjeArbut || czyPozycjeCecha)
                {
                    //wykonanie modyfikacji dokumentu
                    try
                    {
                        // Its exceptions, including the wrapped header and line attribute
                        // messages, are rethrown as they are.
                        ModyfikacjaDokumentu(dokNag, false, false, czyNaglowekArbut, czyPozycjeArbut, czyPozycjeCecha);
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }

                if (czyPozycjeArbut)
                {
                    try // Próba dodania atrybutów podczas wystawiania dokumentu 
                    {
                        List<Atrybut> atrybuty = new List<Atrybut>();
                        // Fills GIDTyp from the document type before it is copied into each
                        // attribute.
                        dokNag.UstawGidTyp();
                        // Each line attribute becomes an Atrybut bound to the saved document id
                        // and the line's rewritten Lp, so a line with two attributes yields two
                        // entries.
                        dokNag.dokElem.Where(i => i.elemAtrybuty.Count > 0).ToList().ForEach(elem => elem.elemAtrybuty.ForEach(i => atrybuty.Add(new Atrybut(i.Kod, i.Wartosc, dokNag.GIDTyp, dokNag.Id, elem.Lp))));
                        DodanieAtrybutu(atrybuty);
                    }
                    catch (Exception exp)
                    {
                        // Any failure here, including a validation error from DodanieAtrybutu, is
                        // wrapped with a line-attribute prefix. The document itself is already
                        // saved by this point.
                        throw new Exception("Bład dodania atrybutu pozycji " + exp.Message);
                    }
                }

            }
            catch (Exception ex)
            {
                // This one library message is replaced by guidance about the document type,
                // database version and x86 platform; all other exceptions pass through unchanged.
                if (ex.Message == "Element nie został znaleziony. Prawdopodobnie został usunięty.") throw new Exception(" Błąd dokumentu. Należy sprawdzić poprawność przekazanego typu oraz rodzaju dokumentu oraz poprawność bazy danych (błąd przy podniesieniu wersji)\r\nBłąd może być spowodowany błędnym ustawieniam Solution Platforms (wymagazy x86). ");
                throw;
            }

            // Reached only when every earlier stage succeeded. If this last session fails, the
            // document stays saved in the buffer.
            if (!czyBufor)  // Jeśli dokument był robiony nie z bufora to zmieniam status dokumentu na zatwierdzony dokumnet wystawiony bez bufora nie trafia do raportu z ewidencji sprzedaży
            {
                try
                {
                    using (KlientAPI klient = new KlientAPI(dane))
                    {
                        // Reopens the saved document and applies the caller's CzyBufor value,
                        // which is false on this path.
                        var doc = klient.Dokumenty.OtworzDokument(dokNag.Id, dokNag.Typ).UstawBufor(dokNag.CzyBufor);
                        doc.ZapiszOtwartyDokument();
                    }
                }
                catch (Exception)
                {

                    throw;
                }
            }
            // Holds the result of ZapiszDokument; the buffer session does not replace it.
            return returnWynik;
        }

        /// <summary>
        /// Funkcja sprawdza poprawność dokumentu.
        /// </summary>
        private void SprPoprawnosciDokumentu(DokNag dokNag)
        {
            // Checks run in this order: type, warehouses, contractor, then correction. The first
            // check that fails throws.
            if (dokNag.Typ == 0) throw new Exception("Należy wskazać typ dokumentu.");

            // sprawdzanie magazynów dla dokumentów MM
            if (dokNag.Typ == (int)DokTyp.Opt_MM || dokNag.Typ == (int)DokTyp.XL_MMW || dokNag.Typ == (int)DokTyp.XL_MMP)
            {   // Jeśli magazyn źródłowy lub docelowy nie został uzupełniony to zwrócimy błąd
                // By operator precedence this reads (no target code and no target id) or (no
                // source code and no source id), so either warehouse missing rejects an MM
                // document. A null code is not equal to an empty string, so it counts as filled.
                if (dokNag.MagDKod == "" && dokNag.MagDId == 0 || dokNag.MagZKod == "" && dokNag.MagZId == 0)
                    throw new Exception("Dla dokumentów MM wymagane jest uzupełnienie obu magazynów.");

            }
            else
            {
                // Non-MM documents whose type name starts with Opt keep a single warehouse: a
                // missing source is taken from the target. TypNazwa must have at least three
                // characters here, or Substring throws.
                if (dokNag.TypNazwa.Substring(0, 3) == "Opt")  // Jeśli dokument dotyczy Optimy
                {
                    // Magazyn Źródłowy CZASEM WYMAGANY
                    if (dokNag.MagZKod == "" && dokNag.MagZId == 0)
                    {
                        if (dokNag.MagDKod != "" || dokNag.MagDId != 0)
                        {
                            dokNag.MagZKod = dokNag.MagDKod;
                            dokNag.MagZId = dokNag.MagDId;
                        }
                    }
                    // The target is cleared even when it was just copied, so only MagZId and
                    // MagZKod reach the header builder for these types.
                    dokNag.MagDId = 0;
                    dokNag.MagDKod = "";
                }

            }


            // Wskazanie kontrahenta
            if (dokNag.KntId == 0 && (dokNag.KntKod == null || dokNag.KntKod == "") && dokNag.DokPowId == 0) throw new Exception("Nie wskazano kontrahenta");


            // Without a source document, a given contractor code must exist in the database. With
            // a source document, the contractor is not looked up.
            if (dokNag.DokPowId == 0 && dokNag.KntKod != null && dokNag.KntKod != "")
            {
                KontrahentResult Kontrahent = null;
                try
                {
                    Kontrahent = WybierzKontrahenta(dokNag.KntKod);

                    // A null result or an id of 0 or less counts as not found.
                    if (Kontrahent == null || Kontrahent.Knt_Id <= 0)
                        throw new Exception("Nie znaleziono kotrahenta '" + dokNag.KntKod + "' w bazie ERP");
                }
                catch (Exception exId)
                {
                    // Both lookup errors and the not-found error are rethrown with a prefix naming
                    // the contractor code, followed by the inner message.
                    throw new Exception("Kontrola kontrahenta '" + dokNag.KntKod + "': " + exId.Message);
                }
            }

            // Every correction needs the id of the document being corrected.
            if (dokNag.TypKorekty > 0 && dokNag.DokPowId == 0) throw new Exception("Brak id dokumentu korygowanego");

            // sprawdzenie, czy na pewno wskazano korektę
            if (dokNag.TypNazwa.Substring(0, 2) == "XL" && dokNag.TypKorekty > 0)
            {
                // For types named XL with a correction type, Typ must be one of the listed
                // correction types or 2043; anything else is rejected.
                if (dokNag.Typ != (int)DokTyp.XL_PZK &&
                   dokNag.Typ != (int)DokTyp.XL_FZK &&
                   dokNag.Typ != (int)DokTyp.XL_WZK &&
                   dokNag.Typ != (int)DokTyp.XL_FSK &&
                   dokNag.Typ != (int)DokTyp.XL_PAK &&
                   dokNag.Typ != (int)DokTyp.XL_FWK &&
                   dokNag.Typ != (int)DokTyp.XL_PWK &&
                    dokNag.Typ != 2043)
                    throw new Exception("Wybrano korektę " + dokNag.TypKorektyNazwa + ", typ dokumentu " + dokNag.TypNazwa + " nie został rozpoznany jako koretka.");
                // A correction may not have the same type as the document it corrects.
                if (dokNag.Typ == dokNag.DokPowTyp)
                {
                    throw new Exception("Te same typy dokumentów. Wybrano korektę " + dokNag.TypNazwa +  " do dokumentu " + dokNag.DokPowTypNazwa + ".");
                }
            }

        }

        /// <summary>
        /// Funkcja modyfikuje dokument.
        /// </summary>
        public DokumentResult ModyfikacjaDokumentu(DokNag dokNag, bool modyfikacjaPozycji = true, bool bladPozycjiUsuwaDokument = false, bool dodanieAtrybutuNaDokument = false, bool dodanieAtrybutuNaPozycjiOptima = false, bool dodanieCechyPozycjiOptima = false)
        {
            // Needs an already saved document: both Typ and Id must be above 0.
            if (dokNag.Typ <= 0 || dokNag.Id <= 0) throw new Exception("Brak informacji o dokumencie do modyfikacji");

            try
            {
                // One session covers header attributes, line attributes and features, and position
                // edits. ZapiszOtwartyDokument is called only at the end, so any exception before
                // that skips the save.
                using (KlientAPI klient = new KlientAPI(dane))
                {
                    // The buffer state is set from dokNag.CzyBufor every time the document is
                    // reopened.
                    var doc = klient.Dokumenty.OtworzDokument(dokNag.Id, dokNag.Typ).UstawBufor(dokNag.CzyBufor);

                    if (dodanieAtrybutuNaDokument)
                    {
                        try
                        {
                            if (dokNag.dokAtrybuty != null && dokNag.dokAtrybuty.Count() != 0)
                            {
                                foreach (Atrybut atr in dokNag.dokAtrybuty)
                                {
                                    // Each header attribute is built and saved on its own. The
                                    // first failure stops the loop and is rethrown with a header
                                    // prefix, so later attributes are not written.
                                    doc.DodajAtrybut().Kod(atr.Kod).Wartosc(atr.Wartosc).Zapisz();
                                }
                            }
                        }
                        catch (Exception exp)
                        {
                            throw new Exception("\r\nBłąd dodania atrybutu nagłówka: " + exp.Message);
                        }
                    }
                    // Lines get attributes and features here only when the session has no Atrybut
                    // object. DodanieAtrybutu returns early in exactly that case, so under one
                    // configuration the two paths do not both write line attributes.
                    if ((dodanieCechyPozycjiOptima || dodanieAtrybutuNaPozycjiOptima) && klient.Atrybut == null)
                    {
                        if (dokNag.dokElem != null && dokNag.dokElem.Count() != 0)
                        {
                            try // Próba dodania atrybutów do pozycji podczas modyfikacji dokumentu
                            {
                                foreach (var item in dokNag.dokElem.OrderBy(i => i.Lp))
                                {
                                    if ((dodanieAtrybutuNaPozycjiOptima && item.elemAtrybuty.Any()) ||
                                        (dodanieCechyPozycjiOptima && item.cechyRozbicie.Any()))
                                    {

                                        // A line is addressed by ElemId or Lp, and at least one of
                                        // them must be positive.
                                        if (item.ElemId <= 0 && item.Lp <= 0) throw new Exception("Brak Lp lub Id elementu do edycji pozycji.");

                                        // A null position builder skips the line without an error.
                                        var poz = doc.ModyfikujPozycjeDok(item.ElemId, item.Lp);

                                        if (poz != null)
                                        {
                                            if (dodanieAtrybutuNaPozycjiOptima && item.elemAtrybuty.Any())
                                            {
                                                foreach (var pozatr in item.elemAtrybuty)
                                                {
                                                    // Each attribute is passed with its code, value and
                                                    // Id.
                                                    poz.UstawAtrybut(pozatr.Kod, pozatr.Wartosc, pozatr.Id);
                                                }
                                            }

                                            if (dodanieCechyPozycjiOptima && item.cechyRozbicie.Any())
                                            {
                                                foreach (var poziicja_cechy in item.cechyRozbicie)
                                                {
                                                    // Each feature split makes one call, setting a
                                                    // quantity with its own set of features.
                                                    poz.UstawCechy(poziicja_cechy.Ilosc, poziicja_cechy.Cechy);
                                                }
                                            }
                                        }
                                    }


                                }
                            }
                            catch (Exception exp)
                            {
                                // Unlike the position edits below, the first failure here aborts
                                // all remaining lines.
                                throw new Exception("\r\nBłąd dodania atrybutu pozycji: " + exp.Message);
                            }

                        }
                    }

                    // Collects position edit failures so that every failing line is reported.
                    string komunikat = "";
                    //OPERACJE NA DOKUMENCIE
                    if (modyfikacjaPozycji)
                        if (dokNag.dokElem != null && dokNag.dokElem.Count() != 0)
                        {
                            foreach (var linia in dokNag.dokElem.OrderBy(i => i.Lp))
                            {
                                try
                                {
                                    // Position edits address lines only by Lp, which must be
                                    // positive.
                                    if (linia.Lp <= 0) throw new Exception("Brak Lp elementu do edycji pozycji.");
                                    doc.ModyfikujPozycjeDok(linia.Lp, linia.Waluta, linia.XLVat, linia.Ilosc, linia.Cena, linia.Wartosc, linia.Rabat, linia.StawkaPod, linia.FlagaVAT);
                                }
                                catch (Exception exp)
                                {
                                    komunikat += $"\r\n{linia.Lp}. '{linia.TwrKod}' {exp.Message}";
                                }
                            }

                            if (komunikat != "")
                            {
                                // The document is deleted before throwing only when
                                // bladPozycjiUsuwaDokument is set; otherwise the throw simply
                                // skips the save.
                                if (bladPozycjiUsuwaDokument) doc.UsunDokument(0, 0);
                                throw new Exception("\r\nBłąd pozycji: " + komunikat);
                            }
                        }

                    //Zapisanie dokumentu do bazy
                    return doc.ZapiszOtwartyDokument();
                }
            }
            catch (Exception EX)
            {
                if (EX == null || EX.Message == null) throw;

                // Same guidance message as in UtworzDokument for the library's element-not-found
                // error.
                if (EX.Message == "Element nie został znaleziony. Prawdopodobnie został usunięty.") throw new Exception(" Błąd dokumentu. Należy sprawdzić poprawność przekazywania typu oraz rodzaju dokumentu oraz poprawność bazy danych\r\nBłąd może być również spowodowany błędnym ustawieniam Solution Platforms (wymagany x86). ");
                throw;
            }
        }

        /// <summary>
        /// Funkcja doania do otwartego dokumentu bufora Atrybutu.
        /// </summary>
        public void DodanieAtrybutu(List<Atrybut> atrybuty)
        {
            // A null or empty list returns without opening a session.
            if (atrybuty == null || atrybuty.Count == 0) return;
            try
            {
                using (KlientAPI klient = new KlientAPI(dane))
                {
                    // If the session has no Atrybut object, nothing is written here; line
                    // attributes are then handled by ModyfikacjaDokumentu.
                    if (klient.Atrybut == null) return;

                    foreach (var atr in atrybuty)
                    {
                        // Object type and id must be non-null and non-zero. Validation happens per
                        // attribute, so entries before an invalid one are already saved when it
                        // throws.
                        if (atr.ObiTyp == null || atr.ObiTyp == 0 || atr.ObiId == null || atr.ObiId == 0) throw new Exception("Brak wymaganych informacji o objekcie do którego dodajemy atrybut.");
                        if ((atr.Kod == null || atr.Kod == "") || atr.Wartosc == null) throw new Exception("Brak wymaganych informacji o atrybucie.");

                        // A missing ObiLp becomes 0.
                        klient.Atrybut.DodajAtrybut((int)atr.ObiTyp, (int)atr.ObiId, atr.ObiLp.GetValueOrDefault(), 0).Wartosc(atr.Wartosc).Kod(atr.Kod).Zapisz();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Funkcja pozwala usunąć zadany dokument z bazy danych Comarch ERP Optima.
        /// </summary>
        public DokumentResult UsunDokument(int? id, int? typ = 0)
        {
            // A null or zero id returns null without opening a session.
            if (id == null || id == 0) return null;

            DokumentResult returnWynik = new DokumentResult();
            using (KlientAPI klient = new KlientAPI(dane))
            {
                // typ defaults to 0. An explicitly passed null typ makes typ.Value throw
                // InvalidOperationException.
                klient.Dokumenty.TypPrzetwarzanegoDokumentu(typ.Value).UsunDokument(id, typ);

                // The result holds only the given id and an empty full number; nothing is read
                // back from the database.
                returnWynik.TrN_ID = id.Value;
                returnWynik.TrN_NumerPelny = "";

                return returnWynik;
            }
        }

        /// <summary>
        /// Funkcja pozwala anulować zadany dokument w bazie danych Comarch ERP Optima.
        /// </summary>
        public DokumentResult AnulujDokument(int? id, int? typ = 0)
        {
            if (id == null || id == 0) return null;

            DokumentResult returnWynik = new DokumentResult();
            using (KlientAPI klient = new KlientAPI(dane))
            {
                // Same shape as UsunDokument: typ selects the processor, and the result echoes the
                // id with an empty number.
                klient.Dokumenty.TypPrzetwarzanegoDokumentu(typ.Value).AnulujDokument(id, typ);

                returnWynik.TrN_ID = id.Value;
                returnWynik.TrN_NumerPelny = "";

                return returnWynik;
            }
        }

        /// <summary>
        /// Funkcja przekształca dokument w dokument innego typu.
        /// </summary> 
        public DokumentResult PrzeksztalcenieDokumentu(int? id, int? typ, int? newDokMagId, int? newDokTypId)
        {
            // The | operators bind tighter than ||, but every operand is bool, so the test returns
            // null whenever any of the four arguments is null or 0.
            if (id == null || id == 0 | typ == null || typ == 0 | newDokMagId == null || newDokMagId == 0 | newDokTypId == null || newDokTypId == 0) return null;
            try
            {
                using (KlientAPI klient = new KlientAPI(dane))
                {
                    // The library's result is returned as is.
                    return klient.Dokumenty.PrzeksztalcDokument(id, typ, newDokMagId, newDokTypId);
                }
            }
           
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Funkcja przekazuje towar lub usługę do bazy danych Comarch ERP Optima.
        /// </summary>
        public TowarResult UtworzTowar(Twr twrNew, bool czyModyfikowac = false)
        {
            // Filled first by the lookup and later replaced by the saved product.
            TowarResult odpowiedz = null;

            using (KlientAPI klient = new KlientAPI(dane))
            {
                try
                {
                    // Looks the product up by code in a separate session while this one stays
                    // open.
                    odpowiedz = WybierzTowar(twrNew.Kod);

                    // An existing product is returned unchanged unless czyModyfikowac is set.
                    if (odpowiedz != null && odpowiedz.Twr_Id > 0 && !czyModyfikowac)
                        return odpowiedz;

                    if (twrNew.EAN != null && twrNew.EAN != "")
                    {
                        // A true result from the EAN check blocks the save. The product code is
                        // passed along with the EAN.
                        if (KontrolaTowaru_EAN(twrNew.EAN, twrNew.Kod))
                            throw new Exception("Wskazany kod EAN istnieje w bazie danych.");
                    }
                }
                catch (Exception EXs)
                {
                    // Lookup and EAN errors, including the duplicate-EAN error, are rethrown with
                    // a verification prefix.
                    throw new Exception("Błąd weryfikacji towaru po zapytaniu." + EXs.Message);
                }

                // A missing product type defaults to TwrTyp.Towar (1).
                if (twrNew.Typ == null)
                    twrNew.Typ = (int)TwrTyp.Towar;

                BaseTowarBuilder towar = null;

                // An existing product with czyModyfikowac set is edited by id. Otherwise a new
                // product is added, which also happens whenever the lookup found nothing.
                if (odpowiedz != null && odpowiedz.Twr_Id > 0 && czyModyfikowac)
                    towar = klient.Towar.ModyfikujTowar(odpowiedz.Twr_Id);
                else
                    towar = klient.Towar.DodajNowyTowar();


                // StawkaVat is called twice: first with the rate, update flag and VAT flag, then
                // with Vat.
                towar.Typ(twrNew.Typ.Value)
                    .Kod(twrNew.Kod)
                    .Nazwa(twrNew.Nazwa)
                    .EAN(twrNew.EAN)
                    .Opis(twrNew.Opis)
                    .Jm(twrNew.JM)
                    .CenaDomyslna(twrNew.CenaDomyslna)
                    .StawkaVat(twrNew.StawkaVat, true, twrNew.StawkaVatAktualizacja, twrNew.FlagaVat)
                    .StawkaVat(twrNew.Vat)
                    .NrKatalogowy(twrNew.NrKatalogowy)
                    .Grupa(twrNew.TwrGrupaId);

                odpowiedz = towar.Zapisz();


                // The saved code and id are copied back to twrNew; TowarDodajDodatkowe later finds
                // the product by this code.
                twrNew.Kod = odpowiedz.Twr_Kod;
                twrNew.Id = odpowiedz.Twr_Id;


                if (odpowiedz != null && odpowiedz.Twr_Id > 0 && twrNew.NazwaDodatkowa != null && twrNew.NazwaDodatkowa != "")
                {
                    // The additional name needs a second edit-and-save of the saved product in the
                    // same session.
                    klient.Towar.ModyfikujTowar(odpowiedz.Twr_Id).NazwaDodatkowa(twrNew.NazwaDodatkowa).Zapisz();
                }
            }
            // Prices are written after the session closes, through TowarDodajDodatkowe with only
            // price lists enabled; units and extra EANs are not sent from here.
            if (twrNew.Ceny != null && twrNew.Ceny.Count > 0)
            {
                try
                {

                    TowarDodajDodatkowe(twrNew, true, false, false);

                }
                catch (Exception exp)
                {
                    // Price failures get their own prefix; the product itself is already saved
                    // when this runs.
                    throw new Exception("Błąd dodanie dodatkowych informacji do towaru ." + exp.Message);
                }
            }
            return odpowiedz;
        }

        /// <summary>
        /// Adds prices, auxiliary units and auxiliary EANs to the product found by twr.Kod. Each
        /// group is sent only when its flag is set and its list has entries.
        /// </summary>
        public void TowarDodajDodatkowe(Twr twr, bool CzyCenniki, bool CzyJednostki, bool CzyEany)
        {
            try
            {
                BaseTowarBuilder tw = null;
                using (KlientAPI klient = new KlientAPI(dane))
                {
                    // The code must identify a saved product; UtworzTowar sets it from the save
                    // result.
                    tw = klient.Towar.ModyfikujTowar(twr.Kod);
                    try
                    {
                        if (CzyCenniki && twr.Ceny != null && twr.Ceny.Count > 0)
                        {
                            foreach (var item in twr.Ceny)
                                tw.WartoscCeny(item.Numer, item.Wartosc);
                        }

                        if (CzyJednostki && twr.Jednostki != null && twr.Jednostki.Count > 0)
                        {
                            foreach (var jz in twr.Jednostki)
                                tw.JmPomocnicza(jz.JM, jz.PrzeliczM, jz.PrzeliczL);
                        }

                        if (CzyEany && twr.EANy != null && twr.EANy.Count > 0)
                        {
                            foreach (var ean in twr.EANy)
                                tw.EanPomocniczy(ean.Kod, ean.JM);
                        }
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                    finally
                    {
                        // Zapisz runs in finally, so it is called even when adding a value throws.
                        // The original exception then continues unless Zapisz itself throws.
                        tw.Zapisz();
                    }
                }

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Funkcja przekazuje kontrahenta do bazy danych Comarch ERP Optima.
        /// </summary>
        public KontrahentResult UtworzKontrahenta(Knt kntNew, Action<string> trace = null, Action<string> info = null, Action<string> error = null, bool czyModyfikowac = false)
        {
            // The logger is installed on the KlientAPI type, not on this instance, and only when
            // trace is given; info and error are passed along with it.
            try
            {
                // Funckje logujące wewnątrz modułu
                if (trace != null)
                    KlientAPI.SetLogger(trace, info, error);

                KontrahentResult odpowiedz = null;
                try
                {
                    // A failing lookup is only traced and leaves odpowiedz null, so the method
                    // goes on to add a new contractor.
                    odpowiedz = WybierzKontrahenta(kntNew.Kod);

                    // An existing contractor is returned unchanged unless czyModyfikowac is set.
                    if (odpowiedz != null && odpowiedz.Knt_Id > 0 && !czyModyfikowac)
                        return odpowiedz;
                }
                catch (Exception exspr) // Złapanie błędu i rejestracja w logu jeśli nie znaleziono kontrahenta (nic nie robimy) 
                {
                    trace?.Invoke($"Sprawdzenie istnienia kontrahenta: {exspr.Message}");

                }
                using (KlientAPI klient = new KlientAPI(dane))
                {
                    BaseKontrahentBuilder knt;

                    if (odpowiedz != null && odpowiedz.Knt_Id > 0 && czyModyfikowac)
                    {
                        try
                        {
                            // Editing finds the contractor by code, not by the id returned from
                            // the lookup.
                            knt = klient.Kontrahent.ModyfikujKontrahenta(kntNew.Kod);
                        }
                        catch (Exception Exp)
                        {
                            error?.Invoke(".ModyfikujKontrahenta: " + Exp.Message.ToString());
                            throw;
                        }
                    }
                    else
                    {
                        try
                        {

                            // A new contractor gets Kod as its acronym.
                            knt = klient.Kontrahent.DodajNowegoKontrahenta().Akronim(kntNew.Kod);
                        }

                        catch (Exception Exp)
                        {
                            error?.Invoke(".DodajNowegoKontrahenta: " + Exp.Message.ToString());
                            throw;
                        }
                    }
                    try
                    {

                        // Kraj feeds both the VAT-number country and the country field.
                        knt.Nazwa1(kntNew.Nazwa1)
                                .Nazwa2(kntNew.Nazwa2)
                                .Nazwa3(kntNew.Nazwa3)
                                .Telefon(kntNew.Telefon)
                                .Email(kntNew.Email)
                                .NipKraj(kntNew.Kraj)
                                .Nip(kntNew.Nip)
                                .DokLiczonyOdBrutto(kntNew.CzyDokLiczonyOdBrutto)
                                .KodPocztowy(kntNew.KodPocztowy)
                                .Kraj(kntNew.Kraj)
                                .Miasto(kntNew.Miasto)
                                .Ulica(kntNew.Ulica)
                                .Wojewodztwo(kntNew.Wojewodztwo);
                    }
                    catch (Exception Exp)
                    {
                        error?.Invoke($"Uzupełniania {Exp.Message.ToString()}");
                        throw;
                    }

                    //Dodanie adresów kontrahenta

                    if (kntNew.Kraj != null && kntNew.Miasto != null && kntNew.Ulica != null && kntNew.KodPocztowy != null && kntNew.NumerDomu != null && kntNew.NumerLokalu != null && kntNew.Dodatkowe != null)
                    {
                        // Reached only when all seven address fields are non-null. An empty string
                        // still counts as given, and a single null field skips the whole address.
                        BaseKontrahentAdresBuilder adrKn;
                        try
                        {
                            adrKn = knt.DodajAdresKontrahenta();
                        }
                        catch (Exception Exp)
                        {
                            error?.Invoke(".DodajAdresKontrahenta: " + Exp.Message.ToString());
                            throw;
                        }

                        if (adrKn != null)
                        {

                            // Each address field is set in its own try block. Failures are
                            // reported through error but not rethrown, so the contractor is saved
                            // with whichever fields worked.
                            try
                            {
                                adrKn.Kraj(kntNew.Kraj);
                            }
                            catch (Exception Exp)
                            {
                                error?.Invoke(".Kraj: " + Exp.Message.ToString());
                            }
                            try
                            {
                                adrKn.Miasto(kntNew.Miasto);
                            }
                            catch (Exception Exp)
                            {
                                error?.Invoke(".Miasto: " + Exp.Message.ToString());
                            }
                            try
                            {
                                adrKn.Ulica(kntNew.Ulica);
                            }
                            catch (Exception Exp)
                            {
                                error?.Invoke(".Ulica: " + Exp.Message.ToString());
                            }
                            try
                            {
                                adrKn.KodPocztowy(kntNew.KodPocztowy);
                            }
                            catch (Exception Exp)
                            {
                                error?.Invoke(".KodPocztowy: " + Exp.Message.ToString());
                            }
                            try
                            {
                                adrKn.NumerDomu(kntNew.NumerDomu);
                            }
                            catch (Exception Exp)
                            {
                                error?.Invoke(".NumerDomu: " + Exp.Message.ToString());
                            }
                            try
                            {
                                adrKn.NumerLokalu(kntNew.NumerLokalu);
                            }
                            catch (Exception Exp)
                            {
                                error?.Invoke(".NumerLokalu: " + Exp.Message.ToString());
                            }
                            try
                            {
                                adrKn.Dodatkowe(kntNew.Dodatkowe);
                            }
                            catch (Exception Exp)
                            {
                                error?.Invoke(".Dodatkowe: " + Exp.Message.ToString());
                            }


                        }
                    }

                    //Zapis kontrahenta
                    try
                    {
                        // Save errors are reported and rethrown; on success the saved contractor
                        // is returned.
                        odpowiedz = knt.Zapisz();
                    }
                    catch (Exception Exp)
                    {
                        error?.Invoke(".Zapisz: " + Exp.Message.ToString());
                        throw;
                    }

                    return odpowiedz;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Funkcja przekazuje alternatywny adres do bazy danych Comarch ERP Optima.
        /// </summary>
        public KntAdresResult UtworzAdres(Knt kntNew)
        {
            using (KlientAPI klient = new KlientAPI(dane))
            {
                // Adds a new address for the contractor whose acronym is kntNew.Kod, with no check
                // for an existing one; Wysylkowy is passed through as given.
                var knt = klient.Adres.DodajNowyAdres()
                      .Akronim(kntNew.Kod)
                      .Nazwa1(kntNew.Nazwa1)
                      .Nazwa2(kntNew.Nazwa2)
                      .Nazwa3(kntNew.Nazwa3)
                      .Telefon(kntNew.Telefon)
                      .Email(kntNew.Email)
                      .NipKraj(kntNew.Kraj)
                      .Nip(kntNew.Nip)
                      .Kraj(kntNew.Kraj)
                      .Miasto(kntNew.Miasto)
                      .Ulica(kntNew.Ulica)
                      .KodPocztowy(kntNew.KodPocztowy)
                      .Wysylkowy(kntNew.Wysylkowy)
                      ;


                return knt.Zapisz();
            }
        }

        /// <summary>
        /// Funkcja wyszukuje kontrahenta w bazie danych Comarch ERP Optima na podstawie akronimu zdefiniowanego w ERP.
        /// </summary>
        public KontrahentResult WybierzKontrahenta(string kntAkronim)
        {
            try
            {
                using (KlientAPI klient = new KlientAPI(dane))
                {
                    // Returns whatever WybierzKnt gives. Callers in this class treat a null result
                    // or an id of 0 or less as not found.
                    return klient.Kontrahent.WybierzKnt(kntAkronim);

                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Funkcja wyszukuje towar w bazie danych Comarch ERP Optima na podstawie kodu towaru.
        /// </summary>
        public TowarResult WybierzTowar(string twrKod)
        {
            // Only ApiException is caught, and it is rethrown unchanged; any other exception
            // propagates the same way.
            try
            {
                using (KlientAPI klient = new KlientAPI(dane))
                    return klient.Towar.WybierzTwr(twrKod);
            }
            catch (ApiException)
            {
                throw;
            }
        }

        /// <summary>
        /// Funkcja sprawdza, czy kod EAN istnieje w bazie danych Comarch ERP Optima.
        /// </summary>
        public bool KontrolaTowaru_EAN(string twrEan, string twrKod)
        {
            try
            {
                // Returns the library's answer for the EAN and product code; UtworzTowar treats
                // true as a clash that blocks the save.
                using (KlientAPI klient = new KlientAPI(dane))
                    return klient.Towar.KontrolaIstnieniaEAN(twrEan, twrKod);
            }
            catch (ApiException)
            {
                throw;
            }
        }
    }
}
