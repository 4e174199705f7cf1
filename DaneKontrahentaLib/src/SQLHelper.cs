using Dapper;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace DaneKontrahentaLib
{
    internal sealed class SQLHelper
    {
        public static string ConnectionString = "";

        public static DynamicParameters Param;

        public static int DateTimeToInt(DateTime theDate)
        {
            // Zwraca liczbę dni od 1900-01-01 do podanej daty.
            TimeSpan timeSpan = (theDate.Date - new DateTime(1900, 1, 1));

            // zwraca ilość dni
            return (int)timeSpan.TotalDays;
        }

        /// <summary>
        /// wykonuje query na bazie danych
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="query"></param>
        /// <param name="param"></param>
        /// <param name="timeout"></param>
        /// <returns></returns>
        public static IEnumerable<T> DoQuery<T>(string query, object param, int? timeout = null)
        {
            // Each call opens and closes its own connection; results are buffered, so the list
            // stays usable after the connection is disposed.
            using (SqlConnection cn = new SqlConnection(ConnectionString))
            {
                return cn.Query<T>(query, param, null, true, timeout, null);
            }
        }

        /// <summary>
        /// wykonuje query na bazie danych
        /// </summary>
        /// <param name="query"></param>
        /// <param name="param"></param>
        /// <param name="timeout"></param>
        /// <returns></returns>
        public static int DoExecute(string query, object param, int? timeout = null)
        {
            using (SqlConnection cn = new SqlConnection(ConnectionString))
            {
                return cn.Execute(query, param, null, timeout, null);
            }
        }



    }
}
