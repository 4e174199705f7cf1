using MSSQL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Utilities;
using Utilities.ExtentionsMethods;

namespace Models.Towar
{
    /// <summary>
    /// Product name and description in one language.
    /// </summary>
    public class TwrJezyk
    {
        public int JezykId { get; set; }
        public string Kraj { get; set; }
        public string TwrNazwa { get; set; }
        public string TwrOpis { get; set; }
    }

    /// <summary>
    /// A product field offered for matching ERP products to shop products.
    /// </summary>
    public class PoleParowaniaTowaru
    {
        public int Id { get; set; }
        /// <summary>
        /// 0 - klasyczne, 1 - rozszerzone - nazwa pola do parowania będzie zwracana jako string interpolation
        /// </summary>
        public int Typ { get; set; }
        public string NazwaWyswietlana { get; set; }
        public string NazwaWBazie { get; set; }
    }

    /// <summary>
    /// Product shared by the ERP variants. It also holds the operations on the
    /// CtiECommerceSynchroTowary table that records paired, sent and downloaded products.
    /// </summary>
    public abstract class TowarBase
    {
        public List<TwrJezyk> TlumaczeniaList;
        /// <summary>
        /// Id towaru w tabeli Towary
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Id towaru z kodu programu ERP
        /// </summary>
        public int ErpId { get; set; }
        /// <summary>
        /// Id towaru w tabeli Towary sklepu ECommerce, null jeśli towar nie jest jeszcze wysłany do sklepu
        /// </summary>
        public int? ShopId { get; set; }
        public int? ProducentErpId { get; set; }
        public int? ProducentShopId { get; set; }
        public string ProducentNazwa { get; set; }
        public int? GrupaShopId { get; set; }
        public int ShopTyp { get; set; } //1-TowarShopTyp.Produkt 2-TowarShopTyp.Usluga
        public string Kod { get; set; }
        public string Nazwa { get; set; }
        public string EAN { get; set; }
        public string SKU { get; set; }
        public string Opis { get; set; }
        public decimal? StawkaVat { get; set; }
        public DateTime? DataPrzeslania { get; set; }
        public DateTime? DataPobrania { get; set; }
        public int Typ { get; set; }
        public int? RepErpId { get; set; } // id towaru z erp, który jest repremetnantem dla tego produktu
        public int? RepShopId { get; set; } // id towaru z shopa, który jest repremetnantem dla tego produktu
        public bool Wariant { get; set; }
        public decimal? Wysokosc { get; set; }
        public decimal? Dlugosc { get; set; }
        public decimal? Szerokosc { get; set; }
        public decimal? Waga { get; set; }

        /// <summary>
        /// Zwraca listę towarów zmodyfikowanych w Optima lub XL od czasu ich ostatniej synchronizacji.
        /// </summary>
        /// <returns></returns>
        public abstract List<TowarBase> PobierzTowaryAktualizacji(string filtrKoduTowaru = "", string filtrNazwyTowaru = "");
        /// <summary>
        /// Zwraca listę id towarów, ktore są zapisane w bazie erp producenta.
        /// </summary>
        public abstract List<int> PobierzListeTowarowErp();
        /// <summary>
        /// Zwraca towar z ERP o określonym kodzie
        /// </summary>
        /// <param name="kod">Kod towaru</param>
        public abstract TowarBase PobierzTowarErpNaPodstawieKodu(string kod);
        /// <summary>
        /// Zwraca towar z ERP o określonym EAN
        /// </summary>
        /// <param name="ean">EAN towaru</param>
        public abstract TowarBase PobierzTowarErpNaPodstawieEan(string ean);
        /// <summary>
        /// Zwraca listę towarów zapamiętaną w bazie Vellebex ECommerce
        /// </summary>
        /// <returns></returns>
        public abstract List<TowarBase> PobierzSparowaneTowary(bool pelneDane = false);

        /// <summary>
        /// Pobiera listę jednostki z ERP
        /// </summary>
        /// <returns></returns>
        public abstract List<string> PobierzJednostkiMiaryErp();

        /// <summary>
        /// Tworzy obiekt klasy towaru z dwóch rodzinek: erda i shopa
        /// </summary>
        /// <returns></returns>
        public abstract TowarBase UtworzObiektTowaru(int erpId, int shopId);
        public abstract TowarBase UtworzObiektTowaru();
        /// <summary>
        /// Records this object's ErpId and ShopId in the sync table for the given kind of update.
        /// </summary>
        public void AktualizujTabeleSynchronizacjiTowaru(RodzajAktualizacjiTabeliSynchronizacjiEnum rodzajAktualizacjiTabeliSynchronizacji = RodzajAktualizacjiTabeliSynchronizacjiEnum.WysylanieTowarow)
        {
            try
            {
                // Building the query also sets SQLHelper.ConnectionString, so it must run before
                // DoExecute.
                StringBuilder query = zapytanieAktualizujTabeleSynchronizacjiTowaru(rodzajAktualizacjiTabeliSynchronizacji);

                var par = new
                {
                    EST_ErpID = this.ErpId,
                    EST_ShopID = this.ShopId
                };

                SQLHelper.DoExecute(query.ToString(), par);
                Logger.GetInstance().Trace($"TowarBase - AktualizujTabeleSynchronizacjiTowaru");
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Same as the overload above, but with explicit ids instead of this object's properties.
        /// </summary>
        public void AktualizujTabeleSynchronizacjiTowaru(int erpId, int shopId, RodzajAktualizacjiTabeliSynchronizacjiEnum rodzajAktualizacjiTabeliSynchronizacji = RodzajAktualizacjiTabeliSynchronizacjiEnum.WysylanieTowarow)
        {
            try
            {
                StringBuilder query = zapytanieAktualizujTabeleSynchronizacjiTowaru(rodzajAktualizacjiTabeliSynchronizacji);

                var par = new
                {
                    EST_ErpID = erpId,
                    EST_ShopID = shopId
                };

                SQLHelper.DoExecute(query.ToString(), par);
                Logger.GetInstance().Trace($"TowarBase - AktualizujTabeleSynchronizacjiTowaru");
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Builds an update-or-insert keyed on EST_ShopID only. An existing row therefore keeps its
        /// EST_ErpID, and ErpId is written only on insert.
        /// </summary>
        private StringBuilder zapytanieAktualizujTabeleSynchronizacjiTowaru(RodzajAktualizacjiTabeliSynchronizacjiEnum rodzajAktualizacjiTabeliSynchronizacji)
        {
            var settings = Settings.GetInstance();
            var bazaECommerce = settings.MssqlBazaDanych;
            SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB(codePage: 400);

            StringBuilder strSB = new StringBuilder();

            // Sending is the default and stamps EST_DataPrzeslania with the server's local time.
            // Any mode not handled below also lands here.
            var updateObject = "EST_DataPrzeslania";
            var wartoscDoAktualizacji = "getdate()";

            if (rodzajAktualizacjiTabeliSynchronizacji == RodzajAktualizacjiTabeliSynchronizacjiEnum.PobieranieTowarow)
            {
                updateObject = "EST_DataPobrania";
                wartoscDoAktualizacji = "GETUTCDATE()"; //w pobieraniu używamy UTC, bo operuje na utc w api shopa 
            }
            else if (rodzajAktualizacjiTabeliSynchronizacji == RodzajAktualizacjiTabeliSynchronizacjiEnum.ParowanieTowarow)
            {
                // Pairing clears the download date. On insert, the new row gets only the two ids
                // and a NULL download date.
                updateObject = "EST_DataPobrania";
                wartoscDoAktualizacji = "NULL";
            }

            strSB.AppendLine("if exists(select* from " + bazaECommerce + ".norbeza.CtiECommerceSynchroTowary where EST_ShopID=@EST_ShopID)");//update
            strSB.AppendLine("begin");
            strSB.AppendLine("update " + bazaECommerce + ".norbeza.CtiECommerceSynchroTowary set " + updateObject + "=" + wartoscDoAktualizacji + " where EST_ShopID=@EST_ShopID");
            strSB.AppendLine("end");
            strSB.AppendLine("else");//insert
            strSB.AppendLine("begin");
            strSB.AppendLine("insert into " + bazaECommerce + ".norbeza.CtiECommerceSynchroTowary (EST_ErpID,EST_ShopID," + updateObject + ") VALUES (@EST_ErpID, @EST_ShopID, " + wartoscDoAktualizacji + ")");
            strSB.AppendLine("end");
            return strSB;
        }

        /// <summary>
        /// Returns the ERP id paired with the shop id, or null when no row exists. TOP 1 has no
        /// ORDER BY, so if several rows share the shop id any one of them may come back.
        /// </summary>
        public int? PobierzTowarErpIdNaPodstawieShopId(int shopId)
        {
            try
            {
                var settings = Settings.GetInstance();
                var bazaECommerce = settings.MssqlBazaDanych;
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB(codePage: 400);

                StringBuilder strSB = new StringBuilder();
                strSB.AppendLine("select top 1 EST_ErpID[Id]");
                strSB.AppendLine("FROM " + bazaECommerce + ".norbeza.CtiECommerceSynchroTowary");
                strSB.AppendLine($"where EST_ShopID = {shopId}");

                var result = MSSQL.SQLHelper.DoQuery<int?>(strSB.ToString()).FirstOrDefault();
                // Traces only when nothing or 0 was found. Found ids are not logged.
                if (!result.HasValue || result.Value == 0)
                    Logger.GetInstance().Trace($"PobierzTowarErpId - pobrano erpId {result} dla shopId {shopId}");
                return result;

            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Reverse lookup of the one above: shop id for an ERP id, null when no row exists.
        /// </summary>
        public int? PobierzTowarShopIdNaPodstawieErpId(int erpId)
        {
            try
            {
                var settings = Settings.GetInstance();
                var bazaECommerce = settings.MssqlBazaDanych;
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB(codePage: 400);

                StringBuilder strSB = new StringBuilder();
                strSB.AppendLine("select top 1 EST_ShopID[Id]");
                strSB.AppendLine("FROM " + bazaECommerce + ".norbeza.CtiECommerceSynchroTowary");
                strSB.AppendLine($"where EST_ErpID = {erpId}");

                var result = MSSQL.SQLHelper.DoQuery<int?>(strSB.ToString()).FirstOrDefault();
                if (!result.HasValue || result.Value == 0)
                    Logger.GetInstance().Trace($"PobierzTowarShopIdNaPodstawieErpId - pobrano erpId {result} dla shopId {erpId}");
                return result;

            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Empties the product, producer, stock and price sync tables in one batch, which drops
        /// every pairing and all sent/downloaded information.
        /// </summary>
        public void WyczyscInfoOPrzeslanychTowarach()
        {
            try
            {
                var settings = Settings.GetInstance();
                var bazaECommerce = settings.MssqlBazaDanych;
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB(codePage: 400);

                var strSB = new StringBuilder();
                strSB.AppendLine("delete from " + bazaECommerce + ".norbeza.CtiECommerceSynchroTowary");//wyczyść tabelę z towarami przesłanymi
                strSB.AppendLine("delete from " + bazaECommerce + ".norbeza.CtiECommerceSynchroProducenci");//wyczyść tabelę z producentami przesłanymi
                strSB.AppendLine("delete from " + bazaECommerce + ".norbeza.CtiECommerceSynchroStanyMag");//wyczyść tabelę z stanami przesłanymi
                strSB.AppendLine("delete from " + bazaECommerce + ".norbeza.CtiECommerceSynchroTwrCeny");//wyczyść tabelę z cenami przesłanymi

                MSSQL.SQLHelper.DoExecute(strSB.ToString());
                Logger.GetInstance().Trace($"TowarBase - WyczyscInfoOPrzeslanychTowarach");
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        public void RozparujTowar()
        {
            try
            {
                var settings = Settings.GetInstance();
                var bazaECommerce = settings.MssqlBazaDanych;
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB(codePage: 400);

                var strSB = new StringBuilder();
                strSB.AppendLine("delete from " + bazaECommerce + ".norbeza.CtiECommerceSynchroTowary where EST_ErpID=@ErpId and EST_ShopID=@ShopId");

                MSSQL.SQLHelper.DoExecute(strSB.ToString(), this);
                Logger.GetInstance().Trace($"TowarBase - RozparujTowar");
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Deletes one sync row by its own EST_ID, not by the product ids.
        /// </summary>
        public void RozparujTowar(int id)
        {
            try
            {
                var settings = Settings.GetInstance();
                var bazaECommerce = settings.MssqlBazaDanych;
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB(codePage: 400);

                var strSB = new StringBuilder();
                strSB.AppendLine($"delete from {bazaECommerce}.norbeza.CtiECommerceSynchroTowary where EST_ID={id}");

                MSSQL.SQLHelper.DoExecute(strSB.ToString(), this);
                Logger.GetInstance().Trace($"TowarBase - RozparujTowar EST_ID={id}");
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        public void RozparujZbiorczoTowary(List<int> idList)
        {
            try
            {
                // Returning early avoids building "in ()", which SQL Server rejects. A null list
                // throws from Any, and that error is logged and rethrown.
                if (!idList.Any())
                    return;

                var settings = Settings.GetInstance();
                var bazaECommerce = settings.MssqlBazaDanych;
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB(codePage: 400);

                var strSB = new StringBuilder();
                strSB.AppendLine("delete from " + bazaECommerce + ".norbeza.CtiECommerceSynchroTowary");
                // For example, [3, 7, 12] gives "where EST_ID in (3,7,12)".
                strSB.AppendLine("where EST_ID in (" + string.Join(",", idList) + ")");

                MSSQL.SQLHelper.DoExecute(strSB.ToString(), this);
                Logger.GetInstance().Trace($"TowarBase - RozparujZbiorczoTowary (" + string.Join(",", idList) + ")");
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Zwraca listę towarów zapamiętaną w bazie Vellebex ECommerce z danymi do parowania
        /// </summary>
        /// <returns></returns>
        public abstract List<TowarBase> PobierzTowaryDoSparowania();

        /// <summary>
        /// Pobiera dane do aktualizacji zdjęć towarów
        /// </summary>
        /// <returns></returns>
        public abstract List<TowarBase> PobierzTowaryDoAktualizacjiZdjec(List<int> atrIdList = null);

        /// <summary>
        /// Jeśli produkt ma towar w tabeli TwrCeny w shopie ECommerce, to zwraca true
        /// </summary>
        /// <param name="twrId"></param>
        /// <param name="kodKraju">np. PL,DK,GB,FR</param>
        /// <returns></returns>
        public abstract bool SprawdzCzyIstniejeStawkaVatDlaDanegoKraju(int twrId, string kodKraju);

        public abstract TowarBase PobierzTowarErpNaPodstawieId(int id);

        public abstract List<TowarBase> PobierzListeUslugErp();

        public abstract List<TwrJezyk> PobierzTlumaczeniaTowaru();

        public abstract List<PoleParowaniaTowaru> PobierzListePolDoParowaniaTowarow();

        /// <summary>
        /// Pobiera z shopea towary, które nie zawierają w tabeli CtiECommerceSynchroTowary - pamięci jakie towary były wysyłane 
        /// </summary>
        /// <returns></returns>
        public abstract List<TowarBase> PobierzNiesparowaneTowary();

        /// <summary>
        /// Pobiera z shopea towary, które mają wpis w tabeli CtiECommerceSynchroTowary - pamięci jakie towary były wysyłane, ale nie są sparowane z towarem w aktualnym shopie - sprawdza na liście id shopów
        /// </summary>
        /// <returns></returns>
        public abstract List<TowarBase> PobierzNieaktualneParowania(List<int> shopIdList);
    }

}
