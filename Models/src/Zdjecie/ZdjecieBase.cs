using System;
using System.Collections.Generic;
using MSSQL;
using Utilities;

namespace Models.Zdjecie
{
    /// <summary>
    /// A product picture sent to the shop. The sent pictures are recorded in
    /// CtiECommerceSynchroZdjecia (ESZ_ErpID: the ERP's binary data id, 0 for a file from the
    /// folder; ESZ_TwrErpId, ESZ_Typ: ZrodloZdjecEnum, ESZ_Nazwa, ESZ_DataModyfikacji: when sent).
    /// </summary>
    public abstract class ZdjecieBase
    {
        public int ErpId { get; set; }
        public int TwrErpID { get; set; }
        public string Nazwa { get; set; }
        public byte[] Plik { get; set; }
        public int Typ { get; set; }
        public DateTime DataModyfikacji { get; set; }

        public abstract ZdjecieBase UtworzObiektZdjecia();

        /// <summary>
        /// The product's pictures in the ERP (attribute ids give their order where used).
        /// </summary>
        public abstract List<ZdjecieBase> PobierzZdjeciaTowaru(int twrErpId, List<int> atrybutIds);

        public abstract IEnumerable<ZdjecieBase> PobierzListePrzeslanychZdjecTowaru(int twrErpId);

        protected static string ZapytaniePrzeslanych(string bazaDanych)
        {
            return "select ESZ_ErpID[ErpId],ESZ_TwrErpId[TwrErpID],ESZ_Typ[Typ],ESZ_Nazwa[Nazwa],ESZ_DataModyfikacji[DataModyfikacji]"
                + $" from {bazaDanych}.norbeza.CtiECommerceSynchroZdjecia where ESZ_TwrErpId=@TwrErpId";
        }

        protected static string UstawPolaczenie()
        {
            var settings = Settings.GetInstance();
            SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB("", 400);
            return settings.MssqlBazaDanych;
        }

        public void UsunZdjeciaTowaruZTabeliiSynchronizacji(int twrErpId)
        {
            var bazaDanych = UstawPolaczenie();
            SQLHelper.DoExecute($"delete from {bazaDanych}.norbeza.CtiECommerceSynchroZdjecia where ESZ_TwrErpId=@TwrErpId", new { TwrErpId = twrErpId });
            Logger.GetInstance().Trace($"UsunZdjeciaTowaruZTabeliiSynchronizacji - twrErpId={twrErpId}");
        }

        /// <summary>
        /// Records this picture as sent now.
        /// </summary>
        public void AktualizujTabeleSynchronizacji()
        {
            var bazaDanych = UstawPolaczenie();
            SQLHelper.DoExecute($"insert into {bazaDanych}.norbeza.CtiECommerceSynchroZdjecia (ESZ_ErpID,ESZ_TwrErpId,ESZ_Typ,ESZ_Nazwa,ESZ_DataModyfikacji) values (@ErpId,@TwrErpId,@Typ,@Nazwa,getdate())",
                new { ErpId, TwrErpId = TwrErpID, Typ, Nazwa });
        }

        public void WyczyscInfoOPrzeslanychZdjeciach()
        {
            var bazaDanych = UstawPolaczenie();
            SQLHelper.DoExecute($"delete from {bazaDanych}.norbeza.CtiECommerceSynchroZdjecia");
            Logger.GetInstance().Info("WyczyscInfoOPrzeslanychZdjeciach - wyczyszczono");
        }
    }
}
