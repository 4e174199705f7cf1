/*
 * Reads the lines of one XL order from ZamElem, with the product EAN from its card and the paired
 * shop VAT rate, product id and warehouse id.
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
    public class DokumentPozycjaXL : DokumentPozycjaBase
    {
        public override List<DokumentPozycjaBase> PobierzPozycjeDokErp(int dokId, bool zamowienie = true)
        {
            try
            {
                var s = Settings.GetInstance();
                string firmaBaza = s.MssqlBazaDanych;
                SQLHelper.ConnectionString = s.UtworzConnectionStringDoDB();

                // The property name dokId binds to the @dokId parameter in the query.
                var prm = new
                {
                    dokId
                };

                StringBuilder sql = new StringBuilder();

                sql.AppendLine("select ZaE_TwrNazwa[Nazwa],Twr_Ean[EAN],ZaE_TwrKod[Kod],ZaE_Ilosc[Ilosc]");
                // Gross unit price: taken as is when ZaE_FlagaNB is 'B', otherwise net times (100
                // + rate)/100, rounded to 2 places; for example, 10.00 at 23 gives 12.30.
                sql.AppendLine(",case when ZaE_FlagaNB='B' then (ZaE_CenaUzgodniona) else round(ZaE_CenaUzgodniona*((100+ZaE_StawkaPod)/100),2)end[Brutto]");
                sql.AppendLine(",(select EV_ShopStawkaWartosc from "+firmaBaza+".norbeza.CtiECommerceStawkiVatSparowane where EV_ErpStawkaFlaga=ZaE_FlagaVAT and EV_ErpStawkaWartosc=ZaE_StawkaPod)[StawkaVat]");
                
                sql.AppendLine(",EM_ShopID[MagShopId],EST_ShopID[TwrShopId]");

                sql.AppendLine("from "+firmaBaza+".cdn.ZamElem");
                // This is an inner join, so lines without a product card are dropped, and products
                // of Twr_Typ 4 are filtered out below.
                sql.AppendLine("join "+firmaBaza+".cdn.TwrKarty on Twr_GIDNumer=ZaE_TwrNumer");
                sql.AppendLine("left join "+firmaBaza+".norbeza.CtiECommerceSynchroTowary on EST_ErpID=ZaE_TwrNumer");
                // Left joins keep unpaired lines, with null shop ids.
                sql.AppendLine("left join "+firmaBaza+".norbeza.CtiECommerceMagazynySparowane on ZaE_MagNumer=EM_ErpID");

                sql.AppendLine("where ZaE_GIDNumer=@dokId and Twr_Typ<>4");

                // Prints the query text to the console.
                System.Console.WriteLine(sql);

                var listaPozycji = SQLHelper.DoQuery<DokumentPozycjaXL>(sql.ToString(), prm).ToList();

                Logger.GetInstance().Trace($"PobierzPozycjeDokumentuDokumentyErpPowiazane - pobrano {listaPozycji.Count}");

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
