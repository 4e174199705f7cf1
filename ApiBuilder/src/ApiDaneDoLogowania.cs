using ApiNORBEZA.Slowniki;
using Microsoft.Win32;

namespace ApiBuilder
{
    /// <summary>
    /// Login data shared by every builder of one KlientAPI. Where no Optima folder or modules are
    /// given, the folder is read from the registry entry of the installed CDNBase library and
    /// the eighteen module arguments of the Optima login are left empty.
    /// </summary>
    public class ApiDaneDoLogowania
    {
        public string _Firma;
        public string _Operator;
        public string _Haslo;
        public string _Sciezka;
        public string _SerwerKlucza;
        public string _ConnString;
        public object[] _Module;
        public ApiWersja _Wersja;

        public ApiDaneDoLogowania(string Firma, string Operator, string Haslo, ApiWersja wersja, string SerwerKlucza = "", string ConnString = "")
            : this(Firma, Operator, Haslo, "", SerwerKlucza, (object[])null)
        {
            _Wersja = wersja;
            _ConnString = ConnString;
        }

        public ApiDaneDoLogowania(string Firma, string Operator, string Haslo, string Sciezka = "", string SerwerKlucza = "", object[] Moduly = null)
        {
            _Firma = Firma;
            _Operator = Operator;
            _Haslo = Haslo;
            _Sciezka = string.IsNullOrEmpty(Sciezka) ? SciezkaOptimy() : Sciezka;
            _SerwerKlucza = SerwerKlucza;
            _ConnString = "";
            _Module = Moduly ?? new object[18];
        }

        /// <summary>
        /// The two licence flags are the first two module arguments of the Optima login.
        /// </summary>
        public ApiDaneDoLogowania(string Firma, string Operator, string Haslo, string Sciezka, string SerwerKlucza, bool Licencja_KBP, bool Licencja_HAP)
            : this(Firma, Operator, Haslo, Sciezka, SerwerKlucza, (object[])null)
        {
            _Module[0] = Licencja_KBP ? 1 : 0;
            _Module[1] = Licencja_HAP ? 1 : 0;
        }

        /// <summary>
        /// The folder of the CDNBase library registered for CDNBase.AdoSession, or "" when it is
        /// not registered.
        /// </summary>
        private static string SciezkaOptimy()
        {
            try
            {
                var clsid = Registry.ClassesRoot.OpenSubKey("CDNBase.AdoSession\\CLSID").GetValue(null).ToString();
                var dll = Registry.ClassesRoot.OpenSubKey("CLSID\\" + clsid + "\\InprocServer32").GetValue(null).ToString();
                return dll.Substring(0, dll.Length - 12);
            }
            catch
            {
                return "";
            }
        }
    }
}
