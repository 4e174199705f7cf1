/*
 * Base for per-product prices ready to send to the shop, together with the record of what was
 * sent. Subclasses implement PobierzCenyTowarow for one ERP. AktualizujTabeleSynchronizacji stamps
 * a product and price combination in CtiECommerceSynchroTwrCeny with the current time. In
 * differential mode the subclass queries left join that table and skip combinations whose stamp is
 * not older than the source change time, so calling this after sending stops the same price from
 * being fetched again.
 */
using MSSQL;
using System;
using System.Collections.Generic;
using System.Text;
using Utilities;
using static Utilities.ExtentionsMethods.ExceptionExtensions;

namespace Models.Cena
{
    public abstract class TwrCenaBase
    {
        public int CenaErpId { get; set; }
        public int CenaShopId { get; set; }
        public int TowarErpId { get; set; }
        public int TowarShopId { get; set; }
        /// <summary>
        /// Comes already scaled by the pairing's Przelicznik and rounded by the subclass fetch.
        /// </summary>
        public decimal Wartosc { get; set; }
        /// <summary>
        /// Numeric values follow CenaTypEnum: 0 ERP, 1 Netto, 2 Brutto.
        /// </summary>
        public CenaTypEnum CenaErpTyp { get; set; }
        public CenaTypEnum CenaShopTyp { get; set; }
        /// <summary>
        /// A VAT rate in percent, for example 23, which the subclasses turn into the factor (100 +
        /// Stawka) / 100.
        /// </summary>
        public decimal Stawka { get; set; }

        public void AktualizujTabeleSynchronizacji()
        {
            try
            {
                Settings settings = Settings.GetInstance();
                string mssqlBazaDanych = settings.MssqlBazaDanych;
                SQLHelper.ConnectionString =settings.UtworzConnectionStringDoDB("", 400);

                var param = new
                {
                    ESC_TwrErpID = TowarErpId,
                    ESC_TwrShopID = TowarShopId,
                    ESC_CenaErpID = CenaErpId,
                    ESC_CenaShopID = CenaShopId
                };

                StringBuilder query = new StringBuilder();
                // All four ids form the key: a matching row only gets its modification time
                // refreshed, otherwise a new row is inserted.
                query.AppendLine("if exists(select* from " + mssqlBazaDanych + ".norbeza.CtiECommerceSynchroTwrCeny where ESC_TwrShopID=@ESC_TwrShopID and ESC_CenaShopID=@ESC_CenaShopID and ESC_CenaErpID=@ESC_CenaErpID and ESC_TwrErpID=@ESC_TwrErpID)");
                query.AppendLine("begin");
                query.AppendLine("update " + mssqlBazaDanych + ".norbeza.CtiECommerceSynchroTwrCeny set ESC_DataModyfikacji=getdate() where ESC_TwrShopID=@ESC_TwrShopID and ESC_CenaShopID=@ESC_CenaShopID and ESC_CenaErpID=@ESC_CenaErpID and ESC_TwrErpID=@ESC_TwrErpID");
                query.AppendLine("end");
                query.AppendLine("else");
                query.AppendLine("begin");
                // The VALUES are positional: price ERP id, price shop id, product ERP id, product
                // shop id, then the date, and they must follow the table's column order.
                query.AppendLine("insert into " + mssqlBazaDanych + ".norbeza.CtiECommerceSynchroTwrCeny VALUES (@ESC_CenaErpID,@ESC_CenaShopID,@ESC_TwrErpID, @ESC_TwrShopID, getdate())");
                query.AppendLine("end");
                SQLHelper.DoExecute(query.ToString(), param);
                // Logged only after the statement has succeeded.
                Logger.GetInstance().Trace("TwrCenaBase - AktualizujTabeleSynchronizacji " + JsonService.SerializeObject(param, false));
            }
            catch (Exception ex)
            {
                ErrorLog(ex);
                throw;
            }
        }

        public abstract List<TwrCenaBase> PobierzCenyTowarow(string filtrKoduTowaru = "", string filtrNazwyTowaru = "");
    }
}
