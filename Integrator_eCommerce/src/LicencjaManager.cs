/*
 * Loads the licence for this program, either from a file or from the database, after pointing the
 * licensing library at the application's loggers, database connection and build date. When several
 * licences come from the database, only those for the two supported processes that read without
 * error are kept, and the one whose support lasts longest becomes the program licence.
 */
using LicencjonowanieLib;
using Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Utilities;

namespace Integrator_eCommerce
{
    public class LicencjaManager
    {
        /// <summary>
        /// The build date is taken from the last write time of the executing assembly's file, so
        /// copying or rewriting the file changes it.
        /// </summary>
        private static void ustawieniaBibliotekiLicencjonowania()
        {
            // bieżący assembly
            var assembly = Assembly.GetExecutingAssembly();

            // data buildu assembly
            var buildDate = new System.IO.FileInfo(assembly.Location).LastWriteTime;

            var settings = Models.Settings.GetInstance();
            var ustawieniaLicencji = LicencjonowanieLib.UstawieniaLicencjonowanieLib.Ustawienia;
            Action<string> traceAction = x => Utilities.Logger.GetInstance().Trace(x);
            Action<string> infoAction = x => Utilities.Logger.GetInstance().Info(x);
            Action<string> errorAction = x => Utilities.Logger.GetInstance().Error(x);
            // The library's trace, info and error messages go to the application's logger.
            ustawieniaLicencji.KonfiguracjaUstawien(traceAction, infoAction, errorAction, settings.UtworzConnectionStringDoDB("", 400), buildDate, null);
        }

        /// <summary>
        /// The library must be configured before the file is read.
        /// </summary>
        public static void WczytajLicencje()
        {
            ustawieniaBibliotekiLicencjonowania();

            Licencja.WczytajLicencjeZPliku();
        }

        /// <summary>
        /// Holds null until a database load finds an active licence, and is reset to null at the
        /// start of each load and on any error.
        /// </summary>
        public static Licencja LicencjaProgramu = null;
        private static List<ProcesEnum> obslugiwaneLicencje = new List<ProcesEnum> { ProcesEnum.BaseLinker, ProcesEnum.BaseLinkerOptima };
        public static void PobierzLicencjeProgramu()
        {
            try
            {
                ustawieniaBibliotekiLicencjonowania();

                List<Licencja> licencje = Licencja.PobierzLicencjeZBD();
                // Casts each licence's process ID to ProcesEnum and keeps only the supported
                // processes.
                List<Licencja> licencjeZBD = licencje.Where(x => obslugiwaneLicencje.Contains((ProcesEnum)x.CL_ProcesID)).ToList();
                LicencjaProgramu = null;

                List<Licencja> aktywneLicencje = new List<Licencja>();
                foreach (Licencja licencjaZBD in licencjeZBD)
                {
                    try
                    {
                        // A licence that throws while being read or checked is left out of the
                        // active list, and the loop goes on to the next one.
                        licencjaZBD.OdczytajLicencje(false, false);
                        var isCorrect = weryfikacjaLicencji(licencjaZBD);
                        if (isCorrect)
                            aktywneLicencje.Add(licencjaZBD);
                    }
                    catch
                    { }
                }
                // With no active licence, LicencjaProgramu stays null. Otherwise the latest
                // DataKoncaAsysty wins: with end dates in one year and two years, the two-year
                // licence is chosen.
                if (aktywneLicencje.Count > 0)
                    LicencjaProgramu = aktywneLicencje.OrderByDescending(x => x.DataKoncaAsysty).FirstOrDefault();
            }
            catch (Exception ex)
            {
                Logger.GetInstance().Error("PobierzLicencjeProgramu - wystąpił błąd " + ex.Message);
                LicencjaProgramu = null;
            }
        }

        /// <summary>
        /// Returns true only for a non-null licence whose process is one of the supported
        /// processes.
        /// </summary>
        private static bool weryfikacjaLicencji(Licencja licencja)
        {
            if (licencja == null)
                return false;
            if (!obslugiwaneLicencje.Contains((ProcesEnum)licencja.CL_ProcesID))
                return false;

            if (licencja == null)
                return false;

            return true;

        }
    }
}
