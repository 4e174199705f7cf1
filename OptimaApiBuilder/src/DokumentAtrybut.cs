/*
 * Fills in a document attribute through chained calls: each setter writes one field of the
 * attribute object held by the base builder and returns this builder.
 */
using ApiBuilder.Builders;

namespace OptimaApiBuilder
{
    public class DokumentAtrybut : BaseDokumentAtrybutBuilder
    {
        /// <summary>
        /// Typed dynamic, so the member names below are bound only at run time; a name the object
        /// lacks throws then, not at compile time.
        /// </summary>
        dynamic Atrybut => _Atrybut;

        public DokumentAtrybut(BaseDokumentBuilder DokumentBuilder) : base(DokumentBuilder)
        {
        }

        public override BaseDokumentAtrybutBuilder Kod(string kod)
        {
            Atrybut.Kod = kod;
            return this;
        }

        public override BaseDokumentAtrybutBuilder Id(int id)
        {
            Atrybut.DeAID = id;
            return this;
        }

        public override BaseDokumentAtrybutBuilder Wartosc(string wartosc)
        {
            Atrybut.Wartosc = wartosc;
            return this;
        }
    }
}
