/*
 * Loads every price header from the XL TwrCenyNag table as CenaXL objects, with no activity filter
 * or ordering, and creates CenaXL instances from given values. The fetch sets the shared
 * connection string first and logs and rethrows any failure.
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
    public class CenaXL : CenaBase
    {
        public override List<CenaBase> PobierzDefinicjeCenErp()
        {
            try
            {
                Settings settings = Settings.GetInstance();
                string mssqlBazaDanych = settings.MssqlBazaDanych;
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB("", 400);

                StringBuilder query = new StringBuilder();
                query.AppendLine("SELECT TCN_Id[Id],TCN_Nazwa[Nazwa],TCN_WalutaCenySprzedazy[Waluta] ");
                query.AppendLine("FROM " + mssqlBazaDanych + ".CDN.TwrCenyNag");

                // TCN_Id, TCN_Nazwa and TCN_WalutaCenySprzedazy land in Id, Nazwa and Waluta
                // through the aliases.
                var cenyList = SQLHelper.DoQuery<CenaXL>(query.ToString()).ToList();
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
            return new CenaXL()
            {
                Id = id,
                Waluta = waluta,
                Nazwa = nazwa
            };
        }
    }
}
