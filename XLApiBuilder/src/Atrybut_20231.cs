/*
 * Builds one attribute record for an object identified by GID type, number, line and sub-line, and
 * saves it through XLDodajAtrybut in the base builder's session. Calls must start with
 * DodajAtrybut, which creates the record; Kod and Wartosc then fill it and Zapisz sends it. A
 * failed save throws with the code and the text from APIInfo.ErrorDodajAtrybut.
 */
using ApiBuilder.Builders;
using System;

namespace XLApiBuilder
{
    public class Atrybut_20231 : BaseAtrybutBuilder
    {
        private cdn_api.XLAtrybutInfo_20231 Atrybut = null;

        public override object _Atrybut => Atrybut;

        public Atrybut_20231(BaseLogowanieBuilder logowanie) : base(logowanie)
        {

        }

        private void Clear()
        {
            Atrybut = null;
        }

        public override BaseAtrybutBuilder DodajAtrybut(int ObjTyp, int ObjNumer, int ObjLp = 0, int ObjSubLp = 0)
        {
            UtworzNowaSesje();

            Clear();

            Atrybut = new cdn_api.XLAtrybutInfo_20231();

            Atrybut.GIDTyp = ObjTyp;
            Atrybut.GIDNumer = ObjNumer;
            Atrybut.GIDLp = ObjLp;
            Atrybut.GIDSubLp = ObjSubLp;

            Atrybut.Wersja = APIWersja;

            return this;
        }

        public override BaseAtrybutBuilder Kod(string val)
        {
            // Null or empty input leaves Klasa unchanged, so a chained call with a missing value
            // does nothing instead of clearing the field; a non-empty value before DodajAtrybut
            // throws NullReferenceException.
            if (val == null || val == "")
                return this;

            Atrybut.Klasa = val;

            return this;
        }


        public override BaseAtrybutBuilder Wartosc(string val)
        {
            if (val == null || val == "")
                return this;

            Atrybut.Wartosc = val;

            return this;
        }

        /// <summary>
        /// Present to satisfy the base builder; the id is not stored.
        /// </summary>
        public override BaseAtrybutBuilder Id(int? id)
        {
            return this;
        }

        private void Zapis()
        {
            int Blad = cdn_api.cdn_api.XLDodajAtrybut(Sesja, Atrybut);

            if (Blad != 0)
                throw new Exception($" Błąd dodawania atrybutu : ({Blad}){APIInfo.ErrorDodajAtrybut(Blad)}\r\n");
        }

        public override BaseAtrybutBuilder Zapisz()
        {
            Zapis();

            return this;
        }
    }
}
