using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Utilities;
using Utilities.ExtentionsMethods;

namespace Usluga
{
    /// <summary>
    /// Creates, stops, resumes and deletes the Windows service that runs this program, through the
    /// service manager's command line (sc.exe; needs administrator rights). Each call tells the
    /// user how it went, since the buttons that call it have no error handling of their own.
    /// </summary>
    public static class Usluga
    {
        /// <summary>
        /// Registers nazwaPliku.exe from the program's folder as an automatically started service
        /// and starts it.
        /// </summary>
        public static void UruchomUsluge(string nazwaUslugi, string opisUslugi, string nazwaPliku)
        {
            string sciezka = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, nazwaPliku + ".exe");
            if (wykonaj($"create \"{nazwaUslugi}\" binPath= \"\\\"{sciezka}\\\"\" start= auto DisplayName= \"{opisUslugi}\"")
                && wykonaj($"description \"{nazwaUslugi}\" \"{opisUslugi}\"")
                && wykonaj($"start \"{nazwaUslugi}\""))
                MessageBox.Show("Utworzono i uruchomiono usługę " + nazwaUslugi + ".");
        }

        public static void ZatrzymajUslugi(string nazwaUslugi)
        {
            if (wykonaj($"stop \"{nazwaUslugi}\""))
                MessageBox.Show("Zatrzymano usługę " + nazwaUslugi + ".");
        }

        public static void WznowUslugi(string nazwaUslugi)
        {
            if (wykonaj($"start \"{nazwaUslugi}\""))
                MessageBox.Show("Wznowiono usługę " + nazwaUslugi + ".");
        }

        public static void UsunUslugi(string nazwaUslugi)
        {
            if (wykonaj($"delete \"{nazwaUslugi}\""))
                MessageBox.Show("Usunięto usługę " + nazwaUslugi + ".");
        }

        /// <summary>Runs one sc.exe command; false (after telling the user) when it fails.</summary>
        private static bool wykonaj(string argumenty)
        {
            try
            {
                var info = new ProcessStartInfo("sc.exe", argumenty) { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true };
                using (var proces = Process.Start(info))
                {
                    string wynik = proces.StandardOutput.ReadToEnd();
                    proces.WaitForExit();
                    Logger.GetInstance().Info("sc " + argumenty + ": " + wynik.Trim());
                    if (proces.ExitCode == 0)
                        return true;
                    MessageBox.Show("Wystąpił błąd " + wynik.Trim());
                    return false;
                }
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
                return false;
            }
        }
    }
}
