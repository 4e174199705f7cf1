/*
 * Sets the code, value and id of an attribute held as a dynamic object, with each setter returning
 * the same builder so calls can be chained.
 */
using ApiBuilder.Builders;
using Microsoft.Win32;

namespace XLApiBuilder
{
    public class APIAtrybut : BaseAtrybutBuilder
    {
        private dynamic Atrybut;
        public override dynamic _Atrybut => Atrybut;

        public APIAtrybut(BaseLogowanieBuilder logowanie) : base(logowanie) {}

        public override BaseAtrybutBuilder Kod(string val)
        {
            if (val == null || val == "") return this;
            Atrybut.Kod = val;
            return this;
        }

        public override BaseAtrybutBuilder Wartosc(string val)
        {
            if (val == null || val == "") return this;
            Atrybut.Wartosc = val;
            return this;
        }

        public override BaseAtrybutBuilder Id(int? id)
        {
            // Unlike Kod and Wartosc, the id is assigned even when it is null, which clears DeAID.
            Atrybut.DeAID = id;
            return this;
        }

        public override BaseAtrybutBuilder Zapisz()
        {
            return this;
        }
    }
}
