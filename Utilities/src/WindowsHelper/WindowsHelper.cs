using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace WindowsHelper
{
    /// <summary>
    /// File dialogs, Base64 file contents and PDF printing.
    /// </summary>
    public static class WindowsHelper
    {
        public enum FileType
        {
            All,
            CrystalReports,
            PDF
        }

        private static string Filter(FileType type)
        {
            switch (type)
            {
                case FileType.CrystalReports: return "Raporty Crystal Reports (*.rpt)|*.rpt";
                case FileType.PDF: return "Pliki PDF (*.pdf)|*.pdf";
                default: return "Wszystkie pliki (*.*)|*.*";
            }
        }

        /// <summary>
        /// Asks for an existing file; throws when none is chosen.
        /// </summary>
        public static string SelectFile(string title, FileType type)
        {
            using (var dialog = new OpenFileDialog { Title = title, Filter = Filter(type), RestoreDirectory = true })
            {
                if (dialog.ShowDialog() == DialogResult.OK && File.Exists(dialog.FileName)) return dialog.FileName;
            }
            throw new Exception("Nie wskazano pliku.");
        }

        public static string GetBase64(string path)
        {
            return Convert.ToBase64String(File.ReadAllBytes(path));
        }

        /// <summary>
        /// Asks where to save and writes the decoded contents; false when the user cancels.
        /// </summary>
        public static bool SaveBase64File(string base64, string fileName, string title, FileType type)
        {
            using (var dialog = new SaveFileDialog { Title = title, Filter = Filter(type), FileName = fileName, RestoreDirectory = true })
            {
                if (dialog.ShowDialog() != DialogResult.OK) return false;
                File.WriteAllBytes(dialog.FileName, Convert.FromBase64String(base64));
                return true;
            }
        }

        /// <summary>
        /// Sends a PDF to the printer (the default one when the name is empty): lp on Unix, the
        /// shell's print verb on Windows. Throws when the print command fails.
        /// </summary>
        public static void PrintPDF(string file, string printer)
        {
            ProcessStartInfo start;
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                start = new ProcessStartInfo("lp", (string.IsNullOrEmpty(printer) ? "" : "-d \"" + printer + "\" ") + "\"" + file + "\"") { UseShellExecute = false };
            else
                start = new ProcessStartInfo(file) { Verb = string.IsNullOrEmpty(printer) ? "print" : "printto", Arguments = string.IsNullOrEmpty(printer) ? "" : "\"" + printer + "\"", UseShellExecute = true, CreateNoWindow = true };
            using (var process = Process.Start(start))
            {
                process.WaitForExit(60000);
                if (!start.UseShellExecute && process.ExitCode != 0) throw new Exception("Nie udało się wydrukować pliku " + file + ".");
            }
        }
    }
}
