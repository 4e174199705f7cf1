/*
 * Partial builder for a document line that removes delivery records by id and adds attributes to
 * the line, while the price, currency and related-document overrides leave the line unchanged;
 * each method returns the builder so calls can be chained.
 */
using System;
using ApiBuilder.Builders;
using ApiNORBEZA;

namespace OptimaApiBuilder
{
    public partial class PozycjaDokumentu : BaseDokumentuPozycjaBuilder
    {
        public override BaseDokumentuPozycjaBuilder WyczyscDostawy(int? dstId)
        {
            // A null or zero id does nothing; otherwise the id goes into a filter on TsD_TsDID.
            if (dstId != null && dstId != 0)
                Pozycja.Dostawy.Delete($"TsD_TsDID = {dstId}");

            return this;
        }

        public override BaseDokumentuPozycjaBuilder UstawAtrybut(string kod, string wartosc, int? id)
        {
            // Throws only when id, code and value are all missing, so a value alone is accepted.
            if ((id == null || id <= 0) && string.IsNullOrEmpty(kod) && string.IsNullOrEmpty(wartosc))
                throw new Exception("Brak wymaganych informacji o atrybucie.");

            dynamic atrybut = Pozycja.Atrybuty.AddNew(null);
            // A null id makes this comparison false, leaving DeAId unset.
            if (id > 0)
                atrybut.DeAId = id.Value;
            if (!string.IsNullOrEmpty(kod))
                atrybut.Kod = kod;

            // The value is set even when null or empty.
            atrybut.Wartosc = wartosc;
            return this;
        }

        public override BaseDokumentuPozycjaBuilder UstawDokPow(int? dokId, int? dokTyp, int? lp)
        {
            return this;
        }

        public override BaseDokumentuPozycjaBuilder UstawPrecyzjeCeny(int? precyzjaCeny)
        {
            return this;
        }

        public override BaseDokumentuPozycjaBuilder UstawRownanie(int? rownanie)
        {
            return this;
        }

        public override BaseDokumentuPozycjaBuilder UstawWartoscOst(int? wartoscOst)
        {
            return this;
        }

        public override BaseDokumentuPozycjaBuilder UstawWalute(string value)
        {
            return this;
        }
    }
}
