/*
 * Creates, opens and converts documents through a COM session held by the base builder, keeping
 * each returned COM object in a dynamic field and exposing it as a plain object through the
 * base-class properties. Each public method returns the builder so calls can be chained.
 * Conversion instead returns the new document's id and full number.
 */
using ApiBuilder.Builders;
using ApiBuilder.Results;
using ApiNORBEZA;
using System.Collections.Generic;

namespace OptimaApiBuilder
{
    public partial class APIDokument : BaseDokumentBuilder
    {
        private dynamic Dokument;
        private dynamic Pozycja;
        private dynamic AdresKontrahenta;
        private dynamic AdresOdbiorcy;
        private dynamic Atrybut;

        public override object _Dokument => Dokument;
        public override object _Pozycja => Pozycja;
        public override object _AdresKontrahenta => AdresKontrahenta;
        public override object _AdresOdbiorcy => AdresOdbiorcy;
        public override object _Atrybut => Atrybut;

        /// <summary>
        /// Maps numeric codes to courier names. Code 0 maps to an empty string, and keys 8 and 9
        /// have no entry, so the indexer throws KeyNotFoundException for them.
        /// </summary>
        public Dictionary<int, string> Kurierzy = new Dictionary<int, string>()
        {
            {0, ""},
            {1, "UPS"},
            {2, "GLS"},
            {3, "Ruch"},
            {4, "DHL"},
            {5, "InPost"},
            {6, "Poczta Polska"},
            {7, "DPD"},
            {10, "FedEX"},
            {11, "TNT Express"},
            {12, "DB Schenker"},
            {13, "Raben"},
            {14, "GEIS"},
            {15, "Pocztex"},
            {16, "DTS"},
            {17, "PEKAES"},
            {18, "Patron Service"},
            {19, "Yun Express"},
            {20, "China Post"},
            {21, "X-press Couriers"},
            {22, "Rheu Logistics"},
            {23, "Goniec"},
        };
        public APIDokument(BaseLogowanieBuilder logowanie) : base(logowanie)
        {

        }

        public override BaseDokumentBuilder WykreujNowyDokument()
        {
            // A fresh session is opened on every call, and any document held from an earlier call
            // is replaced.
            UtworzNowaSesje();
            dynamic Dokumenty = Sesja.CreateObject("CDN.DokumentyHaMag", null);
            Dokument = Dokumenty.AddNew(null);
            return this;
        }

        public override BaseDokumentBuilder WykreujNowyDokument(int? typ, string kntKod)
        {
            WykreujNowyDokument();
            // The contractor is looked up only for a non-empty code. The type is set afterwards
            // either way.
            if(kntKod != null && kntKod != "")
                Dokument.Podmiot = ZnajdzKontrahentaWgKod(kntKod);
            UstawTypDokumentu(typ);
            return this;
        }

        public override BaseDokumentBuilder ZapiszNaglowekDokumentu()
        {
            // Saving the header does nothing here beyond returning the builder.
            return this;
        }

        public override BaseDokumentBuilder OtworzDokument(int? dokId = 0, int? DokTyp = 0)
        {
            // A null id fails the lifted comparison, so the explicit null check is what returns
            // early for it.
            if (dokId <= 0 || dokId == null)
                return this;

            // An existing session is reused, unlike in WykreujNowyDokument.
            if (Sesja == null)
                UtworzNowaSesje();

            dynamic Dokumenty = Sesja.CreateObject("CDN.DokumentyHaMag", null);
            Dokument = Dokumenty["Trn_TrnId = " + dokId];
            return this;
        }

        public override DokumentResult PrzeksztalcDokument(int? id, int? typ, int? newDokMagId, int? newDokTyp)
        {
            // Any null or non-positive argument makes the method return null without opening a
            // session.
            if (id == null || typ == null || newDokMagId == null || newDokTyp == null)
                return null;
            if (id <= 0 || typ <= 0 || newDokMagId <= 0 || newDokTyp <= 0)
                return null;

            UtworzNowaSesje();
            dynamic SerwisDokumenty = Sesja.CreateObject("CDN.SerwisHaMag", null);
            // The recordset built from the id query is what AgregujDokumenty2 works on; newID
            // comes back through its out parameter.
            ADODB.Recordset res = SerwisDokumenty.Execute(Sesja.Connection, "select id = " + id, out object _, 0);
            int newID;
            int numerBazy;
            int direction;
            SerwisDokumenty.AgregujDokumenty2((int)typ, res, (int)newDokMagId, (int)newDokTyp, out numerBazy, out direction, out newID);

            // The conversion is saved first, then a new session reloads the created document by
            // newID so its full number can be read.
            ZapiszSesje();
            UtworzNowaSesje();
            dynamic Dokumenty = Sesja.CreateObject("CDN.DokumentyHaMag", null);
            Dokument = Dokumenty["Trn_TrnId = " + newID];
            ZapiszSesje();

            return new DokumentResult()
            {
                TrN_ID = newID,
                TrN_NumerPelny = Dokument.NumerPelny
            };
        }
    }
}
