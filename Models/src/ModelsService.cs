/*
 * Holds one shared set of implementations, one per data area, each exposed through a base-class
 * property. GetInstance lazily creates the single ModelsService. Konfiguracja then reads
 * Settings.ErpTyp and fills every area property with an Optima or an XL implementation. Until
 * Konfiguracja runs, every area property except TworzenieKoduNazwy is null, so it must be called
 * before those properties are used. Calling it again replaces each implementation with a fresh
 * instance.
 */
using Models.Atrybut;
using Models.Cena;
using Models.Dokument;
using Models.DokumentPozycja;
using Models.FormaPlatnosci;
using Models.Kontrahent;
using Models.ListPrzewozowy;
using Models.Magazyn;
using Models.Producent;
using Models.StawkaVat;
using Models.Towar;
using Models.TwrAtrybut;
using Models.TwrGrupa;
using Models.Wydruk;
using Models.Zamowienie;
using Models.Zdjecie;
using Utilities;
using DokDef = Models.DokDefinicja;

namespace Models
{
    public class ModelsService
    {
        /// <summary>
        /// Cached instance returned by GetInstance; nothing in this class resets it once created.
        /// </summary>
        static ModelsService _modelsService { get; set; }
        /// <summary>
        /// The only member created together with the object; Konfiguracja never replaces it, so it
        /// keeps its state across reconfiguration.
        /// </summary>
        public TworzenieKoduNazwy TworzenieKoduNazwy { get; set; } = new TworzenieKoduNazwy();
        public TwrGrupaBase TwrGrupa { get; set; }
        public TowarBase Towar { get; set; }
        public MagazynBase Magazyn { get; set; }
        public MagazynSparowany MagazynSparowany { get; set; }
        public CenaBase Cena { get; set; }
        public CenaSparowana CenaSparowana { get; set; }
        public TwrCenaBase TwrCena { get; set; }
        public TwrStanMagBase TwrStanMag { get; set; }
        public KontrahentBase Kontrahent { get; set; }
        public ZamowienieBase Zamowienie { get; set; }
        public AtrybutBase Atrybut { get; set; }
        public FormaPlatnosciBase FormaPlatnosci { get; set; }
        public DokumentBase Dokument { get; set; }
        public StawkaVatBase StawkaVat { get; set; }
        public ZdjecieBase Zdjecie { get; set; }
        public DokDef.DokDefinicjaBase DokDefinicja { get; set; }
        public DokumentPozycjaBase DokumentPozycja { get; set; }
        public WydrukBase Wydruk { get; set; }
        public ListPrzewozowyBase ListPrzewozowy { get; set; }
        public ProducentBase Producent { get; set; }
        public TwrAtrybutBase TwrAtrybut { get; set; }

        /// <summary>
        /// Creates the instance on the first call without configuring it, so callers still need
        /// Konfiguracja before using the area properties.
        /// </summary>
        public static ModelsService GetInstance()
        {
            if (_modelsService == null)
            {
                _modelsService = new ModelsService();
            }
            return _modelsService;
        }
 
        public void Konfiguracja()
        {
            // Any ErpTyp other than Optima takes the XL branch, so an added enum value would get
            // the XL implementations.
            if (Settings.GetInstance().ErpTyp == ErpTypEnum.Optima)
            {
                TwrGrupa = new TwrGrupaOptima();
                Towar = new TowarOptima();
                Magazyn = new MagazynOptima();
                // MagazynSparowany and CenaSparowana are the same classes in both branches; every
                // other area gets a type-specific class.
                MagazynSparowany = new MagazynSparowany();
                Cena = new CenaOptima();
                CenaSparowana = new CenaSparowana();
                TwrCena = new TwrCenaOptima();
                TwrStanMag = new TwrStanMagOptima();
                Kontrahent = new KontrahentOptima();
                Zamowienie = new ZamowienieOptima();
                Atrybut = new AtrybutOptima();
                FormaPlatnosci = new FormaPlatnosciOptima();
                Dokument = new DokumentOptima();
                StawkaVat = new StawkaVatOptima();
                Zdjecie = new ZdjecieOptima();
                // Written with the full namespace because inside this class the simple name
                // DokDefinicja refers to the property.
                DokDefinicja = new Models.DokDefinicja.DokDefinicjaOptima();
                DokumentPozycja = new DokumentPozycjaOptima();
                Wydruk = new WydrukOptima();
                ListPrzewozowy = new ListPrzewozowyOptima();
                Producent = new ProducentOptima();
                TwrAtrybut = new TwrAtrybutOptima();
            }
            else
            {
                TwrGrupa = new TwrGrupaXL();
                Towar = new TowarXL();
                Magazyn = new MagazynXL();
                MagazynSparowany = new MagazynSparowany();
                Cena = new CenaXL();
                CenaSparowana = new CenaSparowana();
                TwrCena = new TwrCenaXL();
                TwrStanMag = new TwrStanMagXL();
                Kontrahent = new KontrahentXL();
                Zamowienie = new ZamowienieXL();
                Atrybut = new AtrybutXL();
                FormaPlatnosci = new FormaPlatnosciXL();
                Dokument = new DokumentXL();
                StawkaVat = new StawkaVatXL();
                Zdjecie = new ZdjecieXL();
                DokDefinicja = new Models.DokDefinicja.DokDefinicjaXL();
                DokumentPozycja = new DokumentPozycjaXL();
                Wydruk = new WydrukXL();
                ListPrzewozowy = new ListPrzewozowyXL();
                Producent = new ProducentXL();
                TwrAtrybut = new TwrAtrybutXL();
            }
        }
    }
}
