/*
 * Describes a scheduled task, with its type, repeat mode, interval, planned time, hour window and
 * weekdays, and stores lists of tasks as JSON on disk. Display text is derived: task names come
 * from the Display attribute on each ZadanieTypEnum member, and weekday names come from a static
 * map. SaveTasks writes the file and then copies it to a backup beside it, and LoadTasks reads the
 * file back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Reflection;
using Utilities;
using Utilities.ExtentionsMethods;

namespace Models.Zadanie
{
    public class Zadanie
    {
        /// <summary>
        /// Keys follow System.DayOfWeek numbering, where Sunday is 0, so Niedziela sits at 0 after
        /// Saturday's 6.
        /// </summary>
        private static Dictionary<int, string> dniTygodniaDictionary = new Dictionary<int, string>
        {{1, "Poniedziałek"},
        {2, "Wtorek"},
        {3, "Środa"},
        {4, "Czwartek"},
        {5, "Piątek"},
        {6, "Sobota"},
        {0, "Niedziela"}};
        public int Id { get; set; }
        public ZadanieTypEnum ZadanieTyp { get; set; }
        public string NazwaZadania => nazwaZadania(ZadanieTyp);
        public CzasWykonaniaTypEnum CzasWykonaniaTyp { get; set; }
        public int PowtarzanieCoMin { get; set; }
        public DateTime PlanowanyCzasWykonania { get; set; }
        public TimeSpan? GodzinaOd { get; set; }
        public TimeSpan? GodzinaDo { get; set; }
        /// <summary>
        /// Once GodzinaOd has a value GodzinaDo must too, or .Value throws; with no start hour the
        /// range is empty.
        /// </summary>
        public string ZakresGodzin => GodzinaOd.HasValue ? $"{GodzinaOd.Value}-{GodzinaDo.Value}" : "";
        public List<int> PowtarzanieDniList { get; set; } = new List<int>();
        /// <summary>
        /// Joins names in list order, e.g. [1, 3] gives "Poniedziałek, Środa"; a number outside 0–6
        /// throws KeyNotFoundException.
        /// </summary>
        public string PowtarzanieDniString => string.Join(", ", PowtarzanieDniList.Select(x => dniTygodniaDictionary[x]));
        public bool PowtarzanieZadania => CzasWykonaniaTyp != CzasWykonaniaTypEnum.Jednorazowo;

        /// <summary>
        /// Every ZadanieTypEnum member must carry a Display attribute, as its name is read from
        /// there.
        /// </summary>
        private static string nazwaZadania(ZadanieTypEnum zadanieTyp)
        {
            var fieldInfo = zadanieTyp.GetType().GetMember(zadanieTyp.ToString()).First();

            var attribute = fieldInfo.GetCustomAttribute<DisplayAttribute>();
            return attribute.GetName();
        }

        public static Dictionary<ZadanieTypEnum, string> ListaTypowZadan()
        {
            return Enum.GetValues(typeof(ZadanieTypEnum)).Cast<ZadanieTypEnum>().ToList().ToDictionary(x => x, x => nazwaZadania(x));
        }

        /// <summary>
        /// Returns the shared static instance, so edits by a caller change weekday names for every
        /// task.
        /// </summary>
        public static Dictionary<int, string> DniTygodniaDictionary()
        {
            return dniTygodniaDictionary;
        }

        /// <summary>
        /// A missing or empty file yields an empty list rather than null.
        /// </summary>
        public static List<Zadanie> LoadTasks(string sciezka)
        {
            var zadaniaList = new List<Zadanie> { };
            try
            {
                if (File.Exists(sciezka))
                {
                    var jsonInput = File.ReadAllText(sciezka);
                    if (!String.IsNullOrEmpty(jsonInput))
                        zadaniaList = JsonService.Deserialize<List<Zadanie>>(jsonInput);
                }
                return zadaniaList;
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Creates the folder if needed, overwrites the file with the serialized list, then copies
        /// the file over any earlier backup in the same folder.
        /// </summary>
        public static void SaveTasks(string sciezka, List<Zadanie> zadaniaList)
        {
            try
            {
                if (!Directory.Exists(Path.GetDirectoryName(sciezka)))
                    Directory.CreateDirectory(Path.GetDirectoryName(sciezka));
                var jsonOutput = JsonService.SerializeObject(zadaniaList);
                if (File.Exists(sciezka))
                {
                    File.WriteAllText(sciezka, jsonOutput);
                }
                else
                {
                    File.Create(sciezka).Close();
                    File.WriteAllText(sciezka, jsonOutput);
                }

                var folder = Path.GetDirectoryName(sciezka);
                var backName = Path.GetFileNameWithoutExtension(sciezka) + "Backup." + Path.GetExtension(sciezka);
                if (File.Exists(sciezka))
                    File.Copy(sciezka, Path.Combine(folder, backName), true);
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }
    }
}
