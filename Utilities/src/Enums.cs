namespace Utilities
{
    /// <summary>
    /// The ERP the program works with. The code names each of the two systems several ways; every
    /// name of one system has that system's value.
    /// </summary>
    public enum ErpTypEnum
    {
        Optima = 0,
        OPTIMA = 0,
        handel = 0,
        Absolut = 0,
        Comarch = 1,
        OPTIMA_SQL = 1,
        GenesisPartner = 1,
        InsERT = 1,
        WFMagazyn = 1,
        Rax = 1,
        Relix = 1,
        ERP_YAYMAX = 1,
        SUBIEKT = 1,
        Subiekt = 1,
        SubiektGt = 1,
        subiekciGT = 1
    }

    /// <summary>
    /// Where the ERP document keeps the courier: an attribute, the header's courier field, or the
    /// code of the transport service on the document.
    /// </summary>
    public enum PoleKurierErpEnum
    {
        Atrybut = 0,
        PoleKuriera = 1,
        TypKuriera = 1,
        PonPodstawieUslugi = 2,
        UslugaTransportowa = 2
    }

    /// <summary>
    /// Where the ERP document keeps the waybill number: an attribute or the header field.
    /// </summary>
    public enum PoleListPrzewozowyErpEnum
    {
        Atrybut = 0,
        PoleListu = 1,
        Naglowek = 1
    }

    public enum TwrGrupaPoleErpZNazwaEnum
    {
        TwrGrupaPoleErpZNazwaEnum_No = 0,
        Nazwa = 1
    }

    /// <summary>
    /// Status of a created customer: recognised from the order, a business, or a consumer.
    /// </summary>
    public enum StatusKontrahentaEnum
    {
        Rozpoznawaj = 0,
        Auto = 0,
        PodmiotGospodarczy = 1,
        Potencjalny = 1,
        Aktywny = 1,
        OsobaFizyczna = 2,
        Ogolny = 2
    }

    /// <summary>
    /// Whether an order gets a new customer, an existing one, or one chosen by the code query.
    /// </summary>
    public enum PrzypisywaniaKartotekiNaZamowienieTrybEnum
    {
        TworzNowyPodmiot = 0,
        PrzypisujDoIstniejącego = 1,
        Wylaczone = 1,
        TworzenieLubPrzypisywanieNaPodstawieZapytania = 2,
        Auto = 2
    }

    public enum PolaWSklepieDoParowaniaTowarowEnum
    {
        Ean,
        kod,
        PrestaShopId
    }

    /// <summary>
    /// Source of the product name sent to the shop: the product's own field or its foreign
    /// language (e-shop) entry.
    /// </summary>
    public enum PrzesTowZrodloNazwyEnum
    {
        POLE_NAZWA = 0,
        PoleWTabeliTowary = 0,
        OPIS_SKLEPU = 1,
        PoleWTabeliTowJezykObcy = 1
    }

    public enum PrzesTowZrodloOpisuEnum
    {
        POLE_OPIS = 0,
        PoleWTabeliTowary = 0,
        OPIS_SKLEPU = 1,
        PoleWTabeliTowJezykObcy = 1
    }
}
