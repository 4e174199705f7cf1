/*
 * Sends print job data to an external server executable as a single command-line argument and
 * reads back its console result. Every public method funnels into one private method that starts
 * the process, waits for it to exit and parses the last output line.
 */
using OptimaWydrukiCommon;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using System.Diagnostics;

namespace OptimaWydrukiKlient
{
    public class OptimaWydrukiKlient
    {
        public static string WykonajWydrukCrystal(DaneDoWydrukuCrystal dane, string serwerPath)
        {
            return WykonajWydrukPrzezSerwer(dane, serwerPath);
        }

        public static string WykonajWydruk(DaneDoWydrukuAPI dane, string serwerPath)
        {
            return WykonajWydrukPrzezSerwer(dane, serwerPath);
        }

        private static string WykonajWydrukPrzezSerwer(object dane, string serwerPath)
        {
            Process proces = new Process();
            // Quotes become "|:!" and spaces "?!-" so the JSON passes as one argument with no
            // quote handling.
            var parametryJson = JsonConvert.SerializeObject(dane).Replace("\"", "|:!").Replace(" ", "?!-");

            if (!File.Exists(serwerPath)) throw new Exception("Nie znaleziono pliku " + serwerPath);

            try
            {
                Console.OutputEncoding = System.Text.Encoding.UTF8;
            }
            catch { }
                       
            proces.StartInfo.FileName = serwerPath;
            proces.StartInfo.Arguments = parametryJson;
            proces.StartInfo.UseShellExecute = false;
            proces.StartInfo.RedirectStandardOutput = true;
            proces.StartInfo.CreateNoWindow = true;
            proces.Start();
            var output = proces.StandardOutput.ReadToEnd().Trim();
            proces.WaitForExit();
            var lines = output.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            // Succeeds only when the last output line starts with "OK: ". Anything else, including
            // empty output, throws with the full output as the message.
            if (lines.Any() && lines.Last().StartsWith("OK: "))
                return lines.Last().Replace("OK: ", "").Trim();
            else
                throw new Exception(output);
        }

        public static List<string> WykonajWydrukSeryjny(DaneDoWydrukuAPI dane, string serwerPath)
        {
            dane.WydrukSeryjny = true;
            var linia = WykonajWydruk(dane, serwerPath);
            // Splits the returned text on ';', so "a;b" yields two entries and an empty result
            // yields one empty string.
            return linia.Split(new char[] { ';' }).ToList();
        }
    }
}
