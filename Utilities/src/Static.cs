using System.Collections.Generic;

namespace Utilities
{
    /// <summary>
    /// Fixed lookup data for the configuration lists and the sync jobs.
    /// </summary>
    public static class Static
    {
        /// <summary>
        /// ERP language id (TwrJ_JezykID) to the language code the shop keys translations with
        /// (text_fields "name|en").
        /// </summary>
        public static Dictionary<int, string> KrajeOptimaDictionary = new Dictionary<int, string>()
        {
            { 1, "en" }, { 2, "de" }, { 3, "fr" }, { 4, "ru" }, { 5, "cs" }, { 6, "sk" }, { 7, "uk" },
            { 8, "it" }, { 9, "es" }, { 10, "lt" }, { 11, "hu" }, { 12, "nl" }, { 13, "ro" }, { 14, "pt" }, { 15, "sv" }
        };

        /// <summary>
        /// Shop country names (Polish, as the shop gives invoice_country) of the EU member states
        /// other than Poland; compared case-insensitively.
        /// </summary>
        public static List<string> KrajeUEList = new List<string>()
        {
            "Austria", "Belgia", "Bułgaria", "Chorwacja", "Cypr", "Czechy", "Dania", "Estonia", "Finlandia",
            "Francja", "Grecja", "Hiszpania", "Holandia", "Irlandia", "Litwa", "Luksemburg", "Łotwa", "Malta",
            "Niemcy", "Portugalia", "Rumunia", "Słowacja", "Słowenia", "Szwecja", "Węgry", "Włochy"
        };

        /// <summary>
        /// Order-date windows of the status update and waybill jobs (0 all, 1 day, 2 week, 3 month,
        /// 4 last X days).
        /// </summary>
        public static Dictionary<int, string> AktualizacjaStatusowDataZamowieniaDictionary = new Dictionary<int, string>()
        {
            { 0, "Wszystkie" }, { 1, "Z ostatniego dnia" }, { 2, "Z ostatniego tygodnia" }, { 3, "Z ostatniego miesiąca" }, { 4, "Z ostatnich X dni" }
        };

        /// <summary>
        /// Order-date filters of the order import and invoice export (0 none, 1 day, 2 week,
        /// 3 month, 4 from a fixed date, 5 last three days).
        /// </summary>
        public static Dictionary<int, string> DataZlozeniaZamowieniaDictionary = new Dictionary<int, string>()
        {
            { 0, "Bez filtra" }, { 1, "Z ostatniego dnia" }, { 2, "Z ostatniego tygodnia" }, { 3, "Z ostatniego miesiąca" },
            { 4, "Od określonej daty" }, { 5, "Z ostatnich 3 dni" }
        };

        /// <summary>
        /// Kinds of a customer created in Optima (the export value the order import sets).
        /// </summary>
        public static Dictionary<int, string> StatusyKntOptimaDictionary = new Dictionary<int, string>()
        {
            { 0, "Krajowy" }, { 1, "Pozaunijny" }, { 3, "Wewnątrzunijny" }, { 10, "Wewnątrzunijny - procedura OSS" }
        };

        /// <summary>
        /// Product types (ApiNORBEZA.Slowniki.TwrTyp values) offered for downloaded products.
        /// </summary>
        public static Dictionary<int, string> TypyTowarowOptimaDictionary = new Dictionary<int, string>()
        {
            { 1, "Towar" }, { 2, "Produkt" }, { 4, "Usługa" }
        };

        public static Dictionary<int, string> TypyTowarowXLDictionary = new Dictionary<int, string>()
        {
            { 1, "Towar" }, { 2, "Produkt" }, { 3, "Koszt" }, { 4, "Usługa" }
        };
    }
}
