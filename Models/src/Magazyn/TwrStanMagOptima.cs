/*
 * Reads current product stock for every paired warehouse of an Optima database, together with the
 * last synced value. It runs one query per distinct paired ERP warehouse, limited to products
 * present in the product sync table. The rows are then summed per shop warehouse and product. When
 * differential update is enabled, unchanged items are removed before the list is returned.
 */
using MSSQL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Utilities;
using Utilities.ExtentionsMethods;

namespace Models.Magazyn
{   

    public class TwrStanMagOptima : TwrStanMagBase
    {

        /// <summary>
        /// Both filters are matched with LIKE as substrings; results are grouped by shop warehouse
        /// and product, so ERP warehouses that share one shop warehouse have their stock added
        /// together.
        /// </summary>
        public override List<TwrStanMagBase> PobierzStanyMagazynowe(string filtrKoduTowaru = "", string filtrNazwyTowaru = "")
        {      
            try
            {
                var settings = Settings.GetInstance();
                var bazaDanych = settings.MssqlBazaDanych;
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB("", 300);

               
                var modelsService = ModelsService.GetInstance();
                // The ERP product ids become a literal IN list in every query below.
                var towaryErpIds = modelsService.Towar.PobierzListeTowarowErp();
                var sparowaneMagazyny = modelsService.MagazynSparowany.PobierzSparowaneMagazyny();
                // Distinct ensures that an ERP warehouse paired more than once is queried only
                // once.
                var listaMagazynyErpIds = sparowaneMagazyny.Select(x => x.ErpId).Distinct();
                var stanyMagazynowe = new List<TwrStanMagOptima>();
                var param = new
                {
                    data = DateTime.Today,
                    filtrKoduTowaru = "%"+filtrKoduTowaru+"%",
                    filtrNazwyTowaru = "%" + filtrNazwyTowaru + "%",
                    artReprezentantKod = settings.WariantyAtrybutKoduReprezentanta
                };                

                foreach (var magId in listaMagazynyErpIds)
                {
                    // If one ERP warehouse is paired with several shop warehouses, only the first
                    // pairing found receives its stock.
                    int magShopId = sparowaneMagazyny.FirstOrDefault(x => x.ErpId == magId).ShopId;

                    var query = new StringBuilder();
                    query.AppendLine("SELECT Twr_TwrId[TowarErpId]");
                    query.AppendLine($",{magShopId}[MagazynShopId]");
                    // Without reservations, StanMag is the raw quantity, or 0 when the product has
                    // no quantity row.
                    if (!settings.MagazynyUwzgledniajRezerwacje)
                        query.AppendLine(",ISNULL(TwI_Ilosc, 0)[StanMag]");
                    else
                        query.AppendLine(", CASE WHEN TwI_Ilosc - TwI_Rezerwacje < 0 THEN 0 ELSE ISNULL(TwI_Ilosc, 0) - ISNULL(TwI_Rezerwacje, 0) END [StanMag]");
                    query.AppendLine($",{magId}[MagazynErpId],EST_ShopID[TowarShopId]");
                    // The left join on the sync table for this shop warehouse supplies the
                    // previous stock, with 0 when no row exists.
                    query.AppendLine(",isnull(ESM_StanMagErp,0)[StanMagErpPoprzedni]");
                    query.AppendLine("FROM " + bazaDanych + ".CDN.Towary A");
                    query.AppendLine("join " + bazaDanych + ".norbeza.CtiECommerceSynchroTowary on Twr_TwrId=EST_ErpID");
                    query.AppendLine($"left join norbeza.CtiECommerceSynchroStanyMag on ESM_TwrErpID=Twr_TwrId and ESM_MagShopID={magShopId}");
                    // This derived table picks each product's quantity row in warehouse magId with
                    // the latest TwI_Data not after today.
                    query.AppendLine($"left join(select il.twi_twrid, il.TwI_Data, il.TwI_Ilosc, il.TwI_Rezerwacje, il.TwI_Zamowienia, il.TwI_Braki,il.TwI_Wartosc, il.TwI_MagId");
                    query.AppendLine($"from  {bazaDanych}.cdn.twrilosci il");
                    query.AppendLine($"join (SELECT TwI_TwrId, max(TwI_Data) as [data] From {bazaDanych}.CDN.TwrIlosci Where   TwI_MagId = {magId} And TwI_Data <= @data group by TwI_TwrId) ");
                    query.AppendLine($"as il_data on il.TwI_TwrId = il_data.TwI_TwrId and il.twi_data = il_data.data And IL.TwI_MagId = {magId})  B on Twr_TwrId = b.TwI_TwrId  ");
                    query.AppendLine($"LEFT OUTER JOIN {bazaDanych}.CDN.TwrCeny C ON C.TwC_TwrID = A.Twr_TwrId AND Twr_TwCNumer = TwC_TwCNumer");
                    // When there are no product ids, IN (NULL) matches nothing, so the query
                    // returns no rows instead of failing on an empty list.
                    query.AppendLine("where Twr_TwrId in (" + (towaryErpIds.Any() ? string.Join(",", towaryErpIds) : "NULL") + ")");
                    if (!string.IsNullOrEmpty(filtrKoduTowaru))
                        query.AppendLine("and Twr_Kod like @filtrKoduTowaru");
                    if (!string.IsNullOrEmpty(filtrNazwyTowaru))
                        query.AppendLine("and Twr_Nazwa like @filtrNazwyTowaru");
                    //jeśli wysyłane są towary wariantowe i ustawiony jest atrybut kodu reprezentanta
                    if (settings.WariantyWysylajTwrWariantowe && !string.IsNullOrEmpty(settings.WariantyAtrybutKoduReprezentanta))
                    {
                        // This excludes products whose code is stored as a value of the
                        // representative-code attribute.
                        query.AppendLine("and Twr_Kod not in (select TwA_WartoscTxt from " + bazaDanych + ".cdn.TwrAtrybuty where TwA_DeAId=(select top 1 DeA_DeAId from " + bazaDanych + ".cdn.DefAtrybuty where DeA_Kod=@artReprezentantKod))");
                    }


                    // Rows from each warehouse are appended; the same product can appear once per
                    // ERP warehouse.
                    stanyMagazynowe.AddRange(SQLHelper.DoQuery<TwrStanMagOptima>(query.ToString(), param, 300).ToList());
                }

                // Example: ERP warehouses 1 and 2 are both paired to shop warehouse 10, with stock
                // 3 and 4, giving one item with StanMag 7. MagazynErpId is not copied, so grouped
                // items carry 0 there.
                var stanyMagazynoweZgrupowane = stanyMagazynowe
                    .GroupBy(x => new { x.MagazynShopId, x.TowarErpId, x.TowarShopId })
                    .Select(g => new TwrStanMagOptima
                    {
                        MagazynShopId = g.Key.MagazynShopId,
                        TowarErpId = g.Key.TowarErpId,
                        TowarShopId = g.Key.TowarShopId,
                        StanMag = g.Sum(s => s.StanMag),
                        StanMagErpPoprzedni = g.First().StanMagErpPoprzedni

                    }).ToList();

               //pominięcie stanów, które nie zmieniły się od poprzedniej synchronizacji
               var result = new List<TwrStanMagBase>(stanyMagazynoweZgrupowane.Cast<TwrStanMagBase>());
               if (settings.StanyMagAktualizacjaRoznicowa)
               {
                   // This removes the unchanged items from result in place.
                   DostosujDaneDoSynchronizacjiRoznicowej(result);
               }


                // The count logged is the number of rows before grouping and filtering, not the
                // number returned.
                Logger.GetInstance().Trace($"TwrStanMagOptima - PobierzStanyMagazynowe - pobrano {stanyMagazynowe.Count()}");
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
