/*
 * Holds one print request as public fields: login and company values, a filter, an output path,
 * identifiers, copy and mode flags and named variables. The defaults pick SystemERP.Optima and
 * leave the copy count unset.
 */
using System.Collections.Generic;

namespace OptimaWydrukiCommon
{
    public class DaneDoWydrukuAPI
    {
        public string API_User;
        public string API_Haslo;
        public string API_Firma;
        public string API_SerwerKlucza;
        public string FiltrAplikacji;
        public string OutputPath;
        public bool WynikJakoPlik = false;
        /// <summary>
        /// Stays null unless a caller assigns it.
        /// </summary>
        public Dictionary<string, object> ZmienneDynamiczne;
        public int WydrukID;
        public int ZrodloID;
        public int FormatID;
        public bool WydrukStandardowy;
        public short? IloscKopii = null;
        public bool WydrukSeryjny = false;
        public SystemERP System = SystemERP.Optima;
        public int WersjaSystemuXL = 20220;
        public string NazwaAplikacjiDlaXL = "Serwer wydrukow";
        public bool DebugPodglad = false;
    }
}
