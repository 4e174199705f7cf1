/*
 * Builds the list of XL product prices to send to the shop. A CTE picks, for each product and
 * price header, the most recent price already in effect. The outer query keeps only products that
 * have a synchronisation row and price headers paired in CtiECommerceCenySparowane, scales values
 * by Przelicznik, and derives the ERP price type from the header's kind. Optional code, name and
 * modification-time filters are appended. Net prices bound for a gross shop type then get VAT
 * added and all values are rounded, while a gross ERP price paired with a net shop type keeps its
 * value.
 */
using MSSQL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Utilities;
using static Utilities.ExtentionsMethods.ExceptionExtensions;

namespace Models.Cena
{
    public class TwrCenaXL : TwrCenaBase
    {

        public override List<TwrCenaBase> PobierzCenyTowarow(string filtrKoduTowaru = "", string filtrNazwyTowaru = "")
        {
            try
            {
                Settings settings = Settings.GetInstance();
                string mssqlBazaDanych = settings.MssqlBazaDanych;
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB("", 400);

                StringBuilder query = new StringBuilder();

                var param = new
                {
                    filtrKoduTowaru = "%" + filtrKoduTowaru + "%",
                    filtrNazwyTowaru = "%" + filtrNazwyTowaru + "%"
                };


                query.AppendLine("WITH OrderedPrices AS");
                query.AppendLine("(");
                query.AppendLine("       SELECT a.*,");
                // ROW_NUMBER is computed after the WHERE on DataOd. For one product and header
                // with prices dated last month, last week and next week, next week's is dropped
                // first and last week's gets row 1.
                query.AppendLine("       ROW_NUMBER() OVER");
                query.AppendLine("       (");
                query.AppendLine("             PARTITION BY ProductId, PriceNumber");
                query.AppendLine("             ORDER BY ProductCode ASC, DataOd DESC");
                query.AppendLine("       ) AS 'RowNumber'");
                query.AppendLine("");
                query.AppendLine("       FROM ");
                query.AppendLine("       (");
                query.AppendLine("        SELECT DISTINCT");
                query.AppendLine("               t.Twr_Kod AS ProductCode");
                query.AppendLine("               ,c.TwC_TwrNumer AS ProductId");
                query.AppendLine("			   ,c.TwC_TcnId AS PriceNumber");
                query.AppendLine("               ,c.TwC_TcnId ");
                query.AppendLine("               ,c.TwC_Waluta --AS Currency,");
                query.AppendLine("               ,c.TwC_Wartosc --AS Value,");
                query.AppendLine("			   ,t.Twr_StawkaPodSpr");
                query.AppendLine("			   ,c.TwC_ID");
                query.AppendLine("			   ,c.TwC_CzasModyfikacji");
                query.AppendLine("			   ,cn.TCN_Nazwa");
                query.AppendLine("			   ,cn.TCN_RodzajCeny");
                query.AppendLine("            ,LTRIM(RTRIM(cn.TCN_Nazwa)) AS PriceName");
                query.AppendLine("            ,CDN.TsToDate(cn.TCN_DataOd, 1) AS DataOd");
                query.AppendLine("");
                query.AppendLine("");
                query.AppendLine("        from cdn.TwrKarty t ");
                query.AppendLine("        INNER JOIN CDN.TwrCeny c ON t.Twr_GIDNumer = c.TwC_TwrNumer AND t.Twr_GIDFirma=c.TwC_TwrFirma AND t.Twr_GIDTyp=c.TwC_TwrTyp");
                query.AppendLine("        INNER JOIN CDN.TwrCenyNag cn ON c.TwC_TcnId = cn.TCN_Id");
                // Price rows whose TwC_TwrLp is 0 are excluded before numbering.
                query.AppendLine("        WHERE c.TwC_TwrLp <> 0 ");
                query.AppendLine("    ) a");
                query.AppendLine("    WHERE a.DataOd < GETDATE()");
                query.AppendLine(")");
                query.AppendLine("SELECT");
                // A value of 80 with Przelicznik 125 gives 100.
                query.AppendLine("PriceNumber[CenaErpId],Ec_ErpId[CenaErpId],Ec_ShopId[CenaShopId],(TwC_Wartosc*Ec_Przelicznik)/100[Wartosc]");
                query.AppendLine(",EC_ShopCenaTyp[CenaShopTyp],o.Twr_StawkaPodSpr[Stawka],EST_ShopID[TowarShopId],ProductId[Twr_GIDNumer],ProductId[TowarErpId]");
                // 1 and 2 map onto CenaTypEnum.Netto and Brutto: the 11th character of the name
                // row joined on TCN_RodzajCeny decides, and anything other than 'N' counts as
                // gross.
                query.AppendLine(",CASE WHEN SUBSTRING(Naz_Nazwa,11,1)='N' THEN 1 ELSE 2 END [CenaErpTyp]");
                query.AppendLine("FROM OrderedPrices o");
                // These tables carry no database prefix, so they resolve against the connection's
                // current database, unlike those in the Optima query.
                query.AppendLine("join norbeza.CtiECommerceSynchroTowary on EST_ErpID=ProductId");
                query.AppendLine("join cdn.TwrKarty on Twr_GIDNumer=EST_ErpID");
                query.AppendLine("join norbeza.CtiECommerceCenySparowane on PriceNumber=Ec_ErpId");
                query.AppendLine("left join norbeza.CtiECommerceSynchroTwrCeny on EST_ErpID=ESC_TwrErpID and Ec_ErpId=ESC_CenaErpID and Ec_ShopId=ESC_CenaShopID");
                query.AppendLine("join cdn.Nazwy on  Naz_GIDTyp = 64 AND Naz_GIDLp = TCN_RodzajCeny");
                // Keeps one row per product and price header, the latest one already in effect.
                query.AppendLine("WHERE RowNumber = 1");
          
                if (!string.IsNullOrEmpty(filtrKoduTowaru))
                    query.AppendLine("and Twr_Kod like @filtrKoduTowaru");
                if (!string.IsNullOrEmpty(filtrNazwyTowaru))
                    query.AppendLine("and Twr_Nazwa like @filtrNazwyTowaru");
                // Unlike the Optima variant, the comparison uses the price row's own
                // TwC_CzasModyfikacji converted by norbeza.CtiSeconds2Datetime, so a changed price
                // is picked up even when the product card did not change.
                if(settings.CenyAktualizacjaRoznicowa)
                    query.AppendLine("and (ESC_DataModyfikacji is null or isnull(ESC_DataModyfikacji,DATETIMEFROMPARTS(2000,1,1,1,1,1,1))<norbeza.CtiSeconds2Datetime(TwC_CzasModyfikacji))");

                // Writes the full SQL text to standard output on every call.
                Console.WriteLine(query);
                var cenyTowarowList = SQLHelper.DoQuery<TwrCenaXL>(query.ToString(), param).ToList();

                // A net price paired with a gross shop price gets its VAT here, once, as in
                // TwrCenaOptima: net 100 at 23 becomes 123.
                cenyTowarowList.Where(x => x.CenaErpTyp == CenaTypEnum.Netto && x.CenaShopTyp == CenaTypEnum.Brutto).ToList().ForEach(x => x.Wartosc = x.Wartosc * (100 + x.Stawka) / 100);
                // Math.Round defaults to banker's rounding, so 2.345 rounded to 2 places gives
                // 2.34.
                cenyTowarowList.ForEach(x => x.Wartosc = Math.Round(x.Wartosc, settings.CenyIloscMiejscPoPrzecinku));

                Logger.GetInstance().Trace(string.Format("TwrCenaXL - PobierzCenyTowarow - pobrano {0}", cenyTowarowList.Count));
                return new List<TwrCenaBase>(cenyTowarowList.Cast<TwrCenaBase>());
            }
            catch (Exception ex)
            {
                ErrorLog(ex);
                throw;
            }
        }
    }
}
