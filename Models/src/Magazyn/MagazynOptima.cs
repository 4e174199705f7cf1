/*
 * Lists the active warehouses of an Optima ERP database and wraps them as MagazynBase objects.
 * Rows are mapped straight onto MagazynOptima through column aliases that match the inherited
 * property names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MSSQL;
using Utilities;
using Utilities.ExtentionsMethods;

namespace Models.Magazyn
{   

    public class MagazynOptima : MagazynBase
    {
        /// <summary>
        /// Reads every warehouse row from CDN.Magazyny that is not flagged inactive and returns it
        /// as a new list of the base type.
        /// </summary>
        public override List<MagazynBase> PobierzMagazynyErp()
        {
            try
            {
                var settings = Settings.GetInstance();
                var bazaDanych = settings.MssqlBazaDanych;
                // Assigns the shared static connection string before querying, as every method in
                // these classes does.
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB("", 400);

                var query = new StringBuilder();
                // The bracketed aliases Id, Symbol and Nazwa match the property names of
                // MagazynOptima.
                query.AppendLine("select Mag_MagId[Id],Mag_Symbol[Symbol],Mag_Nazwa[Nazwa]");
                query.AppendLine("FROM " + bazaDanych + ".CDN.Magazyny");
                // Mag_NieAktywny = 0 keeps only active warehouses, so inactive ones never reach
                // the caller.
                query.AppendLine("where Mag_NieAktywny = 0");

                var result = SQLHelper.DoQuery<MagazynOptima>(query.ToString()).ToList();
                // The Cast copies the items into a List<MagazynBase>, because List<MagazynOptima>
                // cannot be returned as that type directly.
                return new List<MagazynBase>(result.Cast<MagazynBase>());
            }
            catch (Exception e)
            {
                // Any failure is passed to ErrorLog and then rethrown to the caller unchanged.
                e.ErrorLog();
                throw;
            }
        }

        public override MagazynBase UtworzObiektMagazyn(int id, string symbol, string nazwa)
        {
            return new MagazynOptima()
            {
                Id = id,
                Symbol = symbol,
                Nazwa = nazwa
            };
        }

    }

}
