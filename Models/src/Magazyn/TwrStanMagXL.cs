/*
 * Reads current product stock for every paired warehouse of an XL database, together with the last
 * synced value. For each distinct paired ERP warehouse, a database function returns the stock as
 * text, which is parsed into StanMag. The rows are then summed per shop warehouse and product, and
 * unchanged items are optionally removed.
 */
using MSSQL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Utilities;
using Utilities.ExtentionsMethods;
using System.Globalization;

namespace Models.Magazyn
{   

    public class TwrStanMagXL : TwrStanMagBase
    {
        /// <summary>
        /// Receives the raw text returned by CDN.DokSumaStanowTowaru through the matching column
        /// alias; it is used only while parsing.
        /// </summary>
        private string stanMagString { get; set; }

        /// <summary>
        /// Product code and name filters are substring LIKE matches, applied only when non-empty.
        /// </summary>
        public override List<TwrStanMagBase> PobierzStanyMagazynowe(string filtrKoduTowaru = "", string filtrNazwyTowaru = "")
        {      
            try
            {
                var settings = Settings.GetInstance();
                var bazaDanych = settings.MssqlBazaDanych;
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB("", 300);

               
                var modelsService = ModelsService.GetInstance();
                var towaryErpIds = modelsService.Towar.PobierzListeTowarowErp();
                var sparowaneMagazyny = modelsService.MagazynSparowany.PobierzSparowaneMagazyny();
                var listaMagazynyErpIds = sparowaneMagazyny.Select(x => x.ErpId).Distinct();
                var stanyMagazynowe = new List<TwrStanMagXL>();
                var param = new
                {
                    data = DateTime.Today,
                    filtrKoduTowaru = "%" + filtrKoduTowaru + "%",
                    filtrNazwyTowaru = "%" + filtrNazwyTowaru + "%",
                    atrKoduReprezentanta = settings.WariantyAtrybutKoduReprezentanta
                };

                foreach (var magId in listaMagazynyErpIds)
                {
                    // When an ERP warehouse has several shop pairings, only the first one found is
                    // used.
                    int magShopId = sparowaneMagazyny.FirstOrDefault(x => x.ErpId == magId).ShopId;

                    var query = new StringBuilder();
                    query.AppendLine($"SELECT Twr_GIDNumer[TowarErpId],{magId}[MagazynErpId],EST_ShopID[TowarShopId]");
                    // The stock comes from a database function called per product for warehouse
                    // magId, with today's date converted by ToClarion.
                    query.AppendLine($",CDN.DokSumaStanowTowaru(16,1,Twr_GIDNumer,Twr_Typ,-99999,1,1,1,{magId},2,0,0,{DateTime.Today.ToClarion()},0,2,-1,0,0,0,0,0,0,-1)[stanMagString]");
                    query.AppendLine($",{magShopId}[MagazynShopId],isnull(ESM_StanMagErp,0)[StanMagErpPoprzedni]");
                    query.AppendLine("FROM " + bazaDanych + ".CDN.TwrKarty A");
                    query.AppendLine("join " + bazaDanych + ".norbeza.CtiECommerceSynchroTowary on Twr_GIDNumer=EST_ErpID");
                    // The sync table row for this product and shop warehouse provides the previous
                    // stock, or 0 when absent.
                    query.AppendLine($"left join norbeza.CtiECommerceSynchroStanyMag on ESM_TwrErpID=Twr_GIDNumer and ESM_MagShopID={magShopId}");
                    // An empty product list becomes IN (NULL), which matches no rows.
                    query.AppendLine("where Twr_GIDNumer in (" + (towaryErpIds.Any() ? string.Join(",", towaryErpIds) : "NULL") + ")");
                    if (!string.IsNullOrEmpty(filtrKoduTowaru))
                        query.AppendLine("and Twr_Kod like @filtrKoduTowaru");
                    if (!string.IsNullOrEmpty(filtrNazwyTowaru))
                        query.AppendLine("and Twr_Nazwa like @filtrNazwyTowaru");
                    //jeśli wysyłane są towary wariantowe i ustawiony jest atrybut kodu reprezentanta
                    if (settings.WariantyWysylajTwrWariantowe && !string.IsNullOrEmpty(settings.WariantyAtrybutKoduReprezentanta))
                    {
                        // Products whose code is a value of the representative-code attribute
                        // class are excluded.
                        query.AppendLine("and Twr_Kod not in (select Atr_Wartosc from " + bazaDanych + ".cdn.Atrybuty join " + bazaDanych + ".cdn.AtrybutyKlasy on AtK_ID=Atr_AtkId  where Atr_OBITyp=16 and Atr_OBILp = 0 and AtK_Nazwa=@atrKoduReprezentanta)");
                    }

                    stanyMagazynowe.AddRange(SQLHelper.DoQuery<TwrStanMagXL>(query.ToString(),param, 300).ToList());
                }
               

                stanyMagazynowe.ForEach(x=> {

                    // When the text is null or empty, StanMag stays at its default of 0.
                    if (!string.IsNullOrEmpty(x.stanMagString))
                    {
                        // Only the text before the first ':' is parsed; text without a colon is
                        // used as a whole.
                        var stanString = x.stanMagString.Split(':')[0];
                        // A "-" leaves StanMag at 0 for this row.
                        if (stanString == "-") return;
                        // InvariantCulture requires a '.' decimal separator, e.g. "12.5" gives
                        // 12.5; text that is not a number makes decimal.Parse throw, and the
                        // exception is logged and rethrown.
                        x.StanMag = decimal.Parse(stanString, CultureInfo.InvariantCulture);
                    }

                });

               // Stock of ERP warehouses sharing one shop warehouse is summed, e.g. 2 and 6 give
               // 8. MagazynErpId and stanMagString are not carried over into the grouped items.
               var stanyMagazynoweZgrupowane = stanyMagazynowe
                   .GroupBy(x => new {x.MagazynShopId,x.TowarErpId,x.TowarShopId})
                   .Select(g => new TwrStanMagXL
                   {
                       MagazynShopId = g.Key.MagazynShopId,
                       TowarErpId = g.Key.TowarErpId,
                       TowarShopId = g.Key.TowarShopId,
                       StanMag = g.Sum(s=>s.StanMag),
                       StanMagErpPoprzedni = g.First().StanMagErpPoprzedni

                   }).ToList();

                //pominięcie stanów, które nie zmieniły się od poprzedniej synchronizacji
               var result = new List<TwrStanMagBase>(stanyMagazynoweZgrupowane.Cast<TwrStanMagBase>());
               if (settings.StanyMagAktualizacjaRoznicowa)
               {
                   // When differential update is enabled, items whose stock equals the last synced
                   // value are dropped from result.
                   DostosujDaneDoSynchronizacjiRoznicowej(result);
               }

                // The logged count covers the rows before grouping and filtering.
                Logger.GetInstance().Trace($"TwrStanMagXL - PobierzStanyMagazynowe - pobrano {stanyMagazynowe.Count()}");
                return result;
            }
            catch (Exception e)
            {
                e.ErrorLog();
                throw;
            }

        }
       
    }    

}
