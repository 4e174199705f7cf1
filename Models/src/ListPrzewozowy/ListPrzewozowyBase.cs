/*
 * Holds the waybill number, courier and order ids of one shop order, and keeps
 * norbeza.GalleRiaSynchroListyPrzew as the record of which orders have been handled. The Optima
 * queries leave out orders that already have a row there. AktualizujTabeleSynchronizacji adds or
 * refreshes the row for this object's order, and WyczyscInfoOPrzeslanychListachPrzewozowych
 * removes all rows. DataFiltracji turns the date setting into the earliest order date a subclass
 * query should include.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using Utilities.ExtentionsMethods;
using Utilities;

namespace Models.ListPrzewozowy
{
    /// <summary>
    /// Waybill number and courier for one shop order, plus the order ids used to mark it in
    /// GalleRiaSynchroListyPrzew. Subclasses supply the queries for their ERP.
    /// </summary>
    public abstract class ListPrzewozowyBase
    {
        public string TrN_NrListuPrzewozowego { get; set; } = "";
        public string NrListuPrzewozowego { get; set; } = "";
        public string Kurier { get; set; } = "";
        /// <summary>
        /// Direction stored with the order's row when it is inserted; stays 1 unless a query fills
        /// it.
        /// </summary>
        public int ESL_Kierunek { get; set; } = 1;
        public int ESL_ZamErpID { get; set; }
        public int ESL_ZamShopID { get; set; }

        /// <summary>
        /// Null when the setting is Wszystkie, meaning no date limit; otherwise it is now minus a
        /// span. Dzisiejsze goes back one day, Tygodniowe seven days, Miesieczne one month, and
        /// OstatnieX the configured count, e.g. 14 days back for X = 14. Any other setting value
        /// leaves it at the current time.
        /// </summary>
        protected DateTime? DataFiltracji
        {
            get
            {
                DateTime? dateTime = null;
                Settings settings = Settings.GetInstance();

                if (settings.ZamKonfDodatDatyZamDoPrzesylaniaListowPrzew != (int)DatyAktualizacjiStatusowZamowien.Wszystkie)
                {
                    dateTime = DateTime.Now;
                    if (settings.ZamKonfDodatDatyZamDoPrzesylaniaListowPrzew == (int)DatyAktualizacjiStatusowZamowien.Dzisiejsze)
                        dateTime = dateTime.Value.AddDays(-1);
                    else if (settings.ZamKonfDodatDatyZamDoPrzesylaniaListowPrzew == (int)DatyAktualizacjiStatusowZamowien.Tygodniowe)
                        dateTime = dateTime.Value.AddDays(-7);
                    else if (settings.ZamKonfDodatDatyZamDoPrzesylaniaListowPrzew == (int)DatyAktualizacjiStatusowZamowien.Miesieczne)
                        dateTime = dateTime.Value.AddMonths(-1);
                    else if (settings.ZamKonfDodatDatyZamDoPrzesylaniaListowPrzew == (int)DatyAktualizacjiStatusowZamowien.OstatnieX)
                        dateTime = dateTime.Value.AddDays(-settings.ZamKonfDodatListyPrzewZOstatnichXDni);
                }

                return dateTime;
            }
        }

        public abstract List<ListPrzewozowyBase> PobierzListyPrzewozoweDoWyslania();

        public abstract List<ListPrzewozowyBase> PobierzListyPrzewozoweDoPobrania();

        /// <summary>
        /// Upsert keyed on ESL_ZamErpID. An existing row only gets ESL_DataModyfikacji set to now
        /// and keeps its shop id and direction; otherwise a new row is inserted.
        /// </summary>
        public void AktualizujTabeleSynchronizacji()
        {
            try
            {
                var dbName = Settings.GetInstance().MssqlBazaDanych;
                MSSQL.SQLHelper.ConnectionString = Settings.GetInstance().UtworzConnectionStringDoDB();

                var sb = new StringBuilder();
                var paramList = new { ESL_ZamErpID, ESL_ZamShopID, ESL_Kierunek };

                sb.AppendLine($"if exists(select* from {dbName}.norbeza.GalleRiaSynchroListyPrzew where ESL_ZamErpID=@ESL_ZamErpID)");
                sb.AppendLine($"begin");
                sb.AppendLine($"update {dbName}.norbeza.GalleRiaSynchroListyPrzew set ESL_DataModyfikacji=getdate() where ESL_ZamErpID=@ESL_ZamErpID");
                sb.AppendLine($"end");
                sb.AppendLine($"else");
                sb.AppendLine($"begin");
                // The insert names no columns, so the values must follow the table's column order:
                // ERP id, shop id, date, direction.
                sb.AppendLine($"insert into {dbName}.norbeza.GalleRiaSynchroListyPrzew VALUES (@ESL_ZamErpID,@ESL_ZamShopID, getdate(),@ESL_Kierunek)");
                sb.AppendLine($"end");

                MSSQL.SQLHelper.DoExecute(sb.ToString(), paramList);
                Logger.GetInstance().Trace($"ListPrzewozowyBase - AktualizujTabeleSynchronizacji {JsonService.SerializeObject(paramList)}");
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Deletes every row with no filter, so afterwards all orders become eligible again for the
        /// queries that exclude marked orders.
        /// </summary>
        public void WyczyscInfoOPrzeslanychListachPrzewozowych()
        {
            try
            {
                var dbName = Settings.GetInstance().MssqlBazaDanych;
                MSSQL.SQLHelper.ConnectionString = Settings.GetInstance().UtworzConnectionStringDoDB();

                var sb = new StringBuilder();
                sb.AppendLine($"delete from {dbName}.norbeza.GalleRiaSynchroListyPrzew");

                MSSQL.SQLHelper.DoExecute(sb.ToString(), null);
                Logger.GetInstance().Trace($"ListPrzewozowyBase - WyczyscInfoOPrzeslanychListachPrzewozowych");
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

    }
}
