/*
 * Two independent helpers for MySQL access live here. SimpleDbHelper holds connection strings for
 * a company database and an optional configuration database, and can override the database name
 * each time parameters are read. BaseMySqlHelper is an abstract set of query helpers, and a
 * subclass supplies its connection parameters and connection string. Each public reader takes the
 * connection string from GetConnectionString() and hands it to a private overload. That overload
 * opens a new MySqlConnection, binds every non-null parameter, reads, and disposes the connection.
 * On failure the readers return an empty or sentinel value unless throwOnFail is set, while Update
 * always throws a wrapped exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DbClient.NORBEZA;
using MySql.Data.MySqlClient;
using System.Data;

namespace DbClient
{
    /// <summary>
    /// Proste łączenie, do odczytu i prostych zapytań bez procedur składowych
    /// </summary>
    public sealed class SimpleDbHelper : BaseDbHelper
    {
        /// <summary>
        /// Connection string for the company database. GetConnectionParameters rebuilds the
        /// parameters from it on every call and never changes it.
        /// </summary>
        string _ConnStrBazaFirmowa;
        /// <summary>
        /// Null when not supplied, and also when the second constructor gets an empty configuration
        /// database name.
        /// </summary>
        string _ConnStrBazaKonfiguracyjna;
        /// <summary>
        /// Optional callback run by OnAfterSave. When it is null, OnAfterSave does nothing.
        /// </summary>
        Action _onAfterSave = null;
        /// <summary>
        /// Stores both connection strings exactly as given. Nothing is parsed or checked until
        /// GetConnectionParameters builds SimpleConnectionParameters from them.
        /// </summary>
        public SimpleDbHelper(string ConnStrBazaFirmowa, string ConnStrBazaKonfiguracyjna = null, Action onAfterSave = null)
        {
            _ConnStrBazaFirmowa = ConnStrBazaFirmowa;
            _ConnStrBazaKonfiguracyjna = ConnStrBazaKonfiguracyjna;
            _onAfterSave = onAfterSave;
        }

        /// <summary>
        /// Builds both connection strings from separate server, user, password and database values,
        /// using the same SimpleConnectionParameters instance.
        /// </summary>
        public SimpleDbHelper(string Server, string User
           , string Password, string Database
           , bool Integrated, Action onAfterSave = null, string dbKonfiguracyjna = "")
        {
            var p = new NORBEZA.SimpleConnectionParameters(Server, User, Password, Database, Integrated, dbKonfiguracyjna);
            // The second flag is false, so this string targets the company database named by
            // Database.
            _ConnStrBazaFirmowa = p.GetConnectionString(true, false);
            // The configuration string is derived only when a configuration database name is
            // given. Otherwise _ConnStrBazaKonfiguracyjna stays null.
            if (!String.IsNullOrEmpty(dbKonfiguracyjna))
            {
                _ConnStrBazaKonfiguracyjna = p.GetConnectionString(true, true);
            }
            _onAfterSave = onAfterSave;
        }
        /// <summary>
        /// Public and mutable. GetConnectionParameters reads it on every call, so a change affects
        /// the next connection string built and leaves the stored strings untouched.
        /// </summary>
        public string OverrideNazwaBazyFirmowej = null;

        /// <summary>
        /// Parses the stored strings into a new parameters object on each call. When the override
        /// is non-empty it replaces the company database name, so callers always get a fresh object
        /// with the override applied.
        /// </summary>
        public override BaseConnectionParameters GetConnectionParameters()
        {
            var ConnectionParameters = new NORBEZA.SimpleConnectionParameters(_ConnStrBazaFirmowa, _ConnStrBazaKonfiguracyjna);
            if (!String.IsNullOrEmpty(OverrideNazwaBazyFirmowej))
            {
                ConnectionParameters.Database = OverrideNazwaBazyFirmowej;
            }
            return ConnectionParameters;
        }
        /// <summary>
        /// Goes through GetConnectionParameters, so the database name override also applies to the
        /// strings returned here.
        /// </summary>
        public override string GetConnectionString(bool includeDatabase = true, bool useConfigDatabase = false)
        {
            return GetConnectionParameters().GetConnectionString(includeDatabase, useConfigDatabase);
        }

        /// <summary>
        /// The ?. operator makes this a no-op when no callback was passed to the constructor.
        /// </summary>
        public override void OnAfterSave()
        {
            _onAfterSave?.Invoke();
        }

        /// <summary>
        /// Returns an empty program name because this helper stores none.
        /// </summary>
        public override string GetProgramName()
        {
            return "";
        }

        // A simple helper runs no migrations: NotImplementedException is the opt-out RunMigrations expects.
        public override Dictionary<string, string> GetMigrations() => throw new NotImplementedException();
        public override bool? RunOtherMigrations(bool forced) => throw new NotImplementedException();
        public override int GetSavedDatabaseVersion() => throw new NotImplementedException();
        public override void SaveDatabaseVersion(int version) => throw new NotImplementedException();
    }

    namespace Helpers
    {
        /// <summary>
        /// Funkcje pomocnicze do wykonywania zapytań do bazy. Klasa bazowa/abstract.
        /// Obslugiwany provider: MySQL
        /// </summary>
        /// <remarks>
        /// Dodatkowe możliwości:
        /// - prefiksy tabel (generowanie nazw i prefiksów bazodanowych), do wykorzystania w zapytaniach generowanych z BO*Base, gdyby 
        /// chciały mieć prefiksy w różnyh bazach
        /// </remarks>
        public abstract class BaseMySqlHelper
        {
            /// <summary>
            /// A subclass supplies the parameters here. TablePrefix, IsValid, TestConnection and
            /// ColumnExists all read them through this method.
            /// </summary>
            public abstract BaseMySqlParameters GetConnectionParameters();
            /// <summary>
            /// Every public reader and Update call this with the default includeDatabase = true.
            /// Only GetDataBases and TestConnection pass false, to connect to the server without
            /// choosing a database.
            /// </summary>
            public abstract string GetConnectionString(bool includeDatabase = true);

            /// <summary> 
            /// Nazwy tabel muszą zaczynać się od tego prefiksu.
            /// Wartość "" oznacza brak prefiksu. 
            /// </summary>  
            public string TablePrefix
            {
                // Calls GetConnectionParameters on every read, so the value follows the current
                // parameters instead of a cached copy.
                get { return GetConnectionParameters().TablePrefix; }
            }

            public bool IsValid
            {
                // Validity is decided by the parameters object that GetConnectionParameters
                // returns on this read.
                get { return GetConnectionParameters().IsValid; }
            }


            /// <summary>
            /// Zwraca string z wartościami w polach w spf-ie jak w przykładzie:  Imie: Jan\r\nNazwisko: Kowalski\r\nWiek: 35
            /// Zakłada, że zapytanie wybiera tylko jeden rekord.
            /// </summary>
            public string GetDetails(string query, Dictionary<string, object> prams = null)
            {
                // Every failure returns "". That covers connection or query errors and the case
                // where GetTop1 finds no row, because GetTop1 then returns null and reading
                // r.Table throws inside this try.
                try
                {
                    var r = GetTop1(query, prams);
                    string result = string.Empty;
                    // The fields come in column order, one per line. For example, columns Imie and
                    // Wiek with values Jan and 35 give "Imie: Jan\r\nWiek: 35". A NULL value
                    // prints as an empty string after the colon.
                    for (int i = 0; i < r.Table.Columns.Count; i++)
                    {
                        string fieldname = r.Table.Columns[i].ColumnName;
                        string fieldvalue = r[i].ToString();
                        if (i > 0) result += "\r\n";
                        result += fieldname + ": " + fieldvalue;
                    }

                    return result;
                }
                catch
                {
                    return "";
                }
            }

            /// <summary>
            /// The checks run in a fixed order (server, user, then database when withDatabase is
            /// set), and the first missing value throws with its own message. After that, a real
            /// connection is opened and closed, and any driver exception reaches the caller
            /// unchanged.
            /// </summary>
            public void TestConnection(bool withDatabase = true, bool withConfigDB = false)
            {
                BaseMySqlParameters parameters;
                try
                {
                    parameters = GetConnectionParameters();
                }
                catch
                {
                    // If the subclass cannot produce parameters, they are parsed from its
                    // connection string instead. The second argument is passed as "" here.
                    parameters = new SimpleMySqlParameters(GetConnectionString(), "");
                }
                if (string.IsNullOrEmpty(parameters.Server))
                    throw new Exception("Nie wskazano nazwy serwera.");
                if (string.IsNullOrEmpty(parameters.UserName))
                    throw new Exception("Nie wskazano nazwy użytkownika.");
                if (withDatabase && string.IsNullOrEmpty(parameters.Database))
                    throw new Exception("Nie wskazano nazwy bazy danych.");
                // The connection string comes from the subclass again, not from the parameters
                // checked above. With withDatabase false, the server is reached without selecting
                // a database.
                using (var connHApp = new MySqlConnection(GetConnectionString(withDatabase)))
                {
                    connHApp.Open();
                    connHApp.Close();
                }
            }

            /// <summary>
            /// zwraca true jeśli połączenie jest prawidłowe
            /// false jeśli połaczenie jest nieprawidłowe
            /// </summary>
            public bool TestConnectionBool(bool withDatabase = true)
            {
                // Any exception from TestConnection, validation or driver, becomes false. The
                // reason is not kept.
                try
                {
                    TestConnection(withDatabase);
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            /// <summary>
            /// Służy do pobrania nazw baz danych.
            /// </summary>
            public List<string> GetDataBases()
            {
                // The check runs without a database, so a wrong or missing database name does not
                // stop the listing. An unreachable server gives an empty list, not an exception.
                if (!TestConnectionBool(false))
                {
                    return new List<string>();
                }

                Dictionary<string, object> prams = new Dictionary<string, object>()
                {
                    {"@typTabeli" , "BASE TABLE" }
                };
                // Only schemas that hold at least one table of type BASE TABLE are listed. A
                // schema that contains only views or nothing at all is left out, and DISTINCT
                // removes duplicate schema names.
                var q = "SELECT DISTINCT TABLE_SCHEMA FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_Type = @typTabeli";
                // The private overload is called with a connection string that has no database,
                // and it sorts the result by default.
                return GetStrings(q, GetConnectionString(false), prams);
            }

            /// <summary>
            /// Always returns a list. The private overload sorts it with the default string
            /// comparer, because sort is left at true.
            /// </summary>
            public List<string> GetStrings(string query, Dictionary<string, object> parameters = null, bool throwOnFail = false)
            {
                var connStr = GetConnectionString();
                return GetStrings(query, connStr, parameters, throwOnFail);
            }

            /// <summary>
            /// Clears the command's parameters and then adds one per dictionary entry. An entry
            /// whose value is null is skipped rather than bound as DBNull, so its placeholder stays
            /// unbound. The query methods below repeat this same loop inline.
            /// </summary>
            private void AddCommandParameters(ref MySqlCommand command, Dictionary<string, object> parameters)
            {
                command.Parameters.Clear();
                if (parameters == null)
                    return;
                foreach (var parameter in parameters)
                {
                    // Skipping null entries means that a parameter meant to be SQL NULL is not
                    // sent at all.
                    if (parameter.Value == null)
                    {
                        continue;
                    }
                    command.Parameters.AddWithValue(parameter.Key, parameter.Value);

                }
            }

            /// <summary>
            /// Read errors are swallowed unless throwOnFail is set. Rows read before a failure stay
            /// in the list and are still sorted and returned.
            /// </summary>
            private List<string> GetStrings(string query, string connStr, Dictionary<string, object> parameters = null, bool throwOnFail = false, bool sort = true)
            {
                List<string> liststr = new List<string>();

                try
                {
                    using (MySqlConnection connApp = new MySqlConnection(connStr))
                    {
                        connApp.Open();
                        using (MySqlCommand cmd = new MySqlCommand(query, connApp))
                        {
                            cmd.Parameters.Clear();

                            if (parameters != null)
                            {
                                foreach (var parameter in parameters)
                                {
                                    if (parameter.Value == null)
                                    {
                                        continue;
                                    }
                                    cmd.Parameters.AddWithValue(parameter.Key, parameter.Value);

                                }
                            }
                            using (MySqlDataReader reader = cmd.ExecuteReader())
                            {
                                // The loop reads the first column, so a query must
                                // return at least one column. Rows with NULL there are skipped.
                                while (reader.Read())
                                {
                                    if (reader[0] != DBNull.Value)
                                        liststr.Add(reader[0].ToString());
                                }
                            }
                        }
                        connApp.Close();
                    }
                }
                catch (Exception e)
                {
                    if (throwOnFail) throw e;
                }
                //UWAGA
                //poza try/catch żeby w sytuacji braku bazy nie zwracało null w wyniku, tylko pustą listę
                var result = liststr;

                // OrderBy uses the default string comparer and sorts the values, not the row order
                // from the query. An ORDER BY in the query is replaced by this order.
                if (sort)
                    result = result.OrderBy(o => o).ToList();


                return result;
            }

            /// <summary>
            /// Returns an empty dictionary, never null, when the query fails and throwOnFail is
            /// false.
            /// </summary>
            public Dictionary<int, string> GetDictionary(string query, Dictionary<string, object> parameters = null, bool throwOnFail = false)
            {
                var connStr = GetConnectionString();
                return GetDictionary(query, connStr, parameters, throwOnFail);
            }

            /// <summary>
            /// Uwaga b: pierwsza kolumna musi byc indeksem - inty rodzaju IDSpecyfikacji.
            /// </summary>
            private Dictionary<int, string> GetDictionary(string query, string connStr, Dictionary<string, object> parameters = null, bool throwOnFail = false)
            {
                // The first column must convert to int, and the second column gives the text. If a
                // key appears twice, Add throws, and without throwOnFail the pairs added so far
                // are returned. For example, rows (1,"A"),(1,"B") give {1:"A"}.
                Dictionary<int, string> dict = new Dictionary<int, string>();

                try
                {
                    using (MySqlConnection connApp = new MySqlConnection(connStr))
                    {
                        connApp.Open();
                        using (MySqlCommand cmd = new MySqlCommand(query, connApp))
                        {
                            cmd.Parameters.Clear();

                            if (parameters != null)
                            {
                                foreach (var parameter in parameters)
                                {
                                    if (parameter.Value == null)
                                    {
                                        continue;
                                    }
                                    cmd.Parameters.AddWithValue(parameter.Key, parameter.Value);

                                }
                            }
                            using (MySqlDataReader reader = cmd.ExecuteReader())
                            {
                                // Rows whose first column is NULL are skipped, as in GetStrings
                                // and GetIds.
                                while (reader.Read())
                                {
                                    if (reader[0] == DBNull.Value) continue;
                                    // Convert.ToInt32 throws on a value that is out of int range
                                    // or cannot be converted. The catch below handles it, so the
                                    // dictionary stays partial.
                                    int key = Convert.ToInt32(reader[0]);
                                    // The query must return a second column. A NULL there becomes
                                    // an empty string, because DBNull.ToString() returns "".
                                    string value = reader[1].ToString();
                                    dict.Add(key, value);
                                }
                            }
                        }
                        connApp.Close();
                    }
                }
                catch (Exception e)
                {
                    if (throwOnFail) throw e;
                }

                return dict;
            }

            /// <summary>
            /// The ids keep the row order the query returns, unlike GetStrings, which sorts.
            /// </summary>
            public List<int> GetIds(string query, Dictionary<string, object> parameters = null, bool throwOnFail = false)
            {
                var connStr = GetConnectionString();
                return GetIds(query, connStr, parameters, throwOnFail);
            }

            /// <summary>
            /// Rows with a NULL first column are skipped. A failure part way through returns the
            /// ids read so far unless throwOnFail is set.
            /// </summary>
            private List<int> GetIds(string query, string connStr, Dictionary<string, object> parameters = null, bool throwOnFail = false)
            {
                List<int> listInt = new List<int>();

                try
                {
                    using (MySqlConnection connApp = new MySqlConnection(connStr))
                    {
                        connApp.Open();
                        using (MySqlCommand cmd = new MySqlCommand(query, connApp))
                        {
                            cmd.Parameters.Clear();

                            if (parameters != null)
                            {
                                foreach (var parameter in parameters)
                                {
                                    if (parameter.Value == null)
                                    {
                                        continue;
                                    }
                                    cmd.Parameters.AddWithValue(parameter.Key, parameter.Value);

                                }
                            }
                            using (MySqlDataReader reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    if (reader[0] != DBNull.Value)
                                        listInt.Add(Convert.ToInt32(reader[0]));
                                }
                            }
                        }
                        connApp.Close();
                    }
                }
                catch (Exception e)
                {
                    if (throwOnFail) throw e;
                }

                return listInt;
            }

            /// <summary>
            /// throwOnNotFound makes a missing row or a NULL value throw "Not found". throwOnFail
            /// makes query and connection errors throw. Without either flag, the fixed fallback
            /// date built below is returned.
            /// </summary>
            public DateTime GetDateTime(string query, Dictionary<string, object> parameters = null, bool throwOnFail = false, bool throwOnNotFound = false)
            {
                var connStr = GetConnectionString();
                return GetDateTime(query, connStr, parameters, throwOnFail, throwOnNotFound);
            }

            private DateTime GetDateTime(string query, string connStr, Dictionary<string, object> parameters = null, bool throwOnFail = false, bool throwOnNotFound = false)
            {
                try
                {
                    using (MySqlConnection connApp = new MySqlConnection(connStr))
                    {
                        connApp.Open();
                        using (MySqlCommand cmd = new MySqlCommand(query, connApp))
                        {
                            cmd.Parameters.Clear();

                            if (parameters != null)
                            {
                                foreach (var parameter in parameters)
                                {
                                    if (parameter.Value == null)
                                    {
                                        continue;
                                    }
                                    cmd.Parameters.AddWithValue(parameter.Key, parameter.Value);

                                }
                            }
                            using (MySqlDataReader reader = cmd.ExecuteReader())
                            {
                                // Only the first column of the first row is read. Extra rows or
                                // columns are ignored.
                                if (reader.Read() && reader[0] != DBNull.Value)
                                {
                                    return Convert.ToDateTime(reader[0]);
                                }
                                else if (throwOnNotFound) throw new Exception("Not found");
                                else return new DateTime(2000, 1, 1);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // The "Not found" exception is thrown inside the try, so it also lands here.
                    // When throwOnFail is set, every error is rethrown.
                    if (throwOnFail) throw e;
                    // When only throwOnNotFound is set, the not-found case is rethrown and other
                    // errors are matched by message. Any error whose message is not exactly "Not
                    // found" falls through to the fallback date.
                    if (throwOnNotFound && e.Message == "Not found") throw e;
                    return new DateTime(2000, 1, 1);
                }
            }

            /// <summary>
            /// An empty string stands for no row, a NULL value, or a swallowed failure, so the
            /// caller cannot tell these apart.
            /// </summary>
            public string GetString(string query, Dictionary<string, object> parameters = null, bool throwOnFail = false, bool throwOnNotFound = false)
            {
                var connStr = GetConnectionString();
                return GetString(query, connStr, parameters, throwOnFail, throwOnNotFound);
            }

            /// <summary>
            /// The not-found exception is thrown inside the try. Without throwOnFail, the catch
            /// turns it into String.Empty, so throwOnNotFound changes the result only when
            /// throwOnFail is also set.
            /// </summary>
            private string GetString(string query, string connStr, Dictionary<string, object> parameters = null, bool throwOnFail = false, bool throwOnNotFound = false)
            {
                try
                {
                    using (MySqlConnection connApp = new MySqlConnection(connStr))
                    {
                        connApp.Open();

                        using (MySqlCommand cmd = new MySqlCommand(query, connApp))
                        {
                            cmd.Parameters.Clear();

                            if (parameters != null)
                            {
                                foreach (var parameter in parameters)
                                {
                                    if (parameter.Value == null)
                                    {
                                        continue;
                                    }
                                    cmd.Parameters.AddWithValue(parameter.Key, parameter.Value);

                                }
                            }
                            using (MySqlDataReader reader = cmd.ExecuteReader())
                            {
                                if (reader.Read())
                                {
                                    // A NULL in the first column is not checked here. It becomes
                                    // "" through DBNull.ToString().
                                    return reader[0].ToString();
                                }
                                else if (throwOnNotFound) throw new Exception("Not found");
                                else return String.Empty;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    if (throwOnFail) throw e;
                    return String.Empty;
                }
            }

            /// <summary>
            /// -1 stands for no row, a NULL value, or a swallowed failure.
            /// </summary>
            public int GetId(string query, Dictionary<string, object> parameters = null, bool throwOnFail = false)
            {
                var connStr = GetConnectionString();
                return GetId(query, connStr, parameters, throwOnFail);
            }

            /// <summary>
            /// Only the first column of the first row is used, converted with Convert.ToInt32. A
            /// non-numeric value or one out of int range throws, and the catch turns it into -1
            /// unless throwOnFail is set.
            /// </summary>
            private int GetId(string query, string connStr, Dictionary<string, object> parameters = null, bool throwOnFail = false)
            {
                try
                {
                    using (MySqlConnection connApp = new MySqlConnection(connStr))
                    {
                        connApp.Open();

                        using (MySqlCommand cmd = new MySqlCommand(query, connApp))
                        {
                            cmd.Parameters.Clear();

                            if (parameters != null)
                            {
                                foreach (var parameter in parameters)
                                {
                                    if (parameter.Value == null)
                                    {
                                        continue;
                                    }
                                    cmd.Parameters.AddWithValue(parameter.Key, parameter.Value);

                                }
                            }
                            using (MySqlDataReader reader = cmd.ExecuteReader())
                            {
                                // Both a missing row and a NULL value give the -1 in the else
                                // branch.
                                if (reader.Read() && reader[0] != DBNull.Value)
                                {
                                    return Convert.ToInt32(reader[0]);
                                }
                                else
                                {
                                    return -1;//uwaga - jedyny wyjątek od reguły że przygotowane dane wyjściowe w tablicach, dictionries itd "nigdy" nie zwracają null - tutaj nie ma jak zwrócić nulla, boby się powywalało w miejscach gdzie używamy tego id (dlatego jest to wartość domyślna, gdy np. brak danych
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    if (throwOnFail) throw e;
                    return -1;
                }
            }

            /// <summary>
            /// 0 stands for no row, a NULL value, or a swallowed failure, so a stored zero cannot
            /// be told apart from these cases.
            /// </summary>
            public decimal GetDecimal(string query, Dictionary<string, object> parameters = null, bool throwOnFail = false)
            {
                var connStr = GetConnectionString();
                return GetDecimal(query, connStr, parameters, throwOnFail);
            }

            /// <summary>
            /// The value is turned into text first and then parsed with the current culture. A
            /// second parse follows if the first one fails.
            /// </summary>
            private decimal GetDecimal(string query, string connStr, Dictionary<string, object> parameters = null, bool throwOnFail = false)
            {
                try
                {
                    using (MySqlConnection connApp = new MySqlConnection(connStr))
                    {
                        connApp.Open();
                        using (MySqlCommand cmd = new MySqlCommand(query, connApp))
                        {
                            cmd.Parameters.Clear();

                            if (parameters != null)
                            {
                                foreach (var parameter in parameters)
                                {
                                    if (parameter.Value == null)
                                    {
                                        continue;
                                    }
                                    cmd.Parameters.AddWithValue(parameter.Key, parameter.Value);

                                }
                            }
                            using (MySqlDataReader reader = cmd.ExecuteReader())
                            {
                                if (reader.Read() && reader[0] != DBNull.Value)
                                {
                                    // Going through ToString() makes the parse depend on how the
                                    // provider formats the value and on the current culture.
                                    var s = reader[0].ToString();
                                    try
                                    {
                                        return Convert.ToDecimal(s);
                                    }
                                    catch
                                    {
                                        // If the first parse fails, dots are swapped for commas
                                        // and parsed again. For example, "12.5" under a culture
                                        // that uses a comma separator fails first, then "12,5"
                                        // parses to 12.5. A second failure is handled by the outer
                                        // catch.
                                        return Convert.ToDecimal(s.Replace(".", ","));
                                    }
                                }
                                else
                                {
                                    return 0;
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    if (throwOnFail) throw e;
                    return 0;
                }
            }

            /// <summary>
            /// Returns an empty DataTable with no columns when the query fails and throwOnFail is
            /// false. The public overload takes the parameters before the connection string.
            /// </summary>
            public DataTable GetTable(string query, Dictionary<string, object> parameters = null, bool throwOnFail = false)
            {
                var connStr = GetConnectionString();
                return GetTable(query, parameters, connStr, throwOnFail);
            }

            private DataTable GetTable(string query, Dictionary<string, object> parameters, string connStr, bool throwOnFail = false)
            {
                DataTable dt = new DataTable();
                try
                {
                    using (MySqlConnection connApp = new MySqlConnection(connStr))
                    {
                        connApp.Open();
                        using (MySqlCommand cmd = new MySqlCommand(query, connApp))
                        {
                            // CommandTimeout is in seconds, so a query may run up to 300 seconds
                            // before the driver gives up.
                            cmd.CommandTimeout = 300;
                            cmd.Parameters.Clear();

                            if (parameters != null)
                            {
                                foreach (var parameter in parameters)
                                {
                                    if (parameter.Value == null)
                                    {
                                        continue;
                                    }
                                    cmd.Parameters.AddWithValue(parameter.Key, parameter.Value);

                                }
                            }
                            using (MySqlDataAdapter adapter = new MySqlDataAdapter(cmd))
                            {
                                // Fill creates the columns from the result set and loads every row
                                // into memory.
                                adapter.Fill(dt);
                            }
                        }
                        connApp.Close();
                    }
                }
                catch (Exception e)
                {
                    if (throwOnFail) throw e;
                }

                return dt;
            }

            /// <summary>
            /// Returns the first row, or null when there is no row or a failure is swallowed.
            /// GetDetails depends on the null case to produce "".
            /// </summary>
            public DataRow GetTop1(string query, Dictionary<string, object> parameters = null, bool throwOnFail = false)
            {
                var connStr = GetConnectionString();
                return GetTop1(query, parameters, connStr, throwOnFail);
            }

            /// <summary>
            /// The whole result is loaded through a DataTable, and only its first row is returned.
            /// A query that returns many rows still reads all of them.
            /// </summary>
            private DataRow GetTop1(string query, Dictionary<string, object> parameters, string connStr, bool throwOnFail = false)
            {
                DataTable dt = new DataTable();
                try
                {
                    using (MySqlConnection connApp = new MySqlConnection(connStr))
                    {
                        connApp.Open();
                        using (MySqlCommand cmd = new MySqlCommand(query, connApp))
                        {
                            cmd.CommandTimeout = 300;
                            cmd.Parameters.Clear();

                            if (parameters != null)
                            {
                                foreach (var parameter in parameters)
                                {
                                    if (parameter.Value == null)
                                    {
                                        continue;
                                    }
                                    cmd.Parameters.AddWithValue(parameter.Key, parameter.Value);

                                }
                            }
                            using (MySqlDataAdapter adapter = new MySqlDataAdapter(cmd))
                            {
                                adapter.Fill(dt);
                            }
                        }
                        connApp.Close();
                    }
                    // An empty result is turned into an exception whose message holds the query
                    // text. Without throwOnFail it is swallowed, and the null below is returned.
                    if (dt.Rows.Count == 0)
                    {
                        throw new Exception("Nie znaleziono rekordu.\r\n" + query);
                    }
                }
                catch (Exception e)
                {
                    if (throwOnFail) throw e;
                }

                // The row still belongs to dt, so the caller can read column names through its
                // Table property, as GetDetails does.
                return dt.Rows.Count > 0 ? dt.Rows[0] : null;
            }

            /// <summary>
            /// Wykonanie operacji insert, update lub delete
            /// </summary>
            public void Update(string query, Dictionary<string, object> parameters = null, bool configDatabase = false)
            {
                // Always uses the default connection string that includes the database. The
                // configDatabase argument is not passed on.
                var connStr = GetConnectionString();
                Update(query, connStr, parameters);
            }

            /// <summary>
            /// Wykonanie operacji insert, update lub delete
            /// </summary>
            private void Update(string query, string connStr, Dictionary<string, object> parameters = null)
            {
                // Unlike the readers, this method has no throwOnFail option. Every error is
                // rethrown as a new exception.
                try
                {
                    using (MySqlConnection connApp = new MySqlConnection(connStr))
                    {
                        connApp.Open();

                        using (MySqlCommand cmd = new MySqlCommand(query, connApp))
                        {
                            // The timeout is 5000 seconds, which allows long-running schema or
                            // data changes such as the ALTER TABLE in AddColumnIfNotExists.
                            cmd.CommandTimeout = 5000;
                            cmd.Parameters.Clear();

                            if (parameters != null)
                            {
                                foreach (var parameter in parameters)
                                {
                                    if (parameter.Value == null)
                                    {
                                        continue;
                                    }
                                    cmd.Parameters.AddWithValue(parameter.Key, parameter.Value);

                                }
                            }
                            cmd.ExecuteNonQuery();
                        }
                        connApp.Close();
                    }
                }
                catch (Exception e)
                {
                    // The message adds the query text and one "key = value" line per parameter.
                    // Null values appear with nothing after "=", even though they were not bound.
                    var debugInfo = "\r\n" + query;
                    if (parameters != null)
                    {
                        debugInfo = debugInfo + "\r\n" + string.Join("\r\n", parameters.Select(o => o.Key + " = " + (o.Value?.ToString()) ));
                    }
                    // The new exception carries only the message of the first error and does not
                    // keep it as an inner exception.
                    throw new Exception("Błąd wykonywania zapytania: " + e.Message +  debugInfo);
                }
            }

            /// <summary>
            /// Zwraca czy kolumna istnieje
            /// </summary>
            public bool ColumnExists(string column, string table)
            {
                // The check is limited to the database in the current parameters, so a column with
                // the same name in another schema does not count.
                BaseMySqlParameters prms = GetConnectionParameters();
                Dictionary<string, object> paramscollection = new Dictionary<string, object>()
                {
                    {"@kolumna", column },
                    {"@tabela", table },
                    {"@bazaDanych", prms.Database }
                };

                var query = @"
 SELECT 1 FROM information_schema.COLUMNS 
 WHERE TABLE_NAME = @tabela
 AND COLUMN_NAME = @kolumna
 AND TABLE_SCHEMA = @bazaDanych
";
                // SELECT 1 returns 1 when the column exists. GetId returns -1 when there is no row
                // and also when a failure is swallowed.
                var result = GetId(query, paramscollection);

                // A connection or query error therefore reads as "column does not exist".
                return result == 1;
            }

            /// <summary>
            ///  Dodaje kolumne do tabeli jeżeli nie istnieje.
            /// </summary>
            public bool AddColumnIfNotExists(string column, string columnOptions, string table)
            {
                // The check and the ALTER run on separate connections. A false from ColumnExists,
                // whether from a missing column or a failed check, leads to the ALTER.
                if (ColumnExists(column, table))
                    return false;

                // The table and column names are quoted. columnOptions is inserted as given, so it
                // must hold valid MySQL column syntax such as a type and its modifiers.
                var query = @"
ALTER TABLE " + QuoteIdentifier(table) + @"
ADD " + QuoteIdentifier(column) + " " + columnOptions + @"
";
                Update(query);
                return true;
            }

            private static string QuoteIdentifier(string identifier)
            {
                // The name is wrapped in backticks, and each backtick inside is doubled. For
                // example, my`tab becomes `my``tab`. Null becomes an empty quoted name.
                return "`" + (identifier ?? string.Empty).Replace("`", "``") + "`";
            }
        }
    }
}
