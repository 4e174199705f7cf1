/*
 * Reads attribute definitions from the Optima DefAtrybuty table of the configured database and
 * returns them as AtrybutBase objects. The method first points the shared static
 * SQLHelper.ConnectionString at the database named in Settings. It then builds the SQL with the
 * type list and the optional format list written straight into it, maps columns onto ErpId, ErpTyp
 * and Kod through their bracketed aliases, and logs the row count. On any exception it logs the
 * error and rethrows.
 */
using MSSQL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Utilities;
using static Utilities.ExtentionsMethods.ExceptionExtensions;

namespace Models.Atrybut
{
    public class AtrybutOptima : AtrybutBase
    {
        /// <summary>
        /// Returns a new AtrybutOptima carrying ErpId and Kod only; ErpTyp is not copied and stays
        /// 0.
        /// </summary>
        public override AtrybutBase KopiujObiekt()
        {
            return new AtrybutOptima()
            {
                ErpId = this.ErpId,
                Kod = this.Kod
            };
        }

        public override List<AtrybutBase> PobierzListeAtrybutowErp(List<int> DeA_TypList, List<int> DeA_FormatList = null)
        {
            try
            {
                Settings settings = Settings.GetInstance();
                string mssqlBazaDanych = settings.MssqlBazaDanych;
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB("", 400);

                var param = new
                {

                };

                StringBuilder query = new StringBuilder();
                query.AppendLine("select DeA_DeAId[ErpId],DeA_Typ[ErpTyp],DeA_Kod[Kod]");
                query.AppendLine("FROM " + mssqlBazaDanych + ".CDN.DefAtrybuty");
                // The ints are joined into the IN list, so [1, 3] gives "in (1,3)"; an empty list
                // produces "in ()", which SQL Server rejects, and a null list makes string.Join
                // throw.
                query.AppendLine("where DeA_Typ in ("+ string.Join(",", DeA_TypList)+")");
                // Without a format list, rows of every DeA_Format are returned.
                if(DeA_FormatList!=null)
                    query.AppendLine("and DeA_Format in (" + string.Join(",", DeA_FormatList) + ")");
                var atrybutList = SQLHelper.DoQuery<AtrybutOptima>(query.ToString(), param).ToList();
                Logger.GetInstance().Trace(string.Format("PobierzListeAtrybutowErp - pobrano {0}", atrybutList.Count));
                return new List<AtrybutBase>(atrybutList.Cast<AtrybutBase>());
            }
            catch (Exception ex)
            {
                ErrorLog(ex);
                // A bare throw rethrows the same exception with its original stack trace once
                // ErrorLog has recorded it.
                throw;
            }
        }
    }
}
