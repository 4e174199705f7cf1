/*
 * Reads Optima document definitions from cdn.DokDefinicje. PobierzDokDefinicje returns every
 * definition of a given class as ErpId and ErpSymbol pairs. PobierzSchematNumeracjiSymboluDokumenu
 * returns the numbering scheme text of an active definition with a given class and symbol. Both
 * set the shared SQLHelper.ConnectionString first, pass class and symbol as SQL parameters, log
 * what they fetched, and log then rethrow any failure.
 */
using MSSQL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Utilities;
using static Utilities.ExtentionsMethods.ExceptionExtensions;

namespace Models.DokDefinicja
{
    public class DokDefinicjaOptima : DokDefinicjaBase
    {
        public override List<DokDefinicjaBase> PobierzDokDefinicje(int klasa)
        {
            try
            {
                Settings settings = Settings.GetInstance();
                string mssqlBazaDanych = settings.MssqlBazaDanych;
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB("", 400);

                var param = new
                {
                    DDf_Klasa = klasa,

                };

                StringBuilder query = new StringBuilder();
                query.AppendLine("select DDf_DDfID[ErpId],DDf_Symbol[ErpSymbol]");
                query.AppendLine("FROM " + mssqlBazaDanych + ".cdn.DokDefinicje");
                // There is no DDf_Nieaktywna filter here, so inactive definitions are included.
                query.AppendLine("where DDf_Klasa=@DDf_Klasa");
                var dokDefList = SQLHelper.DoQuery<DokDefinicjaOptima>(query.ToString(), param).ToList();
                Logger.GetInstance().Trace(string.Format("PobierzDokDefinicje - pobrano {0}", dokDefList.Count));
                return new List<DokDefinicjaBase>(dokDefList.Cast<DokDefinicjaBase>());
            }
            catch (Exception ex)
            {
                ErrorLog(ex);
                throw;
            }
        }

        public override string PobierzSchematNumeracjiSymboluDokumenu(int klasa, string symbol)
        {
            try
            {
                Settings settings = Settings.GetInstance();
                string mssqlBazaDanych = settings.MssqlBazaDanych;
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB("", 400);

                var param = new
                {
                    DDf_Klasa = klasa,
                    DDf_Symbol=symbol

                };

                StringBuilder query = new StringBuilder();
                // top 1 has no ORDER BY, so if several active definitions share the class and
                // symbol, which scheme comes back is not fixed.
                query.AppendLine("select top 1 DDf_Numeracja");
                query.AppendLine("FROM " + mssqlBazaDanych + ".cdn.DokDefinicje");
                query.AppendLine("where DDf_Klasa=@DDf_Klasa and DDf_Nieaktywna=0 and DDf_Symbol=@DDf_Symbol");
                // FirstOrDefault yields null when nothing matches, and that null is returned; the
                // log line then ends right after "pobrano ".
                string result = SQLHelper.DoQuery<string>(query.ToString(), param).FirstOrDefault();
                Logger.GetInstance().Trace("PobierzSchematNumeracjiSymboluDokumenu - pobrano " + result);
                return result;
            }
            catch (Exception ex)
            {
                ErrorLog(ex);
                throw;
            }
        }
    }
}
