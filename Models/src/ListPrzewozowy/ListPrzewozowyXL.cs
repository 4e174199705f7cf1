/*
 * XL variant of the waybill queries. Fetching orders for download throws NotSupportedException,
 * and the send query only sets the shared connection string and returns an empty list, so callers
 * get no waybills to send.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utilities.ExtentionsMethods;

namespace Models.ListPrzewozowy
{
    public class ListPrzewozowyXL : ListPrzewozowyBase
    {
        public override List<ListPrzewozowyBase> PobierzListyPrzewozoweDoPobrania()
        {
            throw new NotSupportedException();
        }

        public override List<ListPrzewozowyBase> PobierzListyPrzewozoweDoWyslania()
        {
            try
            {
                var settings = Settings.GetInstance();
                var dbName = settings.MssqlBazaDanych;
                MSSQL.SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB();
                var list = new List<ListPrzewozowyXL>();
                return new List<ListPrzewozowyBase>(list.Cast<ListPrzewozowyBase>());
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }
    }
}
