/*
 * Reads and rewrites the warehouse pairings kept in norbeza.CtiECommerceMagazynySparowane.
 * PobierzSparowaneMagazyny loads every row as Id, ErpId and ShopId, and
 * ZapiszListeSparowanychMagazynow replaces the whole table content with the given list. Both set
 * the static SQLHelper connection string from Settings first, and log and rethrow any failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Utilities.ExtentionsMethods;
using Utilities;
using MSSQL;
using Models;
using System.Data.SqlClient;

namespace Models.Magazyn
{
    /// <summary>
    /// Pairing of an ERP warehouse with a shop warehouse, stored as one row of
    /// CtiECommerceMagazynySparowane per pair.
    /// </summary>
    public class MagazynSparowany
    {
        public int Id { get; set; }//ID
        public int ErpId { get; set; } //EM_ErpID
        public int ShopId { get; set; } //EM_ShopID
        public string ShopNazwa { get; set; } // na razie nie pobieramy - do ew usunięcia
        public List<MagazynSparowany> PobierzSparowaneMagazyny()
        {
            try
            {
                var settings = Settings.GetInstance();
                var dbName = settings.MssqlBazaDanych;
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB();
                StringBuilder sb = new StringBuilder();
                sb.AppendLine($"select EM_ID[Id],EM_ErpID[ErpId],EM_ShopID[ShopId]");
                sb.AppendLine($"FROM {dbName}.norbeza.CtiECommerceMagazynySparowane");
                return SQLHelper.DoQuery<MagazynSparowany>(sb.ToString(), null).ToList();

            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Deletes all rows first, then inserts one row per item in separate statements. An empty
        /// list leaves the table empty, and a failure partway leaves only the rows inserted before
        /// it.
        /// </summary>
        public void ZapiszListeSparowanychMagazynow(List<MagazynSparowany> magazynSparowanyList) {
            try
            {
                var settings = Settings.GetInstance();
                var dbName = settings.MssqlBazaDanych;
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB();

                StringBuilder sb = new StringBuilder();
                sb.AppendLine($"delete from {dbName}.norbeza.CtiECommerceMagazynySparowane");
                SQLHelper.DoExecute(sb.ToString(), null);

                foreach (MagazynSparowany magazynSparowany in magazynSparowanyList)
                {
                    var paramDeklaracje = new { EM_ID = magazynSparowany.Id, EM_ErpID = magazynSparowany.ErpId, EM_ShopID = magazynSparowany.ShopId };

                    sb = new StringBuilder();
                    // The insert names no columns, so the values must follow the table's column
                    // order: ERP id, shop id, date. The item's Id is not written.
                    sb.AppendLine($"insert into {dbName}.norbeza.CtiECommerceMagazynySparowane VALUES (@EM_ErpID, @EM_ShopID, getdate())");
                    SQLHelper.DoExecute(sb.ToString(), paramDeklaracje);
                }
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

    }

  
}
