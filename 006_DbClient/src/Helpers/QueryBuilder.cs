using System.Collections.Generic;
using System.Linq;

namespace DbClient.Helpers
{
    /// <summary>
    /// Builds SQL text by plain concatenation; values are inserted verbatim, so callers must pass
    /// them already quoted or as SQL expressions.
    /// </summary>
    public sealed class QueryBuilder
    {
        public static string BuildInsertQuery(string table, Dictionary<string, string> fieldsAndValues, bool identityInsert = false, bool selectID = true)
        {
            var identOn = identityInsert ? @"SET IDENTITY_INSERT " + table + @" ON;" : "";
            var identOff = identityInsert ? @"SET IDENTITY_INSERT " + table + @" OFF;" : "";
            // IDENT_CURRENT gives the last identity of the table from any session, not only this
            // insert.
            var select = selectID ? @"SELECT IDENT_CURRENT('" + table + @"')" : "SELECT -1";
            var query = "\r\n" + identOn + @"
INSERT INTO " + table + @" (";

            var keys = fieldsAndValues.Select(o => o.Key).ToList();
            query += string.Join(",", keys);
            query += @") VALUES (";

            // An empty string becomes the SQL literal '' because an empty slot would be a syntax
            // error; every other value is used as written.
            var vals = fieldsAndValues.Select(o => o.Value == "" ? "''" : o.Value).ToList();

            query += string.Join(",", vals);

            query += @"); 

" + identOff + @"
" + select + @"
";
            return query;
        }

        /// <summary>
        /// from should contain a select
        /// </summary>
        public static string BuildInsertFromQuery(string table, string fromQuery, Dictionary<string, string> fieldsAndValues, bool identityInsert = false, bool selectID = true)
        {
            var identOn = identityInsert ? @"SET IDENTITY_INSERT " + table + @" ON;" : "";
            var identOff = identityInsert ? @"SET IDENTITY_INSERT " + table + @" OFF;" : "";
            // Unlike BuildInsertQuery, the select and IDENTITY_INSERT OFF texts are built but
            // never appended to the result.
            var select = selectID ? @"SELECT @@IDENTITY" : "SELECT -1";
            var query = "\r\n" + identOn + @"
INSERT INTO " + table + @" (
";

            var keys = fieldsAndValues.Select(o => o.Key).ToList();
            query += string.Join(",", keys);
            query += @") SELECT ";

            var vals = fieldsAndValues.Select(o => o.Value == "" ? "''" : o.Value).ToList();

            query += string.Join(",", vals);

            // fromQuery follows the value list directly, so it should start with FROM, e.g. "FROM
            // T WHERE ...".
            query = query + " " + fromQuery;
            return query;
        }

        /// <param name="filter">WHERE KP_ID = 2131231231</param>
        public static string BuildUpdateQuery(string table, Dictionary<string, string> fieldsAndValues, string filter)
        {
            var query = @"
UPDATE " + table + @" SET ";

            List<string> parts = new List<string>();
            foreach (var kv in fieldsAndValues)
            {
                string value = kv.Value == "" ? "''" : kv.Value;
                parts.Add(kv.Key + @" = " + value);
            }

            query += string.Join(",", parts);

            // filter is appended as given and should include the WHERE keyword; an empty filter
            // updates every row.
            query = query + " " + filter;
            return query;
        }

        /// <summary>
        /// from should contain a select
        /// </summary>
        public static string BuildUpdateFromQuery(string table, string fromQuery, Dictionary<string, string> fieldsAndValues)
        {
            var query = @"
UPDATE " + table + @" SET ";

            List<string> parts = new List<string>();
            foreach (var kv in fieldsAndValues)
            {
                string value = kv.Value == "" ? "''" : kv.Value;
                parts.Add(kv.Key + @" = " + value);
            }

            query += string.Join(",", parts);

            query = query + " " + fromQuery;
            return query;
        }


        /// <summary>
        /// Zwraca skrypt SQL dodający określoną kolumnę jak nie istnieje do tabeli, jak istnieje nic nie robi.
        /// </summary>
        public static string BuildAddColumnQuery(string table, string column, string columnOptions)
        {
            string query = @"
IF COLUMNPROPERTY(OBJECT_ID('" + table + @"'), '" + column + @"', 'ColumnId') IS NULL
BEGIN
    ALTER TABLE " + table + @"
    ADD " + column + " " + columnOptions + @"
END
";
            return query;
        }

        /// <summary>
        /// Zwraca 0 jeśli nie istnieje kolumna, 1 jeśli istnieje
        /// </summary>
        public static string BuildColumnExistsQuery(string table, string column)
        {
            string query = @"
IF COLUMNPROPERTY(OBJECT_ID('" + table + @"'), '" + column + @"', 'ColumnId') IS NULL
BEGIN
    SELECT 0
END
ELSE
BEGIN
    SELECT 1
END
";
            return query;

        }
    }
}
