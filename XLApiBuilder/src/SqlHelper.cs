/*
 * Static ADO.NET helpers: WykonajZapytanie runs a parameterised non-query, GetAllData fills a
 * DataTable from a parameterised query, and GetData reads the first cell of the first row through
 * GetAllData. Every dictionary key becomes a SQL parameter named with a leading @, so query text
 * refers to a key as @key. Each call opens and disposes its own connection, so calls share nothing
 * apart from the static timeout values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace XLApiBuilder
{

    public class SqlHelper
	{
        /// <summary>
        /// Applied as the query timeout in GetAllData, in seconds as SqlCommand.CommandTimeout
        /// defines it.
        /// </summary>
        static int commandTimeout = 1000000;
        static int commandTimeoutMin = 30;

        public static void WykonajZapytanie(string connString, string zapytanie, Dictionary<string, object> paramDictionary)
        {
            #region  SqlConnection
            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    using (SqlCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = zapytanie;
                        //parametryzacja sql injection ochrona
                        foreach (KeyValuePair<string, object> par in paramDictionary)
                        {
                            // The @ is added here, so keys must be given without it; a key written
                            // as @Id would become @@Id.
                            cmd.Parameters.AddWithValue("@" + par.Key, par.Value);
                        }
                        conn.Open();
                        // No CommandTimeout is set on this command, so it keeps the SqlCommand
                        // default of 30 seconds.
                        cmd.ExecuteNonQuery();
                        conn.Close();
                    }
                }
            }
            catch (Exception)
            {
                throw;

            }
            #endregion
        }

        /// <summary>
        /// Copies every source pair into targetDic in place and returns that same instance; a key
        /// present in both makes Dictionary.Add throw ArgumentException, leaving the pairs added
        /// before it in the target.
        /// </summary>
        public static Dictionary<string, object> PolaczSlownikiPrametrow(Dictionary<string, object> targetDic, Dictionary<string, object> sourceDic)
        {
            foreach (KeyValuePair<string, object> kvp in sourceDic)
            {
                targetDic.Add(kvp.Key, kvp.Value);    
            }
            return targetDic;
        }

        internal static DataTable GetAllData(string connString, string tableName, string sqlQuery, Dictionary<string, object> paramDictionary )
        {
            #region  SqlConnection
            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();
                    using (SqlDataAdapter da = new SqlDataAdapter(sqlQuery, conn))
                    {
                        da.SelectCommand.CommandTimeout = commandTimeout;
                        //parametryzacja sql injection ochrona
                        foreach (KeyValuePair<string, object> par in paramDictionary)
                        {
                            da.SelectCommand.Parameters.AddWithValue("@" + par.Key, par.Value);
                        }
                        using (DataSet ds = new DataSet())
                        {
                            // The result set is stored under tableName, and the same name is used
                            // to pick it out of the DataSet.
                            da.Fill(ds, tableName);
                            using (DataTable dt = new DataTable())
                            {
                                return ds.Tables[tableName];
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;

            }
            #endregion
        }

      
        /// <summary>
        /// Returns the first column of the first row both as text and, where convertible, as an
        /// int. Example: a cell of 7 gives ("7", 7); a cell of "abc" gives ("abc", -1) because the
        /// conversion error is swallowed; a DBNull cell gives ("", -1); no rows gives ("", -1).
        /// </summary>
        internal static (string, int) GetData(string connString, string tableName, string sqlQuery, Dictionary<string, object> paramDictionary) 
        {
            string result = "";
            int intResult = -1;
            #region  SqlConnection
            try
            {
                using (DataTable dt = GetAllData(connString, tableName, sqlQuery, paramDictionary))
                {
                    foreach (DataRow r in dt.Rows)
                    {
                        try
                        {
                            intResult = Convert.ToInt32(r[0]);
                        }
                        catch (Exception)
                        {
                        }
                        result = r[0].ToString();
                        // Returns inside the loop, so rows after the first are never read.
                        return (result, intResult);
                    }
                }
            }
            catch (Exception)
            {
                throw;

            }
            #endregion
            return (result, intResult);
        }
    }

    
}
