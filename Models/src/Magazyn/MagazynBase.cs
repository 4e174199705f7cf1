/*
 * Describes an ERP warehouse as an Id, Symbol and Nazwa, and maps a shop warehouse id to its
 * paired ERP warehouse id. Subclasses supply the ERP-specific warehouse listing and object
 * factory, while the lookup of the pairing is shared and reads the
 * norbeza.CtiECommerceMagazynySparowane table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MSSQL;
using Utilities;
using Utilities.ExtentionsMethods;

namespace Models.Magazyn
{
    public abstract class MagazynBase
    {
        public int Id { get; set; }
        public string Symbol {get;set;}
        public string Nazwa { get; set; }

        /// <summary>
        /// Implemented per ERP to list that ERP's warehouses, each returned as its concrete
        /// subclass typed as MagazynBase.
        /// </summary>
        public abstract List<MagazynBase> PobierzMagazynyErp();

        /// <summary>
        /// Builds a new warehouse object of the implementing subclass from the given values; the
        /// current instance's own fields are not used.
        /// </summary>
        public abstract MagazynBase UtworzObiektMagazyn(int id, string symbol, string nazwa);

        /// <summary>
        /// Returns the ERP id paired with shopId, or null when no pairing row exists, because
        /// FirstOrDefault over an empty int? sequence gives null.
        /// </summary>
        public int? PobierzMagazynErpId(int shopId)
        {
            try
            {
                var settings = Settings.GetInstance();
                var bazaDanych = settings.MssqlBazaDanych;
                // SQLHelper.ConnectionString is set through the type name, so it is shared state
                // and must be assigned before each query.
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB("", 400);

                var query = new StringBuilder();
                query.AppendLine("select top 1 EM_ErpID[Id]");
                query.AppendLine("FROM " + bazaDanych + ".norbeza.CtiECommerceMagazynySparowane");
                query.AppendLine($"where EM_ShopID = {shopId}");


                var result = SQLHelper.DoQuery<int?>(query.ToString()).FirstOrDefault();
                // A trace is written only when no id was found or the stored id is 0; a found
                // non-zero id is returned without logging.
                if(!result.HasValue || result.Value == 0)
                    Logger.GetInstance().Trace($"PobierzMagazynErpId - pobrano erpId {result} dla shopId {shopId}");
                return result;
            }
            catch (Exception e)
            {
                e.ErrorLog();
                // A bare throw rethrows the same exception with its original stack trace after
                // ErrorLog has handled it.
                throw;
            }
        }
    }
}
