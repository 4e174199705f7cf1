/*
 * Fills an address object held by the base builder, one field per fluent call, and each call
 * returns the same builder so calls chain. The address is reached through a dynamic view, so
 * property names such as NrDomu are bound only at run time. Most setters skip null and empty
 * input, which leaves any earlier value in place.
 */
using ApiBuilder.Builders;

namespace OptimaApiBuilder
{
    public class KontrahentAdres : BaseKontrahentAdresBuilder
    {
        public KontrahentAdres(BaseKontrahentBuilder KontrahentBuilder) : base(KontrahentBuilder)
        {
        }

        /// <summary>
        /// With dynamic binding, a property name the underlying object lacks fails when the setter
        /// runs, not at compile time.
        /// </summary>
        private dynamic Adres => _Adres;

        public override BaseKontrahentAdresBuilder Dodatkowe(string dodatkowe)
        {
            // Dodatkowe("") and Dodatkowe(null) both return the builder unchanged, keeping the
            // previously set text.
            if (dodatkowe != null && dodatkowe != "")
                Adres.Dodatkowe = dodatkowe;
            return this;
        }

        public override BaseKontrahentAdresBuilder KodPocztowy(string kodPocztowy)
        {
            if (kodPocztowy != null && kodPocztowy != "")
                Adres.KodPocztowy = kodPocztowy;
            return this;
        }

        public override BaseKontrahentAdresBuilder Kraj(string kraj)
        {
            if (kraj != null && kraj != "")
                Adres.Kraj = kraj;
            return this;
        }

        public override BaseKontrahentAdresBuilder Miasto(string miasto)
        {
            if (miasto != null && miasto != "")
                Adres.Miasto = miasto;
            return this;
        }

        public override BaseKontrahentAdresBuilder NumerDomu(string numerDomu)
        {
            // Only null is skipped, so an empty string overwrites a house number set earlier.
            if (numerDomu != null)
                Adres.NrDomu = numerDomu;
            return this;
        }

        public override BaseKontrahentAdresBuilder NumerLokalu(string numerLokalu)
        {
            // Only null is skipped, so an empty string overwrites the unit number.
            if (numerLokalu != null)
                Adres.NrLokalu = numerLokalu;
            return this;
        }

        public override BaseKontrahentAdresBuilder Ulica(string ulica)
        {
            // Only null is skipped, so an empty street is still written.
            if (ulica != null || ulica != null)
                Adres.Ulica = ulica;
            return this;
        }

        public override BaseKontrahentAdresBuilder Wojewodztwo(string wojewodztwo)
        {
            if (wojewodztwo != null && wojewodztwo != "")
                Adres.Wojewodztwo = wojewodztwo;
            return this;
        }
        public override BaseKontrahentAdresBuilder Ulica2(string ulica2)
        {
            return this;
        }
    }
}
