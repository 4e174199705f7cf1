/*
 * Looks up Optima manufacturers in CDN.Producenci, either a single id by name or a list by code
 * prefix. Each lookup sets the shared connection string, queries with parameters, logs a trace,
 * and passes any exception to ErrorLog before rethrowing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MSSQL;
using Utilities;
using Utilities.ExtentionsMethods;

namespace Models.Producent
{
    public class ProducentOptima : ProducentBase
    {
        /// <summary>
        /// Matching ignores case because both sides are upper-cased. When several manufacturers
        /// match, only the first row is returned; when none match, null is returned.
        /// </summary>
        public override int? PobierzIdProducentaNaPodstawieNazwy(string nazwa)
        {
            try
            {               
                var settings = Settings.GetInstance();
                var bazaDanych = settings.MssqlBazaDanych;
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB("", 400);

                var param = new
                {
                    Prd_Nazwa = nazwa.ToUpper()
                };
               
                var query = new StringBuilder();
                query.AppendLine("SELECT top 1 Prd_PrdId");
                query.AppendLine("FROM " + bazaDanych + ".CDN.Producenci");
                query.AppendLine("where UPPER(Prd_Nazwa)=@Prd_Nazwa");

                // FirstOrDefault over int? yields null when no row matches, which the trace below
                // reports.
                var result = SQLHelper.DoQuery<int?>(query.ToString(), param).FirstOrDefault();
                Logger.GetInstance().Trace("ProducentOptima - PobierzIdProducentaNaPodstawieNazwy - dla " + nazwa + " " + (result.HasValue ? "pobrano producenta o Id" + result.Value : "nie pobrano producenta") );
                return result;
            }
            catch (Exception e)
            {
                e.ErrorLog();
                throw;
            }
          
        }


        /// <summary>
        /// Returns every manufacturer whose code starts with kod; for example, "AB" matches "AB"
        /// and "ABC".
        /// </summary>
        public override List<ProducentBase> PobierzListeProducentowErpNaPodstawieKodu(string kod)
        {
            try
            {
                var settings = Settings.GetInstance();
                var bazaDanych = settings.MssqlBazaDanych;
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB("", 400);

                var param = new
                {
                    Prd_Kod = kod
                };

                var query = new StringBuilder();
                query.AppendLine("SELECT Prd_PrdId[Id],Prd_Kod[Kod]");
                query.AppendLine("FROM " + bazaDanych + ".CDN.Producenci");
                // Appending '%' makes this a prefix match, so an empty kod returns all
                // manufacturers, and any % or _ inside kod act as LIKE wildcards.
                query.AppendLine("where Prd_Kod like @Prd_Kod+'%'");

                // The aliases Id and Kod match the properties inherited from ProducentBase.
                var result = SQLHelper.DoQuery<ProducentOptima>(query.ToString(), param).ToList();
                Logger.GetInstance().Trace($"ProducentOptima - PobierzListeProducentowErpNaPodstawieKodu - dla {kod} pobrano {result.Count}");
                return new List<ProducentBase>(result.Cast<ProducentBase>());
            }
            catch (Exception e)
            {
                e.ErrorLog();
                throw;
            }
        }

       
    }
}
