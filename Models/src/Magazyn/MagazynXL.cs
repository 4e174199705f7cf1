/*
 * Lists the unblocked warehouses of an XL ERP database and wraps them as MagazynBase objects. Its
 * structure matches the Optima version, but it reads XL column names and uses a different activity
 * flag.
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

    public class MagazynXL : MagazynBase
    {
        /// <summary>
        /// Reads every warehouse from CDN.Magazyny whose Mag_Zablokowany is 0 and returns it typed
        /// as the base class.
        /// </summary>
        public override List<MagazynBase> PobierzMagazynyErp()
        {
            try
            {
                var settings = Settings.GetInstance();
                var bazaDanych = settings.MssqlBazaDanych;
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB("", 400);

                var query = new StringBuilder();
                // MAG_GIDNumer serves as the Id here and MAG_Kod as the Symbol; the aliases match
                // the inherited property names.
                query.AppendLine("select MAG_GIDNumer[Id],MAG_Kod[Symbol],MAG_Nazwa[Nazwa]");
                query.AppendLine("FROM " + bazaDanych + ".CDN.Magazyny");
                // Only warehouses that are not blocked are returned.
                query.AppendLine("where Mag_Zablokowany = 0");

                var result = SQLHelper.DoQuery<MagazynXL>(query.ToString()).ToList();
                // Copies the items into a List<MagazynBase>, because the generic list type is not
                // covariant.
                return new List<MagazynBase>(result.Cast<MagazynBase>());
            }
            catch (Exception e)
            {
                e.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Creates a fresh MagazynXL from the arguments; nothing is read from the database.
        /// </summary>
        public override MagazynBase UtworzObiektMagazyn(int id, string symbol, string nazwa)
        {
            return new MagazynXL()
            {
                Id = id,
                Symbol = symbol,
                Nazwa = nazwa
            };
        }

    }

}
