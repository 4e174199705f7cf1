/*
 * Gathers shared shop-integration helpers in one class. It produces PDF printouts in two ways: an
 * external Optima print server, or the XL API builder. Each writes to a new GUID-named file in the
 * temp folder and returns its path. It also counts create, update, skip, delete and error events
 * in one dictionary held by the instance and turns them into a summary message; ResetujWydarzenia
 * clears the counts before a new run. Other helpers build and create a folder for each product's
 * photos, choose an order symbol and series depending on whether a NIP is given, and check a
 * buyer's VAT-active status through BialaListaService for PL numbers or VIES for others.
 */
using Models;
using Models.Towar;
using Models.Wydruk;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Utilities;
using Utilities.ExtentionsMethods;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using DaneKontrahentaLib.VIES;

using OptimaWydrukiCommon;

namespace ShopService
{
    public class ShopService
    {
        /// <summary>
        /// Maps each event type to the number of times it was counted. Types never counted have no
        /// entry, so they are left out of the summary.
        /// </summary>
        protected Dictionary<WydarzenieTypEnum, int> WydarzeniaDictionary = new Dictionary<WydarzenieTypEnum, int>();

        #region Wydruki

        /// <summary>
        /// Sends the ERP credentials from settings, the application filter and the dynamic
        /// variables to the print server, which writes a fresh temp PDF. The returned string is
        /// whatever WykonajWydruk gives back.
        /// </summary>
        public string GenerowanieWydrukuOptima(WydrukBase wydrukDane, string filtrAplikacji, Dictionary<string, object> zmienneDynamiczne)
        {
            Settings settings = Settings.GetInstance();

            DaneDoWydrukuAPI daneDoWydruku = new DaneDoWydrukuAPI()
            {
                API_User = settings.ErpUser,
                API_Firma = settings.ErpFirma,
                API_Haslo = settings.ErpHaslo,
                FiltrAplikacji = filtrAplikacji,
                WydrukID = wydrukDane.WydrukId,
                WydrukStandardowy = wydrukDane.Standardowy,
                ZmienneDynamiczne = zmienneDynamiczne,
                OutputPath = string.Format("{0}{1}.pdf", Path.GetTempPath(), Guid.NewGuid())
            };

            // The print server is looked up beside the program, not in the working directory. The
            // program's folder is the application base, since under Mono the process's main module
            // is the mono runtime itself, and the path is joined per part for Mono's separators.
            string sciezkaSerwera = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SerwerWydrukowUniwersalny", "OptimaWydrukiSerwer.exe");

            return OptimaWydrukiKlient.OptimaWydrukiKlient.WykonajWydruk(daneDoWydruku, sciezkaSerwera);
        }

        public string GenerowanieWydrukuXL(ApiKlient.KlientAPI apiKlient, WydrukBase wydrukDane, string filtrSql)
        {
            Settings settings = Settings.GetInstance();

            // Builds the printout from wydrukDane's source, print and format ids plus the SQL
            // filter, targets a new temp PDF, and returns the path the result reports.
            ApiBuilder.Results.WydrukResult wydruk = apiKlient.Wydruk.UtworzNowyWydruk()
                .ZrodloId(wydrukDane.ZrodloId)
                .WydrukId(wydrukDane.WydrukId)
                .FormatId(wydrukDane.FormatId)
                .FiltrSql(filtrSql)
                .SciezkaDocelowa(string.Format("{0}{1}.pdf", Path.GetTempPath(), Guid.NewGuid()))
                .Wygeneruj();

            return wydruk.Sciezka;
        }

        #endregion Wydruki

        #region Wydarzenia

        protected void ResetujWydarzenia()
        {
            WydarzeniaDictionary.Clear();
        }

        /// <summary>
        /// Counts one event of the given type; the first occurrence inserts 1.
        /// </summary>
        private void dodajWydarzenie(WydarzenieTypEnum wydarzenieTyp)
        {
            if (WydarzeniaDictionary.ContainsKey(wydarzenieTyp))
                WydarzeniaDictionary[wydarzenieTyp] = WydarzeniaDictionary[wydarzenieTyp] + 1;
            else
                WydarzeniaDictionary.Add(wydarzenieTyp, 1);
        }

        protected void DodajWydarzenieTworzenia() => dodajWydarzenie(WydarzenieTypEnum.Tworzenie);
        protected void DodajWydarzenieAktualizacji() => dodajWydarzenie(WydarzenieTypEnum.Aktualizacja);
        protected void DodajWydarzeniePominiecia() => dodajWydarzenie(WydarzenieTypEnum.Pominiecie);
        protected void DodajWydarzenieUsuniecia() => dodajWydarzenie(WydarzenieTypEnum.Usuniecie);
        protected void DodajWydarzenieBledu() => dodajWydarzenie(WydarzenieTypEnum.Blad);

        protected string UtworzKomunikatWydarzen()
        {
            string komunikat = "";

            try
            {
                // Sorting by the enum's integer value lists event types in value order, not in the
                // order they were first counted.
                List<KeyValuePair<WydarzenieTypEnum, int>> wydarzenia = WydarzeniaDictionary.OrderBy(x => (int)x.Key).ToList();

                wydarzenia.ForEach(x =>
                {
                    // The label is the Display attribute name of the enum member. If a member has
                    // no such attribute, this line throws; the catch below logs it and returns the
                    // text built so far.
                    string nazwa = x.Key.GetType().GetMember(x.Key.ToString()).First().GetCustomAttribute<DisplayAttribute>().GetName();
                    komunikat += string.Format(" {0}: {1};", nazwa, x.Value);
                });

                // Example: counts 2 and 1 with labels A and B build " A: 2; B: 1;". Trimming gives
                // "A: 2; B: 1;", and dropping the final semicolon and wrapping gives "(A: 2; B:
                // 1)". With no events the result stays empty.
                komunikat = komunikat.Trim();

                if (komunikat.Length > 0)
                    komunikat = "(" + komunikat.Substring(0, komunikat.Length - 1) + ")";
            }
            catch (Exception e)
            {
                e.ErrorLog();
            }

            return komunikat;
        }

        #endregion Wydarzenia

        #region Zdjecia

        protected string UtworzSciezkeDoFolderuZdjec(Settings settings, TowarBase towar)
        {
            string sciezka = settings.KonfZdjeciaSciezkaFolderu;

            // The replacements are written back into towar.Kod, so the caller's product code
            // changes too. Each rule works on the result of the rule before it.
            if (settings.KonfZdjeciaPodmianaZnakowList != null)
                settings.KonfZdjeciaPodmianaZnakowList.ForEach((PodmianaZnaku znak) => towar.Kod = towar.Kod.Replace(znak.ZeZnaku, znak.NaZnak));

            // For example, folder C:\Zdjecia and code AB/1 with a rule from '/' to '_' give
            // C:\Zdjecia\AB_1.
            sciezka = sciezka + "\\" + towar.Kod;

            return sciezka;
        }

        public void GenerowanieFolderowZdjec(TowarBase towar)
        {
            Logger logger = Logger.GetInstance();
            string sciezka = "";

            // An existing folder is left as it is. Any failure is logged with the product code and
            // the path, which may still be empty, and is then rethrown to the caller.
            try
            {
                Settings settings = Settings.GetInstance();

                sciezka = UtworzSciezkeDoFolderuZdjec(settings, towar);

                if (Directory.Exists(sciezka))
                    return;

                Directory.CreateDirectory(sciezka);
            }
            catch (Exception e)
            {
                logger.Error("GenerowanieFolderowZdjec - błąd tworzenia scieżki dla towaru " + towar.Kod + " (" + sciezka + "). " + e.Message);
                e.ErrorLog();
                throw;
            }
        }

        #endregion Zdjecia

        #region Dokumenty

        protected string SymbolDokumentuNaPodstawieUstawien(string nip)
        {
            string symbol = "";
            Settings settings = Settings.GetInstance();

            // With no NIP the individual-person symbol is used, and with a NIP the business
            // symbol. If the matching setting is empty the result is empty; the other kind's
            // symbol is never used as a fallback.
            if (string.IsNullOrEmpty(nip) && !string.IsNullOrEmpty(settings.SymboleZamSymbolOsFizyczna))
                symbol = settings.SymboleZamSymbolOsFizyczna;
            else if (!string.IsNullOrEmpty(nip) && !string.IsNullOrEmpty(settings.SymboleZamSymbolPodGospodarczy))
                symbol = settings.SymboleZamSymbolPodGospodarczy;

            return symbol;
        }

        protected string SeriaDokumentuNaPodstawieUstawien(string nip)
        {
            string seria = "";
            Settings settings = Settings.GetInstance();

            // Follows the same rule as the symbol, using the series settings.
            if (string.IsNullOrEmpty(nip) && !string.IsNullOrEmpty(settings.SerieZamSeriaOsFizyczna))
                seria = settings.SerieZamSeriaOsFizyczna;
            else if (!string.IsNullOrEmpty(nip) && !string.IsNullOrEmpty(settings.SerieZamSeriaPodGospodarczy))
                seria = settings.SerieZamSeriaPodGospodarczy;

            return seria;
        }

        #endregion Dokumenty

        #region Kontrahenci

        protected async Task<bool> WeryfikujVatCzynny(string nip, string nipPrefix)
        {
            bool vatCzynny = true;
            Logger logger = Logger.GetInstance();
            Settings settings = Settings.GetInstance();

            // When this check is turned off in settings, every buyer counts as VAT-active.
            if (settings.KontrahenciWeryfikujWBialejLiscie)
            {
                // nipPrefix is required here because ToUpper is called on it.
                if (nipPrefix.ToUpper() == "PL")
                {
                    using (global::ShopService.ExternalServices.BialaListaService bls = new global::ShopService.ExternalServices.BialaListaService())
                    {
                        // This lookup runs synchronously even though the method is async. A null
                        // response or a null Result both leave blResult null.
                        var blResult = bls.PobierzInformacjeNaPodstawieNIP(nip)?.Result;

                        // A missing reply or subject counts as not active; it is only logged and
                        // not thrown.
                        if (blResult == null)
                        {
                            vatCzynny = false;
                            logger.Info("PobierzZamowienia - nie pobrano danych z Białej Listy dla Nip " + nip);
                        }
                        else if (blResult.Subject == null)
                        {
                            vatCzynny = false;
                            logger.Info("PobierzZamowienia - nie pobrano danych z Białej Listy dla Nip " + nip);
                        }
                        else
                        {
                            // Only the exact status text "Czynny" counts as active; any other
                            // status gives false.
                            vatCzynny = blResult.Subject.StatusVat == "Czynny";
                        }
                    }
                }
                else
                {
                    // The result pairs the returned data (Item1) with an error text (Item2). Any
                    // error text means the buyer is treated as not active.
                    var viesResult = await ViesService.PobierzDaneBezposrednioZSerwisuVies(new VatNumerVies(nipPrefix, nip), false);

                    if (!string.IsNullOrEmpty(viesResult.Item2))
                    {
                        vatCzynny = false;
                        logger.Info("PobierzZamowienia - nie pobrano danych z Vies dla Nip " + nipPrefix + " " + nip + " " + viesResult.Item2);
                    }
                    else
                    {
                        // When there is no error text, the buyer counts as active only if VIES
                        // returned data.
                        vatCzynny = viesResult.Item1 != null;
                    }
                }
            }

            return vatCzynny;
        }

        #endregion Kontrahenci
    }
}
