/*
 * Fluent setters that copy optional discount, VAT and price values onto the wrapped Pozycja and
 * return the builder for chaining, leaving fields untouched when the input is null.
 */
using ApiBuilder.Builders;
using ApiNORBEZA;


namespace OptimaApiBuilder
{
    public partial class PozycjaDokumentu : BaseDokumentuPozycjaBuilder
    {
        public override BaseDokumentuPozycjaBuilder UstawRabat(decimal? rabat)
        {
            // Zero is skipped like null, so a discount set earlier is not cleared by passing 0.
            if (rabat != null && rabat != 0)
                Pozycja.Rabat = (double)rabat;
            return this;
        }

        public override BaseDokumentuPozycjaBuilder UstawStawkeVAT(decimal? stawkaVAT, string stawkaVATNazwa = "")
        {
            if (stawkaVAT != null)
            {
                Pozycja.Stawka = stawkaVAT.Value;
                // An empty name keeps the current StawkaVAT, but Flaga below is still set to 2.
                if (stawkaVATNazwa != "")
                {
                    Pozycja.StawkaVAT = stawkaVATNazwa;
                }
                // Flaga follows the name: "NP" gives 4, "ZW" gives 1, every other name, empty
                // included, gives 2.
                if (stawkaVATNazwa == "NP")
                {
                    Pozycja.Flaga = 4;
                }
                else if (stawkaVATNazwa == "ZW")
                {
                    Pozycja.Flaga = 1;
                }
                else
                {
                    Pozycja.Flaga = 2;
                }
            }
            return this;
        }

        public override BaseDokumentuPozycjaBuilder UstawCene(decimal? cena)
        {
            // The price is stored in Cena0WD unchanged.
            if (cena != null)
                Pozycja.Cena0WD = cena.Value;
            return this;
        }
    }
}
