/*
 * Builds the list of Optima product prices to send to the shop. The query takes active products
 * that have a synchronisation row and prices whose number is paired in CtiECommerceCenySparowane.
 * It scales each value by the pairing's Przelicznik and can filter by code, name and modification
 * time. In memory, values are then converted between net and gross where the ERP and shop types
 * differ, and rounding comes last, so the conversion works on unrounded numbers.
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
    public class TwrCenaOptima : TwrCenaBase
    {

        public override List<TwrCenaBase> PobierzCenyTowarow(string filtrKoduTowaru = "", string filtrNazwyTowaru = "")
        {
            try
            {
                Settings settings = Settings.GetInstance();
                string mssqlBazaDanych = settings.MssqlBazaDanych;
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB("", 400);

                StringBuilder query = new StringBuilder();

                // Wraps each filter for LIKE, so "AB" matches any text containing AB; a wrapped
                // value is used only when its filter is non-empty.
                var param = new
                {
                    filtrKoduTowaru = "%" + filtrKoduTowaru + "%",
                    filtrNazwyTowaru = "%" + filtrNazwyTowaru + "%"
                };

                // With Przelicznik as a percentage, a price of 200 and Przelicznik 100 stays 200.
                query.AppendLine("select distinct TwC_TwrID[CenaErpId],Ec_ErpId[CenaErpId],Ec_ShopId[CenaShopId],(TwC_Wartosc*Ec_Przelicznik)/100[Wartosc]");
                query.AppendLine(",TwC_Typ[CenaErpTyp],TwC_Typ,EC_ShopCenaTyp[CenaShopTyp],Twr_Stawka[Stawka],EST_ShopID[TowarShopId],Twr_TwrId[TowarErpId]");
                query.AppendLine("FROM " + mssqlBazaDanych + ".CDN.TwrCeny");
                query.AppendLine("join " + mssqlBazaDanych + ".cdn.Towary on TwC_TwrID=Twr_TwrId");
                query.AppendLine("join " + mssqlBazaDanych + ".norbeza.CtiECommerceSynchroTowary on EST_ErpID=Twr_TwrId");
                query.AppendLine("join " + mssqlBazaDanych + ".norbeza.CtiECommerceCenySparowane on TwC_TwCNumer=Ec_ErpId");
                query.AppendLine("left join " + mssqlBazaDanych + ".norbeza.CtiECommerceSynchroTwrCeny on TwC_TwrID=ESC_TwrErpID and Ec_ErpId=ESC_CenaErpID and Ec_ShopId=ESC_CenaShopID");
                query.AppendLine("where Twr_NieAktywny = 0");

                if (!string.IsNullOrEmpty(filtrKoduTowaru))
                    query.AppendLine("and Twr_Kod like @filtrKoduTowaru");
                if (!string.IsNullOrEmpty(filtrNazwyTowaru))
                    query.AppendLine("and Twr_Nazwa like @filtrNazwyTowaru");
                // Differential mode keeps rows never synchronised, or synchronised before the
                // product's Twr_TS_Mod, which is the stamp that AktualizujTabeleSynchronizacji
                // refreshes.
                if (settings.CenyAktualizacjaRoznicowa)
                    query.AppendLine("and (ESC_DataModyfikacji is null or isnull(ESC_DataModyfikacji,DATETIMEFROMPARTS(2000,1,1,1,1,1,1))<Twr_TS_Mod)");
                query.AppendLine("order by Twr_TwrId");

                var cenyTowarowList = SQLHelper.DoQuery<TwrCenaOptima>(query.ToString(), param).ToList();

                //sparowane typy cen danych są takie same
                var nieParowaneTypyCenList = cenyTowarowList.Where(x => x.CenaErpTyp != CenaTypEnum.ERP && x.CenaErpTyp != x.CenaShopTyp).ToList();
                nieParowaneTypyCenList.ForEach(x =>
                {
                    // A rate of 8 gives 1.08: a net ERP price of 200 becomes 216 for a gross shop
                    // type, and a gross 216 becomes 200 for a net one. A shop type of ERP matches
                    // neither branch and leaves the value unchanged.
                    decimal mnoznik = 100 + x.Stawka;
                    mnoznik= mnoznik / 100;
                    if (x.CenaShopTyp == CenaTypEnum.Netto)
                        x.Wartosc = x.Wartosc / mnoznik;
                    else if (x.CenaShopTyp == CenaTypEnum.Brutto)
                        x.Wartosc = x.Wartosc * mnoznik;
                });

                // A CenyIloscMiejscPoPrzecinku below 0 or above 28 makes Math.Round throw, which
                // the catch logs and rethrows.
                cenyTowarowList.ForEach(x => x.Wartosc = Math.Round(x.Wartosc, settings.CenyIloscMiejscPoPrzecinku));

                Logger.GetInstance().Trace(string.Format("TwrCenaOptima - PobierzCenyTowarow - pobrano {0}", cenyTowarowList.Count));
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
