/*
 * Holds one product's stock in one shop warehouse and keeps the last sent stock in a sync table.
 * Subclasses read the current stock from the ERP, returning for each item both the current StanMag
 * and the StanMagErpPoprzedni stored earlier by AktualizujTabeleSynchronizacji.
 * DostosujDaneDoSynchronizacjiRoznicowej then drops the items whose stock is unchanged. After a
 * successful send, calling AktualizujTabeleSynchronizacji records the new value, and the next read
 * compares against it.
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
    public abstract class TwrStanMagBase
    {          
        /// <summary>
        /// Optional filters narrow the read by product code and name; an empty string applies no
        /// filter.
        /// </summary>
        public abstract List<TwrStanMagBase> PobierzStanyMagazynowe(string filtrKoduTowaru = "", string filtrNazwyTowaru = "");       

        public int TowarErpId { get; set; }
        public int TowarShopId { get; set; }
        public int MagazynErpId { get; set; }
        public int MagazynShopId { get; set; }
        public decimal StanMag { get; set; }
        /// <summary>
        /// The stock value last written to the sync table for this product and shop warehouse; 0
        /// when no sync row exists yet.
        /// </summary>
        public decimal StanMagErpPoprzedni { get; set; }

        /// <summary>
        /// Performs an upsert keyed on product ERP id and shop warehouse id, storing StanMag as
        /// ESM_StanMagErp together with the current date.
        /// </summary>
        public void AktualizujTabeleSynchronizacji()
        {
            try
            {
                //update tabeli synchronizacji
                var bazaDanych = Settings.GetInstance().MssqlBazaDanych;
                SQLHelper.ConnectionString = Settings.GetInstance().UtworzConnectionStringDoDB("", 400);

                var param = new
                {
                    ESM_TwrErpID = TowarErpId,
                    ESM_MagShopID = MagazynShopId,
                    ESM_StanMagErp = StanMag
                };

                var query = new StringBuilder();
                //if exists update else insert
                query.AppendLine("if exists(select* from " + bazaDanych + ".norbeza.CtiECommerceSynchroStanyMag where ESM_TwrErpID=@ESM_TwrErpID and ESM_MagShopID=@ESM_MagShopID)");
                query.AppendLine("begin");
                query.AppendLine("update " + bazaDanych + ".norbeza.CtiECommerceSynchroStanyMag set ESM_DataModyfikacji=getdate(),ESM_StanMagErp=@ESM_StanMagErp where ESM_TwrErpID=@ESM_TwrErpID and ESM_MagShopID=@ESM_MagShopID");
                query.AppendLine("end");
                query.AppendLine("else");
                query.AppendLine("begin");
                // The insert has no column list, so the value order (product, stock, shop
                // warehouse, date) must match the table's column order.
                query.AppendLine("insert into " + bazaDanych + ".norbeza.CtiECommerceSynchroStanyMag VALUES (@ESM_TwrErpID,@ESM_StanMagErp,@ESM_MagShopID, getdate())");
                query.AppendLine("end");


                // Values are sent as parameters named after the properties of the anonymous
                // object.
                SQLHelper.DoExecute(query.ToString(), param);
                Logger.GetInstance().Trace("TwrStanMagBase - AktualizujTabeleSynchronizacji " + JsonService.SerializeObject(param, false));            
            }
            catch (Exception e)
            {
                e.ErrorLog();
                throw;
            }
        }


        /// <summary>
        /// Filtruje dane o stanach, ktore sa jeszcze nie wysłane do sklepu (po stanach magazynów)
        /// </summary>
        /// <param name="twrStanMagList"></param>
        protected void DostosujDaneDoSynchronizacjiRoznicowej(List<TwrStanMagBase> twrStanMagList)
        {
            // The matches are collected into a separate list first, because removing items from a
            // List while enumerating it throws. For example, a stock of 5 with a previous value of
            // 5 is removed, while 5 against 4 stays.
            var listNiepotrzebne = twrStanMagList.Where(x => x.StanMag == x.StanMagErpPoprzedni).ToList();
            listNiepotrzebne.ForEach(x => twrStanMagList.Remove(x));
        }
    }


}
