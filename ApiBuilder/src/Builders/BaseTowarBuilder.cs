/*
 * Abstract product-card builder that gets its session from the shared login builder through
 * BaseBuilder. A chain starts with WykreujNowyTowar (or DodajNowyTowar), or with ModyfikujTowar by
 * code or id. Fields are then set through setters that return the builder. The chain ends in
 * Zapisz, which returns a TowarResult carrying an id and a code. The concrete builder supplies the
 * ERP product object as _Towar.
 */
using ApiBuilder.Results;
using ApiNORBEZA.Slowniki;

namespace ApiBuilder.Builders
{
    /// <summary>
    /// Creates or modifies a product card. Setters return this so calls can be chained.
    /// </summary>
    public abstract class BaseTowarBuilder : BaseBuilder
    {
        public abstract object _Towar { get; }

        protected BaseTowarBuilder(BaseLogowanieBuilder logowanie) : base(logowanie)
        {
        }

        /// <summary>
        /// Alias of WykreujNowyTowar, defined here so that every subclass offers both names.
        /// </summary>
        public BaseTowarBuilder DodajNowyTowar() => WykreujNowyTowar();

        public abstract BaseTowarBuilder WykreujNowyTowar();
        public abstract BaseTowarBuilder ModyfikujTowar(string kod);
        public abstract BaseTowarBuilder ModyfikujTowar(int id);
        public abstract TowarResult Zapisz();
        public abstract TowarResult WybierzTwr(string kod);
        public abstract TowarResult WybierzTwr(int? id);
        /// <summary>
        /// Returns a bool rather than the builder, so it cannot be chained. It takes the EAN
        /// together with a product code.
        /// </summary>
        public abstract bool KontrolaIstnieniaEAN(string EAN, string kod);
        public abstract BaseTowarBuilder WartoscCeny(int cenaNumer, decimal wartosc);

        public abstract BaseTowarBuilder Typ(TwrTyp typ);
        public abstract BaseTowarBuilder Typ(int value);
        public abstract BaseTowarBuilder Kod(string value);
        public abstract BaseTowarBuilder Nazwa(string value);
        public abstract BaseTowarBuilder NazwaDodatkowa(string value);
        public abstract BaseTowarBuilder EAN(string value);
        public abstract BaseTowarBuilder Jm(string value);
        public abstract BaseTowarBuilder NrKatalogowy(string value);
        public abstract BaseTowarBuilder Opis(string value);
        public abstract BaseTowarBuilder Nieaktywny(bool? nieaktywny);
        /// <summary>
        /// ustawWartoscPusta is false unless passed. The int? overload picks the producer by id
        /// instead of by code.
        /// </summary>
        public abstract BaseTowarBuilder Producent(string kod, bool ustawWartoscPusta = false);
        public abstract BaseTowarBuilder Producent(int? id);
        public abstract BaseTowarBuilder Grupa(int? id);
        public abstract BaseTowarBuilder CenaDomyslna(int? cenaNumer);
        /// <summary>
        /// ustawStawkeZakupu defaults to true, modyfikacja to false and flagaVat to null. The
        /// string overload takes the rate as text.
        /// </summary>
        public abstract BaseTowarBuilder StawkaVat(decimal? stawkaVat, bool ustawStawkeZakupu = true, bool modyfikacja = false, int? flagaVat = null);
        public abstract BaseTowarBuilder StawkaVat(string stawkaVat);
        public abstract BaseTowarBuilder StawkaVatZak(string stawkaVatZak);

        /// <summary>
        /// Extra unit of measure; a system without them leaves the product as it is.
        /// </summary>
        public virtual BaseTowarBuilder JmPomocnicza(string kod, decimal PrzeliczM, decimal PrzeliczL) => this;

        /// <summary>
        /// Extra barcode; a system without them leaves the product as it is.
        /// </summary>
        public virtual BaseTowarBuilder EanPomocniczy(string kod, string JM = "") => this;
    }
}
