/*
 * Holds the settings of one report run as properties: report and result paths, SQL Server
 * connection values, a filter, printer and copy choices, page size, orientation, margins and
 * parameter values. The mode defaults to TrybWydruku.Plik.
 */
using System.Collections.Generic;

namespace OptimaWydrukiCommon
{
    public class DaneDoWydrukuCrystal
    {
        public string ReportPath { get; set; }
        public string ResultPath { get; set; }
        public string MSSQL_Server { get; set; }
        public string MSSQL_User { get; set; }
        public string MSSQL_Password { get; set; }
        public string MSSQL_Database { get; set; }
        public bool MSSQL_IntegratedSecurity { get; set; }
        public string FiltrSQL { get; set; }
        public string NazwaDrukarki { get; set; }
        public bool DrukujKopie { get; set; } = false;
        public int? IloscKopii { get; set; }
        public TrybWydruku Tryb { get; set; } = TrybWydruku.Plik;
        /// <summary>
        /// These nullable page values stay null when a caller sets none, which keeps "not given"
        /// apart from zero.
        /// </summary>
        public int? Orientacja {  get; set; }
        public int? WidthMM {  get; set; }
        public int? HeightMM { get; set; }
        public int? MarginesDolny { get; set; }
        public int? MarginesGorny { get; set; }
        public int? MarginesLewy { get; set; }
        public int? MarginesPrawy { get; set; }
        /// <summary>
        /// Starts as an empty dictionary, so parameters can be added without a null check.
        /// </summary>
        public Dictionary<string, object> WartosciParametrow { get; set; } = new Dictionary<string, object>();
        public int PrintMethod { get; set; } = 0;
    }

    /// <summary>
    /// The wrapper's spellings are members of equal value: PodgladWydruku shows the file, OtwarcieWOknie opens it in
    /// its own program, Drukuj prints it.
    /// </summary>
    public enum TrybWydruku { Podglad, Druk, Plik, PodgladProcess, PodgladWydruku = Podglad, Drukuj = Druk, OtwarcieWOknie = PodgladProcess }
}
