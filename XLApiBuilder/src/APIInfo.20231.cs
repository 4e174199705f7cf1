/*
 * Turns numeric result codes from cdn_api calls into Polish message text that callers put into
 * exception and log strings. Error asks the API itself to describe an error for a given function
 * number. The other methods each look the code up in their own fixed switch table. None of them
 * lets an exception escape: a caught exception comes back as text prefixed with " XLAPI ", and a
 * code with no case comes back as an empty string.
 */
using ApiBuilder.Builders;
using cdn_api;
using System;

namespace XLApiBuilder
{
    /// <summary>
    /// Stateless apart from the shared info object used by Error, so any method can be called at
    /// any time without setup.
    /// </summary>
    class APIInfo
    {
        /// <summary>
        /// Shared by every call to Error and replaced on each call; the description is read from
        /// its OpisBledu right after XLOpisBledu runs on it.
        /// </summary>
        private static XLKomunikatInfo_20231 XLErrorInfo;

        /// <summary>
        /// Returns the API's own description of error nrError for function nrFunction, or the "
        /// XLAPI " text if the lookup throws.
        /// </summary>
        public static string Error(int nrFunction, int nrError)
        {
            try
            {
                // A fresh instance per call means no Funkcja, Blad or OpisBledu value from an
                // earlier lookup carries over into this one.
                XLErrorInfo = new XLKomunikatInfo_20231();

                // The version number matches the _20231 info type used throughout these builders.
                XLErrorInfo.Wersja = 20231;
                XLErrorInfo.Funkcja = nrFunction;
                XLErrorInfo.Blad = nrError;
           
                // The return value of XLOpisBledu is discarded; the text returned is whatever
                // OpisBledu holds after the call.
                cdn_api.cdn_api.XLOpisBledu(XLErrorInfo);
                return XLErrorInfo.OpisBledu;
            }
            catch (Exception ex)
            {
                // Turning the exception into text means a caller building an error message still
                // gets a string, even when the description lookup itself fails.
                return (" XLAPI " + ex.Message);
            }
        }

        /// <summary>
        /// Codes 0 and 4 both yield an empty string, as does any code without a case, so an empty
        /// result does not by itself tell success from an unknown failure.
        /// </summary>
        public static string ErrorLogin(int nrError)
        {
            var opis_bledu = "";

            try
            {
                // Negative codes -9 to -1 and the positive codes 1, 2, 3, 5 and 61 each set their
                // own text; for example, nrError = -5 sets the incorrect-password message, breaks
                // out, and is returned after the switch.
                switch (nrError)
                {
                    case 0:
                        break;
                    case -9:
                        opis_bledu = "operator nie jest podpięty do żadnego centrum. ";
                        break;
                    case -8:
                        opis_bledu = "nie podano nazwy bazy. ";
                        break;
                    case -7:
                        opis_bledu = "baza niezarejestrowana w systemie. ";
                        break;
                    case -6:
                        opis_bledu = "nie podano hasła lub brak operatora. ";
                        break;
                    case -5:
                        opis_bledu = "nieprawidłowe hasło. ";
                        break;
                    case -4:
                        opis_bledu = "konto operatora zablokowane. ";
                        break;
                    case -3:
                        opis_bledu = "nie podano nazwy programu (pole ProgramID). ";
                        break;
                    case -2:
                        opis_bledu = "błąd otwarcia pliku tekstowego, do którego mają być zapisywane komunikaty. Nie znaleziono ścieżki lub nazwa pliku jest nieprawidłowa. ";
                        break;
                    case -1:
                        opis_bledu = "podano niepoprawną wersję API. ";
                        break;
                    case 1:
                        opis_bledu = "inicjalizacja nie powiodła się. ";
                        break;
                    case 2:
                        opis_bledu = "istnieje już jedna instancja programu. ";
                        break;
                    case 3:
                        opis_bledu = "operator nie posiada prawa do wielokrotnego logowania. ";
                        break;
                    case 4:
                        break;
                    case 5:
                        opis_bledu = "operator nie ma prawa do wielokrotnego logowania. ";
                        break;
                    case 61:
                        opis_bledu = "błąd zakładania nowej sesji. ";
                        break;
                    
                }
            }
            catch (Exception ex)
            {
                return (" XLAPI " + ex.Message);
            }

            // Reached for every code that did not throw, including 0, 4 and unlisted codes, which
            // still hold the empty initial value.
            return opis_bledu;
        }

        /// <summary>
        /// Same shape as ErrorLogin for a different code set. The codes -1, 925 and 935 carry the
        /// same meaning in ErrorRejestr and ErrorRozliczaj, while the 8000-range codes are specific
        /// to this table. Every message ends with a space.
        /// </summary>
        public static string ErrorZapis(int nrError)
        {
            var opis_bledu = "";

            try
            {
                switch (nrError)
                {
                    case 0:
                        break;
                    case -1:
                        opis_bledu = "błędny parametr SesjaID. ";
                        break;
                    case 925:
                        opis_bledu = "błąd autonumeracji. ";
                        break;
                    case 935:
                        opis_bledu = "błąd zakładania transakcji. ";
                        break;
                    case 1002:
                        opis_bledu = "brak parametru Tryb. ";
                        break;
                    case 8007:
                        opis_bledu = "nie znaleziono bieżącego okresu obrachunkowego. ";
                        break;
                    case 8034:
                        opis_bledu = "raport kasowy zamknięty. ";
                        break;
                    case 8035:
                        opis_bledu = "zła data zapisu kasowego. ";
                        break;
                    case 8131:
                        opis_bledu = "kasa poniżej zera. ";
                        break;
                    case 8156:
                        opis_bledu = "brak operacji kasowej. ";
                        break;
                    case 8157:
                        opis_bledu = "brak rejestru kasowego. ";
                        break;
                    // Code 8158 here means no report was found for the given RaportID, but
                    // ErrorRejestr gives the same code different text, so the caller must pick the
                    // table belonging to the call that failed.
                    case 8158:
                        opis_bledu = "nie znaleziono raportu o podanym RaportID. ";
                        break;
                    case 8174:
                        opis_bledu = "Nie znaleziono w bazie podmiotu (kontrahenta lub pracownika) o podanym identyfikatorze.Dodanie zapisu niemożliwe. ";
                        break;
                    case 8182:
                        opis_bledu = "operacja nie jest przypisana do rejestru. ";
                        break;
                    case 8309:
                        opis_bledu = "Kwota równa zero, nie można wprowadzić takiego zapisu. ";
                        break;
                    case 8310:
                        opis_bledu = "Brak treści. ";
                        break;
                }
            }
            catch (Exception ex)
            {
                return (" XLAPI " + ex.Message);
            }

            return opis_bledu;
        }

        /// <summary>
        /// Lookup table for another code set; 0 and unknown codes return an empty string, as in the
        /// other switch methods.
        /// </summary>
        public static string ErrorRejestr(int nrError)
        {
            var opis_bledu = "";

            try
            {
                switch (nrError)
                {
                    case 0:
                        break;
                    case -1:
                        opis_bledu = "błędny parametr SesjaID. ";
                        break;
                    case 925:
                        opis_bledu = "Błąd autonumeracji. ";
                        break;
                    case 935:
                        opis_bledu = "Błąd zakładania transakcji. ";
                        break;
                    case 8148:
                        opis_bledu = "Błędna data otwarcia (pokrywa się z innym raportem). ";
                        break;
                    case 8149:
                        opis_bledu = "Zapisy kasowe poza okresem dat otwarcia i zamknięcia raportu. ";
                        break;
                    case 8157:
                        opis_bledu = "Brak rejestru kasowego. ";
                        break;
                    case 8158:
                        opis_bledu = "Numer raportu nie zgadza się z wymaganym numerem. ";
                        break;
                    case 8181:
                        opis_bledu = "Nie da się otworzyć raportu z podaną datą otwarcia. Istnieje raport o późniejszej dacie otwarcia. ";
                        break;
                    case 8460:
                        opis_bledu = "Nie wszystkie raporty zostały zamknięte. ";
                        break;
                    // The %1 placeholder is returned verbatim; nothing here substitutes a period
                    // into it.
                    case 8461:
                        opis_bledu = "W danym okresie może istnieć tylko jeden raport. W okresie %1 istnieje już raport. ";
                        break;
                }
            }
            catch (Exception ex)
            {
                return (" XLAPI " + ex.Message);
            }

            return opis_bledu;
        }

        /// <summary>
        /// Code 2 here means the document is being edited, unlike code 2 in ErrorLogin or
        /// ErrorDodajAtrybut, so a code only has meaning together with the table it is looked up
        /// in.
        /// </summary>
        public static string ErrorRozliczaj(int nrError)
        {
            var opis_bledu = "";

            try
            {
                switch (nrError)
                {
                    case 0:
                        break;
                    case -1:
                        opis_bledu = "błędny parametr SesjaID. ";
                        break;
                    case 2:
                        opis_bledu = "dokument  jest w edycji.Nie można rozliczać takiego dokumentu. ";
                        break;
                    case 120:
                        opis_bledu = "błąd zapisu rozliczenia (błąd integralności bazy). ";
                        break;
                    case 925:
                        opis_bledu = "błąd autonumeracji. ";
                        break;
                    case 935:
                        opis_bledu = "błąd zakładania transakcji. ";
                        break;
                    case 1010:
                        opis_bledu = "błąd odczytu z tabeli TraPlat, Zapisy lub Dekrety. ";
                        break;
                    case 8104:
                        opis_bledu = "niezgodne waluty dokumentów. ";
                        break;
                    case 8105:
                        opis_bledu = "te same znaki na dokumentach przeznaczonych do rozliczenia. ";
                        break;
                    case 8141:
                        opis_bledu = "jeden z dokumentów całkowicie rozliczony. ";
                        break;
                }
            }
            catch (Exception ex)
            {
                return (" XLAPI " + ex.Message);
            }

            return opis_bledu;
        }

        /// <summary>
        /// Unlike the other tables this one has no case 0 and its messages carry no trailing space;
        /// 0 and unknown codes still return an empty string because opis_bledu starts empty.
        /// Atrybut_20231 uses it to build its exception text after XLDodajAtrybut fails.
        /// </summary>
        public static string ErrorDodajAtrybut(int nrError)
        {
            var opis_bledu = "";

            try
            {
                switch (nrError)
                {
                    case -1: opis_bledu = "brak sesji"; break;
                    case 2: opis_bledu = "błąd przy zakładaniu logout"; break;
                    case 3: opis_bledu = "nie znaleziono obiektu"; break;
                    case 4: opis_bledu = "nie znalezniono klasy atrybutu"; break;
                    case 5: opis_bledu = "klasa nieprzypisana do definicji obiektu"; break;
                    case 6: opis_bledu = "atrybut juz istnieje w kolejce"; break;
                    case 7: opis_bledu = "błąd ADO Connection"; break;
                    case 8: opis_bledu = "błąd ADO"; break;
                    case 9: opis_bledu = "brak zdefiniowanego obiektu"; break;
                }
            }
            catch (Exception ex)
            {
                return (" XLAPI " + ex.Message);
            }

            return opis_bledu;
        }
    }
}
