using System;

namespace UstawieniaBiblioteki
{
    /// <summary>
    /// Settings of the library, given by the program that uses it: the database holding the local
    /// copies of the register data, the service addresses and where messages are logged.
    /// </summary>
    public static class Ustawienia
    {
        /// <summary>
        /// Connection string of the database with the norbeza.CtiKontrahent*Dane tables.
        /// </summary>
        public static string ConnectionString
        {
            get => DaneKontrahentaLib.SQLHelper.ConnectionString;
            set => DaneKontrahentaLib.SQLHelper.ConnectionString = value;
        }

        /// <summary>
        /// Database name put before the table names; empty means the connection's database.
        /// </summary>
        public static string Baza { get; set; } = "";

        /// <summary>
        /// Most NIPs the GUS service takes in one query.
        /// </summary>
        public static int IloscPrzetwarzanychNipowPrzezGus { get; set; } = 20;

        public static string AdresSerwisuGus { get; set; } = "https://wyszukiwarkaregon.stat.gov.pl/wsBIR/UslugaBIRzewnPubl.svc";

        public static string AdresSerwisuVies { get; set; } = "https://ec.europa.eu/taxation_customs/vies/rest-api/";

        public static Action<string> LogErrorAkcja { get; set; }

        public static Action<string> LogInfoAkcja { get; set; }

        public static void LogError(string komunikat) => LogErrorAkcja?.Invoke(komunikat);

        public static void LogInfo(string komunikat) => LogInfoAkcja?.Invoke(komunikat);
    }
}
