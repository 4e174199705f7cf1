/*
 * Looks up an active Optima payment method by exact name and returns null when none exists.
 */
using MSSQL;
using System;
using System.Linq;
using System.Text;
using Utilities;
using Utilities.ExtentionsMethods;

namespace Models.FormaPlatnosci
{
    public class FormaPlatnosciOptima : FormaPlatnosciBase
    {
        public override FormaPlatnosciBase PobierzFormePlatnosciErpNaPodstawieNazwy(string nazwa)
        {
            try
            {
                var s = Settings.GetInstance();
                string firmaBaza = s.MssqlBazaDanych;
                // Sets the shared static connection string used by every SQLHelper call.
                SQLHelper.ConnectionString = s.UtworzConnectionStringDoDB();

                var prm = new
                {
                    FPl_Nazwa = nazwa
                };

                StringBuilder sql = new StringBuilder();

                // Top 1 has no ORDER BY, so when several active methods share a name, which row is
                // returned is not defined.
                sql.AppendLine("SELECT top 1 FPl_FPlId[Id],FPl_Nazwa[Nazwa]");
                sql.AppendLine("FROM " + firmaBaza + ".CDN.FormyPlatnosci");
                sql.AppendLine("where FPl_NieAktywny = 0 and FPl_Nazwa=@FPl_Nazwa");

                // FirstOrDefault yields null on no match, and the trace below then writes an empty
                // name.
                var rez = SQLHelper.DoQuery<FormaPlatnosciOptima>(sql.ToString(), prm).FirstOrDefault();

                Logger.GetInstance().Trace("FormaPlatnosciOptima - PobierzFormePlatnosciErpNaPodstawieNazwy - dla " + nazwa + " pobrano " + rez?.Nazwa);

                return rez;
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }
    }
}
