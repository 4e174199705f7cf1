/*
 * Tests saving and loading the Settings singleton, its connection strings, the logging setup, and
 * the program's start as a separate Mono process. Uruchom runs the program's assembly under mono
 * with HOME pointed at a fresh folder and XDG_DATA_HOME removed, so the program's data folder
 * under .local/share lies inside that folder; settings.txt is written there first when settings
 * are given. Log joins the text of every .log file in that folder's Logs subfolder. NowyFolder
 * gives each test its own temporary folder, so runs do not share files.
 */
using Integrator_eCommerce;
using Models;
using NLog;
using NLog.Config;
using System;
using System.Diagnostics;
using System.IO;
using Utilities.ExtentionsMethods;
using Xunit;

namespace Integrator.Tests
{
    /// <summary>The start of the program, its settings file and its log.</summary>
    public class ProgramTests
    {
        /// <summary>
        /// The assembly holding PrimaryForm is the program's executable, so it can be both run and
        /// read for its NLog.config.
        /// </summary>
        private static string ProgramExe => typeof(PrimaryForm).Assembly.Location;

        /// <summary>Starts the program under Mono with its own home folder and the given settings file.</summary>
        private static Process Uruchom(string home, string ustawienia)
        {
            string folder = Path.Combine(home, ".local/share/Contoso/Integrator eCommerce");
            Directory.CreateDirectory(folder);
            if (ustawienia != null)
                File.WriteAllText(Path.Combine(folder, "settings.txt"), ustawienia);
            // The path is quoted so spaces survive, and UseShellExecute must be false for
            // EnvironmentVariables to apply.
            var info = new ProcessStartInfo("mono", "\"" + ProgramExe + "\"") { UseShellExecute = false };
            info.EnvironmentVariables["HOME"] = home;
            info.EnvironmentVariables.Remove("XDG_DATA_HOME");
            // Asks Mono to map Windows-style paths, such as backslashes and differing letter case,
            // onto the file system.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(info);
        }

        private static string Log(string home)
        {
            string folder = Path.Combine(home, ".local/share/Contoso/Integrator eCommerce/Logs");
            // Empty when no log folder exists, so an assertion on log content then fails instead
            // of throwing.
            string text = "";
            if (Directory.Exists(folder))
                foreach (var plik in Directory.GetFiles(folder, "*.log"))
                    text += File.ReadAllText(plik);
            return text;
        }

        private static string NowyFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "integrator-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void Settings_SavedThenLoaded_ComeBackEqual()
        {
            // Each test writes its settings into a fresh folder.
            string plik = Path.Combine(NowyFolder(), "settings.txt");
            var settings = Settings.GetInstance();
            settings.MssqlSerwer = "127.0.0.1,14330";
            settings.MssqlNT = true;
            settings.ErpTyp = Utilities.ErpTypEnum.Optima;
            settings.PrzesTowJezykiList = new System.Collections.Generic.List<int> { 3, 7 };
            settings.KonfZdjeciaZrodlo = Models.Zdjecie.ZrodloZdjecEnum.Folder;
            settings.SaveSettings(plik);

            // Changed after saving, so the loaded values can only come from the file.
            settings.MssqlSerwer = "inny";
            settings.MssqlNT = false;
            settings.ErpTyp = Utilities.ErpTypEnum.Comarch;
            settings.PrzesTowJezykiList = null;

            // LoadSettings is static and replaces the instance that GetInstance returns next.
            Assert.True(Settings.LoadSettings(plik));
            var wczytane = Settings.GetInstance();
            Assert.Equal("127.0.0.1,14330", wczytane.MssqlSerwer);
            Assert.True(wczytane.MssqlNT);
            Assert.Equal(Utilities.ErpTypEnum.Optima, wczytane.ErpTyp);
            Assert.Equal(new[] { 3, 7 }, wczytane.PrzesTowJezykiList);
            Assert.Equal(Models.Zdjecie.ZrodloZdjecEnum.Folder, wczytane.KonfZdjeciaZrodlo);
        }

        [Fact]
        public void LoadSettings_MissingOrUnreadableFile_ReturnsFalse()
        {
            string folder = NowyFolder();
            // A missing file and a file that is not valid settings both give false instead of an
            // exception.
            Assert.False(Settings.LoadSettings(Path.Combine(folder, "brak.txt")));
            string zepsuty = Path.Combine(folder, "settings.txt");
            File.WriteAllText(zepsuty, "{ to nie są ustawienia");
            Assert.False(Settings.LoadSettings(zepsuty));
        }

        [Fact]
        public void ConnectionStrings_FollowTheMssqlSettings()
        {
            var settings = Settings.GetInstance();
            settings.MssqlSerwer = "127.0.0.1,14330";
            settings.MssqlBazaDanych = "CDN_Firma";
            settings.MssqlUser = "sa";
            settings.MssqlHaslo = "Haslo1";
            settings.MssqlNT = false;
            // Parsed back with the builder, so each field is compared instead of the raw text.
            var sqlLogin = new System.Data.SqlClient.SqlConnectionStringBuilder(settings.UtworzConnectionStringDoDB());
            Assert.Equal("127.0.0.1,14330", sqlLogin.DataSource);
            Assert.Equal("CDN_Firma", sqlLogin.InitialCatalog);
            Assert.Equal("sa", sqlLogin.UserID);
            Assert.Equal("Haslo1", sqlLogin.Password);
            Assert.False(sqlLogin.IntegratedSecurity);
            // The overload with a name puts that name into Initial Catalog instead of
            // MssqlBazaDanych.
            Assert.Equal("Inna", new System.Data.SqlClient.SqlConnectionStringBuilder(settings.UtworzConnectionStringDoDB("Inna")).InitialCatalog);

            settings.MssqlNT = true;
            // With MssqlNT on, the server string uses integrated security and has no catalog and
            // no user; the builder reports absent keys as empty strings.
            var serwer = new System.Data.SqlClient.SqlConnectionStringBuilder(settings.UtworzConnectionStringDoSerwera());
            Assert.True(serwer.IntegratedSecurity);
            Assert.Equal("", serwer.InitialCatalog);
            Assert.Equal("", serwer.UserID);
        }

        [Fact]
        public void ErrorLogAndLogger_WriteToTheLogFile()
        {
            string nazwa = "test-" + Guid.NewGuid().ToString("N");
            // The log file name follows this value, as the path read below shows, so each run
            // writes its own file.
            GlobalDiagnosticsContext.Set("LogFileName", nazwa);
            LogManager.Configuration = new XmlLoggingConfiguration(Path.Combine(Path.GetDirectoryName(ProgramExe), "NLog.config"));
            // The three callbacks are the trace, info and error routes, each sent to NLog.
            Utilities.Logger.GetInstance().Konfiguracja(x => LogManager.GetCurrentClassLogger().Trace(x), x => LogManager.GetCurrentClassLogger().Info(x), x => LogManager.GetCurrentClassLogger().Error(x));

            Utilities.Logger.GetInstance().Info("informacja testowa");
            // The ErrorLog extension on an exception goes out through the error route.
            new InvalidOperationException("błąd testowy").ErrorLog();
            // Flushes buffered entries so the file is complete before it is read.
            LogManager.Flush();

            string plik = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "/Contoso/Integrator eCommerce/Logs/" + nazwa + ".log";
            string log = File.ReadAllText(plik);
            // Deleted before the assertions so a failing assertion leaves no file behind.
            File.Delete(plik);
            Assert.Contains("INFO informacja testowa", log);
            Assert.Contains("ERROR", log);
            Assert.Contains("błąd testowy", log);
        }

        [Fact]
        public void Program_WithoutSettings_EndsAndSaysWhy()
        {
            string home = NowyFolder();
            using (var proces = Uruchom(home, null))
            {
                // The program must exit within 60 s and still return exit code 0 when its settings
                // cannot be loaded.
                Assert.True(proces.WaitForExit(60000));
                Assert.Equal(0, proces.ExitCode);
            }
            Assert.Contains("Nie udało się wczytać poprawnie ustawień aplikacji", Log(home));
        }

        [Fact]
        public void Program_WithSettings_OpensTheMainWindow()
        {
            string home = NowyFolder();
            string plik = Path.Combine(home, "ustawienia.txt");
            // The current singleton is saved to a file, and its text is then used as the program's
            // settings.txt.
            Settings.GetInstance().SaveSettings(plik);
            using (var proces = Uruchom(home, File.ReadAllText(plik)))
            {
                // The window stays open until it is closed.
                Assert.False(proces.WaitForExit(15000));
                // Killed because the window never closes on its own.
                proces.Kill();
            }
            Assert.Contains("START", Log(home));
            Assert.DoesNotContain("Nie udało się wczytać", Log(home));
        }
    }
}
