/*
 * Reads Optima contractors from SQL Server by email, code, NIP or code prefix, or as the full
 * list, and every query is limited to active rows (Knt_Nieaktywny = 0). Each query method sets the
 * shared static SQLHelper.ConnectionString first, maps Knt_KntId and Knt_Kod onto Id and Kod, and
 * logs and rethrows any error. Single lookups return null when nothing matches. The class also
 * converts the integrator contractor status to Optima's inactive flag and supplies a fixed
 * dictionary of contractor type names.
 */
using MSSQL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Utilities;
using Utilities.ExtentionsMethods;

namespace Models.Kontrahent
{
    public class KontrahentOptima : KontrahentBase
    {
        /// <summary>
        /// Aktywny maps to 0 and every other status maps to 1, matching the Knt_Nieaktywny flag the
        /// queries filter on.
        /// </summary>
        public override int KonwertujNaStatusKontrahentaErp(StatusKontrahentaEnum status)
        {
            return (status == StatusKontrahentaEnum.Aktywny) ? 0 : 1;
        }

        /// <summary>
        /// Delivery addresses are looked up for XL only.
        /// </summary>
        public override int? PobierzIdAdresuKontrahenta(int kntId, string nazwa, string ulica, string miasto, string kodPocz)
        {
            throw new NotSupportedException();
        }

        public override KontrahentBase PobierzKontrahentaErpNaPodstawieEmail(string email)
        {
            try
            {
                var s = Settings.GetInstance();
                string firmaBaza = s.MssqlBazaDanych;
                // Overwrites the shared static connection string, which affects every other
                // SQLHelper user.
                SQLHelper.ConnectionString = s.UtworzConnectionStringDoDB();
  
                var prm = new
                {
                    Knt_Email = email
                };

                StringBuilder sql = new StringBuilder();

                // Exact email match. Top 1 has no ORDER BY, so when several active contractors
                // share an email, which one is returned is not defined.
                sql.AppendLine("SELECT top 1 Knt_KntId[Id],Knt_Kod[Kod]");
                sql.AppendLine("FROM " + firmaBaza + ".CDN.Kontrahenci");
                sql.AppendLine("where Knt_Nieaktywny = 0 and Knt_Email=@Knt_Email");

                // Null when no active contractor has this email.
                var k = SQLHelper.DoQuery<KontrahentOptima>(sql.ToString(), prm).FirstOrDefault();

                Logger.GetInstance().Trace("KontrahentOptima - PobierzKontrahentaErpNaPodstawieEmail - dla " + email + " pobrano " + k?.Kod);

                return k;
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        public override KontrahentBase PobierzKontrahentaErpNaPodstawieKodu(string kod)
        {
            try
            {
                var s = Settings.GetInstance();
                string firmaBaza = s.MssqlBazaDanych;
                SQLHelper.ConnectionString = s.UtworzConnectionStringDoDB();

                var prm = new
                {
                    Knt_Kod = kod
                };

                StringBuilder sql = new StringBuilder();

                sql.AppendLine("SELECT top 1 Knt_KntId[Id],Knt_Kod[Kod]");
                sql.AppendLine("FROM "+firmaBaza+".CDN.Kontrahenci");
                // Exact code match among active contractors only.
                sql.AppendLine("where Knt_Nieaktywny = 0 and Knt_Kod=@Knt_Kod");

                // Null when no active contractor has the code; top 1 picks one if codes repeat.
                var k = SQLHelper.DoQuery<KontrahentOptima>(sql.ToString(), prm).FirstOrDefault();

                Logger.GetInstance().Trace("KontrahentOptima - PobierzKontrahentaErpNaPodstawieKodu - dla " + kod + " pobrano " + k?.Kod);
                
                return k;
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
                var s = Settings.GetInstance();
                string firmaBaza = s.MssqlBazaDanych;
                SQLHelper.ConnectionString = s.UtworzConnectionStringDoDB();

                var prm = new
                {
                    Knt_Nip = nip
                };

                StringBuilder sql = new StringBuilder();

                sql.AppendLine("SELECT top 1 Knt_KntId[Id],Knt_Kod[Kod]");
                sql.AppendLine("FROM " + firmaBaza + ".CDN.Kontrahenci");
                // The same value is tried against both Knt_Nip and Knt_NipPelny, so either stored
                // form of the NIP matches.
                sql.AppendLine("where Knt_Nieaktywny = 0 and (Knt_Nip=@Knt_Nip or Knt_NipPelny=@Knt_Nip)");

                // Null when no active contractor matches.
                var k = SQLHelper.DoQuery<KontrahentOptima>(sql.ToString(), prm).FirstOrDefault();

                Logger.GetInstance().Trace("KontrahentOptima - PobierzKontrahentaErpNaPodstawieEmail - dla " + nip + " pobrano " + k?.Kod);

                return k;
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        public override List<KontrahentBase> PobierzListeKontrahentowErp()
        {
            try
            {
                var s = Settings.GetInstance();
                string firmaBaza = s.MssqlBazaDanych;
                SQLHelper.ConnectionString = s.UtworzConnectionStringDoDB();

                StringBuilder sql = new StringBuilder();

                sql.AppendLine("SELECT Knt_KntId[Id],Knt_Kod[Kod]");
                sql.AppendLine("FROM " + firmaBaza + ".CDN.Kontrahenci");
                sql.AppendLine("where Knt_Nieaktywny = 0");

                // Called without a parameter object, since the query has none.
                var kntList = SQLHelper.DoQuery<KontrahentOptima>(sql.ToString()).ToList();

                // Row order is whatever SQL Server returns, since there is no ORDER BY.
                return new List<KontrahentBase>(kntList.Cast<KontrahentBase>());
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
                var s = Settings.GetInstance();
                string firmaBaza = s.MssqlBazaDanych;
                SQLHelper.ConnectionString = s.UtworzConnectionStringDoDB();

                var prm = new
                {
                    Knt_Kod = kod
                };

                StringBuilder sql = new StringBuilder();

                sql.AppendLine("SELECT Knt_KntId[Id],Knt_Kod[Kod]");
                sql.AppendLine("FROM " + firmaBaza + ".CDN.Kontrahenci");
                // Prefix match: "AB" finds AB and ABC1. An empty code matches every active
                // contractor, and any % or _ in the code acts as a LIKE wildcard.
                sql.AppendLine("where Knt_Nieaktywny = 0 and Knt_Kod like @Knt_Kod+'%'");

                // Returns an empty list when nothing matches.
                var kntList = SQLHelper.DoQuery<KontrahentOptima>(sql.ToString(), prm).ToList();

                Logger.GetInstance().Trace($"KontrahentOptima - PobierzListeKontrahentowErpNaPodstawieKodu - dla {kod} pobrano {kntList.Count}");

                return new List<KontrahentBase>(kntList.Cast<KontrahentBase>());
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Builds a new dictionary on each call, so callers may change it freely; the keys 0 to 10
        /// are all distinct, so no Add throws.
        /// </summary>
        public override Dictionary<int, string> SlownikTypowKontrahenta()
        {
            var s = new Dictionary<int, string>();

            // Dictionary enumeration order is not guaranteed, so callers should look types up by
            // key rather than rely on this insertion order.
            s.Add(0, "Krajowy");
            s.Add(2, "Podatnikiem jest nabywca");
            s.Add(3, "Wewnątrzunijny");
            s.Add(4, "Wewnątrzunijny trójstronny");
            s.Add(10, "Procedura OSS");

            s.Add(1, "Pozaunijny");
            s.Add(5, "Pozaunijny (zwroty VAT)");
            s.Add(6, "Poza terytorium kraju");
            s.Add(7, "Poza terytorium kraju (stawka NP)");
            s.Add(8, "Wewnątrzunijny - Podatnikiem jest nabywca");
            s.Add(9, "Pozaunijny - Podatnikiem jest nabywca");

            return s;
        }
    }
}
