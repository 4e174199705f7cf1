/*
 * Reads the lines of one Optima TraNag document, joining each line with its paired shop VAT rate,
 * product id and warehouse id.
 */
using MSSQL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Utilities;
using Utilities.ExtentionsMethods;

namespace Models.DokumentPozycja
{
    public class DokumentPozycjaOptima : DokumentPozycjaBase
    {
        /// <summary>
        /// The zamowienie flag is not used here; lines are read by TrE_TrNId alone.
        /// </summary>
        public override List<DokumentPozycjaBase> PobierzPozycjeDokErp(int dokId, bool zamowienie = true)
        {
            try
            {
                var s = Settings.GetInstance();
                string firmaBaza = s.MssqlBazaDanych;
                SQLHelper.ConnectionString = s.UtworzConnectionStringDoDB();

                var prm = new
                {
                    TrE_TrNId = dokId
                };

                StringBuilder sql = new StringBuilder();

                // Brutto is the per-unit gross price, as for XL: the line's gross value over its
                // quantity, e.g. 19.00 for 2 gives 9.50.
                sql.AppendLine("select TrE_TwrNazwa[Nazwa],TrE_TwrEAN[EAN],TrE_TwrKod[Kod],TrE_Ilosc[Ilosc],round(TrE_WartoscBruttoWal/nullif(TrE_Ilosc,0),2)[Brutto]");
                // The shop VAT rate is paired by flag and rate. It is NULL when no pair exists,
                // and SQL Server raises an error if more than one row matches.
                sql.AppendLine(",(select EV_ShopStawkaWartosc from "+firmaBaza+".norbeza.CtiECommerceStawkiVatSparowane where EV_ErpStawkaFlaga=TrE_Flaga and EV_ErpStawkaWartosc=TrE_Stawka)[StawkaVat]");
                
                sql.AppendLine(",EM_ShopID[MagShopId],EST_ShopID[TwrShopId]");
                
                sql.AppendLine("from " + firmaBaza + ".cdn.TraElem");
                // Left joins keep lines whose product or warehouse has no shop pairing; their shop
                // ids come back null.
                sql.AppendLine("left join "+firmaBaza+".norbeza.CtiECommerceSynchroTowary on EST_ErpID=TrE_TwrId");
                sql.AppendLine("left join "+firmaBaza+".norbeza.CtiECommerceMagazynySparowane on TrE_MagId=EM_ErpID");

                // Only lines whose TrE_TwrTyp is not 0 are read.
                sql.AppendLine("where TrE_TrNId=@TrE_TrNId and TrE_TwrTyp<>0");

                var listaPozycji = SQLHelper.DoQuery<DokumentPozycjaOptima>(sql.ToString(), prm).ToList();

                Logger.GetInstance().Trace($"PobierzPozycjeDokumentuDokumentyErpPowiazane - pobrano {listaPozycji.Count}");

                // Results are upcast to the base type in a new list.
                return new List<DokumentPozycjaBase>(listaPozycji.Cast<DokumentPozycjaBase>());
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }
    }
}
