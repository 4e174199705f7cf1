/*
 * Fluent builder overrides that set a document line's currency value and description, each
 * returning the same builder; the value is either stored as given or converted through the line's
 * Stawka, depending on the document's TypNB.
 */
using ApiBuilder;
using ApiBuilder.Builders;

namespace OptimaApiBuilder
{
    public partial class PozycjaDokumentu : BaseDokumentuPozycjaBuilder
    {
        public override BaseDokumentuPozycjaBuilder UstawWartosc(decimal? wartosc, bool czyBrutto = true, bool dopuszczajWartoscZero = false)
        {
            // Null is ignored, and so is zero unless dopuszczajWartoscZero is set.
            if (!wartosc.HasValue || (wartosc == 0 && !dopuszczajWartoscZero)) return this;
            if (czyBrutto)
            {
                if (_Dokument.TypNB == 1)
                {
                    // Gross 123 with Stawka 23 stores net 123 / 1.23 = 100.
                    Pozycja.WartoscNettoWal = wartosc.Value / (1 + Pozycja.Stawka / 100);
                }
                else
                {
                    Pozycja.WartoscBruttoWal = wartosc.Value;
                }
            }
            else
            {
                if (_Dokument.TypNB == 2)
                {
                    // Net 100 with Stawka 23 stores gross 123.
                    Pozycja.WartoscBruttoWal = wartosc.Value * (1 + Pozycja.Stawka / 100);
                }
                else
                {
                    Pozycja.WartoscNettoWal = wartosc.Value;
                }
            }
            return this;
        }

        public override BaseDokumentuPozycjaBuilder UstawOpis(string opis)
        {
            // Null or empty keeps the existing description.
            if (opis != null && opis != "")
            {
                Pozycja.TowarOpis = opis;
            }
            return this;
        }
    }
}
