/*
 * Gives subclasses a shared layer for running SQL Server queries through Dapper and ADO.NET, while
 * each subclass supplies its connection parameters, connection strings, migration scripts and
 * stored schema version. Most public query methods first expand bracketed placeholder keys with
 * ReplaceQueryParameters and choose the main or configuration connection string. They then hand
 * off to a private overload that logs through LogQuery and runs the query with Dapper. When the
 * Dapper call fails, that overload retries through an ...Old method that reads with a SqlCommand
 * built by MakeCommand. Every call opens and disposes its own connection. RunMigrations applies
 * numbered scripts after the saved version and then records an update-history row through
 * OnAfterMigrate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Dapper;
using DbClient.Helpers;
using System.Linq;
using System.Data.Sql;
using System.Reflection;
using System.Security.Principal;
using DbClient.NORBEZA;

namespace DbClient
{
    /// <summary>
    /// Subclasses implement the abstract members. Every query method here funnels through them,
    /// mainly GetConnectionString(includeDatabase, useConfigDatabase), whose two flags are passed
    /// along unchanged.
    /// </summary>
    public abstract class BaseDbHelper
    {
        /// <summary>
        /// The log sink is static, so it is shared by every instance and every subclass. LogQuery
        /// writes to it only when it is set and LogujZapytania is true.
        /// </summary>
        public static Action<string> LogTrace;
        public static bool LogujZapytania;
        /// <summary>
        /// Only GetServersList assigns this field. Once it holds a list, later calls return that
        /// same list instead of enumerating the network again, even if the list is empty.
        /// </summary>
        private static List<string> _ListaSerwerow;

        public abstract BaseConnectionParameters GetConnectionParameters();
        public abstract string GetConnectionString(bool includeDatabase = true, bool useConfigDatabase = false);
        /// <summary>
        /// RunMigrations numbers the entries 1..Count in enumeration order and compares that number
        /// with the saved version. The order must therefore stay stable, and new scripts must go at
        /// the end. Inserting one earlier would shift the numbers, so an applied script would run
        /// again and a new one would be skipped.
        /// </summary>
        public abstract Dictionary<string, string> GetMigrations();
        /// <summary>
        /// A return of true makes RunMigrations call OnAfterMigrate. Null or false does not. If
        /// this throws NotImplementedException, RunMigrations ignores it.
        /// </summary>
        public abstract bool? RunOtherMigrations(bool forced);
        /// <summary>
        /// RunMigrations reads this value as the count of migration scripts already applied.
        /// SaveDatabaseVersion receives the 1-based index of each script right after that script
        /// succeeds.
        /// </summary>
        public abstract int GetSavedDatabaseVersion();
        public abstract void SaveDatabaseVersion(int version);
        public abstract void OnAfterSave();
        public abstract string GetProgramName();

        #region smallUtility

        /// <summary>
        /// Returns the DATA_TYPE of a character column, or "" when the column is absent or is not
        /// varchar or nvarchar, because the WHERE clause filters both cases out alike. The table
        /// argument must be "schema.table", for example "norbeza.Towary" gives schema norbeza and
        /// table Towary.
        /// </summary>
        public string GetColumnType(string table, string column)
        {
            // This split and the indexing below sit outside the try. A table name without a dot
            // therefore throws IndexOutOfRangeException to the caller instead of returning "".
            var schemaNameAndTableName = table.Split('.');
            var prams = new Dictionary<string, object>()
            {
                {"@schemaName", schemaNameAndTableName[0]},
                {"@tableName", schemaNameAndTableName[1]},
                {"@columnName", column},
            };
            var query = @"
SELECT * FROM INFORMATION_SCHEMA.COLUMNS
WHERE DATA_TYPE IN ('varchar', 'nvarchar')
AND TABLE_SCHEMA = @schemaName
AND TABLE_NAME = @tableName
AND COLUMN_NAME = @columnName
";
            try
            {
                // With throwOnFail true, an empty result raises the "not found" exception inside
                // GetTop1, and the catch below turns it into "".
                var colRow = GetTop1(query, prams, true);
                return colRow["DATA_TYPE"].ToString();
            }
            catch
            {
                return "";
            }
        }


        /// <summary>
        /// Reads the current length and nullability of a varchar or nvarchar column and builds an
        /// ALTER that turns it into NVARCHAR, keeping both properties. Returns "" when the column
        /// is missing or is not character-typed.
        /// </summary>
        public string BuildConvertToNVarcharQuery(string table, string column)
        {
            var schemaNameAndTableName = table.Split('.');
            var prams = new Dictionary<string, object>()
            {
                {"@schemaName", schemaNameAndTableName[0]},
                {"@tableName", schemaNameAndTableName[1]},
                {"@columnName", column},
            };
            var query = @"
SELECT * FROM INFORMATION_SCHEMA.COLUMNS
WHERE DATA_TYPE IN ('varchar', 'nvarchar')
AND TABLE_SCHEMA = @schemaName
AND TABLE_NAME = @tableName
AND COLUMN_NAME = @columnName
";
            try
            {
                var colRow = GetTop1(query, prams, true);
                // For varchar(max) columns, INFORMATION_SCHEMA reports -1. The overload below maps
                // that value to MAX.
                var length = Convert.ToInt32(colRow["CHARACTER_MAXIMUM_LENGTH"]);
                var nullable = colRow["IS_NULLABLE"].ToString() == "YES";
                return BuildConvertToNVarcharQuery(table, column, length, nullable);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Builds the ALTER text only and runs nothing. The table and column names are inserted
        /// verbatim into the statement.
        /// </summary>
        public string BuildConvertToNVarcharQuery(string table, string column, int length,
            bool nullable)
        {
            // NVARCHAR accepts at most 4000 as an explicit length, so larger lengths are capped.
            // For example, 8000 becomes NVARCHAR(4000). A length of 0 or less, such as the -1 used
            // for max columns, becomes NVARCHAR(MAX).
            if (length > 4000) length = 4000;
            var lengthString = length > 0 ? length.ToString() : "MAX";
            var nullableString = nullable ? "NULL" : "NOT NULL";
            var query = $@"
ALTER TABLE {table}
ALTER COLUMN {column} NVARCHAR({lengthString}) {nullableString}
";
            return query;
        }

        public string GetServerInfo()
        {
            // The third argument is throwOnFail, so connection or query errors reach the caller
            // instead of producing "".
            return GetString("SELECT @@VERSION", null, true);
        }

        /// <summary>
        /// Formats the first row as "Column: value" lines joined by CRLF. For example, Id=5 and
        /// Name=Abc give "Id: 5\r\nName: Abc". Any failure returns an empty string. With no rows,
        /// GetTop1 returns null, and reading row.Table throws inside the try, which also ends as an
        /// empty string.
        /// </summary>
        public string GetDetails(string query, Dictionary<string, object> parameters = null)
        {
            query = ReplaceQueryParameters(query, ref parameters);
            try
            {
                var row = GetTop1(query, parameters);
                var colCount = row.Table.Columns.Count;
                var allDetails = string.Empty;
                for (var i = 0; i < colCount; i++)
                {
                    var name = row.Table.Columns[i].ColumnName;
                    var val = row[i].ToString();
                    if (i > 0) allDetails += "\r\n";
                    allDetails += name + ": " + val;
                }

                return allDetails;
            }
            catch
            {
                // ignored
            }

            return string.Empty;
        }

        /// <summary>
        /// Rewrites a simple UPDATE statement as a SELECT of the same columns, table and WHERE
        /// clause, by scanning tokens split on single spaces. Assignments must be written with
        /// spaces around "=", as in "A = 1". A form like "A=1" breaks the three-token grouping used
        /// below.
        /// </summary>
        public string SelectFromUpdate(string updateQuery)
        {
            // Text with no UPDATE anywhere, in any letter case, gives an empty string without any
            // parsing.
            if (!updateQuery.ToUpper().Contains("UPDATE")) return string.Empty;
            var parts = updateQuery.Split(' ');
            var foundUpdate = false;
            var foundTableName = false;
            var foundSet = false;
            var foundWhere = false;
            var tableName = string.Empty;
            var innerString = false;
            var columnNames = new List<string>();
            var whereCondition = string.Empty;
            var threeWordCount = 0;
            // Trace: "UPDATE dbo.T SET A = 1, B = 'x y' WHERE Id = 5" yields table dbo.T and
            // columns A and B. The quoted value spans two tokens, 'x and y'. The WHERE part is
            // copied token by token with extra spaces.
            foreach (var part in parts)
            {
                if (part.ToUpper() == "UPDATE")
                {
                    foundUpdate = true;
                    continue;
                }

                if (!foundUpdate)
                    continue;
                // The first token after UPDATE is taken as the table name, whatever it is.
                if (foundUpdate && !foundTableName)
                {
                    tableName = part;
                    foundTableName = true;
                    continue;
                }

                if (part.ToUpper() == "SET")
                {
                    foundSet = true;
                    continue;
                }

                if (!foundSet)
                    continue;
                // Once WHERE is seen, foundWhere stays true, so every later token goes into the
                // condition, each padded with spaces on both sides.
                if (part.ToUpper() == "WHERE" || foundWhere)
                {
                    foundWhere = true;
                    whereCondition = whereCondition + " " + part + " ";
                    continue;
                }

                // Assignments are read in groups of three: column, "=", value. threeWordCount
                // returns to 0 only after a complete value, so a value spread over several tokens
                // keeps the count at 3 or above.
                if (!foundWhere)
                {
                    threeWordCount++;
                    if (threeWordCount == 1)
                    {
                        columnNames.Add(part);
                        continue;
                    }

                    if (threeWordCount == 2)
                        continue;
                    if (threeWordCount >= 3)
                    {
                        var value = part.TrimEnd(',');
                        var closesString = value.EndsWith("'");
                        // A token that opens a quote without closing it, or that is just a lone
                        // quote (length under 2), sets innerString. Later tokens are skipped until
                        // one ends with a quote. A trailing comma is stripped first, so "'y',"
                        // counts as closing.
                        if (!innerString && part.StartsWith("'"))
                            innerString = value.Length < 2 || !closesString;
                        else if (innerString)
                            innerString = !closesString;
                        if (innerString)
                            continue;
                        threeWordCount = 0;
                    }
                }
            }

            // Columns are joined with ", ". If no WHERE was found, whereCondition is empty and the
            // SELECT covers the whole table.
            return $"\r\nSELECT {string.Join(", ", columnNames)} FROM {tableName} {whereCondition}\r\n";
        }

        /// <summary>
        /// Returns the server's GETDATE() from the main database. If anything fails, including the
        /// connection or a NULL result, it returns the local machine clock instead.
        /// </summary>
        public DateTime GetCurrentDate()
        {
            try
            {
                return GetDateTime("SELECT GETDATE()", GetConnectionString(), throwOnFail: true, throwOnNotFound: true); // Jeżeli mamy zapytanie o datę to wykonujemy je na głównej bazie.
            }
            catch
            {
                return DateTime.Now;
            }
        }

        /// <summary>
        /// Checks the connection settings first, then proves they work by opening and closing real
        /// connections. Every failure is thrown to the caller. No value is returned.
        /// </summary>
        public void TestConnection(bool withDatabase = true, bool withConfigDB = false)
        {
            BaseConnectionParameters pars;
            try
            {
                // If the subclass cannot supply structured parameters, they are rebuilt from the
                // main and configuration connection strings through SimpleConnectionParameters.
                pars = GetConnectionParameters();
            }
            catch
            {
                pars = new SimpleConnectionParameters(GetConnectionString(), GetConnectionString(true, true));
            }

            if (string.IsNullOrEmpty(pars.Server)) throw new Exception("Nie wskazano nazwy serwera.");
            // A user name is required only when integrated security is off.
            if (!pars.IntegratedSecurity)
            {
                if (string.IsNullOrEmpty(pars.UserName)) throw new Exception("Nie wskazano nazwy użytkownika.");
            }

            if (withDatabase && string.IsNullOrEmpty(pars.Database))
                throw new Exception("Nie wskazano nazwy firmowej bazy danych.");
            if (withConfigDB && string.IsNullOrEmpty(pars.ConfDatabase))
                throw new Exception("Nie wskazano nazwy konfiguracyjnej bazy danych.");

            // The first connection goes to the server alone when withDatabase is false, so
            // server-level access can be tested without naming a database.
            using (var conn = new SqlConnection(GetConnectionString(withDatabase, false)))
            {
                conn.Open();
                conn.Close();
            }

            // The configuration database is opened only on request. TestConnectionBool never
            // requests it.
            if (withConfigDB)
            {
                using (var conn = new SqlConnection(GetConnectionString(true, true)))
                {
                    conn.Open();
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Matches the bare trigger name in sys.objects of the chosen database, without a schema.
        /// GetId returns -1 on any failure, so an error reads as false, the same as a missing
        /// trigger.
        /// </summary>
        public bool TriggerExists(string triggerName, bool useConfigDB = false)
        {
            var query = @"
IF EXISTS (SELECT * FROM sys.objects WHERE [name] = @triggerName AND [type] = 'TR')
BEGIN
    SELECT 1
END
ELSE
BEGIN
    SELECT 0
END
";
            var prams = new Dictionary<string, object>()
            {
                {"@triggerName", triggerName},
            };
            int result = GetId(query, GetConnectionString(true, useConfigDB), prams);
            return result == 1;
        }

        /// <summary>
        /// COL_LENGTH returns NULL both when the table is missing and when the column is missing,
        /// so both give false. tableName may be schema-qualified.
        /// </summary>
        public bool ColumnExists(string tableName, string columnName, bool useConfigDB = false)
        {
            var query = @"
IF COL_LENGTH(@tableName, @columnName) IS NOT NULL
BEGIN
    SELECT 1
END
ELSE
BEGIN
    SELECT 0
END
";
            var prams = new Dictionary<string, object>()
            {
                {"@tableName", tableName},
                {"@columnName", columnName},
            };
            int result = GetId(query, GetConnectionString(true, useConfigDB), prams);
            return result == 1;
        }

        /// <summary>
        /// OBJECT_ID with type 'U' matches user tables only, so a view of the same name gives
        /// false.
        /// </summary>
        public bool TableExists(string tableName, bool useConfigDB = false, string bazaFirmowa = "")
        {
            var tableNameAll = tableName;
            // bazaFirmowa is prefixed as a database name, giving for example "Firma.norbeza.Tabela"
            // for OBJECT_ID.
            if (!string.IsNullOrEmpty(bazaFirmowa)) tableNameAll = bazaFirmowa + "." + tableName;
            var query = @"
IF OBJECT_ID(@tableName, 'U') IS NOT NULL 
BEGIN
    SELECT 1
END
ELSE
BEGIN
    SELECT 0
END
";
            var prams = new Dictionary<string, object>()
            {
                {"@tableName", tableNameAll},
            };
            int result = GetId(query, GetConnectionString(true, useConfigDB), prams);
            return result == 1;
        }

        /// <summary>
        /// When the table does not exist, OBJECT_ID yields NULL and the count is 0. A failed query
        /// yields -1. Both give false.
        /// </summary>
        public bool IndexExists(string tableName, string indexName, bool useConfigDB = false)
        {
            var query = @"
SELECT COUNT(*) 
FROM sys.indexes 
WHERE name = @indexName 
AND object_id = OBJECT_ID(@tableName)
";
            var prams = new Dictionary<string, object>()
            {
                {"@indexName", indexName},
                {"@tableName", tableName},
            };
            var result = GetId(query, GetConnectionString(true, useConfigDB), prams);
            return result > 0;
        }

        /// <summary>
        /// The type list covers scalar, inline table-valued, multi-statement table-valued, CLR
        /// scalar and CLR table-valued functions.
        /// </summary>
        public bool FunctionExists(string functionName, bool useConfigDB = false)
        {
            var query = @"
IF EXISTS (
	SELECT *
    FROM   sys.objects
    WHERE  object_id = OBJECT_ID(@functionName)
    AND type IN ( N'FN', N'IF', N'TF', N'FS', N'FT' )
)
BEGIN
    SELECT 1
END
ELSE
BEGIN
    SELECT 0
END
";
            var prams = new Dictionary<string, object>()
            {
                {"@functionName", functionName},
            };
            int result = GetId(query, GetConnectionString(true, useConfigDB), prams);
            return result == 1;
        }

        /// <summary>
        /// Only type 'P', T-SQL procedures, is matched. CLR procedures have another type code and
        /// give false.
        /// </summary>
        public bool ProcedureExists(string procedureName, bool useConfigDB = false)
        {
            var query = @"
IF EXISTS (SELECT * FROM sys.objects WHERE type = 'P' AND OBJECT_ID = OBJECT_ID(@procedureName))
BEGIN
    SELECT 1
END
ELSE
BEGIN
    SELECT 0
END
";
            var prams = new Dictionary<string, object>()
            {
                {"@procedureName", procedureName},
            };
            int result = GetId(query, GetConnectionString(true, useConfigDB), prams);
            return result == 1;
        }

        /// <summary>
        /// Wraps TestConnection and turns any exception into false. Only withDatabase is passed
        /// through, so the configuration database is never checked here.
        /// </summary>
        public bool TestConnectionBool(bool withDatabase = true)
        {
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
        /// Lists every database on the server, system databases included, sorted by name.
        /// </summary>
        public List<string> GetDataBasesOld(bool throwExceptions = false)
        {
            // When exceptions are not wanted, the server connection is tested first, and an empty
            // list is returned if it fails. When they are wanted, this test is skipped and the
            // query's own error surfaces.
            if (!throwExceptions && !TestConnectionBool(false)) return new List<string>();
            var query = @"SELECT name FROM sys.databases";
            var connStr = GetConnectionString(false); // Listę baz danych może zwrócić tylko główna baza
            // throwOnFail is always true here. So even in the non-throwing mode, a failure after a
            // successful connection test reaches the caller.
            return GetStrings(query, connStr, throwOnFail: true);
        }

        public List<string> GetDataBases(bool useConfigDatabase = false, bool ograniczBazy = false, bool throwExceptions = false)
        {
            return GetDataBasesOld(throwExceptions);
        }

        /// <summary>
        /// Returns only databases that contain a user table named KonfigCDN. Any failure falls back
        /// to the plain list from GetDataBasesOld, which can be empty.
        /// </summary>
        public List<string> GetDataBasesKnf()
        {
            try
            {
                // The batch runs on a server-level connection. A cursor walks master..sysdatabases
                // and skips databases with any listed property set. For each remaining database,
                // dynamic SQL checks for KonfigCDN and adds its name to #Lista. The batch then
                // returns and drops #Lista.
                var sqlCode = @" 
            SET NOCOUNT ON CREATE TABLE #Lista (Nazwa VarChar(64)) DECLARE ListaBaz
            CURSOR LOCAL FAST_FORWARD FOR SELECT name FROM master..sysdatabases 
            WHERE ISNULL(DATABASEPROPERTY(name, N'IsNorbezaOnly'),0) = 0 AND ISNULL(DATABASEPROPERTY(name, N'IsReadOnly'),0) = 0 
            AND ISNULL(DATABASEPROPERTY(name, N'IsSingleUser'),0) = 0 AND ISNULL(DATABASEPROPERTY(name, N'IsDetached'),0) = 0 
            AND ISNULL(DATABASEPROPERTY(name, N'IsSuspect'),0) = 0 AND ISNULL(DATABASEPROPERTY(name, N'IsOffline'),0) = 0 
            AND ISNULL(DATABASEPROPERTY(name, N'IsInLoad'),0)  = 0 AND ISNULL(DATABASEPROPERTY(name, N'IsEmergencyMode'),0) = 0 
            AND ISNULL(DATABASEPROPERTY(name, N'IsInStandBy'),0) = 0 AND ISNULL(DATABASEPROPERTY(name, N'IsShutdown'),0)  = 0 
            AND ISNULL(DATABASEPROPERTY(name, N'IsInRecovery'),0) = 0 AND ISNULL(DATABASEPROPERTY(name, N'IsNotRecovered'),0) = 0 
            ORDER BY Name DECLARE @Nazwa VarChar(64) DECLARE @SqlStm NVarChar(256) OPEN ListaBaz WHILE 1=1 BEGIN FETCH NEXT FROM ListaBaz 
            INTO @Nazwa IF @@Fetch_Status <> 0 BREAK SET @SqlStm = 
            N'IF EXISTS (SELECT * FROM ['+@Nazwa+']..sysobjects WHERE name=''KonfigCDN'' AND xtype=''U'') INSERT INTO #Lista Values ('''+@Nazwa+''')'
            EXEC sp_executesql @SqlStm END SET NOCOUNT OFF SELECT Nazwa FROM #Lista DROP TABLE #Lista  ";
                // GetStrings already sorts the names. Distinct keeps that order while removing
                // repeats.
                return GetStrings(sqlCode, GetConnectionString(false), throwOnFail: true).Distinct().ToList();
            }
            catch
            {
                return GetDataBasesOld();
            }
        }

        /// <summary>
        /// Runs in two phases: numbered scripts from GetMigrations, then the subclass's
        /// RunOtherMigrations. Returns the number of numbered scripts executed in this call.
        /// </summary>
        public int RunMigrations(Action<string, int, int> OnProgress, Action<string> ShowMessage, Action<string> Log, 
            bool showMessage = false, bool forced = false)
        {
            var execCnt = 0;
            var idx = 0;
            bool? isMigratedOthers = false;

            //migracja baz danych
            try
            {
                var migrations = GetMigrations();
                var savedVersion = GetSavedDatabaseVersion();
                var message = "";

                // A database newer than the program stops everything. For example, a saved version
                // of 12 against 10 known scripts throws, and the exception is then wrapped by the
                // catch below.
                if (savedVersion > migrations.Count)
                    throw new Exception($@"
Wersja w bazie ({savedVersion}) jest wyższa niż wersja programu ({migrations.Count}).
Zainstaluj nową wersję programu.");

                foreach (var mig in migrations)
                {
                    idx++;
                    // Scripts up to the saved version are treated as applied. With 10 scripts and
                    // a saved version of 7, scripts 8, 9 and 10 run, and the method returns 3.
                    if (idx <= savedVersion)
                        continue;

                    Log?.Invoke($"Migracja bazy danych {idx}/{migrations.Count()} - {mig.Key}");
                    OnProgress?.Invoke("Migracja bazy danych: [" + mig.Key + "]", idx, migrations.Count);

                    message += $"Migracja bazy danych {idx}/{migrations.Count()} - {mig.Key}\r\n";
                    // The version is saved after each script succeeds, never before. If script 9
                    // fails, the stored version stays at 8 and the next call resumes at script 9.
                    Update(mig.Value);
                    SaveDatabaseVersion(idx);
                    execCnt += 1;
                }

                //pokaz wszystkie migracje od razu
                if (showMessage && !string.IsNullOrEmpty(message))
                {
                    ShowMessage?.Invoke("Zakończono migracje:\r\n" + message);
                }
            }
            catch (NotImplementedException) { }
            catch (Exception ex)
            {
                throw new Exception("Błąd wykonywania migracji: " + ex.Message);
            }

            //migracja pozostałych
            try
            {
                // forced is passed to the subclass unchanged. The nullable result decides,
                // together with execCnt, whether the history row is written.
                isMigratedOthers = RunOtherMigrations(forced);
            }
            catch (NotImplementedException) { }
            catch (Exception ex)
            {
                throw new Exception("Błąd wykonywania dodatkowych migracji: " + ex.Message);
            }

            // History is recorded only when a numbered script ran or RunOtherMigrations returned
            // true.
            if (execCnt > 0 || (isMigratedOthers.HasValue && isMigratedOthers.Value))
            {
                OnAfterMigrate();
            }

            return execCnt;
        }
        /// <summary>
        /// Appends an update-history row on the main database, creating
        /// norbeza.CtiHistoriaAktualizacjiProg first if it is absent.
        /// </summary>
        public void OnAfterMigrate()
        {
            if (!TableExists("norbeza.CtiHistoriaAktualizacjiProg"))
            {
                var query1 = @"
CREATE TABLE norbeza.CtiHistoriaAktualizacjiProg (
    HAP_ID INT NOT NULL IDENTITY,
    HAP_Program VARCHAR(500) NOT NULL,
    HAP_Data DATETIME NOT NULL,
    HAP_Wersja VARCHAR(1000) NOT NULL,
    HAP_Stanowisko VARCHAR(1000) NOT NULL
)";
                Update(query1);
            }

            var prams = new Dictionary<string, object>()
            {
                {"@program", GetProgramName()},
                {"@stanowisko", WindowsIdentity.GetCurrent().Name},
                {"@wersja", Assembly.GetEntryAssembly().GetName().Version.ToString()},
            };
            var query = @"
INSERT INTO norbeza.CtiHistoriaAktualizacjiProg
(HAP_Program, HAP_Data, HAP_Wersja, HAP_Stanowisko)
VALUES
(@program, GETDATE(), @wersja, @stanowisko);
";
            Update(query, prams);
        }

        /// <summary>
        /// Returns the first column of every row as strings, sorted by default. On failure it
        /// returns an empty list unless throwOnFail is set.
        /// </summary>
        public List<string> GetStrings(string query, Dictionary<string, object> parameters = null, 
            bool throwOnFail = false, bool configDatabase = false, bool sort = true)
        {
            query = ReplaceQueryParameters(query, ref parameters);
            var connStr = GetConnectionString(true, configDatabase);
            return GetStrings(query, connStr, parameters, throwOnFail, sort);
        }

        #endregion

        #region simpleExecute (nie wiem dlaczego public, ale nie chcę tego zmieniać ze względu na migracje itp.)

        public static string GetQueryToLog(string query, Dictionary<string, object> prams)
        {
            var queryDeclarations = "";
            if (prams != null && prams.Any())
            {
                queryDeclarations =
                    string.Join(
                        "\r\n",
                        prams
                            .OrderBy(o => o.Key)
                            .Select(o => "DECLARE " + o.Key + " " + MapParameterType(o.Value) + " = " +
                                         MapParameterValue(o.Value) + ";"));
            }

            return "\r\n\r\n" + queryDeclarations + "\r\n" + query + "\r\n\r\n";
        }

        /// <summary>
        /// Turns a parameter value into literal text for GetQueryToLog. A null value falls through
        /// to the last line and becomes two single quotes.
        /// </summary>
        private static string MapParameterValue(object value)
        {
            // Under a culture that uses a decimal comma, 12.5m prints as "12,5". The Replace turns
            // it back into 12.5 for the log.
            if (value is decimal)
                return value.ToString().Replace(",", ".");
            if (value is int || value is long)
                return value.ToString();
            // The year through second are written as arguments of a DATEFROMPARTS call.
            // Milliseconds are not included.
            if (value is DateTime)
            {
                var val = Convert.ToDateTime(value);
                return $"DATEFROMPARTS({val.Year}, {val.Month}, {val.Day}, {val.Hour}, {val.Minute}, {val.Second})";
            }

            return $"'{value}'";
        }

        /// <summary>
        /// Must keep the same branch order as MapParameterValue so that each DECLARE type matches
        /// its value. A long is reported as INT, and null or unknown types as VARCHAR(MAX).
        /// </summary>
        private static string MapParameterType(object value)
        {
            if (value is decimal)
                return "DECIMAL(15,4)";
            if (value is int || value is long)
                return "INT";
            if (value is DateTime)
                return "DATETIME";

            return "VARCHAR(MAX)";
        }

        /// <summary>
        /// Any exception from formatting or from the sink is swallowed, so logging cannot make a
        /// query fail.
        /// </summary>
        public static void LogQuery(string query, Dictionary<string, object> prams)
        {
            try
            {
                if (LogTrace == null || !LogujZapytania)
                    return;

                LogTrace("Wykonywanie zapytania SQL: \r\n" + GetQueryToLog(query, prams) + "\r\n");
            }
            catch
            {
                // ignored
            }
        }


        /// <summary>
        /// Dapper maps the first column of each row to string. If the query fails, the list stays
        /// empty, unless throwOnFail rethrows.
        /// </summary>
        private List<string> GetStrings(string query, string connStr, Dictionary<string, object> parameters = null,
            bool throwOnFail = false, bool sort = true)
        {
            query = ReplaceQueryParameters(query, ref parameters);
            LogQuery(query, parameters);
            List<string> outputs = new List<string>();
            try
            {
                var queryParameters = MakeParameters(parameters);
                using (IDbConnection db = new SqlConnection(connStr))
                {
                    outputs = db.Query<string>(query, queryParameters).ToList();
                }
            }
            catch
            {
                if (throwOnFail) throw;
            }

            List<string> lists;
            if (sort)
                lists = outputs.OrderBy(o => o).ToList();
            else
                lists = outputs;

            return lists;
        }

        /// <summary>
        /// Always uses the main database and has no catch, so errors reach the caller. Dapper's
        /// default buffered mode reads all rows before the using block disposes the connection.
        /// </summary>
        public IEnumerable<T> Query<T>(string query, Dictionary<string, object> parameters = null)
        {
            query = ReplaceQueryParameters(query, ref parameters);
            LogQuery(query, parameters);
            var queryParameters = MakeParameters(parameters);
            using (IDbConnection db = new SqlConnection(GetConnectionString()))
            {
                return db.Query<T>(query, queryParameters);
            }
        }

        /// <summary>
        /// Maps an int in column 0 to a string in column 1 for each row, on the main or
        /// configuration database.
        /// </summary>
        public Dictionary<int, string> GetDictionary(bool nowyTyp, string query, Dictionary<string, object> parameters = null,
            bool throwOnFail = false, bool configDatabase = false)
        {
            query = ReplaceQueryParameters(query, ref parameters);
            return GetDictionary(nowyTyp, query, GetConnectionString(true, configDatabase), parameters, throwOnFail);
        }

        private Dictionary<int, string> GetDictionary(bool nowyTyp, string query, string connStr, Dictionary<string, object> parameters = null,
            bool throwOnFail = false)
        {
            query = ReplaceQueryParameters(query, ref parameters);
            LogQuery(query, parameters);
            var newTyp = false;
            var outDict = new Dictionary<int, string>();
            try
            {
                if (!newTyp)
                {
                    using (SqlConnection conn = new SqlConnection(connStr))
                    {
                        conn.Open();
                        using (var cmd = MakeCommand(query, conn, parameters))
                        {
                            using (var reader = cmd.ExecuteReader())
                            {
                                // A row that fails to read is skipped without stopping the loop.
                                // This covers a NULL, a wrong type or a repeated id, since Add
                                // throws on duplicates. For example, rows (1,'A'), (1,'B') and
                                // (2,NULL) give {1:'A'}.
                                while (reader.Read())
                                {
                                    try
                                    {
                                        var id = reader.GetInt32(0);
                                        var val = reader.GetString(1);
                                        outDict.Add(id, val);
                                    }
                                    catch
                                    {
                                        // ignored
                                    }
                                }
                            }
                        }

                        conn.Close();
                    }
                }
            }
            catch
            {
                if (throwOnFail) throw;
            }

            return outDict;
        }

        /// <summary>
        /// Returns the first column of every row as int. On failure the list is empty, unless
        /// throwOnFail is set.
        /// </summary>
        public List<int> GetIds(string query, Dictionary<string, object> parameters = null,
            bool throwOnFail = false, bool configDatabase = false)
        {
            query = ReplaceQueryParameters(query, ref parameters);
            return GetIds(query, GetConnectionString(true, configDatabase), parameters, throwOnFail);
        }

        private List<int> GetIds(string query, string connStr, Dictionary<string, object> parameters = null, bool throwOnFail = false)
        {
            query = ReplaceQueryParameters(query, ref parameters);
            LogQuery(query, parameters);
            var ids = new List<int>();
            try
            {
                var queryParameters = MakeParameters(parameters);
                using (IDbConnection conn = new SqlConnection(connStr))
                {
                    ids = conn.Query<int>(query, queryParameters).ToList();
                }
            }
            catch
            {
                // If Dapper fails, a reader-based retry runs. If the retry also fails, the bare
                // throw rethrows the original Dapper exception, not the retry's.
                try
                {
                    return GetIdsOld(query, connStr, parameters);
                }
                catch
                {
                    // ignored
                }

                if (throwOnFail) throw;
            }

            return ids;
        }

        /// <summary>
        /// Uses strict GetInt32 on column 0. A NULL or non-int value throws, so no partial list is
        /// returned.
        /// </summary>
        private List<int> GetIdsOld(string query, string connStr, Dictionary<string, object> parameters)
        {
            query = ReplaceQueryParameters(query, ref parameters);
            var ids = new List<int>();
            using (SqlConnection conn = new SqlConnection(connStr))
            {
                conn.Open();
                using (var cmd = MakeCommand(query, conn, parameters))
                {
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            ids.Add(reader.GetInt32(0));
                        }
                    }
                }

                conn.Close();
            }

            return ids;
        }

        /// <summary>
        /// Returns 2000-01-01 when there is no row or the value is NULL, unless throwOnNotFound is
        /// set. A failed query behaves the same unless throwOnFail is set.
        /// </summary>
        public DateTime GetDateTime(string query, Dictionary<string, object> parameters = null,
            bool throwOnFail = false, bool configDatabase = false, bool throwOnNotFound = false)
        {
            query = ReplaceQueryParameters(query, ref parameters);
            return GetDateTime(query, GetConnectionString(true, configDatabase), parameters, throwOnFail, throwOnNotFound);
        }

        /// <summary>
        /// Like GetDateTime, but absence and failure give null instead of a fixed date.
        /// </summary>
        public DateTime? GetDateTime2(string query, Dictionary<string, object> parameters = null,
            bool throwOnFail = false, bool configDatabase = false)
        {
            query = ReplaceQueryParameters(query, ref parameters);
            return GetDateTime2(query, GetConnectionString(true, configDatabase), parameters, throwOnFail);
        }

        private DateTime? GetDateTime2(string query, string connStr, Dictionary<string, object> parameters = null,
            bool throwOnFail = false)
        {
            query = ReplaceQueryParameters(query, ref parameters);
            LogQuery(query, parameters);
            try
            {
                var queryParameters = MakeParameters(parameters);
                using (IDbConnection conn = new SqlConnection(connStr))
                {
                    // QueryFirst throws on an empty result, so no rows leads to the catch. There,
                    // GetDateTime2Old returns null for the empty result.
                    return conn.QueryFirst<DateTime?>(query, queryParameters);
                }
            }
            catch (Exception)
            {
                try
                {
                    return GetDateTime2Old(query, connStr, parameters);
                }
                catch
                {
                    // ignored
                }

                if (throwOnFail) throw;
                return null;
            }
        }

        /// <summary>
        /// Builds a command with a 300-second timeout. Bracketed keys are skipped because
        /// ReplaceQueryParameters has already put them into the query text.
        /// </summary>
        private SqlCommand MakeCommand(string query, SqlConnection conn, Dictionary<string, object> parameters)
        {
            var comm = new SqlCommand(query, conn);
            comm.CommandTimeout = 300;
            comm.Parameters.Clear();
            if (parameters != null)
            {
                foreach (var par in parameters)
                {
                    if (par.Key.StartsWith("[") && par.Key.EndsWith("]"))
                    {
                    } 
                    else if (par.Value == null) comm.Parameters.AddWithValue(par.Key, DBNull.Value);
                    else if (par.Value is string)
                    {
                        var sqlPar = new SqlParameter(par.Key, SqlDbType.NVarChar);
                        sqlPar.Value = par.Value;
                        comm.Parameters.Add(sqlPar);
                    }
                    else
                        comm.Parameters.AddWithValue(par.Key, par.Value);
                }
            }

            return comm;
        }

        /// <summary>
        /// Reads the first column of the first row. No rows or NULL gives null. A non-date column
        /// throws InvalidCastException to the caller.
        /// </summary>
        private DateTime? GetDateTime2Old(string query, string connStr, Dictionary<string, object> parameters)
        {
            query = ReplaceQueryParameters(query, ref parameters);
            using (SqlConnection conn = new SqlConnection(connStr))
            {
                conn.Open();
                using (var cmd = MakeCommand(query, conn, parameters))
                {
                    using (var reader = cmd.ExecuteReader())
                    {
                        if (reader.Read() && !reader.IsDBNull(0))
                        {
                            return reader.GetDateTime(0);
                        }

                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the first column of the first row as text. No rows or NULL gives an empty string.
        /// </summary>
        private string GetStringOld(string query, string connStr, Dictionary<string, object> parameters)
        {
            query = ReplaceQueryParameters(query, ref parameters);
            using (SqlConnection conn = new SqlConnection(connStr))
            {
                conn.Open();
                using (var cmd = MakeCommand(query, conn, parameters))
                {
                    using (var reader = cmd.ExecuteReader())
                    {
                        if (reader.Read() && !reader.IsDBNull(0))
                        {
                            try
                            {
                                return reader.GetString(0);
                            }
                            catch
                            {
                                // GetString works only on character columns, so other types are
                                // turned into text here. For example, an int 42 becomes "42".
                                return reader[0].ToString();
                            }
                        }

                        return string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Shared body of GetDateTime. The date 2000-01-01 is the fallback whenever no value is
        /// produced and no exception is requested.
        /// </summary>
        private DateTime GetDateTime(string query, string connStr, Dictionary<string, object> parameters = null,
            bool throwOnFail = false, bool throwOnNotFound = false)
        {
            query = ReplaceQueryParameters(query, ref parameters);
            LogQuery(query, parameters);
            try
            {
                var queryParameters = MakeParameters(parameters);
                using (IDbConnection conn = new SqlConnection(connStr))
                {
                    var dbOut = conn.Query<DateTime?>(query, queryParameters);
                    if (dbOut == null || !dbOut.Any())
                    {
                        if (throwOnNotFound) throw new KeyNotFoundException("Not found");
                        return new DateTime(2000, 1, 1);
                    }

                    var val = dbOut.First();
                    if (!val.HasValue)
                    {
                        if (throwOnNotFound) throw new KeyNotFoundException("Not found");
                        return new DateTime(2000, 1, 1);
                    }

                    return val.Value;
                }
            }
            catch (KeyNotFoundException)
            {
                throw;
            }
            catch
            {
                try
                {
                    // If the fallback finds no value, .Value throws InvalidOperationException. The
                    // inner catch absorbs it, and then throwOnFail decides between rethrowing the
                    // original error and returning 2000-01-01.
                    return GetDateTime2Old(query, connStr, parameters).Value;
                }
                catch
                {
                    // ignored
                }

                if (throwOnFail) throw;
                return new DateTime(2000, 1, 1);
            }
        }

        /// <summary>
        /// Returns the first column of the first row as a string. Logging happens here once,
        /// because the private overload does not log.
        /// </summary>
        public string GetString(string query, Dictionary<string, object> parameters = null,
            bool throwOnFail = false, bool configDatabase = false, bool throwOnNotFound = false, bool useOldMethod = false)
        {
            query = ReplaceQueryParameters(query, ref parameters);
            LogQuery(query, parameters);
            var connStr = GetConnectionString(true, configDatabase);
            // With useOldMethod, the reader path runs first. If it throws, control falls through
            // to the Dapper path, which can itself retry the reader path.
            if (useOldMethod)
            {
                try
                {
                    return GetStringOld(query, connStr, parameters);
                }
                catch
                {
                    // ignored
                }
            }

            return GetString(query, connStr, parameters, throwOnFail, throwOnNotFound);
        }
        /// <summary>
        /// Fills norbeza.{nazwa} with the given ids and returns a SELECT over it, for use as a
        /// subquery in later queries.
        /// </summary>
        public string MakeTempTableForSelect(string nazwa, List<int> ids)
        {
            // The table is a permanent table in norbeza, not a #temp table. It is shared by every
            // connection that uses the same name, so concurrent callers overwrite each other's
            // ids.
            nazwa = "norbeza." + nazwa;
            try
            {
                // A failure here is ignored so that a table left over from an earlier call is
                // reused.
                Update($@"
CREATE TABLE {nazwa} (
    ID INT NOT NULL
)
");
            }
            catch
            {
                // ignored
            }

            // When TRUNCATE is refused, the rows are removed with DELETE instead. If DELETE also
            // fails, Update's exception reaches the caller.
            try
            {
                Update($@"TRUNCATE TABLE {nazwa}");
            }
            catch
            {
                Update($@"DELETE FROM {nazwa}");
            }

            var cnt = 0;
            var idsAll = new List<int>();
            // Ids are sent in batches of 1000, the most rows one INSERT ... VALUES list accepts.
            // For example, 2500 ids give batches of 1000, 1000 and 500. An empty list leaves the
            // table empty.
            foreach (var id in ids)
            {
                cnt++;
                idsAll.Add(id);
                if (cnt % 1000 == 0)
                {
                    InsertInto(nazwa, idsAll);
                    idsAll = new List<int>();
                    cnt = 0;
                }
            }

            if (idsAll.Count > 0)
            {
                InsertInto(nazwa, idsAll);
            }

            return $@"SELECT ID FROM {nazwa}";
        }

        /// <summary>
        /// Builds a single statement such as "INSERT INTO norbeza.X VALUES (1),(2),(3);". The
        /// callers keep each batch at 1000 rows or fewer.
        /// </summary>
        private void InsertInto(string nazwaTabeli, List<int> ids)
        {
            var insert = $"\r\nINSERT INTO {nazwaTabeli} VALUES\r\n";
            insert += string.Join(",", ids.Select(o => $"({o})"));
            insert += ";";
            Update(insert);
        }
        /// <summary>
        /// Converts the dictionary into Dapper parameters, skipping bracketed placeholder keys. A
        /// null dictionary gives an empty set.
        /// </summary>
        public static DynamicParameters MakeParameters(Dictionary<string, object> parameters)
        {
            var param = new DynamicParameters();
            if (parameters == null) return param;
            foreach (var par in parameters)
            {
                if (par.Key.StartsWith("[") && par.Key.EndsWith("]"))
                {
                } 
                else if (par.Value == DBNull.Value) param.Add(par.Key, null);
                else if (par.Value is string) param.Add(par.Key, par.Value, DbType.String);
                else param.Add(par.Key, par.Value);
            }

            return param;
        }

        /// <summary>
        /// Shared body of GetString. No row or a NULL value gives an empty string, unless
        /// throwOnNotFound is set.
        /// </summary>
        private string GetString(string query, string connStr, Dictionary<string, object> parameters = null,
                bool throwOnFail = false, bool throwOnNotFound = false)
        {
            query = ReplaceQueryParameters(query, ref parameters);
            try
            {
                var queryParameters = MakeParameters(parameters);

                using (IDbConnection conn = new SqlConnection(connStr))
                {
                    var strings = conn.Query<string>(query, queryParameters);
                    if (!strings.Any())
                    {
                        if (throwOnNotFound) throw new KeyNotFoundException("Not found");
                        return string.Empty;
                    }

                    var val = strings.First();
                    if (val == null)
                    {
                        if (throwOnNotFound) throw new KeyNotFoundException("Not found");
                        return string.Empty;
                    }

                    return val;
                }
            }
            catch (KeyNotFoundException)
            {
                throw;
            }
            catch (Exception)
            {
                // Non-string columns can fail in Dapper's string mapping. The reader fallback
                // converts them with ToString.
                try
                {
                    return GetStringOld(query, connStr, parameters);
                }
                catch (Exception)
                {
                   // ignored
                }

                if (throwOnFail) throw;
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the first column of the first row as int. The value -1 stands for no row, NULL
        /// and failure alike, so callers cannot tell a real -1 apart.
        /// </summary>
        public int GetId(string query, Dictionary<string, object> parameters = null,
            bool throwOnFail = false, bool configDatabase = false)
        {
            query = ReplaceQueryParameters(query, ref parameters);
            return GetId(query, GetConnectionString(true, configDatabase), parameters, throwOnFail);
        }

        /// <summary>
        /// Same lookup as GetId, but absence and failure give null instead of -1.
        /// </summary>
        public int? GetId2(string query, Dictionary<string, object> parameters = null,
            bool throwOnFail = false, bool configDatabase = false)
        {
            query = ReplaceQueryParameters(query, ref parameters);
            return GetId2(query, GetConnectionString(true, configDatabase), parameters, throwOnFail);
        }

        private int GetId(string query, string connStr, Dictionary<string, object> parameters = null, bool throwOnFail = false)
        {
            query = ReplaceQueryParameters(query, ref parameters);
            LogQuery(query, parameters);
            try
            {
                var queryParameters = MakeParameters(parameters);
                using (IDbConnection conn = new SqlConnection(connStr))
                {
                    var ids = conn.Query<int?>(query, queryParameters);
                    if (ids == null || !ids.Any()) return -1;
                    var val = ids.First();
                    if (!val.HasValue) return -1;
                    return val.Value;
                }
            }
            catch (Exception)
            {
                try
                {
                    // If the fallback finds no value, .Value throws. The empty catch absorbs it,
                    // and execution moves on to throwOnFail.
                    var id = GetId2Old(query, connStr, parameters);
                    return id.Value;
                }
                catch
                {
                    // ignored
                }

                if (throwOnFail) throw;
                return -1;
            }
        }

        /// <summary>
        /// Reader-based single int lookup. No row or NULL gives null.
        /// </summary>
        private int? GetId2Old(string query, string connStr, Dictionary<string, object> parameters)
        {
            query = ReplaceQueryParameters(query, ref parameters);
            using (SqlConnection conn = new SqlConnection(connStr))
            {
                conn.Open();
                using (var cmd = MakeCommand(query, conn, parameters))
                {
                    using (var reader = cmd.ExecuteReader())
                    {
                        if (reader.Read() && !reader.IsDBNull(0))
                        {
                            try
                            {
                                return reader.GetInt32(0);
                            }
                            catch
                            {
                                // A character column is parsed under the current culture after
                                // swapping "." for ",". With a decimal comma, "12.7" becomes 12.7.
                                // Convert.ToInt32 then rounds to the nearest integer, giving 13.
                                var str = reader.GetString(0);
                                var dec = Convert.ToDecimal(str.Replace(".", ","));
                                return Convert.ToInt32(dec);
                            }
                        }

                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Shared body of GetId2. Returns null both when there is no row and when the first value
        /// is NULL.
        /// </summary>
        private int? GetId2(string query, string connStr, Dictionary<string, object> parameters = null, bool throwOnFail = false)
        {
            query = ReplaceQueryParameters(query, ref parameters);
            LogQuery(query, parameters);
            try
            {
                var queryParameters = MakeParameters(parameters);
                using (IDbConnection conn = new SqlConnection(connStr))
                {
                    var ids = conn.Query<int?>(query, queryParameters);
                    if (ids == null || !ids.Any()) return null;
                    return ids.First();
                }
            }
            catch (Exception ex)
            {
                try
                {
                    return GetId2Old(query, connStr, parameters);
                }
                catch
                {
                    // ignored
                }

                // Rethrows the Dapper exception captured in ex, not the fallback's exception.
                if (throwOnFail) throw ex;
                return null;
            }
        }

        /// <summary>
        /// Keys wrapped in square brackets are not SQL parameters but text placeholders: every
        /// occurrence of the key in the query is replaced with the value's ToString(). For example
        /// {"[tabela]", "norbeza.Towary"} turns "SELECT * FROM [tabela]" into "SELECT * FROM
        /// norbeza.Towary". A null value for such a key throws. The replaced text is not escaped.
        /// </summary>
        public string ReplaceQueryParameters(string query, ref Dictionary<string, object> parameters)
        {
            // The dictionary is read but not changed. Every overload calls this again, and each
            // later pass finds nothing left to replace, unless a substituted value itself contains
            // a bracketed key.
            if (parameters == null) return query;

            foreach (var par in parameters)
            {
                // Keys are applied in dictionary order with plain text Replace. If one key's value
                // contains another key, the result depends on that order.
                if (par.Key.StartsWith("[") && par.Key.EndsWith("]"))
                {
                    query = query.Replace(par.Key, par.Value.ToString());
                }
            }
            
            return query;
        }

        /// <summary>
        /// Returns the first column of the first row as decimal. No row, NULL and failure all give
        /// 0, unless throwOnFail is set.
        /// </summary>
        public decimal GetDecimal(string query, Dictionary<string, object> parameters = null,
            bool throwOnFail = false, bool configDatabase = false)
        {
            query = ReplaceQueryParameters(query, ref parameters);
            return GetDecimal(query, GetConnectionString(true, configDatabase), parameters, throwOnFail);
        }

        /// <summary>
        /// Same lookup as GetDecimal, but absence and failure give null.
        /// </summary>
        public decimal? GetDecimal2(string query, Dictionary<string, object> parameters = null,
            bool throwOnFail = false, bool configDatabase = false)
        {
            query = ReplaceQueryParameters(query, ref parameters);
            return GetDecimal2(query, GetConnectionString(true, configDatabase), parameters, throwOnFail);
        }

        private decimal GetDecimal(string query, string connStr, Dictionary<string, object> parameters = null, 
            bool throwOnFail = false)
        {
            query = ReplaceQueryParameters(query, ref parameters);
            LogQuery(query, parameters);
            try
            {
                var queryParameters = MakeParameters(parameters);
                using (IDbConnection conn = new SqlConnection(connStr))
                {
                    try
                    {
                        var decs = conn.Query<decimal?>(query, queryParameters);
                        if (decs == null || !decs.Any()) return 0;
                        var val = decs.First();
                        if (!val.HasValue) return 0;
                        return val.Value;
                    }
                    catch
                    {
                        // When the column cannot map to decimal, it is read as text and parsed
                        // after swapping "." for ",". For example, "3.5" becomes "3,5", which
                        // parses as 3.5 under a culture with a decimal comma.
                        var strs = conn.Query<string>(query, queryParameters);
                        if (strs == null || !strs.Any()) return 0;
                        var str = strs.First();
                        if (string.IsNullOrEmpty(str)) return 0;
                        return Convert.ToDecimal(str.Replace(".", ","));
                    }
                }
            }
            catch
            {
                try
                {
                    return GetDecimalOld(query, connStr, parameters);
                }
                catch
                {
                    // ignored
                }

                if (throwOnFail) throw;
                return 0;
            }
        }

        private decimal? GetDecimal2(string query, string connStr, Dictionary<string, object> parameters = null,
            bool throwOnFail = false)
        {
            query = ReplaceQueryParameters(query, ref parameters);
            LogQuery(query, parameters);
            try
            {
                var queryParameters = MakeParameters(parameters);
                using (IDbConnection conn = new SqlConnection(connStr))
                {
                    try
                    {
                        var decs = conn.Query<decimal?>(query, queryParameters);
                        if (decs == null || !decs.Any()) return null;
                        var val = decs.First();
                        if (!val.HasValue)
                            return null;
                        return val.Value;
                    }
                    catch
                    {
                        var strs = conn.Query<string>(query, queryParameters);
                        if (strs == null || !strs.Any()) return null;
                        var str = strs.First();
                        if (string.IsNullOrEmpty(str)) return null;
                        return Convert.ToDecimal(str.Replace(".", ","));
                    }
                }
            }
            catch 
            {
                try
                {
                    return GetDecimal2Old(query, connStr, parameters);
                }
                catch
                {
                    // ignored
                }

                if (throwOnFail) throw;
                return null;
            }
        }

        /// <summary>
        /// Reader-based nullable decimal lookup. A value that is neither decimal nor a character
        /// type throws to the caller.
        /// </summary>
        private decimal? GetDecimal2Old(string query, string connStr, Dictionary<string, object> parameters)
        {
            query = ReplaceQueryParameters(query, ref parameters);
            using (SqlConnection conn = new SqlConnection(connStr))
            {
                conn.Open();
                using (var cmd = MakeCommand(query, conn, parameters))
                {
                    using (var reader = cmd.ExecuteReader())
                    {
                        if (reader.Read() && !reader.IsDBNull(0))
                        {
                            try
                            {
                                return reader.GetDecimal(0);
                            }
                            catch
                            {
                                var str = reader.GetString(0);
                                return Convert.ToDecimal(str.Replace(".", ","));
                            }
                        }

                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Same as GetDecimal2Old, except that no row or NULL gives 0.
        /// </summary>
        private decimal GetDecimalOld(string query, string connStr, Dictionary<string, object> parameters)
        {
            query = ReplaceQueryParameters(query, ref parameters);
            using (SqlConnection conn = new SqlConnection(connStr))
            {
                conn.Open();
                using (var cmd = MakeCommand(query, conn, parameters))
                {
                    using (var reader = cmd.ExecuteReader())
                    {
                        if (reader.Read() && !reader.IsDBNull(0))
                        {
                            try
                            {
                                return reader.GetDecimal(0);
                            }
                            catch
                            {
                                var str = reader.GetString(0);
                                return Convert.ToDecimal(str.Replace(".", ","));
                            }
                        }

                        return 0;
                    }
                }
            }
        }

        /// <summary>
        /// Loads the whole result into a DataTable on the main or configuration database.
        /// </summary>
        public DataTable GetTable(string query, Dictionary<string, object> parameters = null,
            bool throwOnFail = false, bool configDatabase = false)
        {
            query = ReplaceQueryParameters(query, ref parameters);
            return GetTable(query, parameters, GetConnectionString(true, configDatabase), throwOnFail);
        }

        private DataTable GetTable(string query, Dictionary<string, object> parameters, string connStr,
            bool throwOnFail = false)
        {
            query = ReplaceQueryParameters(query, ref parameters);
            LogQuery(query, parameters);
            var dataTable = new DataTable();
            try
            {
                using (var conn = new SqlConnection(connStr))
                {
                    conn.Open();
                    using (var comm = MakeCommand(query, conn, parameters))
                    {
                        using (var dataAdapter = new SqlDataAdapter(comm))
                        {
                            dataAdapter.Fill(dataTable);
                        }
                    }

                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                // Without throwOnFail, the table is returned as it stands after the error, which
                // is normally empty.
                if (throwOnFail) throw ex;
            }

            return dataTable;
        }

        /// <summary>
        /// Returns the first row, or null when there are no rows or the query fails without
        /// throwOnFail. The row keeps a link to its DataTable, so callers can read column names
        /// through row.Table.
        /// </summary>
        public DataRow GetTop1(string query, Dictionary<string, object> parameters = null,
            bool throwOnFail = false, bool configDatabase = false)
        {
            query = ReplaceQueryParameters(query, ref parameters);
            return GetTop1(query, parameters, GetConnectionString(true, configDatabase), throwOnFail);
        }

        private DataRow GetTop1(string query, Dictionary<string, object> parameters, string connStr,
            bool throwOnFail = false)
        {
            query = ReplaceQueryParameters(query, ref parameters);
            LogQuery(query, parameters);
            var dataTable = new DataTable();
            try
            {
                using (var conn = new SqlConnection(connStr))
                {
                    conn.Open();
                    using (var comm = MakeCommand(query, conn, parameters))
                    {
                        using (var dataAdapter = new SqlDataAdapter(comm))
                        {
                            dataAdapter.Fill(dataTable);
                        }
                    }

                    conn.Close();
                }

                // An empty result is treated as an error. With throwOnFail false the exception is
                // swallowed and null is returned.
                if (dataTable.Rows.Count == 0) throw new Exception("Nie znaleziono rekordu.\r\n" + GetQueryToLog(query, parameters));
            }
            catch (Exception ex)
            {
                if (throwOnFail) throw ex;
            }

            return dataTable.Rows.Count > 0 ? dataTable.Rows[0] : null;
        }

        /// <summary>
        /// Runs a non-query statement and returns ExecuteNonQuery's affected-row count. DDL such as
        /// CREATE TABLE returns -1.
        /// </summary>
        public int Update(string query, Dictionary<string, object> parameters = null, 
            bool configDatabase = false)
        {
            query = ReplaceQueryParameters(query, ref parameters);
            return Update(query, GetConnectionString(true, configDatabase), parameters);
        }

        private int Update(string query, string connStr, Dictionary<string, object> parameters = null)
        {
            query = ReplaceQueryParameters(query, ref parameters);
            LogQuery(query, parameters);
            // This path has no throwOnFail. Every failure is rethrown with the query text and the
            // parameter values appended to the message.
            try
            {
                using (SqlConnection conn = new SqlConnection(connStr))
                {
                    conn.Open();
                    using (var cmd = MakeCommand(query, conn, parameters))
                    {
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                var addInfo = "\r\n" + query;
                if (parameters != null)
                {
                    addInfo += string.Join("\r\n",
                        parameters.Select(o => o.Key + " = " + o.Value?.ToString()));
                }

                throw new Exception("Błąd wykonywania zapytania: " + ex.Message + addInfo);
            }
        }

        /// <summary>
        /// Builds the UPDATE through QueryBuilder.BuildUpdateQuery and runs it through Update, so
        /// failures always throw.
        /// </summary>
        public void UpdateRow(string table, Dictionary<string, string> fieldsAndValues, string filter,
            Dictionary<string, object> parameters = null, bool configDatabase = false)
        {
            UpdateRow(table, fieldsAndValues, filter, GetConnectionString(true, configDatabase), parameters);
        }

        /// <summary>
        /// Upserts one row. filter goes right after the table name in the generated SQL, so it must
        /// carry its own WHERE keyword or be empty.
        /// </summary>
        public int InsertOrUpdateRow(string table, string idField, Dictionary<string, string> fieldsAndValues, string filter,
            Dictionary<string, object> parameters = null, bool configDatabase = false)
        {
            // Without an id column, the existence check and the update or insert run as one batch,
            // and the result is always 0.
            if (string.IsNullOrEmpty(idField))
            {
                var queryInsertOrUpdate = $@"
IF EXISTS (
    SELECT * FROM
    {table}
    {filter}
)
BEGIN
    {QueryBuilder.BuildUpdateQuery(table, fieldsAndValues, filter)}
END
ELSE
BEGIN
    {QueryBuilder.BuildInsertQuery(table, fieldsAndValues, false, false)}
END
";
                Update(queryInsertOrUpdate, parameters, configDatabase);
                return 0;
            }
            else
            {
                var query = $@"
SELECT TOP 1 {idField}
FROM {table}
{filter}
";
                // With an id column, the first matching id decides the branch. The id is -1 when
                // nothing matches or the lookup fails, so any id of 0 or less leads to an insert.
                var id = GetId(query, parameters, configDatabase: configDatabase);
                if (id > 0)
                {
                    UpdateRow(table, fieldsAndValues, filter, parameters, configDatabase);
                    return id;
                }
                else
                {
                    return InsertRow(table, fieldsAndValues, parameters, configDatabase);
                }
            }
        }

        private void UpdateRow(string table, Dictionary<string, string> fieldsAndValues, string filter, string connStr, 
            Dictionary<string, object> parameters = null)
        {
            var query = QueryBuilder.BuildUpdateQuery(table, fieldsAndValues, filter);
            Update(query, connStr, parameters);
        }
        /// <summary>
        /// Builds the statement with QueryBuilder.BuildUpdateFromQuery and runs it on the chosen
        /// database, throwing on failure.
        /// </summary>
        public void UpdateRowFrom(string table, string fromQuery, Dictionary<string, string> fieldsAndValues,
            Dictionary<string, object> parameters = null, bool configDatabase = false)
        {
            var query = QueryBuilder.BuildUpdateFromQuery(table, fromQuery, fieldsAndValues);
            Update(query, GetConnectionString(true, configDatabase), parameters);
        }

        /// <summary>
        /// Inserts one row and returns the first value of the statement's first row, or -1 when
        /// there is none. Failures always throw, because throwOnFail is fixed to true below.
        /// </summary>
        public int InsertRow(string table, Dictionary<string, string> fieldsAndValues,
            Dictionary<string, object> parameters = null, bool configDatabase = false, 
            bool identityInsert = false, bool selectID = true, Action<string> logTrace = null)
        {
            return InsertRow(table, fieldsAndValues, GetConnectionString(true, configDatabase), parameters, identityInsert, selectID, logTrace);
        }

        /// <summary>
        /// Builds the statement with QueryBuilder.BuildInsertFromQuery and runs it through GetId
        /// with throwOnFail true. It returns the first value the statement selects, or -1 when
        /// there is none.
        /// </summary>
        public int InsertRowFrom(string table,string fromQuery, Dictionary<string, string> fieldsAndValues,
            Dictionary<string, object> parameters = null, bool configDatabase = false, bool identityInsert = false,
            bool selectID = true)
        {
            var query = QueryBuilder.BuildInsertFromQuery(table,fromQuery, fieldsAndValues, false, true);
            var connString = GetConnectionString(true, configDatabase);
            return GetId(query, connString, parameters, true);
        }
        private int InsertRow(string table, Dictionary<string, string> fieldsAndValues, string connStr, 
            Dictionary<string, object> parameters = null, bool identityInsert = false, bool selectID = true,
            Action<string> logTrace = null)
        {
            var query = QueryBuilder.BuildInsertQuery(table, fieldsAndValues, identityInsert, selectID);
            // When a logTrace callback is given, it receives the generated SQL and then the
            // parameters, one "key = value" line each, before execution.
            logTrace?.Invoke(query);
            if (parameters != null)
            {
                var paramString = string.Join("\r\n", parameters.Select(p => string.Format("{0} = {1}", p.Key, p.Value)));
                logTrace?.Invoke(paramString);
            }
            return GetId(query, connStr, parameters, true);
        }

        /// <summary>
        /// Lists SQL Server instances visible on the network as "Server" or "Server\Instance",
        /// sorted. The first result is cached for the rest of the process.
        /// </summary>
        public List<string> GetServersList()
        {
            if (_ListaSerwerow != null)
                return _ListaSerwerow;

            var servers = new List<string>();
            var tblServers = SqlDataSourceEnumerator.Instance.GetDataSources();
            foreach (DataRow dr in tblServers.Rows)
            {
                // The as-cast yields null for DBNull, so a default instance without an instance
                // name adds the bare server name.
                if ((dr["InstanceName"] as string) == null)
                {
                    servers.Add(dr["ServerName"].ToString());
                }
                else
                {
                    var fullName = dr["ServerName"].ToString() + "\\";
                    fullName += dr["InstanceName"].ToString();
                    servers.Add(fullName);
                }
            }

            _ListaSerwerow = servers.OrderBy(o => o).ToList();
            return _ListaSerwerow;
        }

        #endregion
    }
}
