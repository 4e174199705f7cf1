/*
 * Finds an XL payment method by name among the non-archived Konfig entries numbered 736, comparing
 * names after normalizing them in memory.
 */
using MSSQL;
using System;
using System.Linq;
using System.Text;
using Utilities;
using Utilities.ExtentionsMethods;

namespace Models.FormaPlatnosci
{
    public class FormaPlatnosciXL : FormaPlatnosciBase
    {
        public override FormaPlatnosciBase PobierzFormePlatnosciErpNaPodstawieNazwy(string nazwa)
        {
            try
            {
                var s = Settings.GetInstance();
                string firmaBaza = s.MssqlBazaDanych;
                SQLHelper.ConnectionString = s.UtworzConnectionStringDoDB();

                var prm = new
                {
                    FPl_Nazwa = nazwa
                };

                StringBuilder sql = new StringBuilder();

                // Kon_Lp becomes Id and Kon_Wartosc becomes the name.
                sql.AppendLine("SELECT Kon_Lp[Id],Kon_Wartosc[Nazwa]");
                sql.AppendLine("FROM " + firmaBaza + ".CDN.Konfig");
                sql.AppendLine("where Kon_Archiwalny = 0 and Kon_Numer=736");

                // prm is passed, but the query has no parameters; all rows are read and then
                // filtered here.
                var lista = SQLHelper.DoQuery<FormaPlatnosciXL>(sql.ToString(), prm).ToList();

                lista.ForEach(x =>
                {
                    // Names are normalized to their first 15 characters, trimmed and upper-cased.
                    // For example, "  Przelew bankowy 14 dni" becomes "PRZELEW BANKOWY"; a
                    // shorter name stays whole.
                    x.Nazwa = x.Nazwa.Trim().PadRight(15).Substring(0, 15).Trim().ToUpper();
                });

                // The comparison is exact and case-sensitive against the normalized name. A
                // caller's name matches only if it is already trimmed, upper-case and at most 15
                // characters long; otherwise the result is null.
                var rez = lista.FirstOrDefault(x => x.Nazwa == nazwa);

                Logger.GetInstance().Trace("FormaPlatnosciXL - PobierzFormePlatnosciErpNaPodstawieNazwy - dla " + nazwa + " pobrano " + rez?.Nazwa);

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
