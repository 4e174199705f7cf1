/*
 * Starts the Windows Forms application, sends the shared logger's trace, info and error output to
 * NLog, loads settings from a per-user file and opens the main form with the load result. A
 * non-interactive process whose settings fail to load exits instead of showing the form.
 */
using ApiNORBEZA;
using MSSQL;
using NLog;
using System;
using System.Windows.Forms;
using Utilities;
using Logger = Utilities.Logger;

namespace Integrator_eCommerce
{
    static class Program
    {
        public static string SciezkaDoUstawien = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Contoso\Integrator eCommerce\settings.txt";
        public static string SciezkaDoZadan = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Contoso\Integrator eCommerce\tasks.txt";
        public static string SciezkaDoLogow = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Contoso\Integrator eCommerce\Logs";

        /// <summary>
        /// Główny punkt wejścia dla aplikacji.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // The timestamp becomes the log file name, so each start within the same minute
                // shares one file; the format uses only characters that Windows allows in
                // file names.
                GlobalDiagnosticsContext.Set("LogFileName", DateTime.Now.ToString("dd-MM-yyyy__HH-mm"));
                // The logger is configured before its first use. The info and error delegates
                // write to NLog directly, while trace goes through the settings check below.
                Logger.GetInstance().Konfiguracja(x => traceLog(x), x => LogManager.GetCurrentClassLogger().Info(x), x => LogManager.GetCurrentClassLogger().Error(x));
                Logger.GetInstance().Info("START");

                bool czyPoprawneWczytanieUstawien = Models.Settings.LoadSettings(SciezkaDoUstawien);

                // Only the non-interactive case stops here; an interactive user still gets the
                // form, which receives false and can react to the failed load.
                if (!Environment.UserInteractive && !czyPoprawneWczytanieUstawien)
                {
                    Logger.GetInstance().Info("Nie udało się wczytać poprawnie ustawień aplikacji. Program pracuje w trybie usługi i zostanie w związku z tym automatycznie zamknięty.");
                    Environment.Exit(0);
                }

                Application.Run(new PrimaryForm(czyPoprawneWczytanieUstawien));
            }
            catch (Exception err)
            {
                // Any exception thrown during startup, including from the running form, ends here
                // in a message box.
                MessageBox.Show("Wystąpił błąd podczas uruchamiania programu. " + err.Message);
            }
        }

        private static void traceLog(string x)
        {
            // Settings are read on every call, so trace output follows the current service-mode
            // flag.
            Models.Settings settings = Models.Settings.GetInstance();

            if (settings.TrybSerwisowy)
                LogManager.GetCurrentClassLogger().Trace(x);
        }
    }
}
