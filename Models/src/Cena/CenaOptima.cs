/*
 * Loads active price definitions from the Optima DefCeny table as CenaOptima instances.
 * PobierzDefinicjeCenErp sets the shared connection string, keeps only rows whose DfC_Nieaktywna
 * is null, orders them by Dfc_LP, and logs and rethrows any failure. UtworzObiektCena builds one
 * instance from given values without touching the database.
 */
using MSSQL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Utilities;
using static Utilities.ExtentionsMethods.ExceptionExtensions;

namespace Models.Cena
{
    public class CenaOptima : CenaBase
    {
        public override List<CenaBase> PobierzDefinicjeCenErp()
        {
            try
            {
                Settings settings = Settings.GetInstance();
                string mssqlBazaDanych = settings.MssqlBazaDanych;
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB("", 400);

                StringBuilder query = new StringBuilder();

                query.AppendLine("SELECT DfC_DfCId[Id],DfC_Nazwa[Nazwa],DfC_Waluta[Waluta] ");
                query.AppendLine("FROM " + mssqlBazaDanych + ".CDN.DefCeny");
                query.AppendLine("where DfC_Nieaktywna is null ORDER BY Dfc_LP");

                // DfC_DfCId, DfC_Nazwa and DfC_Waluta land in Id, Nazwa and Waluta through the
                // aliases.
                var cenyList = SQLHelper.DoQuery<CenaOptima>(query.ToString()).ToList();
                return new List<CenaBase>(cenyList.Cast<CenaBase>());
            }
            catch (Exception ex)
            {
                ErrorLog(ex);
                throw;
            }
        }

        public override CenaBase UtworzObiektCena(int id, string nazwa, string waluta)
        {
            return new CenaOptima()
            {
                Id = id,
                Waluta = waluta,
                Nazwa = nazwa
            };
        }
    }
}
