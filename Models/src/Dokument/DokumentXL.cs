/*
 * Reads XL documents from SQL Server: the documents linked to an order, and the series names of a
 * document type. Integrator type codes 0–4 are mapped to XL TrN_GIDTyp values before querying, and
 * result types are mapped back afterwards. Each call first sets the shared static
 * SQLHelper.ConnectionString, and any failure is logged and rethrown.
 */
using MSSQL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Utilities;
using Utilities.ExtentionsMethods;

namespace Models.Dokument
{
    public class DokumentXL : DokumentBase
    {
        /// <summary>
        /// Maps in place on the caller's list: 0→2033, 1→2034, 2→2001, 3→9472, 4→1616. Any other
        /// value is kept.
        /// </summary>
        void integratorDokPowTypToErpDokPowTyp(List<int> typList)
        {
            for(int x = 0; x < typList.Count; x++)
            {
                if (typList[x] == 0) typList[x] = 2033;
                else if (typList[x] == 1) typList[x] = 2034;
                else if (typList[x] == 2) typList[x] = 2001;
                else if (typList[x] == 3) typList[x] = 9472;
                else if (typList[x] == 4) typList[x] = 1616;
            }
        }

        /// <summary>
        /// Only 2033, 2034 and 1616 are mapped back. Other types, including 9472, keep their ERP
        /// number.
        /// </summary>
        void erpDokPowTypToIntegratorDokPowTyp(List<DokumentXL> dokList)
        {
            dokList.ForEach(x =>
            {
                if (x.DokTyp == 2033) x.DokTyp = 0;
                else if (x.DokTyp == 2034) x.DokTyp = 1;
                else if (x.DokTyp == 1616) x.DokTyp = 4;
            });
        }

        public override List<DokumentBase> PobierzDokumentyErpPowiazane(int dokId, int dokTyp, List<int> typList)
        {
            try
            {
                var s = Settings.GetInstance();
                string firmaBaza = s.MssqlBazaDanych;
                SQLHelper.ConnectionString = s.UtworzConnectionStringDoDB();

                integratorDokPowTypToErpDokPowTyp(typList);

                // Links are found through the order fields TrN_ZaNNumer = dokId and TrN_ZaNTyp =
                // 960; the dokTyp argument is not used in this query.
                var prm = new
                {
                    TrN_ZaNNumer = dokId,
                    TrN_ZaNTyp=960
                };

                StringBuilder sql = new StringBuilder();

                sql.AppendLine("select TrN_GIDNumer[ErpId]");
                sql.AppendLine(",TrN_GIDTyp[DokTyp]");
                // A TrN_Stan above 2 counts as confirmed, and rows with TrN_Stan 6 are left out.
                sql.AppendLine(",(case when TrN_Stan>2 then 1 else 0 end) [Potwierdzony]");
                sql.AppendLine("from "+firmaBaza+".cdn.TraNag ");
                sql.AppendLine("where TrN_Stan<>6 and TrN_GIDNumer in (");
                // A type 2001 row is replaced by the 2033 or 2034 document its Spi fields point
                // to. If none matches, the left join gives NULL, which IN never matches.
                sql.AppendLine("SELECT case when a.TrN_GIDTyp=2001 then b.TrN_GIDNumer else a.TrN_GIDNumer end");
                sql.AppendLine("FROM  "+firmaBaza+".CDN.TraNag A   ");
                sql.AppendLine("left join "+firmaBaza+".cdn.tranag b on a.TrN_SpiNumer=b.TrN_GIDNumer and a.TrN_SpiTyp=b.TrN_GIDTyp and a.TrN_SpiFirma=b.TrN_GIDFirma and a.TrN_SpiLp=b.TrN_GIDLp and a.TrN_GIDTyp=2001 and b.TrN_GIDTyp in (2033,2034)");
                // 2001 is always searched, whatever the caller's list holds. The list is joined
                // into the SQL text, so it must not be empty, or the text ends in "2001,)".
                sql.AppendLine("where a.TrN_GIDTyp in (2001," + string.Join(",", typList) + ") and A.TrN_ZaNTyp = @TrN_ZaNTyp and A.TrN_ZaNNumer =@TrN_ZaNNumer)");

                // Prints the whole query text to the console before running it.
                System.Console.WriteLine(sql);

                var dokList = SQLHelper.DoQuery<DokumentXL>(sql.ToString(), prm).ToList();

                Logger.GetInstance().Trace($"PobierzDokumentyErpPowiazaneDoZamowienia - pobrano {dokList.Count}");

                erpDokPowTypToIntegratorDokPowTyp(dokList);

                return new List<DokumentBase>(dokList.Cast<DokumentBase>());
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        public override List<string> PobierzListeSeriiDokumentu(DokTypEnum dokTyp)
        {
            try
            {
                var s = Settings.GetInstance();
                string firmaBaza = s.MssqlBazaDanych;
                SQLHelper.ConnectionString = s.UtworzConnectionStringDoDB();

                List<int> typList = new List<int>() { (int)dokTyp };
                integratorDokPowTypToErpDokPowTyp(typList);
                // The enum value goes through the same mapping; for example, 0 becomes 2033.
                int erpTyp = typList.First();
                var prm = new
                {
                    Dok_GIDTyp = erpTyp
                };

                StringBuilder sql = new StringBuilder();

                sql.AppendLine("select SER_Nazwa");
                sql.AppendLine("from "+firmaBaza+ ".CDN.DokDefinicje");
                // Series names come from the definitions of that GIDTyp, through relations whose
                // DoR_MSTyp is 272, joined to Serie by GIDNumer.
                sql.AppendLine("join " + firmaBaza + ".CDN.DokRelacje on DoR_Id=Dok_Id and DoR_MSTyp=272");
                sql.AppendLine("join " + firmaBaza + ".cdn.Serie on DoR_MSNumer=SER_GIDNumer");
                sql.AppendLine("where Dok_GIDTyp=@Dok_GIDTyp");

                var listaNazwSeriiDok = SQLHelper.DoQuery<string>(sql.ToString(), prm).ToList();

                Logger.GetInstance().Trace($"PobierzListeSeriiDokumentu - pobrano {listaNazwSeriiDok.Count}");

                return listaNazwSeriiDok;
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }
    }
}
