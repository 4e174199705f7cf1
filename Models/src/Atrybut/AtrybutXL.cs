/*
 * Reads the attribute classes linked to given object types from the XL tables and returns them as
 * AtrybutBase objects. It follows the same steps as the Optima variant: set the shared connection
 * string, build SQL with the lists written into it, map the aliased columns, log the count, then
 * log and rethrow any failure. Here the type list filters the object links (AtO_GIDTyp). The
 * optional format list filters the class type AtK_Typ, which is also returned as ErpTyp.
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
    public class AtrybutXL : AtrybutBase
    {
        /// <summary>
        /// Copies ErpId and Kod into a new AtrybutXL; ErpTyp is left at 0.
        /// </summary>
        public override AtrybutBase KopiujObiekt()
        {
            return new AtrybutXL()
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
                // distinct is needed because the join yields one row per linked object, so a class
                // attached to many objects would otherwise appear once for each of them.
                query.AppendLine("select distinct AtK_ID[ErpId],AtK_Nazwa[Kod],AtK_Typ[ErpTyp]");
                query.AppendLine("FROM " + mssqlBazaDanych + ".CDN.AtrybutyObiekty");
                query.AppendLine("join " + mssqlBazaDanych + ".CDN.AtrybutyKlasy on AtK_ID=AtO_AtKId");
                // As in the Optima variant, [1, 3] becomes "in (1,3)", and an empty list gives
                // invalid SQL.
                query.AppendLine("where AtO_GIDTyp in (" + string.Join(",", DeA_TypList) + ")");
                if (DeA_FormatList != null)
                    query.AppendLine("and AtK_Typ in (" + string.Join(",", DeA_FormatList) + ")");
                var atrybutList = SQLHelper.DoQuery<AtrybutXL>(query.ToString(), param).ToList();
                Logger.GetInstance().Trace(string.Format("PobierzListeAtrybutowErp - pobrano {0}", atrybutList.Count));
                return new List<AtrybutBase>(atrybutList.Cast<AtrybutBase>());
            }
            catch (Exception ex)
            {
                ErrorLog(ex);
                throw;
            }
        }
    }
}
