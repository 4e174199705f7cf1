/*
 * Fills an attribute on a document that a BaseDokumentBuilder is building, saves it, and then
 * hands control back to that document builder. The session is captured from the document builder
 * once, at construction. The record comes from the base class's _Atrybut, cast to the 20231 info
 * type on every access. Zapisz adds the attribute through XLDodajAtrybut, throws on a non-zero
 * code, and only then calls the base Zapisz and returns its result.
 */
using ApiBuilder.Builders;
using System;

namespace XLApiBuilder
{
    public class DokumentAtrybut_20231 : BaseDokumentAtrybutBuilder
    {
        private dynamic sesja = null;

        private cdn_api.XLAtrybutInfo_20231 Atrybut => (cdn_api.XLAtrybutInfo_20231)_Atrybut;

        public DokumentAtrybut_20231(BaseDokumentBuilder DokumentBuilder) : base(DokumentBuilder)
        {
            this.sesja = DokumentBuilder.Sesja;
        }

        public override BaseDokumentAtrybutBuilder Kod(string kod)
        {
            // Unlike Atrybut_20231.Kod, a null or empty value is written through as is.
            Atrybut.Klasa = kod;

            return this;
        }

        public override BaseDokumentAtrybutBuilder Id(int id)
        {
            return this;
        }

        public override BaseDokumentAtrybutBuilder Wartosc(string wartosc)
        {
            Atrybut.Wartosc = wartosc;

            return this;
        }

        private void Zapis()
        {
            int Blad = cdn_api.cdn_api.XLDodajAtrybut(sesja, Atrybut);
            var Komunikat = "";

            // Same code-to-text table as APIInfo.ErrorDodajAtrybut; an unlisted non-zero code
            // still throws, with empty text after the code.
            switch (Blad)
            {
                case -1: Komunikat = "brak sesji"; break;
                case 2: Komunikat = "błąd przy zakładaniu logout"; break;
                case 3: Komunikat = "nie znaleziono obiektu"; break;
                case 4: Komunikat = "nie znalezniono klasy atrybutu"; break;
                case 5: Komunikat = "klasa nieprzypisana do definicji obiektu"; break;
                case 6: Komunikat = "atrybut juz istnieje w kolejce"; break;
                case 7: Komunikat = "błąd ADO Connection"; break;
                case 8: Komunikat = "błąd ADO"; break;
                case 9: Komunikat = "brak zdefiniowanego obiektu"; break;
            }

            if (Blad != 0)
                throw new Exception($" Błąd dodawania atrybutu : ({Blad}){Komunikat}\r\n");
        }

        public override BaseDokumentBuilder Zapisz()
        {
            Zapis();

            return base.Zapisz();
        }
    }
}
