/*
 * Wraps the ERP's COM and .NET printing API so that a server can log in and export a print to PDF
 * files. The constructor finds the install folder in the registry, then points the process's
 * current directory and assembly probing at it. WykonajWydruk first calls Zaloguj, which fills
 * Application and Login. It then builds the print object by reflection from Common.Logic.dll and
 * exports either a series of files into a folder or one PDF file. Dispose calls Wyloguj, which
 * unlocks and drops the COM objects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security;
using OptimaWydrukiCommon;
using System.Runtime.ExceptionServices;
using Microsoft.Win32;

namespace OptimaWydrukiSerwer
{
    public class OptimaWydrukiAPI : IDisposable
    {

        public dynamic Application { get; private set; }
        public dynamic Login { get; private set; }
        public dynamic sesja { get; private set; }
        /// <summary>
        /// Public and settable, so the logging target can be replaced after construction; every
        /// call site uses ?. so a null logger simply disables logging.
        /// </summary>
        public Action<string> _log { get; set; }

        string _optimaDirectory = null;
        string _ICDNBaseDLL = null;
        string _AdodbDLL = null;
        string _myDirectory = null;
        /// <summary>
        /// The order matters: the folder must be known before the DLL paths are combined, and
        /// SetOptimaDirectory needs those paths. An exception from ReadOptimaDirectory escapes and
        /// aborts construction.
        /// </summary>
        public OptimaWydrukiAPI(Action<string> log)
        {
            _log = log;
            _myDirectory = AppDomain.CurrentDomain.BaseDirectory;
            _optimaDirectory = ReadOptimaDirectory();
            _ICDNBaseDLL = Path.Combine(_optimaDirectory, "Interop", "ICDNBase.dll");
            _AdodbDLL = Path.Combine(_optimaDirectory, "adodb.dll");
            // ustawianie AS Path w pamięci
            SetOptimaDirectory();
        }
        /// <summary>
        /// Changes process-wide state: the current directory and the AppDomain private probing path
        /// both point at the install folder afterwards.
        /// </summary>
        void SetOptimaDirectory()
        {
            // jest to potrzebne do poprawnego operowania na serwisie Terminala
            Environment.CurrentDirectory = _optimaDirectory;
            // teraz trzeba jeszcze skopiować adodb.dll do naszego folderu (ma lockfile w trakcie używania)
            AppDomain.CurrentDomain.AppendPrivatePath(_optimaDirectory);
            // adodb is loaded from the install folder before the copy is attempted, so a failed
            // copy does not stop it from being resolvable.
            Assembly.LoadFrom(_AdodbDLL);
            // A failed copy is ignored, so an already present or locked copy in the base directory
            // leaves startup unaffected.
            try
            {
                // potrzeba taka sama nazwa, dlatego nowa zmienna
                var adodb_dll = Path.Combine(_myDirectory, "adodb.dll");
                File.Copy(_AdodbDLL, adodb_dll, true);
            }
            catch { }
        }

        /// <summary>
        /// On .NET Framework these two attributes let catch blocks in the method see
        /// corrupted-state exceptions such as access violations raised inside the COM calls.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public void Zaloguj(string user, string haslo, string firma, string serwerKlucza)
        {
            _log?.Invoke("Logowanie do API Optimy");
            // All 18 trailing Login arguments are passed as null.
            var brakParametrow = new object[18];
            var asm = Assembly.LoadFrom(_ICDNBaseDLL);
            Application = Activator.CreateInstance(asm.GetType("CDNBase.ApplicationClass"));
            // AppToday is given as an OLE Automation day number counted from 1899-12-30, so for
            // example 1900-01-01 becomes 2.
            Application.AppToday = DateTime.Today.Subtract(new DateTime(1899, 12, 30)).TotalDays;

            if (!string.IsNullOrEmpty(serwerKlucza))
            {
                Application.HASPServerCommandLine = serwerKlucza;
            }

            // Login first holds LockApp's result. If the Login call below throws, that value stays
            // and is what the HASP check further down inspects.
            Login = Application.LockApp(256, 5000, null, null, null, null);

            // Errors are collected rather than thrown at once, so a login exception and the HASP
            // descriptions from both objects end up in one message joined with "; ".
            var errors = new List<string>();
            try
            {
                Login = Application.Login(user, haslo, firma,
                    brakParametrow[0], brakParametrow[1], brakParametrow[2], brakParametrow[3], brakParametrow[4], brakParametrow[5],
                    brakParametrow[6], brakParametrow[7], brakParametrow[8], brakParametrow[9], brakParametrow[10], brakParametrow[11],
                    brakParametrow[12], brakParametrow[13], brakParametrow[14], brakParametrow[15], brakParametrow[16], brakParametrow[17]);
            }
            catch (Exception ex)
            {
                errors.Add(ex.Message);
            }

            if (Login != null && Login.Application != null && !string.IsNullOrEmpty(Login.Application.HASPErrorDesc))
            {
                errors.Add(Login.Application.HASPErrorDesc);
            }

            if (Application != null && !string.IsNullOrEmpty(Application.HASPErrorDesc))
            {
                errors.Add(Application.HASPErrorDesc);
            }

            if (errors.Any())
                throw new Exception(String.Join("; ", errors));

            _log?.Invoke("Zalogowano do API Optimy");
        }

        /// <summary>
        /// Every exception is swallowed and only logged, which keeps Dispose from throwing.
        /// Clearing Login first and Application last means the next Zaloguj starts from nothing.
        /// </summary>
        public void Wyloguj()
        {
            try
            {
                _log?.Invoke("Wylogowywanie z API Optimy");

                Login = null;
                if (Application != null)
                {
                    Application.UnlockApp();
                    Application.AppToday = 0;
                }
                Application = null;

                _log?.Invoke("Wylogowano z API Optimy");
            }
            catch (Exception e)
            {
                _log?.Invoke("Błąd wylogowania z API Optimy: " + e.Message);
            }
        }

        /// <summary>
        /// Looks up the CLSID registered for the CDNBase.AdoSession ProgID under HKEY_CLASSES_ROOT,
        /// then reads the default value of that CLSID's InprocServer32 key, which is the registered
        /// DLL path.
        /// </summary>
        string ReadOptimaDirectory()
        {
            string optimaDirectory = "";
            try
            {
                var key = Registry.ClassesRoot;
                // A missing key makes OpenSubKey return null, and the chained call then throws
                // into the catch below, leaving the result empty.
                var clsid = key.OpenSubKey("CDNBase.AdoSession\\CLSID").GetValue(null).ToString();
                optimaDirectory = key.OpenSubKey("CLSID\\" + clsid + "\\InprocServer32").GetValue(null).ToString();
                // Drops the last 12 characters of the DLL path so that only its folder remains.
                // The existence check below decides whether that folder is used.
                optimaDirectory = optimaDirectory.Substring(0, optimaDirectory.Length - 12);
                _log?.Invoke("Folder Optimy odczytany z rejestru: " + optimaDirectory);
            }
            catch (Exception e)
            {
                _log?.Invoke("Błąd odczytywania folderu z Optimą: " + e.Message);
            }

            // If the registry gives nothing usable, the fixed default install path is tried. If
            // that is missing as well, the exception reaches the constructor.
            if (string.IsNullOrEmpty(optimaDirectory) || !Directory.Exists(optimaDirectory))
                optimaDirectory = @"C:\Program Files (x86)\Comarch ERP Optima";

            if (!Directory.Exists(optimaDirectory))
                throw new Exception("Nie znaleziono folderu instalacji Comarch ERP Optima.");

            return optimaDirectory;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public string WykonajWydruk(DaneDoWydrukuAPI dane)
        {
            Zaloguj(dane.API_User, dane.API_Haslo, dane.API_Firma, dane.API_SerwerKlucza);

            sesja = Login.CreateSession();
            var commonLogicDll = Path.Combine(_optimaDirectory, "Common.Logic.dll");
            var commonLogic = Assembly.LoadFrom(commonLogicDll);
            var typFormatuEksportu = commonLogic.GetType("Optima.Common.Logic.Wydruki.UrzadzenieWydrukuFormatEksportu");
            var typWartosciZmiennej = commonLogic.GetType("Optima.Common.Logic.DynamicParametersLanguage.DynamicVariableValueType");
            var typKataloguEksp = commonLogic.GetType("Optima.Common.Logic.Wydruki.UrzadzenieWydrukuTypKataloguEksp");
            var typUrzadzeniaWydruku = commonLogic.GetType("Optima.Common.Logic.Wydruki.UrzadzenieWydrukuTyp");
            // The print is built from the standard flag and the print ID. The enum values used
            // later are read from the same assembly by reflection, because its types are not
            // referenced at compile time.
            dynamic wydrukCDN = Activator.CreateInstance(commonLogic.GetType("Optima.Common.Logic.Wydruki.Wydruk"), new object[] { dane.WydrukStandardowy, dane.WydrukID });
            wydrukCDN.FiltrAplikacji = dane.FiltrAplikacji;
            if (dane.IloscKopii.HasValue)
                wydrukCDN.IloscKopii = dane.IloscKopii.Value;

            dynamic TypKataloguPodany = typKataloguEksp.GetField("Podany").GetValue(null);
            dynamic PDF = typFormatuEksportu.GetField("PortableDocFormat").GetValue(null);
            dynamic TypPlikuEksp = typUrzadzeniaWydruku.GetField("PlikEksp").GetValue(null);

            dynamic zmienneDynamiczne = null;
            // The dictionary is built only when there are variables. Otherwise zmienneDynamiczne
            // stays null, and each call below picks the overload without variables.
            if ((dane.ZmienneDynamiczne != null) && dane.ZmienneDynamiczne.Any())
            {
                var typZmiennejDynamicznej = commonLogic.GetType("Optima.Common.Logic.DynamicParametersLanguage.DynamicVariable");
                var dictionaryType = typeof(Dictionary<,>).MakeGenericType(typeof(string), typZmiennejDynamicznej);
                dynamic zmienneDynDict = Activator.CreateInstance(dictionaryType);
                foreach (var item in dane.ZmienneDynamiczne)
                {
                    string typ = "";
                    // A null value makes this GetType call throw before any mapping.
                    var tp = item.Value.GetType();
                    // Maps the CLR type to the variable type name. For example 5L gives
                    // IntegerNumber, while a double or float falls through to None.
                    if (item.Value is decimal)
                    {
                        typ = "DecimalNumber";
                    }
                    else if (item.Value is int || item.Value is long)
                    {
                        typ = "IntegerNumber";
                    }
                    else if (item.Value is bool)
                    {
                        typ = "Boolean";
                    }
                    else if (item.Value is DateTime)
                    {
                        typ = "Date";
                    }
                    else if (item.Value is string)
                    {
                        typ = "Text";
                    }
                    else
                    {
                        typ = "None";
                    }

                    dynamic typWartosci = typWartosciZmiennej.GetField(typ).GetValue(null);

                    dynamic zmiennaDynamiczna = Activator.CreateInstance(typZmiennejDynamicznej);
                    zmiennaDynamiczna.Name = item.Key;
                    zmiennaDynamiczna.Value = item.Value;
                    zmiennaDynamiczna.ValueType = typWartosci;
                    // Add throws if the same key is added twice.
                    zmienneDynDict.Add(item.Key, zmiennaDynamiczna);
                }
                zmienneDynamiczne = zmienneDynDict;
            }

            // In serial mode the output is a folder: a new GUID-named folder under the temp path
            // when none is given. The print is exported as PDF into that given folder.
            if (dane.WydrukSeryjny)
            {
                if (string.IsNullOrEmpty(dane.OutputPath))
                    dane.OutputPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

                if (!Directory.Exists(dane.OutputPath))
                    Directory.CreateDirectory(dane.OutputPath);

                dynamic wydrukParametryPlikuEksp = Activator.CreateInstance(commonLogic.GetType("Optima.Common.Logic.Wydruki.UrzadzenieWydrukuParametryPlikuEksp"));
                wydrukParametryPlikuEksp.Format = PDF;
                wydrukParametryPlikuEksp.TypKatalogu = TypKataloguPodany;
                wydrukParametryPlikuEksp.Katalog = dane.OutputPath;

                dynamic wydrukParametry = Activator.CreateInstance(commonLogic.GetType("Optima.Common.Logic.Wydruki.UrzadzenieWydrukuParametry"));
                wydrukParametry.ParametryPlikuEksp = wydrukParametryPlikuEksp;

                dynamic wydrukUstawienia = Activator.CreateInstance(commonLogic.GetType("Optima.Common.Logic.Wydruki.UrzadzenieWydruku"));
                wydrukUstawienia.TypUrzadzenia = TypPlikuEksp;
                wydrukUstawienia.ParametryUrzadzenia = wydrukParametry;

                if (zmienneDynamiczne == null)
                {
                    wydrukCDN.Wykonaj(wydrukUstawienia);
                }
                else
                {
                    wydrukCDN.Wykonaj(wydrukUstawienia, zmienneDynamiczne);
                }

                // The result is checked before it is returned: a null or empty file list, a
                // missing file, or a zero-length file each throw.
                if (wydrukCDN.WyeksportowanePlikiWynikowePodwydrukow == null)
                    throw new Exception("Wydruk XML nie zwrócił wartości: WyeksportowanePlikiWynikowePodwydrukow");
                if (wydrukCDN.WyeksportowanePlikiWynikowePodwydrukow.Count == 0)
                    throw new Exception("Wydruk XML nie zwrócił wartości: WyeksportowanePlikiWynikowePodwydrukow");
                foreach (string fileName in wydrukCDN.WyeksportowanePlikiWynikowePodwydrukow)
                {
                    if (!File.Exists(fileName))
                        throw new Exception("Wydruk XML zwrócił nazwę pliku która nie istnieje: " + fileName);
                    var fi = new FileInfo(fileName);
                    if (fi.Length <= 0)
                        throw new Exception("Wydruk XML zwrócił pusty plik: " + fileName);
                }
                // Returns every exported path joined with ";", for example "a.pdf;b.pdf".
                return String.Join(";", wydrukCDN.WyeksportowanePlikiWynikowePodwydrukow);
            }
            else
            {
                // GetTempFileName creates an empty .tmp file, and ".pdf" is appended to its name,
                // so the export goes to a new name such as "tmpAB12.tmp.pdf" while the .tmp file
                // is left behind.
                if (string.IsNullOrEmpty(dane.OutputPath))
                    dane.OutputPath = Path.GetTempFileName() + ".pdf";

                _log?.Invoke("Wykonywanie wydruku do pliku " + dane.OutputPath + " ...");
                // An existing file at the output path is deleted before the export.
                if (File.Exists(dane.OutputPath))
                    File.Delete(dane.OutputPath);

                var outputPath = dane.OutputPath;
                // Overrides the earlier copy count and defaults it to 1 when none is given.
                wydrukCDN.IloscKopii = dane.IloscKopii ?? (short)1;
                // In preview mode nothing is exported, but the path is still logged and returned.
                if (dane.DebugPodglad)
                {
                    if (zmienneDynamiczne == null)
                    {
                        wydrukCDN.Podgladaj();
                    }
                    else
                    {
                        wydrukCDN.Podgladaj(zmienneDynamiczne);
                    }

                }
                else
                {
                    if (zmienneDynamiczne == null)
                    {
                        wydrukCDN.EksportujDoPliku(PDF, outputPath);
                    }
                    else
                    {
                        wydrukCDN.EksportujDoPliku(PDF, outputPath, zmienneDynamiczne);
                    }
                }
                _log?.Invoke("Utworzono wydruk: " + outputPath);
                return outputPath;
            }
        }

        /// <summary>
        /// Only logs out; sesja is not cleared here.
        /// </summary>
        public void Dispose()
        {
            Wyloguj();
        }
    }
}
