/*
 * Holds and stores the pairing between ERP price definitions and shop price definitions, kept in
 * the CtiECommerceCenySparowane table. A caller loads saved pairs with PobierzSparowaneCeny,
 * aligns them with the shop's current price list through UzupelnijListeSparowanychCen, and writes
 * them back with ZapiszListeSparowanychCen, which upserts by ShopId. Each database method sets the
 * shared SQLHelper.ConnectionString first, and on failure it logs and rethrows.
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
    public class CenaSparowana
    {
        public int Id { get; set; }
        public int ErpId { get; set; }
        public int ShopId { get; set; }

        /// <summary>
        /// A percentage that the product price queries apply as value*Przelicznik/100, so the
        /// default 100 leaves a price unchanged and 120 turns 50 into 60.
        /// </summary>
        public decimal Przelicznik { get; set; } = 100;
        /// <summary>
        /// 0 is the numeric value of CenaTypEnum.ERP.
        /// </summary>
        public int CenaShopTyp { get; set; } = 0;

        /// <summary>
        /// Not read from the database; UzupelnijListeSparowanychCen fills it from the shop price
        /// list.
        /// </summary>
        public string ShopNazwa { get; set; }

        public List<CenaSparowana> PobierzSparowaneCeny()
        {
            try
            {
                Settings settings = Settings.GetInstance();
                string mssqlBazaDanych = settings.MssqlBazaDanych;
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB("", 400);

                StringBuilder query = new StringBuilder();
                query.AppendLine("select EC_ID[Id],EC_ErpID[ErpId],EC_ShopID[ShopId],EC_Przelicznik[Przelicznik],EC_ShopCenaTyp[CenaShopTyp]");
                query.AppendLine("FROM " + mssqlBazaDanych + ".norbeza.CtiECommerceCenySparowane");

                return SQLHelper.DoQuery<CenaSparowana>(query.ToString()).ToList();
            }
            catch (Exception ex)
            {
                ErrorLog(ex);
                throw;
            }
        }

        /// <summary>
        /// Edits cenaSparowanaList in place and saves nothing. New entries carry only ShopId, so Id
        /// and ErpId are 0 and Przelicznik keeps its default of 100. The missing shop prices are
        /// collected before any are added, so a shop Id that appears twice in cenySklepList yields
        /// two new entries.
        /// </summary>
        public void UzupelnijListeSparowanychCen(List<CenaSparowana> cenaSparowanaList, List<CenaBase> cenySklepList)
        {
            // This is a deferred query, so it re-enumerates cenySklepList each time a pair is
            // tested below.
            var cenySklepIdList = cenySklepList.Select(x => x.Id);
            //jesli na liscie sparowanych cen jest cena, ktorej nie ma w liscie cen ze sklepu to usuwamy ja
            var nieUzywaneIdCenSparowanychList = cenaSparowanaList.Where(x => !cenySklepIdList.Contains(x.ShopId)).ToList();
            nieUzywaneIdCenSparowanychList.ForEach(x => cenaSparowanaList.Remove(x));

            var cenaSparowanaIdList = cenaSparowanaList.Select(x => x.ShopId);
            //jesli na liscie cen ze sklepu jest cena ktorej nie ma na liscie sparowanych cen to dodajemy ja
            var nieSparowaneCenyList = cenySklepList.Where(x => !cenaSparowanaIdList.Contains(x.Id)).ToList();
            nieSparowaneCenyList.ForEach(x => cenaSparowanaList.Add(
                new CenaSparowana()
                {
                    ShopId = x.Id
                }
                ));

            //wypelniamy sklep dla kazdej rekordu 
            cenaSparowanaList.ForEach(sparowana =>
            {
                // After the two steps above, every pair has a matching shop Id, so a name is
                // found; where shop Ids repeat, the first match supplies the name.
                sparowana.ShopNazwa = cenySklepList.Where(sklep => sklep.Id == sparowana.ShopId).FirstOrDefault()?.Nazwa;
            });

        }

        /// <summary>
        /// Sends one statement per pair; an exception ends the loop, so the remaining pairs are not
        /// sent.
        /// </summary>
        public void ZapiszListeSparowanychCen(List<CenaSparowana> cenaSparowanaList)
        {
            try
            {
                Settings settings = Settings.GetInstance();
                string mssqlBazaDanych = settings.MssqlBazaDanych;
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB("", 400);
                foreach (var sparowana in cenaSparowanaList)
                {
                    // EC_ShopCenaTyp is always sent as CenaTypEnum.Brutto, whatever the pair's
                    // CenaShopTyp holds.
                    var param = new
                    {
                        EC_ID = sparowana.Id,
                        EC_ErpID = sparowana.ErpId,
                        EC_ShopID = sparowana.ShopId,
                        EC_ShopCenaTyp = CenaTypEnum.Brutto,
                        EC_Przelicznik = sparowana.Przelicznik,
                    };

                    StringBuilder query = new StringBuilder();
                    // ShopId is the match key: an existing row for that shop price is updated,
                    // otherwise one is inserted, so two pairs with the same ShopId in one list end
                    // as a single row.
                    query.AppendLine("if exists(select* from " + mssqlBazaDanych + ".norbeza.CtiECommerceCenySparowane where EC_ShopID=@EC_ShopID)");
                    query.AppendLine("begin");
                    query.AppendLine("update " + mssqlBazaDanych + ".norbeza.CtiECommerceCenySparowane");
                    query.AppendLine("set EC_ErpID=@EC_ErpID,EC_ShopID=@EC_ShopID,EC_ShopCenaTyp=@EC_ShopCenaTyp,EC_Przelicznik=@EC_Przelicznik,EC_DataModyfikacji=getdate()");
                    query.AppendLine("where EC_ShopID=@EC_ShopID");
                    query.AppendLine("end");
                    query.AppendLine("else");
                    query.AppendLine("begin");
                    // VALUES has no column list, so the order ErpID, ShopID, ShopCenaTyp,
                    // Przelicznik, date must follow the table's column order.
                    query.AppendLine("insert into " + mssqlBazaDanych + ".norbeza.CtiECommerceCenySparowane VALUES (@EC_ErpID, @EC_ShopID,@EC_ShopCenaTyp,@EC_Przelicznik, getdate())");
                    query.AppendLine("end");

                    SQLHelper.DoExecute(query.ToString(), param);
                }
            }
            catch (Exception ex)
            {
                ErrorLog(ex);
                throw;
            }
        }
    }
}
