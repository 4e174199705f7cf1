/*
 * Picks one family of builder objects by API version and exposes them as public fields, all
 * sharing a single login builder. The constructor stores the login data and calls SetBuilders,
 * which resolves DOMYSLNA to a concrete version first. Test runs a login and logout round trip and
 * rewrites some error messages. Dispose logs out only while a session exists. SetLogger is static
 * and configures the shared Logger singleton independently of any instance.
 */
using System;
using ApiNORBEZA.Slowniki;
using ComarchApiLogger;
using OptimaApiBuilder;

namespace ApiKlient
{
    public class KlientAPI: IDisposable
    {
        /// <summary>
        /// Login data kept for the object's lifetime; SetBuilders writes the resolved version back
        /// into its _Wersja when it was DOMYSLNA.
        /// </summary>
        private ApiBuilder.ApiDaneDoLogowania _DaneDoLogowania;
        /// <summary>
        /// The one login builder handed to every other builder's constructor; Test and Dispose log
        /// in and out through it, so all builders work against the same login.
        /// </summary>
        private ApiBuilder.Builders.BaseLogowanieBuilder _Logowanie;
        /// <summary>
        /// These public builder fields are set only by SetBuilders; in the default branch Wydruk,
        /// Adres and Atrybut are never assigned and stay null.
        /// </summary>
        public ApiBuilder.Builders.BaseDokumentBuilder Dokumenty;
        public ApiBuilder.Builders.BaseKontrahentBuilder Kontrahent;
        public ApiBuilder.Builders.BaseTowarBuilder Towar;
        public ApiBuilder.Builders.BaseProducentBuilder Producent;
        public ApiBuilder.Builders.BaseWydrukBuilder Wydruk;
        public ApiBuilder.Builders.BaseAtrybutBuilder Atrybut;
        public ApiBuilder.Builders.BaseAdresBuilder Adres;
        
        public KlientAPI(ApiBuilder.ApiDaneDoLogowania dane)
        {
            _DaneDoLogowania = dane;
            SetBuilders();
        }

        private void SetBuilders()
        {
            var version = _DaneDoLogowania._Wersja;
            // DOMYSLNA is replaced with the result of Xl_OstatniaWersja, which is XL_2023_1, so
            // the switch below never sees DOMYSLNA.
            if (version == ApiWersja.DOMYSLNA)
            {
                version = Xl_OstatniaWersja();
                _DaneDoLogowania._Wersja = version;
            }
            // Each XL case creates _Logowanie first, because every other builder takes it in its
            // constructor. For example, XL_2021 selects the classes suffixed 20211, and any value
            // without a case falls to default.
            switch (version)
            {
                    case ApiWersja.XL_2023_2:
                        _Logowanie = new XLApiBuilder.Logowanie_20232(_DaneDoLogowania);
                        Dokumenty = new XLApiBuilder.Dokument_20232(_Logowanie);
                        Kontrahent = new XLApiBuilder.Kontrahent_20232(_Logowanie);
                        Producent = new XLApiBuilder.Producent_20232(_Logowanie);
                        Towar = new XLApiBuilder.Towar_20232(_Logowanie);
                        Wydruk = new XLApiBuilder.Wydruk_20232(_Logowanie);
                        Adres = new XLApiBuilder.KntAdres_20232(_Logowanie);
                        Atrybut = new XLApiBuilder.Atrybut_20232(_Logowanie);
                        break;
                    case ApiWersja.XL_2023_1:
                        _Logowanie = new XLApiBuilder.Logowanie_20231(_DaneDoLogowania);
                        Dokumenty = new XLApiBuilder.Dokument_20231(_Logowanie);
                        Kontrahent = new XLApiBuilder.Kontrahent_20231(_Logowanie);
                        Producent = new XLApiBuilder.Producent_20231(_Logowanie);
                        Towar = new XLApiBuilder.Towar_20231(_Logowanie);
                        Wydruk = new XLApiBuilder.Wydruk_20231(_Logowanie);
                        Adres = new XLApiBuilder.KntAdres_20231(_Logowanie);
                        Atrybut = new XLApiBuilder.Atrybut_20231(_Logowanie);
                        break;
                    case ApiWersja.XL_2023_0:
                        _Logowanie = new XLApiBuilder.Logowanie_20230(_DaneDoLogowania);
                        Dokumenty = new XLApiBuilder.Dokument_20230(_Logowanie);
                        Kontrahent = new XLApiBuilder.Kontrahent_20230(_Logowanie);
                        Producent = new XLApiBuilder.Producent_20230(_Logowanie);
                        Towar = new XLApiBuilder.Towar_20230(_Logowanie);
                        Wydruk = new XLApiBuilder.Wydruk_20230(_Logowanie);
                        Adres = new XLApiBuilder.KntAdres_20230(_Logowanie);
                        Atrybut = new XLApiBuilder.Atrybut_20230(_Logowanie);
                        break;
                    case ApiWersja.XL_2022_1:
                        _Logowanie = new XLApiBuilder.Logowanie_20221(_DaneDoLogowania);
                        Dokumenty = new XLApiBuilder.Dokument_20221(_Logowanie);
                        Kontrahent = new XLApiBuilder.Kontrahent_20221(_Logowanie);
                        Producent = new XLApiBuilder.Producent_20221(_Logowanie);
                        Towar = new XLApiBuilder.Towar_20221(_Logowanie);
                        Wydruk = new XLApiBuilder.Wydruk_20221(_Logowanie);
                        Adres = new XLApiBuilder.KntAdres_20221(_Logowanie);
                        Atrybut = new XLApiBuilder.Atrybut_20221(_Logowanie);
                        break;
                    case ApiWersja.XL_2022_0:
                        _Logowanie = new XLApiBuilder.Logowanie_20220(_DaneDoLogowania);
                        Dokumenty = new XLApiBuilder.Dokument_20220(_Logowanie);
                        Kontrahent = new XLApiBuilder.Kontrahent_20220(_Logowanie);
                        Producent = new XLApiBuilder.Producent_20220(_Logowanie);
                        Towar = new XLApiBuilder.Towar_20220(_Logowanie);
                        Wydruk = new XLApiBuilder.Wydruk_20220(_Logowanie);
                        Adres = new XLApiBuilder.KntAdres_20220(_Logowanie);
                        Atrybut = new XLApiBuilder.Atrybut_20220(_Logowanie);
                        break;
                    case ApiWersja.XL_2021:
                        _Logowanie = new XLApiBuilder.Logowanie_20211(_DaneDoLogowania);
                        Dokumenty = new XLApiBuilder.Dokument_20211(_Logowanie);
                        Kontrahent = new XLApiBuilder.Kontrahent_20211(_Logowanie);
                        Producent = new XLApiBuilder.Producent_20211(_Logowanie);
                        Towar = new XLApiBuilder.Towar_20211(_Logowanie);
                        Wydruk = new XLApiBuilder.Wydruk_20211(_Logowanie);
                        Adres = new XLApiBuilder.KntAdres_20211(_Logowanie);
                        Atrybut = new XLApiBuilder.Atrybut_20211(_Logowanie);
                        break;
                    // Builds the non-XL login, document, contractor, producer and product builders
                    // only; the printout, address and attribute builders are left unset here.
                    default:
                        _Logowanie = new Logowanie(_DaneDoLogowania);
                        Dokumenty = new APIDokument(_Logowanie);
                        Kontrahent = new APIKontrahent(_Logowanie);
                        Producent = new APIProducent(_Logowanie);
                        Towar = new APITowar(_Logowanie);
                        break;
            }
        }

        /// <summary>
        /// Returns a fixed value and does not query anything.
        /// </summary>
        private ApiWersja Xl_OstatniaWersja()
        {
            return ApiWersja.XL_2023_1;
        }

        /// <summary>
        /// Logs in and then always logs out in finally, whether the login succeeded or threw, so
        /// Test leaves no session open.
        /// </summary>
        public void Test()
            {
                try
                {
                    _Logowanie.Zaloguj();
                }
                catch (Exception ex)
                {
                    string msgInit1 = "Błąd inicjowania aplikacji."; 
                    string msgInit2 = "Błąd inicjowania aplikacji. Wymagane ponowne uruchomienie aplikacji.";
                    string msgInit3 = "Kliknij na Szczegóły aby sprawdzić możliwe przyczyny.";
                    string msgInit4 = "Wartość jest spoza oczekiwanego zakresu."; 
                    string msgLogin = "Niepoprawne dane do firmy '" + _DaneDoLogowania._Firma + "'.";
                    // The checks run in order and the first match wins: an exact msgInit1 becomes
                    // msgInit2, a message containing msgInit3 has that text removed, and one
                    // containing msgInit4 is replaced by msgLogin naming the company from _Firma.
                    // The replacement exceptions are created without the original as inner
                    // exception.
                    if (ex.Message == msgInit1)
                        throw new Exception(msgInit2);
                    if (ex.Message.Contains(msgInit3))
                        throw new Exception(ex.Message.Replace(msgInit3, ""));
                    if (ex.Message.Contains(msgInit4))
                        throw new Exception(msgLogin);
                    // Any other message is rethrown with throw, which keeps the original exception
                    // and its stack trace.
                    throw;
                }
                finally
                {
                   _Logowanie.Wyloguj();
                }
            }
        
        /// <summary>
        /// Static, so it changes the Logger singleton for every KlientAPI instance and may be
        /// called before any instance is constructed.
        /// </summary>
        public static void SetLogger(Action<string> trace, Action<string> info, Action<string> error)
        {
            Logger.GetInstance().Configuration(trace, info, error);
        }


        public void Dispose()
        {
            // Wyloguj is called only when Sesja is non-null, so disposing a client that never
            // logged in does not attempt a logout.
            if (_Logowanie.Sesja != null)
               _Logowanie.Wyloguj();
        }
    }
}
