/*
 * Implements the contractor lookups against the CDN.KntKarty and CDN.KntAdresy tables of the MSSQL
 * database named in Settings, mapping Knt_GIDNumer to Id and Knt_Akronim to Kod. Each query method
 * reads Settings and writes the static SQLHelper.ConnectionString. It then builds SQL with the
 * database name interpolated and the caller's values passed as parameters, and runs it through
 * SQLHelper.DoQuery. Every contractor query leaves out archived rows, those whose Knt_Archiwalny
 * is not 0. Query failures are logged with ErrorLog and rethrown, while the status conversion and
 * the type dictionary touch no database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Utilities.ExtentionsMethods;
using Utilities;

namespace Models.Kontrahent
{
    public class KontrahentXL : KontrahentBase
    {
        
        /// <summary>
        /// Returns the first non-archived contractor whose Knt_EMail equals the argument, or null
        /// when none matches. With no ORDER BY, the server decides which row wins when several
        /// share the address.
        /// </summary>
        public override KontrahentBase PobierzKontrahentaErpNaPodstawieEmail(string email)
        {
            try
            {
                var settings = Settings.GetInstance();
                var dbName = settings.MssqlBazaDanych;               
                // The connection string is static on SQLHelper, so it is set again right before
                // each query instead of relying on an earlier call.
                MSSQL.SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB();
                var paramList = new { Knt_Email = email };

                var sb = new StringBuilder();
                // The bracketed aliases make the column names match the Id and Kod properties that
                // DoQuery fills.
                sb.AppendLine($"SELECT top 1 Knt_GIDNumer[Id],Knt_Akronim[Kod]");
                sb.AppendLine($"FROM {dbName}.CDN.KntKarty");
                sb.AppendLine($"where Knt_Archiwalny = 0 and Knt_EMail=@Knt_Email");

                var klient = MSSQL.SQLHelper.DoQuery<KontrahentXL>(sb.ToString(), paramList).FirstOrDefault();

                Logger.GetInstance().Trace($"KontrahentXL - PobierzKontrahentaErpNaPodstawieEmail - dla {email} pobrano {klient?.Kod}");
                return klient;             

            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Exact match on Knt_Akronim, returning the first non-archived row or null.
        /// PobierzListeKontrahentowErpNaPodstawieKodu, by contrast, matches by prefix.
        /// </summary>
        public override KontrahentBase PobierzKontrahentaErpNaPodstawieKodu(string kod)
        {
            try
            {
                var settings = Settings.GetInstance();
                var dbName = settings.MssqlBazaDanych;
                MSSQL.SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB();
                var paramList = new { Knt_Kod = kod };

                var sb = new StringBuilder();
                sb.AppendLine($"SELECT top 1 Knt_GIDNumer[Id],Knt_Akronim[Kod]");
                sb.AppendLine($"FROM {dbName}.CDN.KntKarty");
                sb.AppendLine($"where Knt_Archiwalny = 0 and Knt_Akronim=@Knt_Kod");

                var klient = MSSQL.SQLHelper.DoQuery<KontrahentXL>(sb.ToString(), paramList).FirstOrDefault();

                Logger.GetInstance().Trace($"KontrahentXL - PobierzKontrahentaErpNaPodstawieKodu - dla {kod} pobrano {klient?.Kod}");
                return klient;

            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        public override KontrahentBase PobierzKontrahentaErpNaPodstawieNip(string nip)
        {
            try
            {
                var settings = Settings.GetInstance();
                var dbName = settings.MssqlBazaDanych;
                MSSQL.SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB();
                var paramList = new { Knt_Nip = nip };

                var sb = new StringBuilder();
                sb.AppendLine($"SELECT top 1 Knt_GIDNumer[Id],Knt_Akronim[Kod]");
                sb.AppendLine($"FROM {dbName}.CDN.KntKarty");
                // Accepts the NIP with or without its prefix: for a row with prefix PL and NIP
                // 1234567890, both 1234567890 and PL1234567890 match.
                sb.AppendLine($"where Knt_Archiwalny = 0 and (Knt_Nip=@Knt_Nip or Knt_NipPrefiks+''+Knt_Nip=@Knt_Nip)");

                var klient = MSSQL.SQLHelper.DoQuery<KontrahentXL>(sb.ToString(), paramList).FirstOrDefault();

                Logger.GetInstance().Trace($"KontrahentXL - PobierzKontrahentaErpNaPodstawieEmail - dla {nip} pobrano {klient?.Kod}");
                return klient;

            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Loads every non-archived contractor with no filter and writes no trace entry; the query
        /// takes no parameters, so null is passed.
        /// </summary>
        public override List<KontrahentBase> PobierzListeKontrahentowErp()
        {
            try
            {
                var settings = Settings.GetInstance();
                var dbName = settings.MssqlBazaDanych;
                MSSQL.SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB();
                StringBuilder sb = new StringBuilder();
                sb.AppendLine($"SELECT Knt_GIDNumer[Id],Knt_Akronim[Kod]");
                sb.AppendLine($"FROM {dbName}.CDN.KntKarty");
                sb.AppendLine($"where Knt_Archiwalny = 0");

                var klienci = MSSQL.SQLHelper.DoQuery<KontrahentXL>(sb.ToString(), null).ToList();
                // The rows are copied into a new List<KontrahentBase> because a List<KontrahentXL>
                // cannot be assigned to the base list type.
                return new List<KontrahentBase>(klienci.Cast<KontrahentBase>());
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        public override List<KontrahentBase> PobierzListeKontrahentowErpNaPodstawieKodu(string kod)
        {
            try
            {
                var settings = Settings.GetInstance();
                var dbName = settings.MssqlBazaDanych;
                MSSQL.SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB();
                var paramList = new { Knt_Kod = kod };
                StringBuilder sb = new StringBuilder();
                sb.AppendLine($"SELECT Knt_GIDNumer[Id],Knt_Akronim[Kod]");
                sb.AppendLine($"FROM {dbName}.CDN.KntKarty");
                // Prefix match: SQL appends % to the parameter, so kod AB returns AB, ABC and
                // AB-1, and an empty kod returns every non-archived contractor.
                sb.AppendLine($"where Knt_Archiwalny = 0 and Knt_Akronim like @Knt_Kod+'%'");

                var klienci = MSSQL.SQLHelper.DoQuery<KontrahentXL>(sb.ToString(), paramList).ToList();
                Logger.GetInstance().Trace($"KontrahentXL - PobierzListeKontrahentowErpNaPodstawieKodu - dla {kod} pobrano {klienci.Count}");

                return new List<KontrahentBase>(klienci.Cast<KontrahentBase>());
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Finds the first address of contractor kntId with KnA_KntTyp 32, narrowed by whichever of
        /// the four KntAdres switches in Settings are on. With all four off, any such address of
        /// the contractor matches.
        /// </summary>
        public override int? PobierzIdAdresuKontrahenta(int kntId, string nazwa, string ulica, string miasto, string kodPocz)
        {
            try
            {
                var settings = Settings.GetInstance();
                var dbName = settings.MssqlBazaDanych;
                MSSQL.SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB();
                // The values are upper-cased here, and the name, city and street columns are
                // upper-cased in SQL, so those comparisons ignore case. Every string argument must
                // be non-null, because ToUpper runs on it even when its switch is off.
                var paramList = new { kntId, nazwa=nazwa.ToUpper(), ulica=ulica.ToUpper(), miasto=miasto.ToUpper(), kodPocz=kodPocz.ToUpper() };

                var sb = new StringBuilder();
                sb.AppendLine($"select top 1 KnA_GIDNumer");
                sb.AppendLine($"FROM {dbName}.CDN.KntAdresy");
                sb.AppendLine($"where KnA_KntNumer=@kntId and KnA_KntTyp=32");

                // KnA_Nazwa1, 2 and 3 are joined with no separator, so nazwa must hold the full
                // name run together exactly as it is split across those columns.
                if (settings.KntAdresZgodnyNazwa)
                    sb.AppendLine($"and UPPER(KnA_Nazwa1+KnA_Nazwa2+KnA_Nazwa3)=@nazwa");
                if(settings.KntAdresZgodneMiasto)
                    sb.AppendLine($"and UPPER(KnA_Miasto)=@miasto");
                if (settings.KntAdresZgodnaUlica)
                    sb.AppendLine($"and UPPER(KnA_Ulica)=@ulica");
                // Unlike the other columns, the postal code column is compared as stored, without
                // UPPER.
                if (settings.KntAdresZgodnaKodPocztowy)
                    sb.AppendLine($"and KnA_KodP=@kodPocz");

                // Returns null when no address matches, since FirstOrDefault on an empty int?
                // sequence yields null.
                return MSSQL.SQLHelper.DoQuery<int?>(sb.ToString(), paramList).FirstOrDefault();
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        public override int KonwertujNaStatusKontrahentaErp(StatusKontrahentaEnum status)
        {
            // Only Potencjalny maps to 1; every other status value maps to 2.
            if (status == StatusKontrahentaEnum.Potencjalny)
                return 1;
            else
                return 2;
        }

        /// <summary>
        /// A new dictionary is built on each call, so a caller that changes it does not affect
        /// later calls.
        /// </summary>
        public override Dictionary<int, string> SlownikTypowKontrahenta()
        {
            Dictionary<int, string> dic = new Dictionary<int, string>();
            dic.Add(1, "Krajowy");
            dic.Add(2, "Unijny");
            dic.Add(3, "Pozaunijny");
            return dic;
        }
    }
}
