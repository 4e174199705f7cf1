/*
 * Signs in to an Optima installation through its COM interop assembly and keeps the resulting
 * application, login and session objects for other builders. Zaloguj loads ICDNBase.dll from the
 * configured folder and rejects API versions missing from the ApiWersja enum. It then creates and
 * locks the application object, logs in, and switches the process working directory to the Optima
 * folder. UtworzNowaSesje runs Zaloguj first and opens a session from the stored login object.
 * Wyloguj undoes the login and restores the earlier working directory, so Zaloguj can run again.
 */
using ApiBuilder.Builders;

using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace OptimaApiBuilder
{
    public class Logowanie : BaseLogowanieBuilder
    {
        /// <summary>
        /// Guards Zaloguj so repeated calls reuse the current login; only Wyloguj clears it.
        /// </summary>
        private bool _isLoggedIn = false;
        public object _Sesja = null;
        public override object Sesja => _Sesja;
        public int _APIWersja = 0;
        public override object APIWersja => _APIWersja;
        private object[] _Module = null;
        public override object Module => _Module;
        public string _ConnString = "";
        public override object ConnString => _ConnString;
        /// <summary>
        /// Working directory captured just before Zaloguj switches to the Optima folder, and
        /// restored by Wyloguj.
        /// </summary>
        private string _sciezkaAplikacji = "";
        public Type _TypeBase = null;
        public override Type TypeBase => _TypeBase;
        public dynamic Login = null;
        public dynamic Application = null;
        public string OptimaPath = "";


        public Logowanie(ApiBuilder.ApiDaneDoLogowania dane) : base(dane)
        {
        }

        public override void UtworzNowaSesje()
        {
            Zaloguj();
            _Sesja = Login.CreateSession();
        }
        public override void Wyloguj()
        {
            // Restored first because Zaloguj left the process inside the Optima folder; skipped
            // when no login has completed.
            if (!string.IsNullOrEmpty(_sciezkaAplikacji)) Directory.SetCurrentDirectory(_sciezkaAplikacji);

            Login = null;
            // Unlock and logout run only when an application object exists, so a second Wyloguj
            // call does not touch a null object.
            if (Application != null)
            {
                Application.UnlockApp();
                Application.LoginOut();
                Application.AppToday = 0;
            }
            OptimaPath = "";
            Application = null;
            _Sesja = null;
            _isLoggedIn = false;
        }        
        public override void Zaloguj()
        {
            if (_isLoggedIn) return;
            
            if (_DaneDoLogowania._Sciezka == null || _DaneDoLogowania._Sciezka == "")
            {
                throw new Exception("System nie odnalazł ścieżki do folderu Optima.");
            }

            string path = Path.Combine(_DaneDoLogowania._Sciezka, "Interop", "ICDNBase.dll");
            Assembly assembly = Assembly.LoadFrom(path);
            Version v = assembly.GetName().Version;
            // Keeps the version text up to the first dot found from index 5, then drops the dots.
            // For example, 2023.5.1.0 gives 2023.5 and then 20235, which is compared against the
            // enum names with the Optima_ prefix removed.
            string verAPI = v.ToString().Substring(0,v.ToString().IndexOf('.',5));
            verAPI = verAPI.Replace(".", "");
           
            try {
                List<string> vers = new List<string>();
                // Collects supported versions from the enum members starting with Optima, leaving
                // out Optima_Najnowsza.
                foreach (ApiNORBEZA.Slowniki.ApiWersja item in Enum.GetValues(typeof(ApiNORBEZA.Slowniki.ApiWersja))) if (item.ToString().StartsWith("Optima") && item.ToString() != "Optima_Najnowsza") vers.Add(item.ToString().Replace("Optima_",""));
                
                if (!vers.Exists(i => i == verAPI))
                {
                    throw new Exception("Zainstalowana wersja API("+ verAPI + ") nie jest obsługiwana, konieczna aktualizacja.");
                }
            }
            catch (Exception)
            {
                throw;
            }

            
            Assembly interopDll = Assembly.LoadFile(path);

            this._TypeBase = interopDll.GetType("CDNBase.ApplicationClass");
            this.Application = Activator.CreateInstance(_TypeBase);
            Login = Activator.CreateInstance(_TypeBase);
            if(!string.IsNullOrWhiteSpace(_DaneDoLogowania._SerwerKlucza)) Application.HASPServerCommandLine = _DaneDoLogowania._SerwerKlucza;

            object[] Module = null;
            if (_DaneDoLogowania._Module != null) Module = _DaneDoLogowania._Module;

            // The application is locked before Login is called and unlocked again in Wyloguj.
            Application.LockApp(513, 5000, null, null, null, null);
            try
            {                
                // Passes operator, password and company, then the first 18 entries of the module
                // array, so that array must hold at least 18 items.
                this.Login = Application.Login(
                        _DaneDoLogowania._Operator,
                        _DaneDoLogowania._Haslo,
                        _DaneDoLogowania._Firma,
                        Module[0],
                        Module[1],
                        Module[2],
                        Module[3],
                        Module[4],
                        Module[5],
                        Module[6],
                        Module[7],
                        Module[8],
                        Module[9],
                        Module[10],
                        Module[11],
                        Module[12],
                        Module[13],
                        Module[14],
                        Module[15],
                        Module[16],
                        Module[17]
                    );
            }
            catch (Exception ex)
            {
                throw new Exception("Problem z logowaniem (zalecane testowe logowanie w programie Optima)" + ex.Message);                
            }

            // Any non-empty HASP error description from the logged-in application is raised as an
            // exception, which leaves _isLoggedIn false.
            string res = this.Login.Application.HASPErrorDesc;
            if ((res != null) && (res != "")) throw new Exception(res);

            _sciezkaAplikacji = Directory.GetCurrentDirectory();
            // From here, relative paths resolve against the Optima folder until Wyloguj restores
            // the previous directory.
            Directory.SetCurrentDirectory(_DaneDoLogowania._Sciezka);

            // Set last, so a failure anywhere above leaves _isLoggedIn false and a later call runs
            // the whole sequence again.
            _isLoggedIn = true;
        }                
    }
}
