/*
 * Represents a manufacturer by Id and Kod and keeps the norbeza.CtiECommerceSynchroProducenci
 * table, which pairs ERP manufacturer ids with shop ids. Subclasses look manufacturers up in their
 * ERP, while the shared methods read the pairing, upsert it by shop id, or clear the table.
 */
using Utilities.ExtentionsMethods;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using MSSQL;
using System;
using Utilities;

namespace Models.Producent
{
    public abstract class ProducentBase
    {
        public int Id { get; set; }
        public string Kod { get; set; }

        /// <summary>
        /// Implemented per ERP to find a manufacturer id by name, returning null when none matches.
        /// </summary>
        public abstract int? PobierzIdProducentaNaPodstawieNazwy(string nazwa);

        /// <summary>
        /// Implemented per ERP to list manufacturers whose code matches kod.
        /// </summary>
        public abstract List<ProducentBase> PobierzListeProducentowErpNaPodstawieKodu(string kod);

        /// <summary>
        /// Returns the paired ERP id, or 0 when no row exists, because FirstOrDefault on an int
        /// sequence yields 0.
        /// </summary>
        public int PobierzProducentErpIdNaPodstawieShopId(int shopId)
        {
            try
            {
                var settings = Settings.GetInstance();
                var bazaDanych = settings.MssqlBazaDanych;
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB("", 400);

                var query = new StringBuilder();
                query.AppendLine("select top 1 ESP_ErpID");
                query.AppendLine("FROM " + bazaDanych + ".norbeza.CtiECommerceSynchroProducenci");
                query.AppendLine($"where ESP_ShopID = {shopId}");

                var result = SQLHelper.DoQuery<int>(query.ToString()).FirstOrDefault();
                Logger.GetInstance().Trace($"PobierzProducentErpIdNaPodstawieShopId - pobrano erpId {result} dla shopId {shopId}");
                return result;
            }
            catch (Exception e)
            {
                e.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Performs an upsert keyed only on the shop id; both arguments may be null and are passed
        /// as parameters.
        /// </summary>
        public void AktualizujTabeleSynchronizacjiProducenta(int? ProducentErpId, int? ProducentShopId)
        {
            try
            {
                //update tabeli synchronizacji
                var bazaDanych = Settings.GetInstance().MssqlBazaDanych;
                SQLHelper.ConnectionString = Settings.GetInstance().UtworzConnectionStringDoDB("", 400);

                var param = new
                {
                    ESP_ErpID = ProducentErpId,
                    ESP_ShopID = ProducentShopId
                };

                var query = new StringBuilder();
                //if exists update else insert
                query.AppendLine("if exists(select* from " + bazaDanych + ".norbeza.CtiECommerceSynchroProducenci where ESP_ShopID=@ESP_ShopID)");
                query.AppendLine("begin");
                query.AppendLine("update " + bazaDanych + ".norbeza.CtiECommerceSynchroProducenci set ESP_DataModyfikacji=getdate() where ESP_ShopID=@ESP_ShopID");
                query.AppendLine("end");
                query.AppendLine("else");
                query.AppendLine("begin");
                // The insert has no column list, so the order ERP id, shop id, date must match the
                // table's columns.
                query.AppendLine("insert into " + bazaDanych + ".norbeza.CtiECommerceSynchroProducenci VALUES (@ESP_ErpID, @ESP_ShopID, getdate())");
                query.AppendLine("end");

                SQLHelper.DoExecute(query.ToString(), param);
                Logger.GetInstance().Trace("ProducentBase - AktualizujTabeleSynchronizacjiProducenta");
            }
            catch (Exception e)
            {
                e.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Deletes every row of the manufacturer sync table, so afterwards every shop id lookup
        /// returns 0.
        /// </summary>
        public void WyczyscInfoOPrzeslanychProducentach()
        {
            try
            {
                //czyszczenie tabeli pomocniczej producentów
                string bazaDanych = Settings.GetInstance().MssqlBazaDanych;
                SQLHelper.ConnectionString = Settings.GetInstance().UtworzConnectionStringDoDB("", 400);

                var query = new StringBuilder();
                // Without a WHERE clause, all pairings are removed.
                query.AppendLine("delete from " + bazaDanych + ".norbeza.CtiECommerceSynchroProducenci");

                SQLHelper.DoExecute(query.ToString());
                Logger.GetInstance().Trace("ProducentBase - WyczyscInfoOPrzeslanychProducentach");
            }
            catch (Exception e)
            {
                e.ErrorLog();
                throw;
            }
        }

    }
}
