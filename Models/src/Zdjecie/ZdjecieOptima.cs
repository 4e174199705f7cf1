/*
 * Reads a product's Optima pictures and the records of those already sent. Each query first points
 * the shared SQLHelper connection at the company database through UstawPolaczenie. Only attributes
 * whose ids are passed are read, and the pictures follow the order of those ids.
 */
using System.Collections.Generic;
using System.Linq;
using MSSQL;
using Utilities;

namespace Models.Zdjecie
{
    /// <summary>
    /// Optima keeps product pictures as binary attributes (TwrAtrybuty.TwA_DABID to DaneBinarne).
    /// </summary>
    public class ZdjecieOptima : ZdjecieBase
    {
        /// <summary>
        /// The attribute (TwA_DeAId) the picture comes from; PobierzZdjeciaTowaru sorts the
        /// pictures by this id's place in atrybutIds.
        /// </summary>
        public int AtrybutId { get; set; }

        public override ZdjecieBase UtworzObiektZdjecia()
        {
            return new ZdjecieOptima();
        }

        public override List<ZdjecieBase> PobierzZdjeciaTowaru(int twrErpId, List<int> atrybutIds)
        {
            // With no ids it returns an empty list without running a query, because the ids are
            // written into an SQL IN list that cannot be empty.
            if (atrybutIds == null || atrybutIds.Count == 0)
                return new List<ZdjecieBase>();
            var bazaDanych = UstawPolaczenie();
            string sql = $"select DAB_DABID[ErpId],TwA_TwrId[TwrErpID],TwA_DeAId[AtrybutId],DAB_Nazwa[Nazwa],DAB_Dane[Plik],{(int)ZrodloZdjecEnum.Atrybut}[Typ],DAB_Ts_Mod[DataModyfikacji]"
                + $" from {bazaDanych}.cdn.TwrAtrybuty join {bazaDanych}.cdn.DaneBinarne on DAB_DABID=TwA_DABID"
                + $" where TwA_TwrId=@TwrId and TwA_DeAId in ({string.Join(",", atrybutIds)})";
            // Example: ids [7, 3] put attribute 7's pictures before attribute 3's.
            var lista = SQLHelper.DoQuery<ZdjecieOptima>(sql, new { TwrId = twrErpId })
                .OrderBy(x => atrybutIds.IndexOf(x.AtrybutId))
                .ToList();
            Logger.GetInstance().Trace($"PobierzZdjeciaTowaru - pobrano {lista.Count}");
            return new List<ZdjecieBase>(lista);
        }

        public override IEnumerable<ZdjecieBase> PobierzListePrzeslanychZdjecTowaru(int twrErpId)
        {
            var bazaDanych = UstawPolaczenie();
            return SQLHelper.DoQuery<ZdjecieOptima>(ZapytaniePrzeslanych(bazaDanych), new { TwrErpId = twrErpId }).ToList();
        }
    }
}
