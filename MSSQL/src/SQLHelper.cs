/*
 * Static helpers that run SQL Server commands through Dapper, opening a new connection from the
 * shared ConnectionString on every call, so it must be set first.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Dapper;
using System.Data;


namespace MSSQL
{
    public static class SQLHelper
    {
        public static string ConnectionString = "";
        public static DynamicParameters Param;
        /// <summary>
        /// Counts whole days since 1900-01-01 and ignores the time of day: 1900-01-03 15:00 gives
        /// 2, and earlier dates give negative numbers.
        /// </summary>
        public static System.Int32 DateTimeToInt(DateTime theDate)
        {
            var epoka1900 = new System.DateTime(1900, 1, 1);
            return  (int)(theDate.Date - epoka1900).TotalDays;
        }
        public static IEnumerable<T> DoQuery<T>(string query, object param = null, int? commandTimeout = null)
        {
            // The caller's timeout is replaced by 400 seconds.
            commandTimeout = 400;
            IEnumerable<T> result;
            using (IDbConnection db = new SqlConnection(ConnectionString))
            {
                // Dapper buffers by default, so every row is read before the connection is
                // disposed.
                result = db.Query<T>(query, param, commandTimeout: commandTimeout);
            }
            return result;
        }
        public static int DoExecute(string query, object param = null, int? commandTimeout = null)
        {
            using (IDbConnection db = new SqlConnection(ConnectionString))
            {
                return db.Execute(query, param, commandTimeout: commandTimeout);
            }
        }
    }
}
