/*
 * Reads and builds orders for the Optima ERP, querying cdn.TraNag and the norbeza sync tables. The
 * configured kind of document created from an order (RO, PA or FA) decides which linked documents
 * are searched. Each query method sets the static SQLHelper connection string first and maps
 * columns onto ZamowienieOptima by their bracketed aliases. It then logs a trace and returns
 * base-typed objects; exceptions are logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MSSQL;
using Utilities;
using Utilities.ExtentionsMethods;
using Models;
using Models.Enums;

namespace Models.Zamowienie
{
    public class ZamowienieOptima : ZamowienieBase
    {
        /// <summary>
        /// Returns null when no TraNag row has this id.
        /// </summary>
        public override ZamowienieBase PobierzDaneZamowieniaErp(int id)
        {
            try
            {
                var settings = Settings.GetInstance();
                var mssqlBazaDanych = settings.MssqlBazaDanych;
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB(command_timeout: 400);

                var param = new { TrN_TrNID = id };

                // Stays 0 when the configured kind is none of RO, PA or FA; it is the document
                // type passed to cdn.powiazania.
                var typDokumentu = 0;
                if (settings.KonfZamowieniaTypTworzonegoDok == TypTworzonegoDokEnum.RO)
                    typDokumentu = 308;
                else if (settings.KonfZamowieniaTypTworzonegoDok == TypTworzonegoDokEnum.PA)
                    typDokumentu = 305;
                else if (settings.KonfZamowieniaTypTworzonegoDok == TypTworzonegoDokEnum.FA)
                    typDokumentu = 302;

                var query = new StringBuilder();
                query.AppendLine("SELECT");
                // Uses the order's own waybill number when it is non-empty; otherwise it takes the
                // first non-empty number among linked documents of types 302, 306, 308 or 305.
                query.AppendLine($@"case when len(TrN_NrListuPrzewozowego)>0 then TrN_NrListuPrzewozowego else (SELECT top 1 tn.TrN_NrListuPrzewozowego FROM {mssqlBazaDanych}.cdn.powiazania(@TrN_TrNID,{typDokumentu}) pow join {mssqlBazaDanych}.cdn.TraNag tn on tn.TrN_TrNID=pow.TrN_TrNID where pow.TrN_TypDokumentu in (302,306,308,305) and len(tn.TrN_NrListuPrzewozowego)>0) end[NrListuPrzewozowego]");
                // Inverts the buffer flag: TrN_Bufor 1 gives (1-1)*(-1) = 0 and TrN_Bufor 0 gives
                // (0-1)*(-1) = 1.
                query.AppendLine(",((TrN_Bufor-1)*(-1)) [Potwierdzone]");
                query.AppendLine(",case when TrN_Anulowany<0 then 1 else 0 end [Anulowane]");
                query.AppendLine("FROM " + mssqlBazaDanych + ".cdn.TraNag");
                query.AppendLine("where TrN_TrNID = @TrN_TrNID");
                var cmZamowienieOptima = SQLHelper.DoQuery<ZamowienieOptima>(query.ToString(), param).FirstOrDefault();

                Logger.GetInstance().Trace("PobierzDaneZamowieniaErp - pobrano");
                return cmZamowienieOptima;
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Lists synced orders whose invoice still needs sending. These are orders with no
        /// invoice-dispatch row, plus, when przesylaniePdf is true, orders whose print is not yet
        /// sent. When dataFiltracji is given, it keeps only orders added to the ERP on or after
        /// that date.
        /// </summary>
        public override List<ZamowienieBase> PobierzZamowieniaDoWyslaniaFaktur(DateTime? dataFiltracji, bool przesylaniePdf)
        {
            try
            {
                var settings = Settings.GetInstance();
                var mssqlBazaDanych = settings.MssqlBazaDanych;
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB(command_timeout: 400);

                var param = new { ESZ_DataDodaniaDoErp = dataFiltracji };

                var additionalQuery = "";
                // Unless buffered invoices may be sent, only invoices with TrN_Bufor=0 are found.
                if (!settings.WysylkaFakturWysylajFaWBuforze)
                    additionalQuery = " and tn.TrN_Bufor=0 ";

                var query = new StringBuilder();
                query.AppendLine("select ESZ_ErpID[ErpId],EWF_PrzeslanoWydruk[PrzeslanoWydrukFa],ESZ_ShopID[ShopId],EWF_ShopID[FaShopId],ESZ_ShopMarketplaceId[ShopMarketplaceId]");

                // For RO the invoice is sought among documents linked to the order, excluding kind
                // 302200 and cancelled ones. For FA the order's own document is checked with the
                // same filters. Any other kind adds no FaErpId column, so no row passes the later
                // FaErpId > 0 filter.
                if (settings.KonfZamowieniaTypTworzonegoDok == TypTworzonegoDokEnum.RO)
                {
                    query.AppendLine($",(SELECT top 1 tn.TrN_TrNId FROM {mssqlBazaDanych}.cdn.powiazania(ESZ_ErpID,308) pow join {mssqlBazaDanych}.cdn.TraNag tn on tn.TrN_TrNID=pow.TrN_TrNID where pow.TrN_TypDokumentu = 302 and tn.TrN_Rodzaj not in (302200) and tn.TrN_Anulowany=0 {additionalQuery})[FaErpId]");
                    query.AppendLine($",(SELECT top 1 tn.TrN_NumerPelny FROM {mssqlBazaDanych}.cdn.powiazania(ESZ_ErpID,308) pow join {mssqlBazaDanych}.cdn.TraNag tn on tn.TrN_TrNID=pow.TrN_TrNID where pow.TrN_TypDokumentu = 302 and tn.TrN_Rodzaj not in (302200) and tn.TrN_Anulowany=0 {additionalQuery})[FaErpNumer]");
                }
                else if (settings.KonfZamowieniaTypTworzonegoDok == TypTworzonegoDokEnum.FA)
                {
                    query.AppendLine($",(SELECT top 1 tn.TrN_TrNId FROM {mssqlBazaDanych}.cdn.TraNag tn where tn.TrN_TrNId=ESZ_ErpID and tn.TrN_Rodzaj not in (302200) and tn.TrN_Anulowany=0 {additionalQuery})[FaErpId]");
                    query.AppendLine($",(SELECT top 1 tn.TrN_NumerPelny FROM {mssqlBazaDanych}.cdn.TraNag tn where tn.TrN_TrNId=ESZ_ErpID and tn.TrN_Rodzaj not in (302200) and tn.TrN_Anulowany=0 {additionalQuery})[FaErpNumer]");
                }
                query.AppendLine("FROM " + mssqlBazaDanych + ".norbeza.CtiECommerceSynchroZamowienia");
                query.AppendLine("left join " + mssqlBazaDanych + ".norbeza.CtiECommerceWysylkaFaktur on ESZ_ErpID=EWF_ZamErpID");
                // The brackets keep the optional OR inside one group, so the date condition
                // applies to both alternatives.
                query.AppendLine("where (EWF_ZamErpID is null");
                if (przesylaniePdf)
                    query.AppendLine("or EWF_PrzeslanoWydruk=0");
                query.AppendLine(")");
                if (dataFiltracji.HasValue)
                    query.AppendLine("and ESZ_DataDodaniaDoErp >= @ESZ_DataDodaniaDoErp");

                Console.WriteLine(query);
                // Rows with no invoice found are dropped here in memory, after the query.
                var cmZamowienieOptima = SQLHelper.DoQuery<ZamowienieOptima>(query.ToString(), param, commandTimeout: 400).ToList()
                    .Where(x => x.FaErpId > 0)
                    .ToList();
                Logger.GetInstance().Trace($"PobierzZamowieniaDoWyslaniaFaktur - pobrano ({cmZamowienieOptima.Count()})");
                return new List<ZamowienieBase>(cmZamowienieOptima.Cast<ZamowienieBase>());
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Fetches type 308 documents that are not yet in the order sync table, dated from
        /// WysylkaZamRezerwacjeDataOd and not cancelled.
        /// </summary>
        public override List<ZamowienieBase> PobierzZamowieniaDoWysylki()
        {
            try
            {
                var settings = Settings.GetInstance();
                var mssqlBazaDanych = settings.MssqlBazaDanych;
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB(command_timeout: 400);

                var param = new { TrN_DataWys = settings.WysylkaZamRezerwacjeDataOd };
                
                var additionalQuery = "";
                // If both flags are true, nothing is added. If both are false, 1=0 returns no
                // rows. When buffered orders are not allowed, only TrN_Bufor=0 is kept; when
                // confirmed ones are not allowed, only TrN_Bufor=1 is kept.
                if (!settings.WysylkaZamRezerwacjeBufor || !settings.WysylkaZamRezerwacjePotwierdzone)
                    if (!settings.WysylkaZamRezerwacjeBufor && !settings.WysylkaZamRezerwacjePotwierdzone)
                        additionalQuery = " and 1=0 ";
                    else if (!settings.WysylkaZamRezerwacjeBufor)
                        additionalQuery = " and TrN_Bufor=0 ";
                    else if (!settings.WysylkaZamRezerwacjePotwierdzone)
                        additionalQuery = " and TrN_Bufor=1 ";

                var query = new StringBuilder();
                query.AppendLine("select");
                // Kierunek is the constant 1 for every row.
                query.AppendLine("TrN_TrNID[ErpId],1[Kierunek]");
                query.AppendLine(",TrN_DataWys[Data]");
                query.AppendLine(",TrN_Waluta[Waluta]");
                query.AppendLine(",TrN_Opis[Opis]");
                query.AppendLine(",(select top 1 FPl_Nazwa from " + settings.MssqlBazaDanych + ".cdn.FormyPlatnosci where TrN_FPlId=FPl_FPlId)[FormaPlatnosci]");
                query.AppendLine(",TrN_OdbEmail[OdbEmail]");
                query.AppendLine(",TrN_OdbTelefon[OdbTelefon]");
                // Delivery method and cost come from the first element with TrE_TwrTyp=0, ordered
                // by element id; with no such element the cost is 0.
                query.AppendLine(",(select top 1 TrE_TwrKod from " + settings.MssqlBazaDanych + ".cdn.TraElem where TrN_TrNID=TrE_TrNId and TrE_TwrTyp=0 order by TrE_TrEID ASC)[MetodaDostawy]");
                query.AppendLine(",isnull((select top 1 TrE_WartoscBruttoWal from " + settings.MssqlBazaDanych + ".cdn.TraElem where TrN_TrNID=TrE_TrNId and TrE_TwrTyp=0 order by TrE_TrEID ASC),0)[KosztDostawy]");
                // The three name parts are joined with spaces and trailing spaces are trimmed.
                query.AppendLine(",RTRIM(TrN_OdbNazwa1+' '+TrN_OdbNazwa2+' '+TrN_OdbNazwa3)[OdbNazwa]");
                query.AppendLine(",TrN_OdbUlica[OdbUlica]");
                query.AppendLine(",TrN_OdbNrDomu[OdbDom]");
                query.AppendLine(",TrN_OdbNrLokalu[OdbLokal]");
                query.AppendLine(",TrN_OdbMiasto[OdbMiasto]");
                query.AppendLine(",TrN_OdbKodPocztowy[OdbKodPocztowy]");
                // Country names are looked up in the configuration database's cdn.Kraje; an
                // unmatched name falls back to 'PL'.
                query.AppendLine(",isnull((select top 1 Kra_Kod from " + settings.MssqlBazaKonfiguracyjna + ".cdn.Kraje where Kra_Nazwa=TrN_OdbKraj),'PL')[OdbKrajKod]");
                query.AppendLine(",TrN_PodNipE[PodNip]");
                query.AppendLine(",RTRIM(TrN_PodNazwa1+' '+TrN_PodNazwa2+' '+TrN_PodNazwa3)[PodNazwa]");
                query.AppendLine(",TrN_PodUlica[PodUlica]");
                query.AppendLine(",TrN_PodNrDomu[PodDom]");
                query.AppendLine(",TrN_PodNrLokalu[PodLokal]");
                query.AppendLine(",TrN_PodMiasto[PodMiasto]");
                query.AppendLine(",TrN_PodKodPocztowy[PodKodPocztowy]");
                query.AppendLine(",isnull((select top 1 Kra_Kod from " + settings.MssqlBazaKonfiguracyjna + ".cdn.Kraje where Kra_Nazwa=TrN_PodKraj),'PL')[PodKrajKod]");
                query.AppendLine("from " + settings.MssqlBazaDanych + ".cdn.TraNag");
                query.AppendLine("where TrN_TypDokumentu=308");
                query.AppendLine("and TrN_TrNID not in (select ESZ_ErpID from " + settings.MssqlBazaDanych + ".norbeza.CtiECommerceSynchroZamowienia)");
                query.AppendLine("and TrN_DataWys >=@TrN_DataWys and TrN_Anulowany=0 " + additionalQuery);

                var cmZamowienieOptima = SQLHelper.DoQuery<ZamowienieOptima>(query.ToString(), param, commandTimeout: 400).ToList();
                Logger.GetInstance().Trace($"PobierzZamowieniaDoWysylki - pobrano ({cmZamowienieOptima.Count()})");
                return new List<ZamowienieBase>(cmZamowienieOptima.Cast<ZamowienieBase>());
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Builds an in-memory order without touching the database.
        /// </summary>
        public override ZamowienieBase UtworzObiektZamowienia(int erpId, int? shopId, int shopStatusId, int shopMarketplaceId)
        {
            return new ZamowienieOptima
            {
                ErpId = erpId,
                ShopId = shopId,
                ShopStatusId = shopStatusId,
                ShopMarketplaceId = shopMarketplaceId
            };
        }

    }
}
