/*
 * Reads product data from an ERP SQL Server database for syncing with a shop. Each override builds
 * a T-SQL string with StringBuilder, runs it through SQLHelper.DoQuery and maps the columns by
 * alias onto TowarOptima or another result type. Every query method first reads the Settings
 * singleton and uses its database name to prefix tables. It then sets the shared
 * SQLHelper.ConnectionString, so each call sets its own connection before querying. ERP tables in
 * the cdn schema are joined with pairing tables in the norbeza schema, which link ERP ids to shop
 * ids (EST_ for products, ESP_ for producers, ESG_ for groups, ESZ_ for photos). Failures are
 * logged through ErrorLog and rethrown, and successful calls trace their row counts through the
 * Logger.
 */
using AutoMapper;
using MSSQL;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Utilities;
using Utilities.ExtentionsMethods;

namespace Models.Towar
{
    /// <summary>
    /// TowarBase implementation for this ERP; query methods return new TowarOptima objects filled
    /// from the columns each query aliases, so which properties are set depends on the method used.
    /// </summary>
    public class TowarOptima : TowarBase
    {
        /// <summary>
        /// Returns active products to send to the shop with producer, group and product pairing
        /// ids, name, description, mapped VAT rate and dimensions. Optional filters are substring
        /// match on code and name, differential update, group subtree and attribute presence. When
        /// variant sending is on, the whole query becomes derived table t, and each row also gets
        /// the ERP id and shop id of its representative product.
        /// </summary>
        public override List<TowarBase> PobierzTowaryAktualizacji(string filtrKoduTowaru = "", string filtrNazwyTowaru = "")
        {
            try
            {
                var settings = Settings.GetInstance();
                var erpBazaDanych = settings.MssqlBazaDanych;
                // Set here, right before the queries, because SQLHelper holds one connection
                // string that every method overwrites.
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB("", 400);
                // Stays 0 when the attribute filter is off; FirstOrDefault on int also gives 0
                // when no attribute definition has the configured code.
                var filtrAtrybutuId = 0;

                if(settings.TowaryPrzesFiltrAtrybutu && !string.IsNullOrEmpty(settings.TowaryPrzesFiltrAtrybutuKod))
                {
                    filtrAtrybutuId = SQLHelper
                    .DoQuery<int>($"select DeA_DeAId from {erpBazaDanych}.cdn.DefAtrybuty where DeA_Kod=@DeA_Kod", new { DeA_Kod = settings.TowaryPrzesFiltrAtrybutuKod })
                    .FirstOrDefault();
                }

                // Property names must match the @-placeholders in the SQL. Code and name filters
                // are wrapped in % for LIKE, so "ABC" becomes "%ABC%" and matches any code
                // containing ABC; the LIKE clauses themselves are only added when the filter is
                // non-empty.
                var paramList = new
                {
                    filtrKoduTowaru = $"%{filtrKoduTowaru}%",
                    filtrNazwyTowaru = $"%{filtrNazwyTowaru}%",
                    artReprezentantKod = settings.WariantyAtrybutKoduReprezentanta,
                    filtrAtrybutuId = filtrAtrybutuId,
                    filtrAtrybutuWartosc = settings.TowaryPrzesFiltrAtrybutulWartosc
                };

                var sb = new StringBuilder();
                // Opens the outer select over derived table t; the same condition guards the
                // ReprezentantKod column and the closing ")t" with its joins, so all three must
                // stay identical or the SQL is unbalanced.
                if (settings.WariantyWysylajTwrWariantowe && !string.IsNullOrEmpty(settings.WariantyAtrybutKoduReprezentanta))
                {
                    sb.AppendLine("select [Kod],[EAN],[ProducentNazwa],[ProducentErpId],[ProducentShopId],[ErpId],[ShopId]");
                    sb.AppendLine(",[DataPrzeslania],[GrupaShopId],[Nazwa],[Opis],[StawkaVat]");
                    // EST_ShopID here resolves to the pairing join on the representative added
                    // after ")t", because the inner EST_ShopID is already renamed ShopId inside t.
                    sb.AppendLine(",reprezentant.Twr_TwrId[RepErpId],EST_ShopID[RepShopId],[Wysokosc],[Dlugosc],[Szerokosc],[Waga]");
                    sb.AppendLine("from(");
                }
                
                sb.AppendLine("select Twr_Kod[Kod],Twr_EAN[EAN],Prd_Nazwa[ProducentNazwa]");
                sb.AppendLine(",Twr_PrdID[ProducentErpId],ESP_ShopID[ProducentShopId],Twr_TwrId[ErpId],EST_ShopID[ShopId]");
                sb.AppendLine(",Twr_TS_Mod[DataPrzeslania],ESG_ShopID[GrupaShopId]");
                
                // The name comes either from the product card or from the first TwrJezykObcy row
                // with TwrJ_JezykID=1 and a positive TwrJ_eSklepID for this product.
                if (settings.PrzesTowNazwaTowaru == PrzesTowZrodloNazwyEnum.PoleWTabeliTowary)
                    sb.AppendLine(",Twr_Nazwa[Nazwa]");
                else
                if (settings.PrzesTowNazwaTowaru == PrzesTowZrodloNazwyEnum.PoleWTabeliTowJezykObcy)
                    sb.AppendLine(",(select top 1 TwrJ_NazwaHTML from cdn.TwrJezykObcy where TwrJ_JezykID=1 and TwrJ_eSklepID>0 and TwrJ_TwrID=Twr_TwrId)[Nazwa]");

                // Description source follows the same two options as the name, using the HTML
                // description column of TwrJezykObcy.
                if (settings.PrzesTowOpisTowaru == PrzesTowZrodloOpisuEnum.PoleWTabeliTowary)
                    sb.AppendLine(",Twr_Opis[Opis]");
                else
                if (settings.PrzesTowOpisTowaru == PrzesTowZrodloOpisuEnum.PoleWTabeliTowJezykObcy)
                    sb.AppendLine(",(select top 1 TwrJ_OpisHTML from cdn.TwrJezykObcy where TwrJ_JezykID=1 and TwrJ_eSklepID>0 and TwrJ_TwrID=Twr_TwrId)[Opis]");

                // The ERP rate is translated to the shop rate through the VAT pairing table,
                // matching both flag and value; StawkaVat is null when no pair exists.
                sb.AppendLine(",(select top 1 EV_ShopStawkaWartosc from norbeza.CtiECommerceStawkiVatSparowane where EV_ErpStawkaFlaga=Twr_Flaga and EV_ErpStawkaWartosc=Twr_Stawka) [StawkaVat]");

                if (settings.WariantyWysylajTwrWariantowe && !string.IsNullOrEmpty(settings.WariantyAtrybutKoduReprezentanta))
                {
                    // ReprezentantKod is the text value of the attribute whose code is set in
                    // WariantyAtrybutKoduReprezentanta; it is later joined to Twr_Kod to find the
                    // representative product.
                    sb.AppendLine($",(select top 1 TwA_WartoscTxt from {erpBazaDanych}.cdn.TwrAtrybuty where TwA_TwrId=Twr_TwrId and TwA_DeAId=(select top 1 DeA_DeAId from {erpBazaDanych}.cdn.DefAtrybuty where DeA_Kod=@artReprezentantKod)) [ReprezentantKod]");
                }
                
                sb.AppendLine(",Twr_JMWysCm[Wysokosc],Twr_JMDlugCm[Dlugosc],Twr_JMSzerCm[Szerokosc],Twr_WagaKG[Waga]");
                sb.AppendLine($"FROM {erpBazaDanych}.CDN.Towary");
                sb.AppendLine($"left join {erpBazaDanych}.cdn.Producenci on Twr_PrdID=Prd_PrdId");
                sb.AppendLine($"left join {erpBazaDanych}.norbeza.CtiECommerceSynchroTowary on Twr_TwrId=EST_ErpID");
                sb.AppendLine($"left join {erpBazaDanych}.norbeza.CtiECommerceSynchroProducenci on Twr_PrdID=ESP_ErpID");
                sb.AppendLine($"left join {erpBazaDanych}.norbeza.CtiECommerceSynchroTwrGrupy on Twr_TwGGIDNumer=ESG_ErpID");
                // Only active products; every later condition is appended with "and".
                sb.AppendLine("where Twr_NieAktywny = 0");
                // Differential mode keeps products never sent or modified after their last send;
                // isnull gives a missing send date an early date so the comparison is never
                // against null.
                if (settings.TowaryAktualizacjaRoznicowa)
                    sb.AppendLine($"and (EST_DataPrzeslania is null or isnull(EST_DataPrzeslania,DATETIMEFROMPARTS(2000,1,1,1,1,1,1))<Twr_TS_Mod)");
                if(!string.IsNullOrEmpty(filtrKoduTowaru))
                    sb.AppendLine($"and Twr_Kod like @filtrKoduTowaru");
                if(!string.IsNullOrEmpty(filtrNazwyTowaru))
                    sb.AppendLine($"and Twr_Nazwa like @filtrNazwyTowaru");
                // Group filter runs when a parent group id is set or when the parent itself is
                // excluded. Descendants come from TwrGrupaOptima, and the parent is added when
                // configured. An empty list writes "and 0=1", which returns no rows instead of
                // producing an invalid "in ()". Example: parent 12 with descendants 15 and 16 and
                // parent included gives "in (15,16,12)".
                if(settings.TwrGrupyGrupaNadrzednaId>0 || !settings.TwrGrupyUwzgledniajGrupeNadrzedna)
                {
                    var grupaIdList = new TwrGrupa.TwrGrupaOptima().PobierzListePotomkowGrupyErp(settings.TwrGrupyGrupaNadrzednaId);
                    if (settings.TwrGrupyUwzgledniajGrupeNadrzedna) grupaIdList.Add(settings.TwrGrupyGrupaNadrzednaId);
                    if (grupaIdList.Any())
                        sb.AppendLine($"and Twr_TwGGIDNumer in ({string.Join(",", grupaIdList)})");
                    else
                        sb.AppendLine($"and 0=1");
                }
                // Keeps only products having the configured attribute, and optionally its exact
                // text value; Append (not AppendLine) keeps the value test and the closing
                // parenthesis inside the exists clause.
                if(settings.TowaryPrzesFiltrAtrybutu && !string.IsNullOrEmpty(settings.TowaryPrzesFiltrAtrybutuKod))
                {
                    sb.AppendLine($"and exists(select 1 from {erpBazaDanych}.cdn.TwrAtrybuty where TwA_TwrId=Twr_TwrId and TwA_DeAId=@filtrAtrybutuId");
                    if (settings.TowaryPrzesFiltrAtrybutuUwzglWartosc)
                        sb.Append(" and TwA_WartoscTxt=@filtrAtrybutuWartosc");
                    sb.Append(")");
                }
                if (settings.WariantyWysylajTwrWariantowe && !string.IsNullOrEmpty(settings.WariantyAtrybutKoduReprezentanta))
                {
                    // Closes derived table t, finds the representative by code, then joins its
                    // product pairing to supply RepShopId.
                    sb.AppendLine($")t");
                    sb.AppendLine($"left join {erpBazaDanych}.cdn.Towary reprezentant on reprezentant.Twr_Kod = ReprezentantKod");
                    sb.AppendLine($"left join {erpBazaDanych}.norbeza.CtiECommerceSynchroTowary on reprezentant.Twr_TwrId=EST_ErpID");
                }

                var result = SQLHelper
                    .DoQuery<TowarOptima>(sb.ToString(), paramList)
                    .ToList();
                // Sorting by RepErpId puts products sharing a representative next to each other;
                // OrderBy is stable, so query order is kept inside each group.
                result = result.OrderBy(x => x.RepErpId).ToList();

                Logger.GetInstance().Trace($"PobierzTowaryAktualizacji - pobrano {result.Count}");

                // Copied into a List<TowarBase> to match the base return type.
                return new List<TowarBase>(result);
            }
            catch (Exception ex)
            {
                // Logs the exception and rethrows it with its original stack trace; the same
                // pattern ends every query method.
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// ERP ids of active products that have a pairing row; the inner join drops unpaired
        /// products.
        /// </summary>
        public override List<int> PobierzListeTowarowErp()
        {
            try
            {
                var settings = Settings.GetInstance();
                var erpBazaDanych = settings.MssqlBazaDanych;
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB("", 400);

                var sb = new StringBuilder();

                sb.AppendLine("select Twr_TwrId[ErpId]");
                sb.AppendLine($"FROM {erpBazaDanych}.CDN.Towary");
                sb.AppendLine($"join {erpBazaDanych}.norbeza.CtiECommerceSynchroTowary on Twr_TwrId=EST_ErpID");
                sb.AppendLine("where Twr_NieAktywny = 0");

                var result = SQLHelper
                    .DoQuery<int>(sb.ToString(), null)
                    .ToList();

                Logger.GetInstance().Trace($"PobierzListeTowarowErp - pobrano {result.Count}");

                return result;
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Returns the first active product with exactly this code, or null when none matches;
        /// StawkaVat here is the raw Twr_Stawka, not the shop rate mapped in
        /// PobierzTowaryAktualizacji.
        /// </summary>
        public override TowarBase PobierzTowarErpNaPodstawieKodu(string kod)
        {
            try
            {
                var settings = Settings.GetInstance();
                var erpBazaDanych = settings.MssqlBazaDanych;
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB("", 400);

                var paramList = new
                {
                    Twr_Kod = kod
                };

                var sb = new StringBuilder();

                sb.AppendLine("select Twr_Kod[Kod],Twr_Nazwa[Nazwa],Twr_EAN[EAN],Twr_Stawka[StawkaVat]");
                sb.AppendLine(",Twr_TwrId[ErpId],Twr_Typ[Typ]");
                sb.AppendLine($"FROM {erpBazaDanych}.CDN.Towary");
                sb.AppendLine("where Twr_NieAktywny = 0 and Twr_Kod=@Twr_Kod");

                var result = SQLHelper
                    .DoQuery<TowarOptima>(sb.ToString(), paramList)
                    .FirstOrDefault();

                // The null-conditional keeps the trace working when no product was found.
                Logger.GetInstance().Trace("PobierzTowarErpNaPodstawieKodu - pobrano " + result?.Kod);

                return result;
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Same lookup as by code but on EAN; with several active products sharing an EAN, the
        /// query has no order by, so which one is returned is not fixed.
        /// </summary>
        public override TowarBase PobierzTowarErpNaPodstawieEan(string ean)
        {
            try
            {
                var settings = Settings.GetInstance();
                var erpBazaDanych = settings.MssqlBazaDanych;
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB("", 400);

                var paramList = new
                {
                    Twr_EAN = ean
                };

                var sb = new StringBuilder();

                sb.AppendLine("select Twr_Kod[Kod],Twr_Nazwa[Nazwa],Twr_EAN[EAN],Twr_Stawka[StawkaVat]");
                sb.AppendLine(",Twr_TwrId[ErpId],Twr_Typ[Typ]");
                sb.AppendLine($"FROM {erpBazaDanych}.CDN.Towary");
                sb.AppendLine("where Twr_NieAktywny = 0 and Twr_EAN=@Twr_EAN");

                var result = SQLHelper
                    .DoQuery<TowarOptima>(sb.ToString(), paramList)
                    .FirstOrDefault();

                Logger.GetInstance().Trace("PobierzTowarErpNaPodstawieEan - pobrano " + result?.Kod);

                return result;
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Returns null for any id.
        /// </summary>
        public override TowarBase PobierzTowarErpNaPodstawieId(int id)
        {
            return null;
        }

        /// <summary>
        /// Reads every product pairing row. With pelneDane the code, name and EAN columns and the
        /// inner join to Towary are added together, so pairing rows whose ERP product no longer
        /// exists are then left out.
        /// </summary>
        public override List<TowarBase> PobierzSparowaneTowary(bool pelneDane = false)
        {
            try
            {
                var settings = Settings.GetInstance();
                var erpBazaDanych = settings.MssqlBazaDanych;
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB("", 400);
                
                var sb = new StringBuilder();

                sb.AppendLine("select EST_ErpID[ErpId],EST_ShopID[ShopId],EST_DataPobrania[EST_DataPobrania]");
                if (pelneDane)
                    sb.AppendLine(",Twr_Kod[Kod],Twr_Nazwa[Nazwa],Twr_EAN[EAN]");
                sb.AppendLine($"from {erpBazaDanych}.norbeza.CtiECommerceSynchroTowary");
                if (pelneDane)
                    sb.AppendLine($"join {erpBazaDanych}.cdn.Towary on EST_ErpID=Twr_TwrId");

                var result = SQLHelper
                    .DoQuery<TowarOptima>(sb.ToString(), null)
                    .ToList();

                Logger.GetInstance().Trace($"PobierzSparowaneTowary - pobrano {result.Count}");

                return new List<TowarBase>(result);
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Returns the names of cdn.Grupy rows with Gru_Typ=32.
        /// </summary>
        public override List<string> PobierzJednostkiMiaryErp()
        {
            try
            {
                var settings = Settings.GetInstance();
                var erpBazaDanych = settings.MssqlBazaDanych;
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB("", 400);

                var sb = new StringBuilder();

                sb.AppendLine($"select Gru_Nazwa from {erpBazaDanych}.cdn.Grupy where Gru_Typ=32");

                var result = SQLHelper
                    .DoQuery<string>(sb.ToString(), null)
                    .ToList();

                Logger.GetInstance().Trace($"PobierzJednostkiMiaryErp - pobrano {result.Count}");

                return result;
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Lists the fields that products can be paired on: six fixed product card columns plus
        /// attribute definitions filtered by DeA_Typ and DeA_Format. Typ separates card columns
        /// from attributes. NazwaWBazie holds the column name for card fields and the attribute
        /// code for attributes. PobierzTowaryDoSparowania reads the chosen entry from settings.
        /// </summary>
        public override List<PoleParowaniaTowaru> PobierzListePolDoParowaniaTowarow()
        {
            try
            {
                var settings = Settings.GetInstance();
                var erpBazaDanych = settings.MssqlBazaDanych;
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB("", 400);

                var sb = new StringBuilder();

                sb.AppendLine($"select 1[Id],'Nazwa'[NazwaWyswietlana],{(int)TypPolaParowaniaEnum.TwrKartoteka}[Typ],'Twr_Nazwa'[NazwaWBazie]");
                sb.AppendLine("union");
                sb.AppendLine($"select 2[Id],'Kod'[NazwaWyswietlana],{(int)TypPolaParowaniaEnum.TwrKartoteka}[Typ],'Twr_Kod'[NazwaWBazie]");
                sb.AppendLine("union");
                sb.AppendLine($"select 3[Id],'EAN'[NazwaWyswietlana],{(int)TypPolaParowaniaEnum.TwrKartoteka}[Typ],'Twr_EAN'[NazwaWBazie]");
                sb.AppendLine("union");
                sb.AppendLine($"select 4[Id],'Opis'[NazwaWyswietlana],{(int)TypPolaParowaniaEnum.TwrKartoteka}[Typ],'Twr_Opis'[NazwaNazwaWBaziePola]");
                sb.AppendLine("union");
                sb.AppendLine($"select 5[Id],'Kod u dostawcy'[NazwaNazwaWyswietlana],{(int)TypPolaParowaniaEnum.TwrKartoteka}[Typ],'Twr_KodDostawcy'[NazwaWBazie]");
                sb.AppendLine("union");
                sb.AppendLine($"select 6[Id],'Numer katalogowy'[NazwaWyswietlana],{(int)TypPolaParowaniaEnum.TwrKartoteka}[Typ],'Twr_NumerKat'[NazwaWBazie]");
                sb.AppendLine("union");
                // For attributes, Id is the attribute definition id; PobierzTowaryDoSparowania
                // uses it as TwA_DeAId to read the value.
                sb.AppendLine($"select DeA_DeAId[Id],'Atrybut: '+DeA_Kod[NazwaWyswietlana],{(int)TypPolaParowaniaEnum.Atrybut}[Typ],DeA_Kod[NazwaWBazie]");
                sb.AppendLine($"from {erpBazaDanych}.cdn.DefAtrybuty where DeA_Typ =1 and DeA_Format in (1)");

                Console.WriteLine(sb);

                var result = SQLHelper
                    .DoQuery<PoleParowaniaTowaru>(sb.ToString(), null)
                    .ToList();

                Logger.GetInstance().Trace($"PobierzListePolDoParowaniaTowarow - pobrano {result.Count}");

                return result;
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Returns products with no pairing row and Twr_Typ=1, each with the value of the
        /// configured pairing field placed in Kod, so callers compare Kod regardless of where the
        /// value came from.
        /// </summary>
        public override List<TowarBase> PobierzTowaryDoSparowania()
        {
            try
            {
                var settings = Settings.GetInstance();
                var erpBazaDanych = settings.MssqlBazaDanych;
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB("", 400);
                
                var sb = new StringBuilder();

                sb.AppendLine($"select Twr_TwrId[ErpId]");
                // For a card field, NazwaWBazie is written into the SQL as a column name;
                // otherwise the attribute id picks the first text value of that attribute for the
                // product.
                if (settings.SerwisPoleErpParowaniaTowarow.Typ == (int)TypPolaParowaniaEnum.TwrKartoteka)
                    sb.AppendLine($",{settings.SerwisPoleErpParowaniaTowarow.NazwaWBazie}[Kod]");
                else
                    sb.AppendLine($",(select top 1 TwA_WartoscTxt from cdn.TwrAtrybuty where TwA_DeAId={settings.SerwisPoleErpParowaniaTowarow.Id} and TwA_TwrId=Twr_TwrId)[Kod]");
                sb.AppendLine($"from {erpBazaDanych}.cdn.Towary");
                // Left join plus "EST_ErpID is null" keeps only products that have no pairing row.
                sb.AppendLine($"left join {erpBazaDanych}.norbeza.CtiECommerceSynchroTowary on EST_ErpID=Twr_TwrId");
                sb.AppendLine($"where EST_ErpID is null and Twr_Typ=1");

                Console.WriteLine(sb);

                var result = SQLHelper
                    .DoQuery<TowarOptima>(sb.ToString(), null)
                    .ToList();

                Logger.GetInstance().Trace($"PobierzTowaryDoSparowania - pobrano {result.Count}");

                return new List<TowarBase>(result);
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Returns paired products whose photos should be synced. Folder source or non-differential
        /// mode lists every paired product with its code. The attribute source reads binary data
        /// linked through product attributes and compares it with the photo pairing table.
        /// </summary>
        public override List<TowarBase> PobierzTowaryDoAktualizacjiZdjec(List<int> atrIdList=null)
        {
            try
            {
                var settings = Settings.GetInstance();
                var erpBazaDanych = settings.MssqlBazaDanych;
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB("", 400);
                
                var sb = new StringBuilder();
                // Example: source Atrybut with differential on gives false and takes the attribute
                // branch; source Atrybut with differential off gives true and lists all paired
                // products.
                var pobierzPoFolderze =
                    settings.KonfZdjeciaZrodlo == Zdjecie.ZrodloZdjecEnum.Folder || !settings.ZdjeciaAktualizacjaRoznicowa;

                if (pobierzPoFolderze)
                {
                    sb.AppendLine("select distinct EST_ErpID [ErpId],EST_ShopID[ShopId],Twr_Kod[Kod]");
                    sb.AppendLine($"from {erpBazaDanych}.norbeza.CtiECommerceSynchroTowary");
                    sb.AppendLine($"join {erpBazaDanych}.cdn.Towary on EST_ErpID=Twr_TwrId");
                }
                else if (settings.KonfZdjeciaZrodlo == Zdjecie.ZrodloZdjecEnum.Atrybut)
                {
                    // The full join with the photo pairing keeps photos whose attribute link was
                    // removed; their product is then taken from t2 through ESZ_TwrErpId, and
                    // isnull picks whichever side exists.
                    sb.AppendLine("select distinct isnull(t1.EST_ErpID,t2.EST_ErpID) [ErpId],isnull(t1.EST_ShopID,t2.EST_ShopID)[ShopId]");
                    sb.AppendLine($"from {erpBazaDanych}.norbeza.CtiECommerceSynchroTowary t1");
                    sb.AppendLine($"JOIN {erpBazaDanych}.CDN.TwrAtrybuty ON TwA_TwrId = EST_ErpID");
                    sb.AppendLine($"join {erpBazaDanych}.cdn.DaneBinarne on DAB_DABID = TwA_DABID");
                    sb.AppendLine($"full join {erpBazaDanych}.norbeza.CtiECommerceSynchroZdjecia on ESZ_ErpID=DAB_DABID");
                    sb.AppendLine($"left join {erpBazaDanych}.norbeza.CtiECommerceSynchroTowary t2 on t2.EST_ErpID=ESZ_TwrErpId--dociągnięcie danych towaru jeżeli atrybut z towaru został usunięty");
                    // A missing ESZ_Typ (photo not yet paired) counts as the current source. A
                    // missing TwA_DeAId becomes 0, and 0 is prepended to the id list so those rows
                    // stay. Example: atrIdList [5,7] gives "in (0,5,7)".
                    sb.AppendLine($"where ISNULL(ESZ_Typ,{(int)settings.KonfZdjeciaZrodlo})={(int)settings.KonfZdjeciaZrodlo} and ISNULL(TwA_DeAId,0) in ({string.Join(",",atrIdList.Prepend(0))})");
                    if (settings.ZdjeciaAktualizacjaRoznicowa)
                    {
                        // Keeps photos whose pairing date is older than the binary data change. A
                        // missing pairing date falls back to 2000, so new photos pass. A missing
                        // DAB_Ts_Mod falls back to 2200, so rows without binary data also pass.
                        sb.AppendLine($"and ISNULL(ESZ_DataModyfikacji,DATEFROMPARTS (2000,1,1))<ISNULL(DAB_Ts_Mod,DATEFROMPARTS (2200,1,1))");
                    }
                }

                Console.WriteLine(sb);

                var result = SQLHelper
                    .DoQuery<TowarOptima>(sb.ToString(), null)
                    .ToList();

                Logger.GetInstance().Trace($"PobierzTowaryDoAktualizacjiZdjec - pobrano {result.Count}");

                return new List<TowarBase>(result);
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Returns id and code of every Twr_Typ=0 product, with no activity filter.
        /// </summary>
        public override List<TowarBase> PobierzListeUslugErp()
        {
            try
            {
                var settings = Settings.GetInstance();
                var erpBazaDanych = settings.MssqlBazaDanych;
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB("", 400);
                
                var sb = new StringBuilder();

                sb.AppendLine($"select Twr_TwrId[ErpId],Twr_Kod[Kod]");
                sb.AppendLine($"from {erpBazaDanych}.cdn.Towary");
                sb.AppendLine($"where Twr_Typ=0");

                var result = SQLHelper
                    .DoQuery<TowarOptima>(sb.ToString(), null)
                    .ToList();

                Logger.GetInstance().Trace($"PobierzListeUslugErp - pobrano {result.Count}");

                return new List<TowarBase>(result);
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Builds an object holding only the ERP and shop ids, without any database access.
        /// </summary>
        public override TowarBase UtworzObiektTowaru(int erpId, int shopId)
        {
            return new TowarOptima
            {
                ErpId = erpId,
                ShopId = shopId
            };
        }

        public override TowarBase UtworzObiektTowaru()
        {
            return new TowarOptima();
        }

        /// <summary>
        /// Returns all products, active or not, that have no pairing row. In variant mode each also
        /// gets Wariant: 1 when its representative attribute has non-empty text, 0 when it is
        /// missing or empty, since isnull turns a missing value into ''.
        /// </summary>
        public override List<TowarBase> PobierzNiesparowaneTowary()
        {
            try
            {
                var settings = Settings.GetInstance();
                var erpBazaDanych = settings.MssqlBazaDanych;
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB("", 400);

                var paramList = new
                {
                    artReprezentantKod = settings.WariantyAtrybutKoduReprezentanta
                };
                
                var sb = new StringBuilder();

                sb.AppendLine($"select Twr_Kod[Kod],Twr_TwrId[ErpId]");
                if (settings.WariantyWysylajTwrWariantowe && !string.IsNullOrEmpty(settings.WariantyAtrybutKoduReprezentanta))
                {
                    sb.AppendLine($",case when isnull((select top 1 TwA_WartoscTxt from {erpBazaDanych}.cdn.TwrAtrybuty where TwA_TwrId=Twr_TwrId and TwA_DeAId=(select top 1 DeA_DeAId from {erpBazaDanych}.cdn.DefAtrybuty where DeA_Kod=@artReprezentantKod)),'')='' then 0 else 1 end [Wariant]");
                }
                sb.AppendLine($"from {erpBazaDanych}.cdn.Towary");
                sb.AppendLine($"where Twr_TwrId not in (select EST_ErpID from {erpBazaDanych}.norbeza.CtiECommerceSynchroTowary)");

                var result = SQLHelper
                    .DoQuery<TowarOptima>(sb.ToString(), paramList)
                    .ToList();

                Logger.GetInstance().Trace($"PobierzNiesparowaneTowary - pobrano {result.Count}");
            
                return new List<TowarBase>(result);
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Returns pairings to drop, in two disjoint parts. The first is pairings whose ERP product
        /// no longer exists, where Kod is null. The second is pairings of existing products whose
        /// shop id is not in shopIdList. With an empty list, the where clause is left out and every
        /// pairing of an existing product is returned.
        /// </summary>
        public override List<TowarBase> PobierzNieaktualneParowania(List<int> shopIdList)
        {
            try
            {
                var settings = Settings.GetInstance();
                var erpBazaDanych = settings.MssqlBazaDanych;
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB("", 400);
                
                var sb = new StringBuilder();

                sb.AppendLine("select EST_ID[Id],EST_ErpID[ErpId],EST_ShopID[ShopId],Twr_Kod[Kod]");
                sb.AppendLine($"FROM {erpBazaDanych}.norbeza.CtiECommerceSynchroTowary");
                sb.AppendLine($"left join {erpBazaDanych}.cdn.Towary on EST_ErpID=Twr_TwrId");
                sb.AppendLine("where Twr_TwrId is null");
                sb.AppendLine("union all");
                sb.AppendLine("select EST_ID[Id],EST_ErpID[ErpId],EST_ShopID[ShopId],Twr_Kod[Kod]");
                sb.AppendLine($"FROM {erpBazaDanych}.norbeza.CtiECommerceSynchroTowary");
                sb.AppendLine($"join {erpBazaDanych}.cdn.Towary on EST_ErpID=Twr_TwrId");
                if (shopIdList.Any())
                    sb.AppendLine($"where EST_ShopID not in ({string.Join(",", shopIdList)})");

                var result = SQLHelper
                    .DoQuery<TowarOptima>(sb.ToString(), null)
                    .ToList();

                Logger.GetInstance().Trace($"PobierzNieaktualneParowania - pobrano {result.Count}");

                return new List<TowarBase>(result);
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Checks whether the product has any VAT rate row for the given country code; the single
        /// count is mapped to bool, so zero rows yields false.
        /// </summary>
        public override bool SprawdzCzyIstniejeStawkaVatDlaDanegoKraju(int twrId, string kodKraju)
        {
            try
            {
                var settings = Settings.GetInstance();
                var erpBazaDanych = settings.MssqlBazaDanych;
                var paramList = new
                {
                    TwV_TwrId = twrId,
                    TwV_KodKraju = kodKraju
                };
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB("", 400);

                var sb = new StringBuilder();

                sb.AppendLine($"select count(*) from {erpBazaDanych}.cdn.TwrStawkiVAT");
                sb.AppendLine($"where TwV_KodKraju=@TwV_KodKraju and TwV_TwrId=@TwV_TwrId");

                var result = SQLHelper
                    .DoQuery<bool>(sb.ToString(), paramList)
                    .FirstOrDefault();

                Logger.GetInstance().Trace($"SprawdzCzyIstniejeStawkaVatDlaDanegoKraju - {result}");

                return result;
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Reads this product's translations, so it must be called on an object whose ErpId is set,
        /// for example one from UtworzObiektTowaru(erpId, shopId). Rows are limited to the
        /// configured languages and to the eSklep id found on the first TwrJezykObcy row. Each
        /// language id is then mapped to a country.
        /// </summary>
        public override List<TwrJezyk> PobierzTlumaczeniaTowaru()
        {
            try
            {
                var settings = Settings.GetInstance();
                var erpBazaDanych = settings.MssqlBazaDanych;
                var paramList = new
                {
                    TwrJ_TwrID = this.ErpId //w klasie bazowej
                };
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB("", 400);

                var sb = new StringBuilder();

                sb.AppendLine("select TwrJ_JezykID[JezykId],TwrJ_NazwaHTML[TwrNazwa],TwrJ_OpisHTML[TwrOpis]");
                sb.AppendLine($"from {erpBazaDanych}.cdn.TwrJezykObcy");
                sb.AppendLine($"where TwrJ_TwrID=@TwrJ_TwrID");
                sb.AppendLine($"and TwrJ_eSklepID=(select top 1 TwrJ_eSklepID from cdn.TwrJezykObcy)");
                // An empty language list writes "and 0=1", so the result is empty instead of an
                // invalid "in ()".
                if (settings.PrzesTowJezykiList.Count > 0)
                    sb.AppendLine($"and TwrJ_JezykID in ({string.Join(",", settings.PrzesTowJezykiList)})");
                else
                    sb.AppendLine($"and 0=1");
                var result = SQLHelper.DoQuery<TwrJezyk>(sb.ToString(), paramList)
                    .ToList();
                // Any language id missing from KrajeOptimaDictionary throws, and the whole call
                // fails after being logged; no partial list is returned.
                result.ForEach(x =>
                {
                    if (!Static.KrajeOptimaDictionary.ContainsKey(x.JezykId))
                        throw new Exception($"Brak definicji języka o id {x.JezykId}");
                    x.Kraj = Static.KrajeOptimaDictionary[x.JezykId];
                });
                Logger.GetInstance().Trace($"PobierzJezykiTowaru - {result.Count}");

                return result;
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }
    }
}
