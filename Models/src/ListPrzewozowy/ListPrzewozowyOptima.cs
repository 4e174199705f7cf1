/*
 * Implements the waybill queries for the Optima ERP database. PobierzListyPrzewozoweDoPobrania
 * lists synchronized orders that are not yet marked in GalleRiaSynchroListyPrzew, optionally
 * limited by DataFiltracji. PobierzListyPrzewozoweDoWyslania builds one query whose columns depend
 * on where the settings say the waybill number and courier are kept. It then turns raw courier
 * values into names in C# and drops the rows left without a courier. Both methods set the static
 * SQLHelper connection string from Settings first, and log and rethrow any failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utilities.ExtentionsMethods;
using System.Text;
using System.Data.SqlClient;
using Utilities;
using Models.Enums;

namespace Models.ListPrzewozowy
{
    public class ListPrzewozowyOptima : ListPrzewozowyBase
    {

        /// <summary>
        /// Maps the TrN_NrListuPrzewozowegoTypKuriera value, read as text, to a courier name; a
        /// value with no key here, such as 8, causes the order to be logged and dropped.
        /// </summary>
        static Dictionary<string, string> kurierzyDic = new Dictionary<string, string>()
        {
            { "0", ""},
            { "1", "UPS"},
            { "2", "GLS"},
            { "3", "Ruch"},
            { "4", "DHL"},
            { "5", "InPost"},
            { "6", "Poczta Polska"},
            { "7", "DPD"},
            { "10", "FedEX"},
            { "11", "TNT Express"},
            { "12", "DB Schenker"},
            { "13", "Raben"},
            { "14", "GEIS"},
            { "15", "Pocztex"},
            { "16", "DTS"},
            { "17", "PEKAES"},
            { "18", "Patron Service"},
            { "19", "Yun Express"},
            { "20", "China Post"},
            { "21", "X-press Couriers"},
            { "22", "Rheu Logistics"},
            { "23", "Goniec"}
        };

        /// <summary>
        /// Orders in CtiECommerceSynchroZamowienia with no row yet in GalleRiaSynchroListyPrzew,
        /// matched on the shop id. The TraNag join and the date condition are added only when
        /// DataFiltracji has a value.
        /// </summary>
        public override List<ListPrzewozowyBase> PobierzListyPrzewozoweDoPobrania()
        {
            try
            {
                var settings = Settings.GetInstance();
                var dbName = settings.MssqlBazaDanych;
                MSSQL.SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB();

                // Read once so that the TraNag join and the date condition below are either added
                // together or not at all.
                DateTime? dataFiltracji = DataFiltracji;
                var paramList = new { dataFiltracji };

                var sb = new StringBuilder();
                sb.AppendLine($"select ESZ_ErpID[ESL_ZamErpID],ESZ_ShopID[ESL_ZamShopID],0[ESZ_Kierunek]");
                sb.AppendLine($"from {dbName}.norbeza.CtiECommerceSynchroZamowienia");
                sb.AppendLine($"left join {dbName}.norbeza.GalleRiaSynchroListyPrzew on ESL_ZamShopID = ESZ_ShopID");
                if (dataFiltracji.HasValue)
                    sb.AppendLine($"left join {dbName}.cdn.TraNag on ESZ_ErpID = TrN_TrNID");
                sb.AppendLine($"where ESL_ID is null");
                if (dataFiltracji.HasValue)
                    sb.AppendLine($"and TrN_TS_Zal >= @dataFiltracji");

                var dostawaList = MSSQL.SQLHelper.DoQuery<ListPrzewozowyOptima>(sb.ToString(), paramList).ToList();
                Logger.GetInstance().Trace($"PobierzListyPrzewozoweDoPobrania - pobrano ({dostawaList.Count()})");
                return new List<ListPrzewozowyBase>(dostawaList.Cast<ListPrzewozowyBase>());
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Orders whose waybill number and courier are both non-empty and that have no row in
        /// GalleRiaSynchroListyPrzew, matched on the ERP id. The ZamKonfDodatPoleListPrzewozowy and
        /// ZamKonfDodatPoleKurier settings decide where the number and the courier are read from.
        /// </summary>
        public override List<ListPrzewozowyBase> PobierzListyPrzewozoweDoWyslania()
        {
            try
            {
                var settings = Settings.GetInstance();
                var dbName = settings.MssqlBazaDanych;
                MSSQL.SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB();

                // Looks up the attribute definition id for the configured courier attribute code.
                // It stays 0 when no definition has that code, and it is written straight into the
                // SQL below.
                var kurierId = 0;
                if (settings.ZamKonfDodatPoleKurier == PoleKurierErpEnum.Atrybut)
                    kurierId = MSSQL.SQLHelper.DoQuery<int>(
                        "select top 1 DeA_DeAId from cdn.DefAtrybuty where DeA_Kod=@DeA_Kod",
                        new { DeA_Kod = settings.ZamKonfDodatPoleKurierAtrybutKod },
                        400
                    ).FirstOrDefault();

                // Same lookup for the waybill-number attribute, done only when the number is kept
                // in an attribute rather than in the header.
                var nrListuId = 0;
                if (settings.ZamKonfDodatPoleListPrzewozowy == PoleListPrzewozowyErpEnum.Atrybut)
                    nrListuId = MSSQL.SQLHelper.DoQuery<int>(
                        "select top 1 DeA_DeAId from cdn.DefAtrybuty where DeA_Kod=@DeA_Kod",
                        new { DeA_Kod = settings.ListPrzewNrListuAtrybut },
                        400
                    ).FirstOrDefault();

                // The outer select wraps everything so the final WHERE can filter on the computed
                // NrListuPrzewozowego and Kurier aliases. The Temp column only gives the select
                // list a first item for the following commas.
                StringBuilder sb = new StringBuilder();
                sb.AppendLine($"select *");
                sb.AppendLine($"from(");
                sb.AppendLine($"select 1[Temp]");

                // The number comes from the header field or from the attribute found above; isnull
                // turns a missing attribute value into an empty string.
                if (settings.ZamKonfDodatPoleListPrzewozowy == PoleListPrzewozowyErpEnum.Naglowek)
                    sb.AppendLine($",TrN_NrListuPrzewozowego [NrListuPrzewozowego]");
                else
                    sb.AppendLine($",isnull((select top 1 DAt_WartoscTxt from {dbName}.cdn.DokAtrybuty where DAt_TrNId=TrN_TrNID and DAt_DeAId={nrListuId}),'')[NrListuPrzewozowego]");

                // The courier comes from the attribute or from the courier type, where values
                // below 1 become empty. For any other setting, including UslugaTransportowa, it is
                // the code of the first TraElem item with TrE_TwrTyp 0, which the
                // UslugaTransportowa branch below translates.
                if (settings.ZamKonfDodatPoleKurier == PoleKurierErpEnum.Atrybut)
                    sb.AppendLine($",isnull((select top 1 DAt_WartoscTxt from {dbName}.cdn.DokAtrybuty where DAt_TrNId=TrN_TrNID and DAt_DeAId={kurierId}),'')[Kurier]");
                else if (settings.ZamKonfDodatPoleKurier == PoleKurierErpEnum.TypKuriera)
                    sb.AppendLine($",case when TrN_NrListuPrzewozowegoTypKuriera<1 then '' else CAST(TrN_NrListuPrzewozowegoTypKuriera AS varchar) end[Kurier]");
                else
                    sb.AppendLine($",isnull((select top 1 TrE_TwrKod from {dbName}.cdn.TraElem where TrNID=TrE_TrNId and TrE_TwrTyp=0),'')[Kurier]");

                sb.AppendLine($",t.ESL_ZamErpID,t.ESL_ZamShopID");
                sb.AppendLine($"from (");
                sb.AppendLine($"select");
                // Inner query t picks TrNID, the document to read the waybill from. That is the
                // order itself, or, when ZamKonfDodatDokPrzechowujacyNrListu names the other
                // document type, the first related document found through cdn.powiazania.
                if (settings.KonfZamowieniaTypTworzonegoDok == Models.Enums.TypTworzonegoDokEnum.RO)
                    sb.AppendLine($"case when {(int)TypTworzonegoDokEnum.FA}={(int)settings.ZamKonfDodatDokPrzechowujacyNrListu} then (select top 1 TrN_TrNId from {dbName}.cdn.powiazania(ESZ_ErpID,308) where TrN_TypDokumentu=302) else TrN_TrNID end TrNID");//RO
                else
                    sb.AppendLine($"case when {(int)TypTworzonegoDokEnum.RO}={(int)settings.ZamKonfDodatDokPrzechowujacyNrListu} then (select top 1 TrN_TrNId from {dbName}.cdn.powiazania(ESZ_ErpID,302) where TrN_TypDokumentu=308) else TrN_TrNID end TrNID");//WZ

                sb.AppendLine($",ESZ_ErpID [ESL_ZamErpID],ESZ_ShopID [ESL_ZamShopID]");

                sb.AppendLine($"from cdn.TraNag");
                sb.AppendLine($"join norbeza.CtiECommerceSynchroZamowienia on ESZ_ErpID=TrN_TrNID");
                sb.AppendLine($")t");
                // Joining TraNag on TrNID makes the TrN_ columns above come from the chosen
                // document. An order whose related document is not found gets a null TrNID and
                // drops out here.
                sb.AppendLine($"join cdn.TraNag on TrN_TrNID=TrNID");
                // Anti-join on the ERP id that leaves out orders already marked in
                // GalleRiaSynchroListyPrzew.
                sb.AppendLine($"left join norbeza.GalleRiaSynchroListyPrzew p on t.ESL_ZamErpID=p.ESL_ZamErpID");
                sb.AppendLine($"where p.ESL_ZamErpID is null)t2");
                // Orders with an empty waybill number or courier are not returned and stay
                // unmarked, so a later run can pick them up once both are filled.
                sb.AppendLine($"where len(NrListuPrzewozowego)>0 and len(Kurier)>0");

                Console.WriteLine(sb);
                var list = MSSQL.SQLHelper.DoQuery<ListPrzewozowyOptima>(sb.ToString(), null, 400).ToList();

                // Kurier holds a service code here. It is replaced by the courier paired with that
                // code in the settings list, and orders whose code has no pairing are logged and
                // dropped. When the list is null, the raw codes are returned unchanged.
                if (settings.ZamKonfDodatPoleKurier == Utilities.PoleKurierErpEnum.UslugaTransportowa && settings.ZamKonfDodatUslugaErpKurierList != null)
                {
                    list.ForEach(x =>
                    {
                        var uslugaErpKurier = settings.ZamKonfDodatUslugaErpKurierList.FirstOrDefault(s => s.UslugaErpKod == x.Kurier);
                        var kurier = uslugaErpKurier?.Kurier;

                        if (string.IsNullOrEmpty(kurier))
                            Logger.GetInstance().Info($"PobierzListyPrzewozoweDoWyslania - usługa {x.Kurier} nie jest sparowana z kurierem");

                        x.Kurier = kurier;
                    });

                    list = list.Where(x => !string.IsNullOrEmpty(x.Kurier)).ToList();
                }
                else if (settings.ZamKonfDodatPoleKurier == Utilities.PoleKurierErpEnum.TypKuriera)
                {
                    // Kurier holds the courier type as text, so 4 becomes DHL. Unknown ids are
                    // logged with the order's ERP id, cleared and then filtered out.
                    list.ForEach(x =>
                    {
                        if (kurierzyDic.ContainsKey(x.Kurier))
                            x.Kurier = kurierzyDic[x.Kurier];
                        else
                        {
                            Logger.GetInstance().Info($"PobierzListyPrzewozoweDoWyslania - kurier o ID {x.Kurier} nie jest obsługiwany (TrnId={x.ESL_ZamErpID})");
                            x.Kurier = "";
                        }
                    });

                    list = list.Where(x => !string.IsNullOrEmpty(x.Kurier)).ToList();
                }

                Logger.GetInstance().Trace($"PobierzListyPrzewozoweDoWyslania - pobrano ({list.Count()})");
                return new List<ListPrzewozowyBase>(list.Cast<ListPrzewozowyBase>());
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }
    }
}
