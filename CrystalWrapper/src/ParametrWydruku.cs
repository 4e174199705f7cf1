/*
 * Models one report parameter row and converts its stored text value into a typed object.
 * GetParametrTypes supplies the type-name table that BaseWydrukiConfigurator.GetParametryWydruku
 * uses to fill TypNazwa. SaveData rejects a name already used on the same report, then inserts or
 * updates the row through the configurator's database helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CrystalWrapper
{
    public class ParametrWydruku
    {
        public static Dictionary<int, string> GetParametrTypes()
        {
            return new Dictionary<int, string>
            {
                { 1, "Tekst" },
                { 2, "Liczba" },
                { 3, "Data" },
                { 4, "Data i czas" },
                { 5, "Parametr logiczny (0/1)" },
            };
        }

        public int ID = -1;
        public int WydrukID = -1;
        public string Nazwa = string.Empty;
        public string Wartosc = string.Empty;
        public int TypID = 1;
        public string TypNazwa = "Tekst";
        public bool SQL = false;
        public bool PytajOWartosc = false;
        public bool StosujCheckBox = false;

        /// <summary>
        /// Unknown TypID values fall through to the text case. For number and logical types an
        /// empty string becomes "0", so "" gives 0m or false. Type 3 drops the time of day.
        /// </summary>
        public object TranslateWartosc(string result)
        {
            switch (TypID)
            {
                default:
                case 1: return result;
                case 2:
                    if (string.IsNullOrEmpty(result))
                        result = "0";
                    return Convert.ToDecimal(result);
                case 3: return Convert.ToDateTime(result).Date;
                case 4: return Convert.ToDateTime(result);
                case 5:
                    if (string.IsNullOrEmpty(result))
                        result = "0";
                    // Only "1" gives true, so "2" gives false.
                    return Convert.ToInt32(result) == 1;
            }
        }

        public void SaveData(BaseWydrukiConfigurator config)
        {
            DbClient.BaseDbHelper db = config.GetDbHelper();
            string tableName = config.GetParametryTableName();

            // Numeric and flag columns are written into the SQL as literal text, while the three
            // text columns carry @-names bound by the objects dictionary below.
            Dictionary<string, string> strings = new Dictionary<string, string>
            {
                { "PM_WW_ID", WydrukID.ToString() },
                { "PM_Nazwa", "@Nazwa" },
                { "PM_Wartosc", "@Wartosc" },
                { "PM_TypID", TypID.ToString() },
                { "PM_TypNazwa", "@TypNazwa" },
                { "PM_SQL", SQL ? "1" : "0" },
                { "PM_PytajOWartosc", PytajOWartosc ? "1" : "0" },
                { "PM_StosujCheckBox", StosujCheckBox ? "1" : "0" }
            };

            // The name check ignores case and skips the row with this ID, so an update can keep
            // its own name. A duplicate throws before any write.
            if (config.GetParametryWydruku(WydrukID).Any(o => o.ID != ID && o.Nazwa.ToUpper() == Nazwa.ToUpper()))
                throw new Exception("Parametr " + Nazwa + " został już zdefiniowany dla tego wydruku.");

            Dictionary<string, object> objects = new Dictionary<string, object>
            {
                { "@Nazwa", Nazwa },
                { "@Wartosc", Wartosc },
                { "@TypNazwa", TypNazwa }
            };

            // A new parameter keeps its default ID of -1 until InsertRow returns the new ID.
            // Storing that ID lets a second SaveData update the row instead of inserting it again.
            if (ID > 0)
                db.UpdateRow(tableName, strings, string.Format("WHERE PM_ID = {0}", ID), objects);
            else
                ID = db.InsertRow(tableName, strings, objects);
        }
    }
}
