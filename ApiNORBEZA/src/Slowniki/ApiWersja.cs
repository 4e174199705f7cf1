//Versions of the Optima and XL systems the API works with, and related dictionaries


namespace ApiNORBEZA.Slowniki
{
    /// <summary>
    /// Members have no explicit numbers, so they count up from 0 in declaration order and DOMYSLNA
    /// is 11. Inserting a member earlier renumbers every later one. The underscore names below are
    /// aliases and equal the versions they are assigned from.
    /// </summary>
    public enum ApiWersja
    {
        Optima_Najnowsza,
        Optima_20241,
        Optima_20236,
        Optima_20235,
        XL_Najnowszy,
        XL_20232,
        XL_20231,
        XL_20230,
        XL_20221,
        XL_20220,
        XL_20211,
        DOMYSLNA,
        XL_2023_2 = XL_20232,
        XL_2023_1 = XL_20231,
        XL_2023_0 = XL_20230,
        XL_2022_1 = XL_20221,
        XL_2022_0 = XL_20220,
        XL_2021 = XL_20211
    }


    /// <summary>
    /// Numbering starts at 1, so the default value 0 of this enum, and also of AtrFormat, matches
    /// no name.
    /// </summary>
    public enum AtrTyp
    {
        Towaru = 1,
        Kontrahenta = 2,
        Środka_trwałego = 3,
        Dokumentu = 4
    }
    public enum AtrFormat
    {
        Tekstowe = 1,
        Liczbowe = 2,
        Lista = 3,
        Data = 4,
        Binaria = 5
    }
    /// <summary>
    /// Optima types sit in the 300s and XL document types in the 1000s and 2000s. XL order types
    /// use 1 to 6.
    /// </summary>
    public enum DokTyp
    {
        Opt_FZ = 301,
        Opt_FA = 302,
        Opt_PW = 303,
        Opt_RW = 304,
        Opt_WZ = 306,
        Opt_PZ = 307,
        Opt_ZD = 309,
        Opt_RO = 308,
        Opt_MM = 312,
        Opt_FPF = 320,
        Opt_PWP = 317,
        Opt_PKA = 313,
        Opt_WKA = 314,
        XL_FZ = 1521,
        XL_PZ = 1489,
        XL_FS = 2033,
        XL_WZ = 2001,
        XL_RW = 1616,
        XL_PW = 1617,
        XL_MMW = 1603,
        XL_PA = 2034,
        XL_Spinacz_PA = 2035,
        XL_PKA = 2002,
        XL_WKA = 2000,
        XL_FSE = 2037,
        XL_WZE = 2005,
        XL_FW = 2036,
        XL_PZI = 1490,
        XL_RS = 2039,
        XL_FRR = 1520,
        XL_TF = 1968,
        XL_MMP = 1604,
        XL_FZL = 1312,
        XL_FSL = 1824,
        XL_PZK = 1497,
        XL_FZK = 1529,
        XL_WZK = 2009,
        XL_FSK = 2041,
        XL_PAK = 2042,
        XL_FWK = 2044,
        XL_PWK = 1625,

        /// <summary>
        /// These share numbers with XL_FZK and XL_FSK, so 1529 and 2041 each equal two names.
        /// </summary>
        XL_KFZ = 1529,
        XL_KFS = 2041,
        XL_KFE = 2045,

        XL_ZOZ = 1,
        XL_ZOS = 2,
        XL_OZ = 3,
        XL_OS = 4,
        XL_ZZ = 5,
        XL_ZS = 6
    }
    public enum DokXlTyp
    { Dokument, Zamowienie, Magazynowe, Importowe, SAD, standard = Dokument, zamowienie = Zamowienie }
    /// <summary>
    /// brak is 0, which makes it the default value.
    /// </summary>
    public enum KorektaTyp { brak, ilościowa, wartościowa }

    /// <summary>
    /// Koszt and TowarOpakowanie are both 3, so the two compare equal and a stored value of 3
    /// cannot show which one was meant.
    /// </summary>
    public enum TwrTyp
    {
        Towar = 1,
        Produkt = 2,
        Koszt = 3,
        Usluga = 4,
        /// <summary>
        /// Packaging; Optima's Typ codes name 3 "opakowanie".
        /// </summary>
        TowarOpakowanie = 3
    }
}
