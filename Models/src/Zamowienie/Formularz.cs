/*
 * Reads and writes order synchronisation data between an ERP SQL Server database and a shop. The
 * abstract base holds one order's header, buyer and recipient fields, plus shared queries on two
 * tracking tables: orders already transferred and invoices already sent. ZamowienieXL supplies the
 * ERP-specific queries that find new orders, find invoices to send and read an order's current
 * state. Every database method reads the Settings singleton, sets the static
 * SQLHelper.ConnectionString, prefixes table names with the configured database name, runs its
 * SQL, and logs any exception through ErrorLog before rethrowing it. The tracking tables drive the
 * flow: orders returned by PobierzZamowieniaDoWysylki drop out once AktualizujTabeleSynchronizacji
 * records them, and invoice lookups only consider orders already in the synchronisation table.
 */
using MSSQL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Utilities;
using Utilities.ExtentionsMethods;

namespace Models.Zamowienie
{
    /// <summary>
    /// Holds one order's data in flat properties so query results can be mapped onto them by column
    /// alias, and declares the queries each ERP variant must supply; the tracking-table methods
    /// below behave the same for every subclass.
    /// </summary>
    public abstract class ZamowienieBase
    {
        public int ErpId { get; set; }//ID wewnętrznej bazy ERP
        public int? ShopId { get; set; }//ID sklepu
        public int ShopStatusId { get; set; }//ID statusu w bazie sklepu

        public int FaErpId { get; set; }//ID wewnętrzne dokumentu faktury
        public int? FaShopId { get; set; }//ID dokumentu faktury 
        public string FaErpNumer { get; set; }//Numer dokumentu faktury

        public bool Potwierdzone { get; set; } = false;//czy potwierdzone (nie jest w buforze)
        public string NrListuPrzewozowego { get; set; } = "";//NrListuPrzewozowego
        public bool Anulowane { get; set; } = false;//czy anulowane
        /// <summary>
        /// Written to ESZ_ShopMarketplaceId only when a new row is inserted into the
        /// synchronisation table; later updates leave the stored value unchanged.
        /// </summary>
        public int? ShopMarketplaceId { get; set; }
        public System.DateTime Data { get; set; }//Data wystawienia
        public List<int> StatusyList { get; set; } = new List<int>();
        public bool PrzeslanoWydrukFa { get; set; } = false;//Czy wysłano już plik PDF faktury
        public int Kierunek { get; set; } = 0;//1 - przenoszenie optima-->shop, 2-przenoszenie shop-->optima

        public string Waluta { get; set; } = "";//PLN,EUR,USD
        public string FormaPlatnosci { get; set; } = "";//nazwa
        public string Opis { get; set; } = "";//komentarz

        public string OdbEmail { get; set; } = "";//email odbiorcy
        public string OdbTelefon { get; set; } = "";//telefon odbiorcy
        public string MetodaDostawy { get; set; } = "";//nazwa sposobu dostawy
        public double KosztDostawy { get; set; } = 0;//koszt dostawy 

        public string OdbNazwa { get; set; } = "";
        public string OdbUlica { get; set; } = "";
        public string OdbDom { get; set; } = "";
        public string OdbLokal { get; set; } = "";
        public string OdbMiasto { get; set; } = "";
        public string OdbKodPocztowy { get; set; } = "";
        public string OdbKrajKod { get; set; } = "";

        public string PodNip { get; set; } = "";
        public string PodNazwa { get; set; } = "";
        public string PodUlica { get; set; } = "";
        public string PodDom { get; set; } = "";
        public string PodLokal { get; set; } = "";
        public string PodMiasto { get; set; } = "";
        public string PodKodPocztowy { get; set; } = "";
        public string PodKrajKod { get; set; } = "";

        //pobiera wszystkie zamówienia znajdujące się w tabeli z obsłużonymi zamówieniami: dataFiltracji-->ogranicza delikatnie ilość wpisów pobieranych
        public List<ZamowienieBase> PobierzZamowieniaDoAktualizacjiStatusow(DateTime? dataFiltracji)
        {
            try
            {
                var set = Settings.GetInstance();
                var db = set.MssqlBazaDanych;
                SQLHelper.ConnectionString = set.UtworzConnectionStringDoDB("", 400);
                // The parameter object always carries the date, even when it is null, but the SQL
                // only refers to it when a date was given, so a null date returns every row of the
                // table.
                var param = new { ESZ_DataDodaniaDoErp = dataFiltracji };
                var sql = new StringBuilder();
                // The column aliases match the property names, so the mapper fills ErpId, ShopId
                // and ShopStatusId and every other property keeps its default.
                sql.AppendLine("SELECT ESZ_ErpID[ErpId],ESZ_ShopID[ShopId],ESZ_ShopStatusID[ShopStatusId]");
                sql.AppendLine("FROM " + db + ".norbeza.CtiECommerceSynchroZamowienia");
                if (dataFiltracji.HasValue)
                {
                    sql.AppendLine("where ESZ_DataDodaniaDoErp >= @ESZ_DataDodaniaDoErp");
                }
                // Rows are mapped into ZamowienieOptima objects and returned as the base type; the
                // 400 is passed through to SQLHelper unchanged.
                var res = SQLHelper.DoQuery<ZamowienieOptima>(sql.ToString(), param, 400).ToList();
                Logger.GetInstance().Trace(String.Format("PobierzZamowieniaDoAktualizacjiStatusow - pobrano ({0})", res.Count()));
                return new List<ZamowienieBase>(res);
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Returns one number: the count of synchronised orders plus the count of invoice records
        /// whose EWF_PrzeslanoWydruk is still 0. For example, 5 order rows and 2 unsent prints give
        /// 7. Both subqueries are scalar, so the single returned row holds the sum.
        /// </summary>
        public int IloscPobranychZamowienDoErp()
        {
            try
            {
                var db = Settings.GetInstance().MssqlBazaDanych;
                SQLHelper.ConnectionString = Settings.GetInstance().UtworzConnectionStringDoDB("", 400);
                StringBuilder sql = new StringBuilder();
                sql.AppendLine("select");
                sql.AppendLine("(select count(*) from " + db + ".norbeza.CtiECommerceSynchroZamowienia)");
                sql.AppendLine("+(select count(*) from " + db + ".norbeza.CtiECommerceWysylkaFaktur where EWF_PrzeslanoWydruk=0)");
                var res = SQLHelper.DoQuery<int>(sql.ToString()).FirstOrDefault();
                Logger.GetInstance().Trace("ZamowienieBase - IloscPobranychZamowienDoErp");
                return res;
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        //pobiera wszystkie zamówienia z przekazanej listy, które zostały najprawdopodobniej dodane do ERP
        public List<int> PobierzZamowieniaDodaneDoErp(List<int> erpIdList)
        {
            try
            {
                var db = Settings.GetInstance().MssqlBazaDanych;
                SQLHelper.ConnectionString = Settings.GetInstance().UtworzConnectionStringDoDB("", 400);
                StringBuilder sql = new StringBuilder();
                // An empty list would produce the invalid SQL "in ()", so -1 is added as a
                // placeholder. It is appended to the caller's own list, which therefore still
                // contains -1 after the call.
                if (erpIdList.Count == 0)
                    erpIdList.Add(-1);
                // The IDs are joined into the statement text and compared to ESZ_ShopID, so the
                // result is the subset of the given values already stored as shop IDs; for example
                // [10, 11] with only 11 recorded returns [11].
                sql.AppendLine("select ESZ_ShopID from " + db + ".norbeza.CtiECommerceSynchroZamowienia where ESZ_ShopID in (" + string.Join(",", erpIdList) + ")");
                var res = SQLHelper.DoQuery<int>(sql.ToString()).ToList();
                Logger.GetInstance().Trace("ZamowienieBase - PobierzZamowieniaDodaneDoErp");
                return res;
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Factory that builds a subclass instance from the identifiers; ZamowienieXL fills only
        /// these four properties.
        /// </summary>
        public abstract ZamowienieBase UtworzObiektZamowienia(int erpId, int? shopId, int shopStatusId, int shopMarketplaceId);

        //pobiera wszystkie zamowienia z bazy ERP dla których należy wysłać faktury
        //dataFiltracji-->ogranicza delikatnie ilość wpisów pobieranych
        //przesylaniePdf-->wymusza ponowne przesłanie plików PDF faktur (zawsze False w zwykłym występowaniu)
        public abstract List<ZamowienieBase> PobierzZamowieniaDoWyslaniaFaktur(DateTime? dataFiltracji, bool przesylaniePdf);

        //pobiera wszystkie zamowienia z bazy ERP które należy wysłać na Shopa lub Marketplace
        public abstract List<ZamowienieBase> PobierzZamowieniaDoWysylki();

        //pobiera info o zamówieniu dla ERP
        public abstract ZamowienieBase PobierzDaneZamowieniaErp(int id);

        //aktualizuje info w tabeli z obsłużonymi zamówieniami
        public void AktualizujTabeleSynchronizacji()
        {
            try
            {
                var db = Settings.GetInstance().MssqlBazaDanych;
                SQLHelper.ConnectionString = Settings.GetInstance().UtworzConnectionStringDoDB("", 400);
                StringBuilder sql = new StringBuilder();
                // ErpId is the key and ShopStatusId is written in both branches, while ShopId,
                // Kierunek and ShopMarketplaceId only reach the table when a new row is inserted.
                var param = new
                {
                    ESZ_ErpID = this.ErpId,
                    ESZ_ShopID = this.ShopId,
                    ESZ_ShopStatusID = this.ShopStatusId,
                    ESZ_Kierunek = this.Kierunek,
                    ESZ_ShopMarketplaceId = this.ShopMarketplaceId
                };
                // Upsert keyed on ESZ_ErpID: an existing row only gets a new status and
                // modification date, so repeated calls for one order never add a second row.
                sql.AppendLine("if exists(select* from " + db + ".norbeza.CtiECommerceSynchroZamowienia where ESZ_ErpID=@ESZ_ErpID)");
                sql.AppendLine("begin");
                sql.AppendLine("update " + db + ".norbeza.CtiECommerceSynchroZamowienia set ESZ_DataModyfikacji=getdate(),ESZ_ShopStatusID=@ESZ_ShopStatusID where ESZ_ErpID=@ESZ_ErpID");
                sql.AppendLine("end");
                sql.AppendLine("else");
                sql.AppendLine("begin");
                // The insert lists no columns, so its seven values must follow the table's column
                // order; the two getdate() values fill the fourth and fifth positions.
                sql.AppendLine("insert into " + db + ".norbeza.CtiECommerceSynchroZamowienia VALUES (@ESZ_ErpID,@ESZ_ShopID,@ESZ_ShopStatusID, getdate(), getdate(),@ESZ_Kierunek,@ESZ_ShopMarketplaceId)");
                sql.AppendLine("end");
                SQLHelper.DoExecute(sql.ToString(), param);
                // The parameters are serialised into the trace entry, so each recorded order can
                // be followed in the log.
                Logger.GetInstance().Trace("ZamowienieBase - AktualizujTabeleSynchronizacji " + JsonService.SerializeObject(param, false));
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }
        //aktualizuje info w tabeli z przesłanymi fakturami
        public void AktualizujTabeleSynchronizacjiFaktur()
        {
            try
            {
                var db = Settings.GetInstance().MssqlBazaDanych;
                SQLHelper.ConnectionString = Settings.GetInstance().UtworzConnectionStringDoDB("", 400);
                StringBuilder sql = new StringBuilder();
                // The invoice document ID, its shop ID and the PDF flag come from FaErpId,
                // FaShopId and PrzeslanoWydrukFa, which PobierzZamowieniaDoWyslaniaFaktur fills;
                // ErpId here is the order's ID.
                var param = new
                {
                    EWF_ZamErpID = this.ErpId,
                    EWF_ShopID = this.FaShopId,
                    EWF_ErpID = this.FaErpId,
                    EWF_PrzeslanoWydruk = this.PrzeslanoWydrukFa
                };
                // Upsert on EWF_ZamErpID keeps one row per order. An update overwrites the invoice
                // IDs and the flag, so calling again with PrzeslanoWydrukFa true removes the order
                // from the unsent count in IloscPobranychZamowienDoErp.
                sql.AppendLine("if exists(select* from " + db + ".norbeza.CtiECommerceWysylkaFaktur where EWF_ZamErpID=@EWF_ZamErpID)");
                sql.AppendLine("begin");
                sql.AppendLine("update " + db + ".norbeza.CtiECommerceWysylkaFaktur set EWF_DataModyfikacji=getdate(),EWF_ErpID=@EWF_ErpID,EWF_ShopID=@EWF_ShopID,EWF_PrzeslanoWydruk=@EWF_PrzeslanoWydruk where EWF_ZamErpID=@EWF_ZamErpID");
                sql.AppendLine("end");
                sql.AppendLine("else");
                sql.AppendLine("begin");
                // Positional insert of five values. Their order (invoice ERP ID, shop ID, order
                // ERP ID, flag, date) differs from the parameter object and must match the table's
                // columns.
                sql.AppendLine("insert into " + db + ".norbeza.CtiECommerceWysylkaFaktur VALUES (@EWF_ErpID,@EWF_ShopID,@EWF_ZamErpID,@EWF_PrzeslanoWydruk, getdate())");
                sql.AppendLine("end");
                SQLHelper.DoExecute(sql.ToString(), param);
                Logger.GetInstance().Trace("ZamowienieBase - AktualizujTabeleSynchronizacjiFaktur " + JsonService.SerializeObject(param, false));
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        //czyści tabele z informacjami o przysłanych fakturach
        public void WyczyscInfoOPrzeslanychFakturach()
        {
            try
            {
                var db = Settings.GetInstance().MssqlBazaDanych;
                SQLHelper.ConnectionString = Settings.GetInstance().UtworzConnectionStringDoDB("", 400);
                StringBuilder sql = new StringBuilder();
                // Deletes every row with no filter; afterwards PobierzZamowieniaDoWyslaniaFaktur
                // treats every synchronised order as having no invoice record.
                sql.AppendLine("delete from " + db + ".norbeza.CtiECommerceWysylkaFaktur");
                SQLHelper.DoExecute(sql.ToString());
                Logger.GetInstance().Trace("ZamowienieBase - WyczyscInfoOPrzeslanychFakturach");
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }
        //czyści tabele z informacjami o przysłanych zamówienia
        public void WyczyscInfoOPrzeslanychZamowieniach()
        {
            try
            {
                var db = Settings.GetInstance().MssqlBazaDanych;
                SQLHelper.ConnectionString = Settings.GetInstance().UtworzConnectionStringDoDB("", 400);
                StringBuilder sql = new StringBuilder();
                // Deletes every row. PobierzZamowieniaDoWysylki skips IDs found in this table, so
                // previously transferred orders become eligible again, and invoice lookups find no
                // orders until the table is refilled.
                sql.AppendLine("delete from " + db + ".norbeza.CtiECommerceSynchroZamowienia");
                SQLHelper.DoExecute(sql.ToString());
                Logger.GetInstance().Trace("ZamowienieBase - WyczyscInfoOPrzeslanychZamowieniach");
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

    }
    /// <summary>
    /// ERP variant whose queries read order headers, transaction headers, attributes and contractor
    /// cards from the cdn schema of the configured database.
    /// </summary>
    public class ZamowienieXL : ZamowienieBase
    {
        /// <summary>
        /// Filled by PobierzDaneZamowieniaErp with the attribute value found on a document linked
        /// to the order, kept separate from the value read from the order itself.
        /// </summary>
        private string NrListuPrzewozowegoDokPow { get; set; }//NrListuPrzewozowego z dokumentu powiązanego

        //pobiera info o zamówieniu dla ERP
        public override ZamowienieBase PobierzDaneZamowieniaErp(int id)
        {
            try
            {
                var set = Settings.GetInstance();
                var db = set.MssqlBazaDanych;
                SQLHelper.ConnectionString = set.UtworzConnectionStringDoDB("", 400);
                int? NrListuPrzewozowegoAtrID = null;
                // The attribute class lookup only runs when an attribute name is configured. If
                // the name is set but no class matches, FirstOrDefault gives null and the method
                // continues as if no name were configured.
                if (!string.IsNullOrEmpty(set.ListPrzewNrListuAtrybut))
                {
                    NrListuPrzewozowegoAtrID = SQLHelper.DoQuery<int?>("select AtK_ID from " + db + ".cdn.AtrybutyKlasy where AtK_Nazwa=@atrNazwa", new { atrNazwa = set.ListPrzewNrListuAtrybut }).FirstOrDefault();
                }
                var param = new { ZaN_GIDNumer = id, Atr_AtkId = NrListuPrzewozowegoAtrID };
                var sql = new StringBuilder();
                sql.AppendLine("SELECT");
                // The attribute subquery is only added when a class ID is known; without one, this
                // query does not select NrListuPrzewozowego.
                if (NrListuPrzewozowegoAtrID.HasValue)
                    sql.AppendLine("(select top 1 Atr_Wartosc from " + db + ".cdn.Atrybuty join cdn.ZamNag on ZaN_GIDNumer=Atr_ObiNumer and Atr_OBITyp=960 and Atr_OBILp = 0 and Atr_OBISubLp = 0 where ZaN_GIDNumer=@ZaN_GIDNumer and Atr_AtkId=@Atr_AtkId)[NrListuPrzewozowego],");
                // Order state becomes flags: a ZaN_Stan of 3 or more sets Potwierdzone, and above
                // 21 sets Anulowane. For example, state 5 gives confirmed and not cancelled, while
                // state 22 gives both.
                sql.AppendLine("(case when ZaN_Stan>=3 then 1 else 0 end) [Potwierdzone]");
                sql.AppendLine(",case when ZaN_Stan>21 then 1 else 0 end [Anulowane]");
                sql.AppendLine("FROM " + db + ".cdn.ZamNag");
                sql.AppendLine("where ZaN_GIDNumer = @ZaN_GIDNumer");
                // Prints the generated SQL to the console before it runs.
                Console.WriteLine(sql);
                // FirstOrDefault yields null when no order has this ID, and that null is what the
                // method returns.
                var res = SQLHelper.DoQuery<ZamowienieXL>(sql.ToString(), param).FirstOrDefault();

                // The second lookup needs both the class ID and a found order, because it writes
                // into res.
                if (NrListuPrzewozowegoAtrID.HasValue && res != null)
                {
                    sql = new StringBuilder();
                    sql.AppendLine("select top 1 Atr_Wartosc");
                    sql.AppendLine("from " + db + ".cdn.Atrybuty");
                    sql.AppendLine("join(");
                    // For each transaction header tied to the order, a header of type 2001 is
                    // replaced by the header its TrN_Spi fields point to, when that one is type
                    // 2033 or 2034. Other headers are used as they are. A 2001 header without such
                    // a link gets a null ID and matches no attribute.
                    sql.AppendLine("SELECT distinct case when a.TrN_GIDTyp=2001 then b.TrN_GIDNumer else a.TrN_GIDNumer end[TrN_GIDNumer]");
                    sql.AppendLine(", case when a.TrN_GIDTyp=2001 then b.TrN_GIDTyp else a.TrN_GIDTyp end[TrN_GIDTyp]");
                    sql.AppendLine("FROM  " + db + ".CDN.TraNag A");
                    sql.AppendLine("left join " + db + ".cdn.tranag b on a.TrN_SpiNumer=b.TrN_GIDNumer and a.TrN_SpiTyp=b.TrN_GIDTyp and a.TrN_SpiFirma=b.TrN_GIDFirma and a.TrN_SpiLp=b.TrN_GIDLp and a.TrN_GIDTyp=2001 and b.TrN_GIDTyp in (2033,2034)");
                    sql.AppendLine("where a.TrN_GIDTyp in (2001,2033,2034) and A.TrN_ZaNTyp = 960 and A.TrN_ZaNNumer = @ZaN_GIDNumer)t on TrN_GIDTyp=Atr_ObiTyp AND TrN_GIDNumer=Atr_ObiNumer");
                    sql.AppendLine("where Atr_AtkId=@Atr_AtkId");
                    // Only the first matching attribute value is kept; the value is null when no
                    // linked document carries the attribute.
                    res.NrListuPrzewozowegoDokPow = SQLHelper.DoQuery<string>(sql.ToString(), param).FirstOrDefault();
                }
                Logger.GetInstance().Trace("PobierzDaneZamowieniaErp - pobrano");
                return res;
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        //pobiera wszystkie zamowienia z bazy ERP dla których należy wysłać faktury
        //dataFiltracji-->ogranicza delikatnie ilość wpisów pobieranych
        //przesylaniePdf-->wymusza ponowne przesłanie plików PDF faktur (zawsze False w zwykłym występowaniu)
        public override List<ZamowienieBase> PobierzZamowieniaDoWyslaniaFaktur(DateTime? dataFiltracji, bool przesylaniePdf)
        {
            try
            {
                var set = Settings.GetInstance();
                var db = set.MssqlBazaDanych;
                SQLHelper.ConnectionString = set.UtworzConnectionStringDoDB("", 400);
                var param = new { ESZ_DataDodaniaDoErp = dataFiltracji };
                string statusFilter = "";
                // Unless the setting allows it, invoices are limited to TrN_Stan above 2; TrN_Stan
                // 6 is excluded in the final WHERE regardless of the setting.
                if (!set.WysylkaFakturWysylajFaWBuforze)
                    statusFilter = " and TrN_Stan>2 ";
                StringBuilder sql = new StringBuilder();
                sql.AppendLine("select ESZ_ErpID[ErpId],EWF_PrzeslanoWydruk[PrzeslanoWydrukFa],ESZ_ShopID[ShopId],EWF_ShopID[FaShopId],TrN_GIDNumer[FaErpId]");
                sql.AppendLine(",CDN.NumerDokumentu(TrN_GIDTyp,TrN_SpiTyp,TrN_TrNTyp,TrN_TrNNumer,TrN_TrNRok,TrN_TrNSeria,TrN_TrNMiesiac) [FaErpNumer],ESZ_ShopMarketplaceId[ShopMarketplaceId]");
                sql.AppendLine("FROM " + db + ".norbeza.CtiECommerceSynchroZamowienia");
                sql.AppendLine("join(");
                // The derived table fakErp covers each header of type 2001 or 2033 tied to a
                // candidate order. FaId is the header's own ID, or, for type 2001, the ID of the
                // 2033 header it points to. A 2001 header without that link gives a null FaId,
                // which the later join drops.
                sql.AppendLine("SELECT case when a.TrN_GIDTyp=2001 then b.TrN_GIDNumer else a.TrN_GIDNumer end [FaId],a.TrN_ZaNNumer");
                sql.AppendLine("FROM  " + db + ".CDN.TraNag A  ");
                sql.AppendLine("left join " + db + ".cdn.tranag b on a.TrN_SpiNumer=b.TrN_GIDNumer and a.TrN_SpiTyp=b.TrN_GIDTyp and a.TrN_SpiFirma=b.TrN_GIDFirma and a.TrN_SpiLp=b.TrN_GIDLp and a.TrN_GIDTyp=2001 and b.TrN_GIDTyp=2033");
                sql.AppendLine("where a.TrN_GIDTyp in (2001,2033) and A.TrN_ZaNTyp = 960 and A.TrN_ZaNNumer in");
                // Candidate orders are those in the synchronisation table with no invoice record
                // yet. With przesylaniePdf, orders whose record still has the print flag at 0 are
                // included too, and the optional date narrows both groups.
                sql.AppendLine("(select ESZ_ErpID[ErpId]");
                sql.AppendLine("FROM " + db + ".norbeza.CtiECommerceSynchroZamowienia");
                sql.AppendLine("left join " + db + ".norbeza.CtiECommerceWysylkaFaktur on ESZ_ErpID=EWF_ZamErpID");
                sql.AppendLine("where (EWF_ZamErpID is null");
                if (przesylaniePdf)
                    sql.AppendLine("or EWF_PrzeslanoWydruk=0");
                sql.AppendLine(")");
                if (dataFiltracji.HasValue)
                    sql.AppendLine("and ESZ_DataDodaniaDoErp >= @ESZ_DataDodaniaDoErp");
                sql.AppendLine("))");
                sql.AppendLine("fakErp on fakErp.TrN_ZaNNumer=ESZ_ErpID");
                // FaId is matched to TraNag by GIDNumer alone. The invoice table is joined again
                // so each row comes back with its current shop ID and print flag.
                sql.AppendLine("join cdn.TraNag on FaId=TrN_GIDNumer");
                sql.AppendLine("left join norbeza.CtiECommerceWysylkaFaktur on ESZ_ErpID=EWF_ZamErpID");
                sql.AppendLine("where TrN_Stan<>6 " + statusFilter);
                Console.WriteLine(sql);
                // Rows without a positive FaErpId are removed after mapping, so only orders with a
                // resolved invoice document are returned. An order with several such documents
                // yields one entry per document.
                var res = SQLHelper.DoQuery<ZamowienieXL>(sql.ToString(), param, 400).ToList().Where(x => x.FaErpId > 0).ToList();
                Logger.GetInstance().Trace(String.Format("PobierzZamowieniaDoWyslaniaFaktur - pobrano ({0})", res.Count()));
                return new List<ZamowienieBase>(res);
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }
        //pobiera wszystkie zamowienia z bazy ERP które należy wysłać na Shopa lub Marketplace
        public override List<ZamowienieBase> PobierzZamowieniaDoWysylki()
        {
            try
            {
                var set = Settings.GetInstance();
                var db = set.MssqlBazaDanych;
                SQLHelper.ConnectionString = set.UtworzConnectionStringDoDB("", 400);
                // The configured start date is converted with ToClarion, and the result is
                // compared directly with ZaN_DataWystawienia.
                var param = new { ZaN_DataWystawienia = set.WysylkaZamRezerwacjeDataOd.ToClarion()};

                string statusFilter="";
                // The two settings choose which order states are sent. Both true adds no filter,
                // only the buffer setting gives ZaN_Stan<3, only the confirmed setting gives
                // ZaN_Stan>=3, and both false adds 1=0, so the query returns nothing.
                if (!set.WysylkaZamRezerwacjeBufor || !set.WysylkaZamRezerwacjePotwierdzone)
                {
                    if (!set.WysylkaZamRezerwacjeBufor && !set.WysylkaZamRezerwacjePotwierdzone)
                        statusFilter = " and 1=0 ";
                    else if (set.WysylkaZamRezerwacjeBufor)
                        statusFilter=" and ZaN_Stan<3 ";
                    else if (set.WysylkaZamRezerwacjePotwierdzone)
                        statusFilter = " and ZaN_Stan>=3 ";
                }
                var sql = new StringBuilder();
                sql.AppendLine("select");
                sql.AppendLine("ZaN_GIDNumer[ErpId]");
                sql.AppendLine(",cdn.TSToDate(ZaN_DataWystawienia,0)[Data]");
                sql.AppendLine(",ZaN_Waluta[Waluta]");
                sql.AppendLine(",(select top 1 ZnO_Opis from " + set.MssqlBazaDanych + ".cdn.ZaNOpisy where ZaN_GIDNumer=ZnO_ZamNumer)[Opis]");
                sql.AppendLine(",ZaN_FormaNazwa[FormaPlatnosci]");
                sql.AppendLine(",docelowy.Knt_EMail[OdbEmail]");
                sql.AppendLine(",docelowy.Knt_Telefon1[OdbTelefon]");
                // MetodaDostawy is the item code of the first order line with ZaE_TwrTyp 4, while
                // KosztDostawy below selects lines through the item card's Twr_Typ 4.
                sql.AppendLine(",(select top 1 ZaE_TwrKod from " + set.MssqlBazaDanych + ".cdn.ZamElem where ZaN_GIDNumer=ZaE_GIDNumer and ZaE_TwrTyp=4 order by ZaE_GIDNumer ASC)[MetodaDostawy]");
                // KosztDostawy takes the agreed price unchanged when ZaN_FlagaNB is 'B'. Otherwise
                // it adds the ZaE_StawkaPod rate and rounds to two places, so 10.00 at 23 gives
                // 12.30. With no matching line, isnull returns 0.
                sql.AppendLine(",isnull((select top 1 case when ZaN_FlagaNB='B' then (ZaE_CenaUzgodniona) else round(ZaE_CenaUzgodniona*((100+ZaE_StawkaPod)/100),2)end from " + set.MssqlBazaDanych + ".cdn.ZamElem join " + set.MssqlBazaDanych + ".cdn.TwrKarty on Twr_GIDNumer=ZaE_TwrNumer where ZaN_GIDNumer=ZaE_GIDNumer and Twr_Typ=4 order by ZaE_GIDNumer ASC),0)[KosztDostawy]");
                // The three name parts are joined with spaces and trailing spaces are trimmed, so
                // empty second and third parts leave only the first.
                sql.AppendLine(",RTRIM(docelowy.Knt_Nazwa1+' '+docelowy.Knt_Nazwa2+' '+docelowy.Knt_Nazwa3)[OdbNazwa]");
                sql.AppendLine(",docelowy.Knt_Ulica[OdbUlica]");
                // House and flat numbers are returned as empty strings, both here and for the
                // buyer below.
                sql.AppendLine(",''[OdbDom]");
                sql.AppendLine(",''[OdbLokal]");
                sql.AppendLine(",docelowy.Knt_Miasto[OdbMiasto]");
                sql.AppendLine(",docelowy.Knt_KodP[OdbKodPocztowy]");
                sql.AppendLine(",docelowy.Knt_Kraj[OdbKrajKod]");
                sql.AppendLine(",podmiot.Knt_NipE[PodNip]");
                sql.AppendLine(",RTRIM(podmiot.Knt_Nazwa1+' '+podmiot.Knt_Nazwa2+' '+podmiot.Knt_Nazwa3)[PodNazwa]");
                sql.AppendLine(",podmiot.Knt_Ulica[PodUlica]");
                sql.AppendLine(",''[PodDom]");
                sql.AppendLine(",''[PodLokal]");
                sql.AppendLine(",podmiot.Knt_Miasto[PodMiasto]");
                sql.AppendLine(",podmiot.Knt_KodP[PodKodPocztowy]");
                sql.AppendLine(",podmiot.Knt_Kraj[PodKrajKod]");
                sql.AppendLine("from " + set.MssqlBazaDanych + ".cdn.ZamNag");
                // podmiot is joined on ZaN_KntNumer and docelowy on ZaN_KnDNumer; the left joins
                // keep orders without a matching card and leave those fields null.
                sql.AppendLine("left join " + set.MssqlBazaDanych + ".cdn.KntKarty podmiot on podmiot.Knt_GIDNumer=ZaN_KntNumer and ZaN_KntTyp=32");
                sql.AppendLine("left join " + set.MssqlBazaDanych + ".cdn.KntKarty docelowy on docelowy.Knt_GIDNumer=ZaN_KnDNumer and ZaN_KntTyp=32");
                sql.AppendLine("where ZaN_ZamTyp=1280");
                // Orders already recorded in the synchronisation table are skipped, so an order
                // keeps being returned until AktualizujTabeleSynchronizacji records it.
                sql.AppendLine("and ZaN_GIDNumer not in (select ESZ_ErpID from " + set.MssqlBazaDanych + ".norbeza.CtiECommerceSynchroZamowienia)");
                // Orders with ZaN_Stan above 21 are excluded, which is the same bound
                // PobierzDaneZamowieniaErp uses for Anulowane.
                sql.AppendLine("and ZaN_DataWystawienia >=@ZaN_DataWystawienia and ZaN_Stan<=21 and ZaN_ZamTyp=1280 " + statusFilter);
                Console.WriteLine(sql);
                // Rows are mapped into ZamowienieOptima rather than ZamowienieXL and returned as
                // the base type.
                List<ZamowienieOptima> res = SQLHelper.DoQuery<ZamowienieOptima>(sql.ToString(), param, 400).ToList();
                Logger.GetInstance().Trace(String.Format("PobierzZamowieniaDoWysylki - pobrano ({0})", res.Count()));
                return new List<ZamowienieBase>(res);
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }
        public override ZamowienieBase UtworzObiektZamowienia(int erpId, int? shopId, int shopStatusId, int shopMarketplaceId)
        {
            // The int is stored into the nullable ShopMarketplaceId, so the result always has a
            // marketplace ID set, while every other property keeps its default.
            return new ZamowienieXL() { ErpId = erpId, ShopId = shopId, ShopStatusId = shopStatusId, ShopMarketplaceId = shopMarketplaceId };
        }
    }
}
