/*
 * Reads a product's XL attachment pictures and the records of those already sent. Each query first
 * points the shared SQLHelper connection at the company database through UstawPolaczenie.
 */
using System.Collections.Generic;
using System.Linq;
using MSSQL;
using Utilities;

namespace Models.Zdjecie
{
    /// <summary>
    /// XL keeps product pictures as attachments: DaneObiekty (object type 16, the product) to
    /// DaneBinarne of type 326.
    /// </summary>
    public class ZdjecieXL : ZdjecieBase
    {
        public override ZdjecieBase UtworzObiektZdjecia()
        {
            return new ZdjecieXL();
        }

        /// <summary>
        /// atrybutIds is not used here: every picture attachment of the product is read, ordered by
        /// its binary data id.
        /// </summary>
        public override List<ZdjecieBase> PobierzZdjeciaTowaru(int twrErpId, List<int> atrybutIds)
        {
            var bazaDanych = UstawPolaczenie();
            // No DataModyfikacji is selected, so it keeps DateTime's default; Typ is always the
            // Zalacznik value.
            string sql = $"select DAB_ID[ErpId],DAO_ObiNumer[TwrErpID],DAB_Nazwa[Nazwa],DAB_Dane[Plik],{(int)ZrodloZdjecEnum.Zalacznik}[Typ]"
                + $" from {bazaDanych}.cdn.DaneObiekty join {bazaDanych}.cdn.DaneBinarne on DAB_ID=DAO_DABId"
                + " where DAO_ObiNumer=@TwrId and DAO_ObiTyp=16 and DAB_TypId=326 order by DAB_ID";
            var lista = SQLHelper.DoQuery<ZdjecieXL>(sql, new { TwrId = twrErpId }).ToList();
            Logger.GetInstance().Trace($"PobierzZdjeciaTowaru - pobrano {lista.Count}");
            return new List<ZdjecieBase>(lista);
        }

        public override IEnumerable<ZdjecieBase> PobierzListePrzeslanychZdjecTowaru(int twrErpId)
        {
            var bazaDanych = UstawPolaczenie();
            return SQLHelper.DoQuery<ZdjecieXL>(ZapytaniePrzeslanych(bazaDanych), new { TwrErpId = twrErpId }).ToList();
        }
    }
}
