/*
 * Holds every program setting on one shared Settings object and serializes that object whole to
 * JSON. LoadSettings builds a new instance from the file. When the file names a server and
 * database, it overlays the main row from the settings table, keeps the file's SQL connection
 * fields, and only then replaces the shared instance. SaveSettings writes the file and then
 * upserts the main row. The copy methods write and read a second row. Each database read or write
 * first points SQLHelper's static connection string at the database built from the connection
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using MSSQL;
using Models.Enums;
using Models.Towar;
using Models.TwrAtrybut;
using Models.Wydruk;
using Models.Zdjecie;
using Newtonsoft.Json;
using Utilities;
using Utilities.ExtentionsMethods;

namespace Models
{
    /// <summary>
    /// The program's settings (one shared instance). They are kept as JSON in the settings file
    /// and, as rows of norbeza.CtiECommerceUstawienia in the company database, both as the main
    /// settings (read at start over the file's values) and as a copy the user can restore.
    /// </summary>
    public class Settings : EmailService.IEmailSettings
    {
        /// <summary>
        /// Only this constant is put into SQL text; type and JSON values always travel as
        /// parameters.
        /// </summary>
        private const string TabelaUstawien = "norbeza.CtiECommerceUstawienia";
        /// <summary>
        /// Replace makes stored lists and objects replace their initialized values instead of being
        /// merged in. Without it, PopulateObject in wczytajZJson would append: an instance already
        /// holding PrzesTowJezykiList [1,2] would end with [1,2,1,2].
        /// </summary>
        private static readonly JsonSerializerSettings jsonSettings = new JsonSerializerSettings()
        {
            ObjectCreationHandling = ObjectCreationHandling.Replace,
            Formatting = Formatting.Indented
        };
        /// <summary>
        /// Null until the first GetInstance or a successful LoadSettings. LoadSettings swaps in a
        /// new object, so references taken earlier keep the old settings.
        /// </summary>
        private static Settings _settings;
        /// <summary>
        /// Private, so the JSON serializer leaves it out; it lives only in memory and is false
        /// after every load.
        /// </summary>
        private bool ctiTestMode;

        /// <summary>
        /// Lazily creates an instance holding only the initializer defaults when nothing has been
        /// loaded yet.
        /// </summary>
        public static Settings GetInstance()
        {
            if (_settings == null)
                _settings = new Settings();
            return _settings;
        }

        public string ErpFirma { get; set; }
        public string ErpHaslo { get; set; }
        public string ErpSerwerKlucza { get; set; }
        public bool ErpSerwerKluczaWlasny { get; set; }
        public bool ErpSerwerModulHandelPlus { get; set; }
        public ErpTypEnum ErpTyp { get; set; }
        public string ErpUser { get; set; }
        public string ErpWersjaApi { get; set; }
        public string MssqlBazaDanych { get; set; }
        public string MssqlBazaKonfiguracyjna { get; set; }
        public string MssqlHaslo { get; set; }
        /// <summary>
        /// When true, utworzBuilder uses Windows authentication and ignores MssqlUser and
        /// MssqlHaslo.
        /// </summary>
        public bool MssqlNT { get; set; }
        public string MssqlSerwer { get; set; }
        public string MssqlUser { get; set; }
        public string ShopApiToken { get; set; }
        /// <summary>
        /// Addresses of the shop API and of the registers asked about buyers; a local stand-in is
        /// reached by pointing them at this machine.
        /// </summary>
        public string ShopApiUrl { get; set; } = "https://api.baselinker.com/connector.php";
        public string BialaListaApiUrl { get; set; } = "https://wl-api.mf.gov.pl/";
        public string ViesApiUrl { get; set; } = "https://ec.europa.eu/taxation_customs/vies/rest-api/";
        public string GusApiUrl { get; set; } = "https://wyszukiwarkaregon.stat.gov.pl/wsBIR/UslugaBIRzewnPubl.svc";
        public bool CenyAktualizacjaRoznicowa { get; set; }
        /// <summary>
        /// Initializers like this give the values a file or row without the property ends up with,
        /// since deserialization starts from a new instance.
        /// </summary>
        public int CenyIloscMiejscPoPrzecinku { get; set; } = 2;
        public bool PobTowarowAktualizacjaRoznicowa { get; set; }
        public bool PobTowarowAktualizujDomyslnaCene { get; set; }
        public bool PobTowarowAktualizujDomyslnaJm { get; set; }
        public bool PobTowarowAktualizujDomyslnyTyp { get; set; }
        public bool PobTowarowAktualizujIstniejaceKartoteki { get; set; }
        public bool PobTowarowCeny { get; set; }
        public int PobTowarowDomyslnaCena { get; set; }
        public string PobTowarowDomyslnaJm { get; set; }
        public int PobTowarowDomyslnyTyp { get; set; }
        public bool PobTowarowEan { get; set; }
        public bool PobTowarowKod { get; set; }
        public bool PobTowarowNazwa { get; set; }
        public bool PobTowarowOpis { get; set; }
        public bool PobTowarowProducent { get; set; }
        public bool PobTowarowStawkaVat { get; set; }
        public bool PobTowarowTwrGrupa { get; set; }
        public bool PrzesTowAktualizujEan { get; set; }
        public bool PrzesTowAktualizujGrupyTowarowe { get; set; }
        public bool PrzesTowAktualizujKod { get; set; }
        public bool PrzesTowAktualizujNazwa { get; set; }
        public bool PrzesTowAktualizujOpis { get; set; }
        public bool PrzesTowAktualizujProducent { get; set; }
        public bool PrzesTowAktualizujStawkaVat { get; set; }
        public bool PrzesTowAktualizujTlumaczenia { get; set; }
        public bool PrzesTowAktualizujWaga { get; set; }
        public bool PrzesTowAktualizujWymiary { get; set; }
        public string PrzesTowAtrDlugosci { get; set; }
        public string PrzesTowAtrSzerokosci { get; set; }
        public string PrzesTowAtrWysokosci { get; set; }
        public List<int> PrzesTowAtrybutyExportList { get; set; } = new List<int>();
        public int? PrzesTowGrupaNowegoTowaruId { get; set; }
        public List<int> PrzesTowJezykiList { get; set; } = new List<int>();
        public PrzesTowNazwaParametruBLZrodloEnum PrzesTowNazwaParametruBLZrodlo { get; set; }
        public PrzesTowZrodloNazwyEnum PrzesTowNazwaTowaru { get; set; }
        public PrzesTowZrodloOpisuEnum PrzesTowOpisTowaru { get; set; }
        public bool PrzesTowOpisTowaruNieWysylaj { get; set; }
        public bool PrzesTowPrzypisujNoweTowaryDoGrupy { get; set; }
        public bool PrzesTowTworzenieEan { get; set; }
        public bool PrzesTowTworzenieGrupaTowarowa { get; set; }
        public bool PrzesTowTworzenieKod { get; set; }
        public bool PrzesTowTworzenieOpis { get; set; }
        public bool PrzesTowTworzenieProducent { get; set; }
        public bool PrzesTowTworzenieStawkaVat { get; set; }
        public bool PrzesTowTworzenieTlumaczenia { get; set; }
        public bool PrzesTowTworzenieWaga { get; set; }
        public bool PrzesTowTworzenieWymiary { get; set; }
        public bool TowaryAktualizacjaRoznicowa { get; set; }
        public bool TowaryPrzesFiltrAtrybutu { get; set; }
        public string TowaryPrzesFiltrAtrybutuKod { get; set; }
        public bool TowaryPrzesFiltrAtrybutuUwzglWartosc { get; set; }
        public string TowaryPrzesFiltrAtrybutulWartosc { get; set; }
        public bool TowaryPrzesylanieAtrybutow { get; set; }
        public bool TwrGrupyAktualizacjaRoznicowa { get; set; }
        public int TwrGrupyGrupaNadrzednaId { get; set; }
        public TwrGrupaPoleErpZNazwaEnum TwrGrupyPoleErpZNazwa { get; set; }
        public bool TwrGrupyUwzgledniajGrupeNadrzedna { get; set; }
        public string WariantyAtrybutKoduReprezentanta { get; set; }
        public bool WariantyWysylajTwrWariantowe { get; set; }
        public bool MagazynyUwzgledniajRezerwacje { get; set; }
        public bool StanyMagAktualizacjaRoznicowa { get; set; }
        public List<AtrybutZdjecia> KonfZdjeciaAtrybutyList { get; set; } = new List<AtrybutZdjecia>();
        public bool KonfZdjeciaAutoTworzenieFolderowTowarow { get; set; }
        public List<PodmianaZnaku> KonfZdjeciaPodmianaZnakowList { get; set; } = new List<PodmianaZnaku>();
        public string KonfZdjeciaSciezkaFolderu { get; set; }
        public ZrodloZdjecEnum KonfZdjeciaZrodlo { get; set; }
        public bool ZdjeciaAktualizacjaRoznicowa { get; set; }
        public bool KntAdresZawszeTworzNowy { get; set; }
        public bool KntAdresZgodnaKodPocztowy { get; set; }
        public bool KntAdresZgodnaUlica { get; set; }
        public bool KntAdresZgodneMiasto { get; set; }
        public bool KntAdresZgodnyNazwa { get; set; }
        public bool KontrahenciAktualizujEmail { get; set; }
        public bool KontrahenciAktualizujKartoteki { get; set; }
        public bool KontrahenciAktualizujKodKraju { get; set; }
        public bool KontrahenciAktualizujKodPocztowy { get; set; }
        public bool KontrahenciAktualizujKraj { get; set; }
        public bool KontrahenciAktualizujMiasto { get; set; }
        public bool KontrahenciAktualizujNazwa { get; set; }
        public bool KontrahenciAktualizujNip { get; set; }
        public bool KontrahenciAktualizujTelefon { get; set; }
        public bool KontrahenciAktualizujUlica { get; set; }
        public string KontrahenciDomyslnyKontrahentZamowienia { get; set; }
        public bool KontrahenciIdentyfikujPoEmail { get; set; }
        public bool KontrahenciIdentyfikujPoNip { get; set; }
        public TworzenieKoduNazwy KontrahenciKodKntNaZamowieniu { get; set; } = new TworzenieKoduNazwy();
        public bool KontrahenciObslugaProceduryOss { get; set; }
        public bool KontrahenciPodatnikVatPodmiotGosp { get; set; }
        public PrzypisywaniaKartotekiNaZamowienieTrybEnum KontrahenciPrzypisywaniaKartotekiNaZamowienieTryb { get; set; }
        public StatusKontrahentaEnum KontrahenciStatusKontrahenta { get; set; }
        public bool KontrahenciTworzNoweKartoteki { get; set; }
        public TworzenieKoduNazwy KontrahenciTworzenieKoduKontrahenta { get; set; } = new TworzenieKoduNazwy();
        public TworzenieKoduNazwy KontrahenciTworzenieNazwyOdbiorcy { get; set; } = new TworzenieKoduNazwy();
        public TworzenieKoduNazwy KontrahenciTworzenieNazwyPodmiotu { get; set; } = new TworzenieKoduNazwy();
        public int? KontrahenciTypTworzonegoKontrahenta { get; set; }
        public bool KontrahenciUstawiajAdresDocelowy { get; set; }
        public bool KontrahenciWeryfikujWBialejLiscie { get; set; }
        public bool KontrahenciWycinajPrefiksPLZNip { get; set; }
        public bool KontrahentAktualizujDokOdBrutto { get; set; }
        public bool KontrahentAktualizujFormePlatnosci { get; set; }
        public bool KonfZamowieniaAutomatyczneRozliczanieFakturGotowkowych { get; set; }
        public bool KonfZamowieniaCzyscPoleNipDanychOdbiorcy { get; set; }
        public bool KonfZamowieniaDodawajAtrybutyZWartosciamiPolDodatkowych { get; set; }
        public bool KonfZamowieniaNabywcaAktualizujKodPocztowy { get; set; }
        public bool KonfZamowieniaNabywcaAktualizujKraj { get; set; }
        public bool KonfZamowieniaNabywcaAktualizujMiasto { get; set; }
        public bool KonfZamowieniaNabywcaAktualizujNazwa { get; set; }
        public bool KonfZamowieniaNabywcaAktualizujNip { get; set; }
        public bool KonfZamowieniaNabywcaAktualizujUlica { get; set; }
        public bool KonfZamowieniaOdbiorcaAktualizujEmail { get; set; }
        public bool KonfZamowieniaOdbiorcaAktualizujKodPocztowy { get; set; }
        public bool KonfZamowieniaOdbiorcaAktualizujKraj { get; set; }
        public bool KonfZamowieniaOdbiorcaAktualizujMiasto { get; set; }
        public bool KonfZamowieniaOdbiorcaAktualizujNazwa { get; set; }
        public bool KonfZamowieniaOdbiorcaAktualizujNip { get; set; }
        public bool KonfZamowieniaOdbiorcaAktualizujUlica { get; set; }
        public List<PoleDodatkoweAtrybut> KonfZamowieniaPoleDodatAtrybutList { get; set; } = new List<PoleDodatkoweAtrybut>();
        public List<PoleDodatkoweZapytanie> KonfZamowieniaPoleDodatZapytanieList { get; set; } = new List<PoleDodatkoweZapytanie>();
        public List<StatusAtrybut> KonfZamowieniaStatusAtrybutList { get; set; } = new List<StatusAtrybut>();
        public List<StatusMagazyn> KonfZamowieniaStatusMagazynList { get; set; } = new List<StatusMagazyn>();
        public bool KonfZamowieniaTworzonyDokBufor { get; set; }
        public TypTworzonegoDokEnum KonfZamowieniaTypTworzonegoDok { get; set; }
        public bool KonfZamowieniaUstawiajAtrybutNaPodstawieStatusuZeSklepu { get; set; }
        public bool KonfZamowieniaUstawiajCenePoczatkowaPozTakaJakNaZamowieniu { get; set; }
        public bool KonfZamowieniaUstawiajDaneKntNaDokumencie { get; set; }
        public bool KonfZamowieniaUstawiajMagazynNaPodstawieStatusuZeSklepu { get; set; }
        public bool KonfZamowieniaUstawiajNazwePoczatkowaPozTakaJakNaZamowieniu { get; set; }
        public bool KonfZamowieniaUstawiajNrDokumentuZgodnyZeSklepem { get; set; }
        public string ZamowieniaAtrybutDlaOpcjiChceFakture { get; set; }
        public string ZamowieniaAtrybutZNierozpoznanymTowarem { get; set; }
        /// <summary>
        /// DateTime.Today is taken when the instance is built, so the default is the day of
        /// construction, not the day of use.
        /// </summary>
        public DateTime ZamowieniaDataPobieraniaZamowien { get; set; } = DateTime.Today;
        public int ZamowieniaDataZlozenia { get; set; }
        public bool ZamowieniaDodajAtrybutDlaOpcjiChceFakture { get; set; }
        public bool ZamowieniaEmailZamNaOpis { get; set; }
        public bool ZamowieniaLoginZamNaOpis { get; set; }
        public bool ZamowieniaNrListPrzewozowegoNaOpis { get; set; }
        public bool ZamowieniaNrZamowieniaNaOpis { get; set; }
        public bool ZamowieniaPobierajJedynieZamPotwierdzone { get; set; }
        public List<StatusZamowienia> ZamowieniaPobieraneStatusy { get; set; } = new List<StatusZamowienia>();
        public bool ZamowieniaPomijajDostawyOZerowymKoszcie { get; set; }
        public bool ZamowieniaPomijajZamowieniaZNierozpoznanymiTowarami { get; set; }
        public bool ZamowieniaTelefonZamNaOpis { get; set; }
        public bool ZamowieniaTworzNoweKartotekiTowarowe { get; set; }
        public TworzenieKoduNazwy ZamowieniaTworzenieKoduUslugiDostawy { get; set; } = new TworzenieKoduNazwy();
        public TworzenieKoduNazwy ZamowieniaTworzenieNazwyFormyPlatnosci { get; set; } = new TworzenieKoduNazwy();
        public TworzenieKoduNazwy ZamowieniaTworzenieOpisuZamowienia { get; set; } = new TworzenieKoduNazwy();
        public bool ZamowieniaUwagiNaOpis { get; set; }
        public bool ZamowieniaUzupelniajPoleNrZamowieniaRo { get; set; }
        public bool ZamowieniaZapisujInfoONierozpoznanymTowarzeDoAtrybutuZam { get; set; }
        public bool ZamowieniaZrodloZamNaOpis { get; set; }
        public string ListPrzewNrListuAtrybut { get; set; }
        public List<AtrybutDoDodania> ZamKonfDodatAtrybutyDodatkoweList { get; set; } = new List<AtrybutDoDodania>();
        public int ZamKonfDodatDatyZamDoPrzesylaniaListowPrzew { get; set; }
        public bool ZamKonfDodatDodawajAtrybutyDodatkowe { get; set; }
        public TypTworzonegoDokEnum ZamKonfDodatDokPrzechowujacyNrListu { get; set; }
        public int ZamKonfDodatListyPrzewZOstatnichXDni { get; set; }
        public PoleKurierErpEnum ZamKonfDodatPoleKurier { get; set; }
        public string ZamKonfDodatPoleKurierAtrybutKod { get; set; }
        public PoleListPrzewozowyErpEnum ZamKonfDodatPoleListPrzewozowy { get; set; }
        public bool ZamKonfDodatPrzesylajNrListuZErp { get; set; }
        public string ZamKonfDodatPunktOdbioruAtrybutKod { get; set; }
        public bool ZamKonfDodatPunktOdbioruDodawajAtrybut { get; set; }
        public List<UslugaErpKurier> ZamKonfDodatUslugaErpKurierList { get; set; } = new List<UslugaErpKurier>();
        public int StatusyAktualizacjaDatyZamowienia { get; set; }
        public int StatusyAktualizacjaZOstatnichXDni { get; set; }
        public int StatusyAnulowanieZamowienia { get; set; }
        public int StatusyNadanieNrPrzewozowego { get; set; }
        public int StatusyPoPobraniu { get; set; }
        public int StatusyPotwierdzenieDokSprzedazay { get; set; }
        public int StatusyPotwierdzenieZamowienia { get; set; }
        public bool StatusyPrzesylajPoPobraniuZamowien { get; set; }
        public int StatusyUtworzenieDokSprzedazy { get; set; }
        public int StatusyUtworzenieRw { get; set; }
        public int StatusyUtworzenieWz { get; set; }
        public int StatusyZatwierdzenieWz { get; set; }
        public TworzenieKoduNazwy SerieTworzenieSeriiZamowienia { get; set; } = new TworzenieKoduNazwy();
        public string SerieZamSeriaOsFizyczna { get; set; }
        public string SerieZamSeriaPodGospodarczy { get; set; }
        public TworzenieKoduNazwy SymboleTworzenieSymboluZamowienia { get; set; } = new TworzenieKoduNazwy();
        public string SymboleZamSymbolOsFizyczna { get; set; }
        public string SymboleZamSymbolPodGospodarczy { get; set; }
        public DateTime WysylkaFakturDataGraniczna { get; set; } = DateTime.Today;
        public int WysylkaFakturDatyZlozeniaZamowienia { get; set; }
        public bool WysylkaFakturGenerujPdfFaktury { get; set; }
        public List<IndywWydrukSklep> WysylkaFakturIndywWydrukDlaSklepuList { get; set; } = new List<IndywWydrukSklep>();
        public bool WysylkaFakturIndywidWydrukiDlaMarketplacow { get; set; }
        public int WysylkaFakturSeriaFakturySklep { get; set; }
        public bool WysylkaFakturWlasnyWydrukFa { get; set; }
        public WydrukBase WysylkaFakturWydrukFaktury { get; set; } = new WydrukBase();
        public bool WysylkaFakturWysylajFaWBuforze { get; set; }
        public string WysylkaZamDomyslnaMetodaDostawy { get; set; }
        public bool WysylkaZamPrzesylajZamDoSklepu { get; set; }
        public bool WysylkaZamPytajPrzedPrzeslaniem { get; set; }
        public bool WysylkaZamRezerwacjeBufor { get; set; }
        public DateTime WysylkaZamRezerwacjeDataOd { get; set; } = DateTime.Today;
        public bool WysylkaZamRezerwacjePotwierdzone { get; set; }
        public StatusZamowienia WysylkaZamStatusPrzeslanegoZamowienia { get; set; }
        public bool WysylkaZamWysylajRezerwacje { get; set; }
        public bool RaportowanieEmaiImportZamowien { get; set; }
        public bool SerwisParujWarianty { get; set; }
        /// <summary>
        /// The default pairs on the ERP product code column. Because of Replace, a stored object
        /// supersedes it whole.
        /// </summary>
        public PoleParowaniaTowaru SerwisPoleErpParowaniaTowarow { get; set; } = new PoleParowaniaTowaru() { Id = 2, NazwaWyswietlana = "Kod", NazwaWBazie = "Twr_Kod" };
        /// <summary>
        /// Stored as the enum member's name string, not its number.
        /// </summary>
        public string SerwisPoleWSklepieParowaniaTowarow { get; set; } = PolaWSklepieDoParowaniaTowarowEnum.kod.ToString();
        public bool SerwisPytajPrzedUsunieciemPowiazanTowarow { get; set; }
        public bool SerwisUsuwajNieaktualneParowaniaTowarow { get; set; }
        public bool TrybSerwisowy { get; set; }

        public string WysylkaEmailAdresZrodlowy { get; set; }
        public string WysylkaEmailHaslo { get; set; }
        public string WysylkaEmailHost { get; set; }
        /// <summary>
        /// Port 587 with SSL on are the defaults when the JSON does not set them.
        /// </summary>
        public int WysylkaEmailPort { get; set; } = 587;
        public bool WysylkaEmailSSL { get; set; } = true;
        public string WysylkaEmailAdresyDocelowe { get; set; }

        /// <summary>
        /// Reads the settings file. When its database holds the program's main settings, those
        /// are taken over it (keeping the file's connection). False when the file is missing or
        /// unreadable; the current settings then stay.
        /// </summary>
        public static bool LoadSettings(string path)
        {
            try
            {
                // A missing file returns false without logging anything.
                if (!File.Exists(path))
                    return false;
                var settings = JsonConvert.DeserializeObject<Settings>(File.ReadAllText(path), jsonSettings);
                // A file containing the JSON literal null deserializes to null and is treated like
                // a missing file.
                if (settings == null)
                    return false;
                try
                {
                    // The database is tried only when both server and database are set in the
                    // file.
                    if (!string.IsNullOrEmpty(settings.MssqlSerwer) && !string.IsNullOrEmpty(settings.MssqlBazaDanych))
                    {
                        // This read uses the file's connection and, as a side effect, sets
                        // SQLHelper.ConnectionString to it.
                        string json = settings.wczytajZDB(PlikUstawienTypEnum.UstawieniaGlowne);
                        if (json != null)
                            settings.wczytajZJson(json);
                    }
                }
                catch (Exception ex)
                {
                    // A database failure is only logged. The file's values are kept and the load
                    // still returns true.
                    Logger.GetInstance().Info("LoadSettings - ustawienia z bazy danych nie zostały wczytane. " + ex.Message);
                }
                // The shared instance is replaced only here, so any earlier failure leaves the
                // previous settings in place.
                _settings = settings;
                return true;
            }
            catch (Exception ex)
            {
                // Unreadable or malformed JSON is logged and reported as false.
                ex.ErrorLog();
                return false;
            }
        }

        /// <summary>
        /// Writes the settings file and the main settings row in the database (when the database
        /// cannot be written, only the file is).
        /// </summary>
        public void SaveSettings(string path)
        {
            // The file is written first and without a catch, so a file error propagates and the
            // database is not tried.
            SaveSettingsInFile(path);
            try
            {
                // Database errors are logged as info and not rethrown, so SaveSettings still
                // returns normally.
                zapiszWDB(PlikUstawienTypEnum.UstawieniaGlowne);
            }
            catch (Exception ex)
            {
                Logger.GetInstance().Info("SaveSettings - ustawienia nie zostały zapisane w bazie danych. " + ex.Message);
            }
        }

        public void SaveSettingsInFile(string path)
        {
            // Replaces the whole file with the indented JSON of every public property.
            File.WriteAllText(path, JsonConvert.SerializeObject(this, jsonSettings));
        }

        /// <summary>
        /// True when the chosen database already holds the program's main settings.
        /// </summary>
        public bool CheckSettingsTableExists()
        {
            try
            {
                // A missing table or a failed connection throws and gives false; a table without
                // the main row gives null and also false.
                return wczytajZDB(PlikUstawienTypEnum.UstawieniaGlowne) != null;
            }
            catch (Exception ex)
            {
                Logger.GetInstance().Trace("CheckSettingsTableExists - " + ex.Message);
                return false;
            }
        }

        public void UtworzKopieUstawienDB()
        {
            // Upserts the copy row with the current state; unlike SaveSettings, database errors
            // reach the caller.
            zapiszWDB(PlikUstawienTypEnum.UstawieniaGlowneKopia);
        }

        /// <summary>
        /// Loads the copy from the database into this instance; the connection settings stay.
        /// </summary>
        public void WczytajKopieUstawienDB()
        {
            // Null means no copy row exists for this type; the exception carries the message shown
            // to the user.
            string json = wczytajZDB(PlikUstawienTypEnum.UstawieniaGlowneKopia);
            if (json == null)
                throw new Exception("W bazie danych nie ma kopii ustawień.");
            wczytajZJson(json);
        }

        /// <summary>
        /// command_timeout, when given, becomes the connect timeout; codePage has no connection
        /// string keyword and is not applied.
        /// </summary>
        public string UtworzConnectionStringDoDB(string bazaDanych = "", int command_timeout = 0, int codePage = 0)
        {
            // An empty argument falls back to MssqlBazaDanych, and a null value becomes "",
            // because the builder rejects null. UtworzConnectionStringDoDB("X") targets X whatever
            // is configured.
            var builder = utworzBuilder();
            builder.InitialCatalog = string.IsNullOrEmpty(bazaDanych) ? (MssqlBazaDanych ?? "") : bazaDanych;
            // Zero or a negative value leaves the builder's default connect timeout of 15 seconds.
            if (command_timeout > 0)
                builder.ConnectTimeout = command_timeout;
            return builder.ConnectionString;
        }

        public string UtworzConnectionStringDoSerwera()
        {
            // No InitialCatalog is set, so this string reaches the server rather than a chosen
            // database.
            return utworzBuilder().ConnectionString;
        }

        /// <summary>
        /// Opens a connection to the database; an empty string means success, otherwise the
        /// error message.
        /// </summary>
        public string TestSQL()
        {
            try
            {
                // The connection is opened and disposed at once; only success or failure matters.
                using (var polaczenie = new SqlConnection(UtworzConnectionStringDoDB()))
                    polaczenie.Open();
                return "";
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                // Callers tell success from failure by whether the returned string is empty.
                return ex.Message;
            }
        }

        public void SetCtiTestMode()
        {
            ctiTestMode = true;
        }

        public bool IsCtiTestMode()
        {
            return ctiTestMode;
        }

        private SqlConnectionStringBuilder utworzBuilder()
        {
            var builder = new SqlConnectionStringBuilder();
            // ?? "" keeps null properties from reaching the builder, which throws on null.
            builder.DataSource = MssqlSerwer ?? "";
            // With integrated security, no user or password is put into the string.
            if (MssqlNT)
                builder.IntegratedSecurity = true;
            else
            {
                builder.UserID = MssqlUser ?? "";
                builder.Password = MssqlHaslo ?? "";
            }
            return builder;
        }

        private string wczytajZDB(PlikUstawienTypEnum typ)
        {
            // SQLHelper.ConnectionString is static, so after this call every SQLHelper use points
            // at this database until something sets it again.
            SQLHelper.ConnectionString = UtworzConnectionStringDoDB();
            // FirstOrDefault turns a missing row into null, which callers read as no settings of
            // this type.
            return SQLHelper.DoQuery<string>($"select EU_Ustawienia from {TabelaUstawien} where EU_Typ=@Typ", new { Typ = (int)typ }).FirstOrDefault();
        }

        private void zapiszWDB(PlikUstawienTypEnum typ)
        {
            SQLHelper.ConnectionString = UtworzConnectionStringDoDB();
            // If-exists-update-else-insert keeps one row per EU_Typ, so repeated saves overwrite
            // it. The JSON includes the connection fields, which wczytajZJson discards on read.
            string sql = $"if exists (select 1 from {TabelaUstawien} where EU_Typ=@Typ) "
                + $"update {TabelaUstawien} set EU_Ustawienia=@Ustawienia, EU_DataModyfikacji=getdate() where EU_Typ=@Typ "
                + $"else insert into {TabelaUstawien} (EU_Typ, EU_Ustawienia, EU_DataModyfikacji) values (@Typ, @Ustawienia, getdate())";
            SQLHelper.DoExecute(sql, new { Typ = (int)typ, Ustawienia = JsonConvert.SerializeObject(this, jsonSettings) });
        }

        private void wczytajZJson(string json)
        {
            // The connection fields are snapshotted first, because PopulateObject overwrites them
            // with whatever connection the row was saved from.
            var polaczenie = new { MssqlSerwer, MssqlBazaDanych, MssqlBazaKonfiguracyjna, MssqlUser, MssqlHaslo, MssqlNT };
            // Only properties present in the JSON are set; absent ones keep their current values,
            // and lists are replaced because of Replace.
            JsonConvert.PopulateObject(json, this, jsonSettings);
            // Restoring the snapshot keeps the instance connected to the database it was actually
            // read from.
            MssqlSerwer = polaczenie.MssqlSerwer;
            MssqlBazaDanych = polaczenie.MssqlBazaDanych;
            MssqlBazaKonfiguracyjna = polaczenie.MssqlBazaKonfiguracyjna;
            MssqlUser = polaczenie.MssqlUser;
            MssqlHaslo = polaczenie.MssqlHaslo;
            MssqlNT = polaczenie.MssqlNT;
        }
    }
}
