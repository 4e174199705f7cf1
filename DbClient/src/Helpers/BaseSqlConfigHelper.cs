/*
 * Stores application settings as name/value strings in one SQL Server table, and typed
 * dictionaries (key/value pairs grouped by a numeric type and an optional user ID) in a second
 * table. Subclasses supply the table names, the defaults and the BaseDbHelper that runs the SQL.
 * Typed Save overloads turn values into strings and pass them to SaveSetting(string) or
 * SaveSlownik(dictionary). Typed Load methods read through LoadSettingString, which caches per
 * instance, and convert the text back, falling back to defaults on failure. Dictionary reads and
 * writes and every setting write first make sure their table exists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DbClient.Helpers
{
    public abstract class BaseSqlConfigHelper
    {
        #region TABELA KONFIGURACYJNA "CONFIG..."

        /// <summary>
        /// Per-instance cache keyed by setting name. LoadSettingString fills it and
        /// SaveSetting(string) updates it after a write, so a value changed in the database by
        /// other means is not seen once cached.
        /// </summary>
        Dictionary<string, string> _cachedValues = new Dictionary<string, string>();

        public abstract string GetTableName();
        public abstract string GetSlownikiTableName();
        public abstract Dictionary<string, object> GetDefaultValues();
        public abstract BaseDbHelper GetDbHelper();

        /// <summary>
        /// These flags and their connection strings are static, so every instance and subclass
        /// shares them. Once any helper has created a table on a connection string, later calls
        /// with that same string skip creation; a different string runs it again.
        /// </summary>
        static bool _ConfigTableCreated = false;

        static bool _SlownikiTableCreated = false;

        static string _ConnStr;

        static string _SlownikiConnStr;

        #region Pomoc SLOWNIKI

        public void CreateSlownikiTable()
        {
            BaseDbHelper helper = GetDbHelper();
            string connStr = helper.GetConnectionString();
            if (_SlownikiTableCreated && _SlownikiConnStr == connStr)
                return;
            string query;
            // A subclass with no dictionary table throws NotImplementedException here. Nothing is
            // created and the flag stays false, so this probe repeats on every call.
            try
            {
                GetSlownikiTableName();
            }
            catch (NotImplementedException)
            {
                // nie ustawione
                return;
            }

            query = @"
IF OBJECT_ID (N'" + GetSlownikiTableName() + @"', N'U') IS NULL
BEGIN
    CREATE TABLE " + GetSlownikiTableName() + @" (
        SLW_Typ INT NOT NULL,
        SLW_Wartosc1 VARCHAR(1023) NOT NULL,
        SLW_Wartosc2 VARCHAR(1023) NOT NULL
    );
END
";

            helper.Update(query, null);

            // The nullable user column is added to tables that lack it. Reads and writes compare
            // it through ISNULL(...,0), so null and 0 both select the rows with no user.
            if (!helper.ColumnExists(GetSlownikiTableName(), "SLW_UzytkownikID"))
                helper.Update(QueryBuilder.BuildAddColumnQuery(GetSlownikiTableName(), "SLW_UzytkownikID", "INT NULL"));


            _SlownikiTableCreated = true;
            _SlownikiConnStr = connStr;
        }

        /// <summary>
        /// Converts every key and value with Convert.ToInt32, so it throws on any non-numeric
        /// entry. That includes the empty values written by the list overloads of SaveSlownik;
        /// LoadListInt reads keys only.
        /// </summary>
        public Dictionary<int, int> LoadSlownikInt(int typ, int? uzytkownikID = null)
        {
            var dictStr = LoadSlownik(typ, uzytkownikID);
            var dictInt = new Dictionary<int, int>();
            foreach (var kv in dictStr)
            {
                dictInt.Add(Convert.ToInt32(kv.Key), Convert.ToInt32(kv.Value));
            }
            return dictInt;
        }

        public Dictionary<string, string> LoadSlownik(int typ, int? uzytkownikID = null)
        {
            CreateSlownikiTable();

            var dict = new Dictionary<string, string>();

            var param = new Dictionary<string, object>();
            param.Add("@userID", uzytkownikID);

            // The type is formatted into the SQL text and the user ID is passed as a parameter. A
            // row whose key is already in the dictionary is skipped silently, so for duplicate
            // keys the first row returned wins.
            var dt = GetDbHelper().GetTable(string.Format(@"SELECT * FROM {0} WHERE SLW_Typ = {1} AND ISNULL(SLW_UzytkownikID,0) = ISNULL(@userID,0)", GetSlownikiTableName(), typ), param);
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                try
                {
                    dict.Add(dr["SLW_Wartosc1"].ToString(), dr["SLW_Wartosc2"].ToString());
                }
                catch (Exception)
                {
                }
            }
            return dict;
        }

        public List<string> LoadList(int typ, int? uzytkownikID = null)
        {
            return LoadSlownik(typ, uzytkownikID).Select(o => o.Key).ToList();
        }

        public List<int> LoadListInt(int typ, int? uzytkownikID = null)
        {
            return LoadSlownik(typ, uzytkownikID).Select(o => Convert.ToInt32(o.Key)).ToList();
        }

        /// <summary>
        /// List overloads store each item as a key with an empty value. A duplicate item makes
        /// dict.Add throw before anything is written.
        /// </summary>
        public void SaveSlownik(int typ, List<string> wartosci, int? uzytkownikID = null)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            foreach (string str in wartosci)
                dict.Add(str, "");
            SaveSlownik(typ, dict, uzytkownikID);
        }

        public void SaveSlownik(int typ, List<int> wartosci, int? uzytkownikID = null)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            foreach (int str in wartosci)
                dict.Add(str.ToString(), "");
            SaveSlownik(typ, dict, uzytkownikID);
        }

        public void SaveSlownik(int typ, Dictionary<int, int> dict, int? uzytkownikID = null)
        {
            Dictionary<string, string> dictStr = new Dictionary<string, string>();
            foreach (KeyValuePair<int, int> kv in dict)
            {
                dictStr.Add(kv.Key.ToString(), kv.Value.ToString());
            }
            SaveSlownik(typ, dictStr, uzytkownikID);
        }

        /// <summary>
        /// Replaces the whole dictionary for this type and user in one batch: a DELETE, then one
        /// INSERT per pair. An empty dict only deletes.
        /// </summary>
        public void SaveSlownik(int typ, Dictionary<string, string> dict, int? uzytkownikID = null)
        {
            CreateSlownikiTable();

            var param = new Dictionary<string, object>();
            param.Add("@userID", uzytkownikID);
            string query = "";
            query += string.Format(@"DELETE FROM {0} WHERE SLW_Typ = {1} AND ISNULL(SLW_UzytkownikID,0) = ISNULL(@userID,0); ", GetSlownikiTableName(), typ);
            int cnt = 0;
            foreach (var par in dict)
            {
                cnt++;
                // cnt starts at 1, so two pairs use @klucz1, @wartosc1, @klucz2 and @wartosc2, all
                // sharing @userID.
                param.Add(string.Format("@klucz{0}", cnt), par.Key);
                param.Add(string.Format("@wartosc{0}", cnt), par.Value);
                query += string.Format(@"
INSERT INTO {0}
(SLW_Typ, SLW_Wartosc1, SLW_Wartosc2, SLW_UzytkownikID) VALUES
({1}, @klucz{2}, @wartosc{3}, @userID);
", GetSlownikiTableName(), typ, cnt, cnt);
            }
            GetDbHelper().Update(query, param);
        }

        #endregion

        /// <summary>
        /// KNF_Nazwa is UNIQUE, which lets SaveSetting treat the name as the row key.
        /// </summary>
        public void CreateConfigTable()
        {
            BaseDbHelper helper = GetDbHelper();
            string connStr = helper.GetConnectionString();
            if (_ConfigTableCreated && _ConnStr == connStr)
                return;

            var query = @"
IF OBJECT_ID (N'" + GetTableName() + @"', N'U') IS NULL
BEGIN
    CREATE TABLE " + GetTableName() + @" (
        KNF_Nazwa VARCHAR(255) NOT NULL UNIQUE,
        KNF_Wartosc VARCHAR(1023) NULL
    );
END
";
            helper.Update(query, null);

            _ConfigTableCreated = true;
            _ConnStr = connStr;
        }

        /// <summary>
        /// A null value is saved as an empty string, because Nullable.ToString returns empty when
        /// there is no value.
        /// </summary>
        public void SaveSettingInt (string name, int? value, string filter = "")
        {
            SaveSetting(name, value.ToString(), filter);
        }

        public void SaveSetting(string name, int value, string filter = "")
        {
            SaveSetting(name, value.ToString(), filter);
        }

        public void SaveSetting(string name, uint value, string filter = "")
        {
            SaveSetting(name, value.ToString(), filter);
        }

        /// <summary>
        /// The yyyy-MM-dd HH:mm:ss text is what LoadSettingDateTime parses back with
        /// Convert.ToDateTime.
        /// </summary>
        public void SaveSetting(string name, DateTime? value, string filter = "")
        {
            if (value == null)
                SaveSetting(name, "", filter);
            else
                SaveSetting(name, value.Value.ToString(@"yyyy-MM-dd HH:mm:ss"), filter);
        }

        public void SaveSetting(string name, bool value, string filter = "")
        {
            SaveSetting(name, value.ToString().ToUpper(), filter);
        }

        public void SaveSetting(string name, decimal value, string filter = "")
        {
            SaveSetting(name, value.ToString(), filter);
        }

        /// <summary>
        /// Updates the row if the name exists, else inserts it. filter is appended to the UPDATE's
        /// WHERE clause only. Any exception is swallowed; the cache changes only when Update
        /// returned without throwing.
        /// </summary>
        public void SaveSetting(string name, string value, string filter = "")
        {
            try
            {
                CreateConfigTable();
                Console.WriteLine("SaveSetting " + name + ": " + value);
                var param = new Dictionary<string, object>();
                param.Add("@name", name);
                param.Add("@value", value);
                var query = @"
IF EXISTS (SELECT * FROM " + GetTableName() + @" WHERE KNF_Nazwa = @name)
BEGIN
    UPDATE " + GetTableName() + @" SET 
    KNF_Wartosc = @value WHERE KNF_Nazwa = @name " + filter + @";
END
ELSE
BEGIN
    INSERT INTO " + GetTableName() + @" 
    (KNF_Nazwa, KNF_Wartosc) VALUES
    (@name, @value);
END
";
                GetDbHelper().Update(query, param);
                if (_cachedValues.ContainsKey(name))
                    _cachedValues[name] = value;
                else
                    _cachedValues.Add(name, value);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads name_A, name_R, name_G and name_B with no default. A missing or non-numeric part
        /// makes LoadSettingInt throw, unless GetDefaultValues has that name, and the method then
        /// returns defaultValue. A component outside 0-255 makes FromArgb throw and also returns
        /// defaultValue. Example: red saved as Tint is Tint_A=255, Tint_R=255, Tint_G=0, Tint_B=0.
        /// </summary>
        public Color? LoadSettingColor (string name, Color? defaultValue)
        {
            try
            {
                var a = LoadSettingInt(name + "_A", null, false);
                var r = LoadSettingInt(name + "_R", null, false);
                var g = LoadSettingInt(name + "_G", null, false);
                var b = LoadSettingInt(name + "_B", null, false);
                return Color.FromArgb(a.Value, r.Value, g.Value, b.Value);
            }
            catch
            {
                return defaultValue;
            }
        }

        public void SaveSetting(string name, Color value)
        {
            SaveSetting(name + "_A", value.A, "");
            SaveSetting(name + "_R", value.R, "");
            SaveSetting(name + "_G", value.G, "");
            SaveSetting(name + "_B", value.B, "");
        }

        /// <summary>
        /// Loaded lazily on the first failed read. If GetDefaultValues throws, the field stays null
        /// and the load is retried on the next failure.
        /// </summary>
        Dictionary<string, object> _defaults = null;

        /// <summary>
        /// Returns the cached value if present; otherwise it reads the first KNF_Wartosc for the
        /// name and caches it. If the read throws, the catch picks a fallback and SaveSetting
        /// stores it, creating the table if needed, so later reads find it.
        /// </summary>
        public string LoadSettingString(string name, string defaultValue = null)
        {
            string str = "";
            try
            {
                if (_cachedValues.ContainsKey(name))
                    return _cachedValues[name];

                Console.WriteLine("LoadSettingString " + name);
                var param = new Dictionary<string, object>();
                param.Add("@name", name);
                str = GetDbHelper().GetString("SELECT TOP 1 KNF_Wartosc FROM " + GetTableName() + " WHERE KNF_Nazwa = @name", param);
                _cachedValues.Add(name, str);
            }
            catch
            {
                try
                {
                    if (_defaults == null)
                        _defaults = GetDefaultValues();
                }
                catch
                {
                }
                // Fallback order is the subclass default for this name, then defaultValue, then
                // the empty string.
                if (_defaults != null && _defaults.ContainsKey(name))
                    str = _defaults[name].ToString();
                else if (defaultValue != null)
                    str = defaultValue;
                else
                    str = string.Empty;
                SaveSetting(name, str);
            }
            return str;
        }

                        
        /// <summary>
        /// Returns every setting whose name contains name, because of LIKE '%name%'. Values are not
        /// uppercased here, so True does not match TRUE and takes defaultValue or throws. It
        /// bypasses the cache and does not create the table.
        /// </summary>
        public Dictionary<string, bool> LoadSettingsBool(string name, bool? defaultValue = null)
        {
            var dict = new Dictionary<string, bool>();
            var param = new Dictionary<string, object>();
            param.Add("@name", name);
            var dt = GetDbHelper().GetTable("SELECT KNF_Nazwa, KNF_Wartosc FROM " + GetTableName() + " WHERE KNF_Nazwa LIKE '%' + @name + '%'", param);

            foreach (System.Data.DataRow dr in dt.Rows)
            {
                string key = dr["KNF_Nazwa"].ToString();
                string str = dr["KNF_Wartosc"].ToString();
                dict.Add(key, MapBoolSettingValue(str, defaultValue));
            }

            return dict;
        }

        /// <summary>
        /// An empty or unrecognised string returns defaultValue when one is given; otherwise it
        /// falls through to the FormatException.
        /// </summary>
        private bool MapBoolSettingValue(string str, bool? defaultValue)
        {
            switch (str)
            {
                case "TRUE":
                    return true;
                case "FALSE":
                    return false;
                case "1":
                    return true;
                case "0":
                    return false;
                case "":
                    if (defaultValue != null)
                        return defaultValue.Value;
                    break;
                default:
                    if (defaultValue != null)
                        return defaultValue.Value;
                    break;
            }
            throw new FormatException("Nieprawidłowa wartość logiczna: " + str);
        }
        

        /// <summary>
        /// The default is passed as TRUE or FALSE, so a failed read stores text that
        /// MapBoolSettingValue accepts. Uppercasing the loaded text lets True and true parse too.
        /// Any failure is rethrown as KeyNotFoundException.
        /// </summary>
        public bool LoadSettingBool(string name, bool? defaultValue = null)
        {
            try
            {
                string defstr = null;
                if (defaultValue != null)
                    defstr = defaultValue.Value.ToString().ToUpper();
                var str = LoadSettingString(name, defstr).ToUpper();
                return MapBoolSettingValue(str, defaultValue);
            }
            catch
            {
                throw new KeyNotFoundException("Błąd odczytu konfiguracji: " + name);
            }
        }

        /// <summary>
        /// An empty or negative stored value makes Convert.ToUInt32 throw, so it returns
        /// defaultValue.
        /// </summary>
        public uint LoadSettingUint(string name, uint defaultValue = 0)
        {
            try
            {
                return Convert.ToUInt32(LoadSettingString(name, null));
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// With allowNull, an empty stored value returns null. On a conversion failure the order
        /// is: null if allowNull and no default, then defaultValue, then the subclass default, else
        /// KeyNotFoundException. Example: stored abc with defaultValue 5 returns 5.
        /// </summary>
        public int? LoadSettingInt(string name, int? defaultValue = null, bool allowNull = false)
        {
            string str;
            try
            {
                str = LoadSettingString(name, null);
                if (string.IsNullOrEmpty(str) && allowNull)
                    return null;
                return Convert.ToInt32(str);
            }
            catch
            {
                try
                {
                    if (_defaults == null)
                        _defaults = GetDefaultValues();
                }
                catch
                {
                }

                if (allowNull && defaultValue == null)
                    return null;
                if (defaultValue != null)
                    return defaultValue.Value;
                if (_defaults != null && _defaults.ContainsKey(name))
                    return Convert.ToInt32(_defaults[name]);
                throw new KeyNotFoundException("Błąd odczytu konfiguracji: " + name);
            }
        }

        public decimal LoadSettingDecimal(string name, decimal? defaultValue = null)
        {
            try
            {
                return Convert.ToDecimal(LoadSettingString(name, null));
            }
            catch
            {
                if (defaultValue != null)
                    return defaultValue.Value;
                throw new KeyNotFoundException("Błąd odczytu konfiguracji: " + name);
            }
        }

        /// <summary>
        /// defaultValue is checked before allowNull, unlike LoadSettingInt. An empty stored value
        /// fails Convert.ToDateTime and reaches the catch.
        /// </summary>
        public DateTime? LoadSettingDateTime(string name, DateTime? defaultValue = null, bool allowNull = false)
        {
            try
            {
                return Convert.ToDateTime(LoadSettingString(name, null));
            }
            catch
            {
                if (defaultValue != null)
                    return defaultValue.Value;
                if (allowNull)
                    return null;
                throw new KeyNotFoundException("Błąd odczytu konfiguracji: " + name);
            }
        }

        #endregion
    }
}
