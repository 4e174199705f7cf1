namespace Models
{
    /// <summary>
    /// Which code or name KonfiguracjaNazwForm edits.
    /// </summary>
    public enum KonfiguracjaNazwyTrybEnum
    {
        TworzenieKoduKontrahenta,
        TworzenieNazwyPodmiotu,
        TworzenieNazwyOdbiorcy,
        TworzenieNazwyFormyPlatnosci,
        TworzenieNazwyUslugDostaw,
        TworzenieOpisuZamowienia,
        TworzenieSymboluZamowienia,
        TworzenieSeriiZamowienia,
        TworzenieKoduKntNaZamowieniuTrybPrzypisywania,
        TworzenieKoduKntNaZamowieniuTrybTworzeniePrzypisywanie,
        TworzenieZawartosciAtrybutu,
        TworzenieZawartosciPolaDodatkowego
    }

    /// <summary>
    /// Brak: no shop status is set for the event.
    /// </summary>
    public enum StatusyZamowienia
    {
        Brak = 0
    }

    /// <summary>
    /// Document kinds linked to an order, in the program's numbering (DokTypEnum: FA 0, PA 1,
    /// WZ 2, RW 4).
    /// </summary>
    public enum TypyDokumentowRozwiazan
    {
        FS = 0,
        FA = 1,
        WZ = 2,
        RW = 4
    }

    /// <summary>
    /// Order-date window of the status update (Static.AktualizacjaStatusowDataZamowieniaDictionary).
    /// </summary>
    public enum DatyAktualizacjiStatusowZamowien
    {
        Wszystkie = 0,
        Dzisiejsze = 1,
        Tygodniowe = 2,
        Miesieczne = 3,
        OstatnieX = 4
    }

    /// <summary>
    /// Order-date filter of the invoice export (Static.DataZlozeniaZamowieniaDictionary).
    /// </summary>
    public enum WysylkaFakturDatyZlozeniaZamowieniaEnum
    {
        BezFiltra = 0,
        Dzis = 1,
        OstatnieTygodnie = 2,
        OstatnieMiesiace = 3,
        OdOkreslonejDaty = 4,
        DataWczytaniaNowychZamowien = 5
    }

    public enum KontrahenciTypTworzonegoKntEnum
    {
        Odbiorca_WDT = 2,
        OdbZagrPrywatnyOssIoss = 10
    }

    public enum KontrahenciRodzajTransakcji
    {
        WDT_krajowyERP = 26
    }

    /// <summary>
    /// Product type as TowarBase.Typ holds it (a service is 0 for both ERPs).
    /// </summary>
    public enum TowarTypEnum
    {
        Usługa = 0,
        Towar = 1
    }

    /// <summary>
    /// Object types of ERP attributes (Optima DeA_Typ: product 1, customer 2; XL object GID type:
    /// product 16, order 960).
    /// </summary>
    public enum AtrybutTypEnum
    {
        AtrybutText = 1,
        KontrahentAtrybut = 2,
        AtrybutIkona = 16,
        ZamowienieSzczegoly = 960
    }

    /// <summary>
    /// Value formats of ERP attributes (Optima text 1; XL 2).
    /// </summary>
    public enum AtrybutFormatEnum
    {
        Tekst = 1,
        Uniwersalny = 2
    }

    /// <summary>
    /// Value formats of the variant attribute (Optima text 1; XL 2).
    /// </summary>
    public enum AtrybutPozycjaEnum
    {
        Towary = 1,
        TowarData = 2
    }

    /// <summary>
    /// Object type of order attributes (Optima document 4; XL order 960).
    /// </summary>
    public enum AtrybutERP
    {
        Zamowienie = 4,
        Datasoft_zamowienia = 960
    }

    public enum GrupaEnum
    {
        CechyZamowienia = 4,
        CechyZamowienia2021 = 960
    }
}
