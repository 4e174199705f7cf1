/*
 * Reads Optima documents from SQL Server: the documents related to a given document, and the
 * series names of a document type. Both methods translate integrator type codes 0–4 into Optima
 * TrN_TypDokumentu values before querying, and related documents have their types translated back
 * afterwards. Each call first points the shared static SQLHelper.ConnectionString at the
 * configured database, and any error is logged and rethrown.
 */
using MSSQL;
using Models.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Utilities;
using Utilities.ExtentionsMethods;

namespace Models.Dokument
{
    public class DokumentOptima : DokumentBase
    {
        /// <summary>
        /// Rewrites the list in place, so the caller's list holds Optima codes afterwards: 0→302,
        /// 1→305, 2→306, 3→308, 4→304. Other values stay as they are, so a second pass leaves
        /// already-mapped codes unchanged.
        /// </summary>
        void integratorDokPowTypToErpDokPowTyp(List<int> typList)
        {
            //Optima
            for (int x = 0; x < typList.Count; x++)
            {
                if (typList[x] == 0) typList[x] = 302;
                else if (typList[x] == 1) typList[x] = 305;
                else if (typList[x] == 2) typList[x] = 306;
                else if (typList[x] == 3) typList[x] = 308;
                else if (typList[x] == 4) typList[x] = 304;
            }
        }

        /// <summary>
        /// Reverses the mapping on each result. 308 has no branch and keeps its Optima code, and
        /// unknown codes stay as read.
        /// </summary>
        void erpDokPowTypToIntegratorDokPowTyp(List<DokumentOptima> dokList)
        {
            dokList.ForEach(x =>
            {
                if (x.DokTyp == 302) x.DokTyp = 0;
                else if (x.DokTyp == 305) x.DokTyp = 1;
                else if (x.DokTyp == 306) x.DokTyp = 2;
                else if (x.DokTyp == 304) x.DokTyp = 4;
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

                var prm = new
                {
                    TrN_TrNID = dokId,
                    TrN_TypDokumentu=dokTyp
                };

                StringBuilder sql = new StringBuilder();

                sql.AppendLine("SELECT pow.TrN_TrNID[ErpId]");
                sql.AppendLine(",pow.TrN_TypDokumentu[DokTyp]");
                // Turns the buffer flag into confirmation: Bufor 1 gives (1-1)*(-1)=0, and Bufor 0
                // gives (0-1)*(-1)=1.
                sql.AppendLine(",((tn.TrN_Bufor-1)*(-1)) [Potwierdzony]");
                sql.AppendLine("FROM " + firmaBaza + ".cdn.powiazania(@TrN_TrNID,@TrN_TypDokumentu) pow");
                sql.AppendLine("join "+firmaBaza+".cdn.TraNag tn on tn.TrN_TrNID=pow.TrN_TrNID");
                // The type codes are joined into the SQL text, so an empty list yields "in ()",
                // which SQL Server rejects; callers must pass at least one type.
                sql.AppendLine("where pow.TrN_TypDokumentu in (" + string.Join(",", typList) + ") and tn.TrN_Anulowany=0");
                // For FA or PA, the union also returns the source document itself when it is not
                // cancelled; union drops duplicate rows.
                if(s.KonfZamowieniaTypTworzonegoDok==TypTworzonegoDokEnum.FA || s.KonfZamowieniaTypTworzonegoDok == TypTworzonegoDokEnum.PA)
                {
                    sql.AppendLine("union");
                    sql.AppendLine("SELECT tn.TrN_TrNID[ErpId]");
                    sql.AppendLine(",tn.TrN_TypDokumentu[DokTyp]");
                    sql.AppendLine(",((tn.TrN_Bufor-1)*(-1)) [Potwierdzony]");
                    sql.AppendLine("from " + firmaBaza + ".cdn.TraNag tn");
                    sql.AppendLine("where tn.TrN_TrNID = @TrN_TrNID and tn.TrN_Anulowany=0");
                }

                // The column aliases match the property names ErpId, DokTyp and Potwierdzony that
                // the rows are read into.
                var dokList = SQLHelper.DoQuery<DokumentOptima>(sql.ToString(), prm).ToList();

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

                // The single enum value is wrapped in a list to reuse the in-place mapping, then
                // read back as the Optima type.
                List<int> typList = new List<int>() { (int)dokTyp };
                integratorDokPowTypToErpDokPowTyp(typList);
                int erpTyp = typList.First();
                var prm = new
                {
                    Gru_Typ = erpTyp
                };

                StringBuilder sql = new StringBuilder();

                sql.AppendLine("select Gru_Nazwa from " + firmaBaza + ".cdn.grupy where Gru_Typ=@Gru_Typ");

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
