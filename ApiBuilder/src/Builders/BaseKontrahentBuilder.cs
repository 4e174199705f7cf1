/*
 * Abstract builders for a customer card and its address. BaseKontrahentBuilder gets the shared
 * session through BaseBuilder. A chain starts with WykreujNowegoKontrahenta (or
 * DodajNowegoKontrahenta), or with ModyfikujKontrahenta by code or id. It ends in Zapisz, which
 * returns a KontrahentResult carrying an id and a code. DodajAdresKontrahenta hands out a
 * BaseKontrahentAdresBuilder, which keeps no address itself and reads _Adres from the customer
 * builder on every access.
 */
using ApiBuilder.Results;

namespace ApiBuilder.Builders
{
    /// <summary>
    /// Creates or modifies a customer card. Setters return this so calls can be chained.
    /// </summary>
    public abstract class BaseKontrahentBuilder : BaseBuilder
    {
        /// <summary>
        /// The card object supplied by the concrete builder. _Adres below is the object that the
        /// address sub-builder writes to.
        /// </summary>
        public abstract object _Kontrahent { get; }
        public abstract object _Adres { get; }

        protected BaseKontrahentBuilder(BaseLogowanieBuilder logowanie) : base(logowanie)
        {
        }

        /// <summary>
        /// Alias of WykreujNowegoKontrahenta, defined here so that every subclass offers both names
        /// without overriding it.
        /// </summary>
        public BaseKontrahentBuilder DodajNowegoKontrahenta() => WykreujNowegoKontrahenta();

        public abstract BaseKontrahentBuilder WykreujNowegoKontrahenta();
        public abstract BaseKontrahentBuilder ModyfikujKontrahenta(string kod);
        public abstract BaseKontrahentBuilder ModyfikujKontrahenta(int? id);
        /// <summary>
        /// Returns a result instead of the builder, so these overloads end a chain rather than
        /// continue it.
        /// </summary>
        public abstract KontrahentResult WybierzKnt(string kod);
        public abstract KontrahentResult WybierzKnt(int? id);
        public abstract KontrahentResult Zapisz();
        /// <summary>
        /// Returns the address sub-builder. Its setters return that sub-builder, not this one, and
        /// it has no method that leads back to the customer builder.
        /// </summary>
        public abstract BaseKontrahentAdresBuilder DodajAdresKontrahenta();

        public abstract BaseKontrahentBuilder Akronim(string akronim);
        public abstract BaseKontrahentBuilder Nazwa1(string nazwa);
        public abstract BaseKontrahentBuilder Nazwa2(string nazwa);
        public abstract BaseKontrahentBuilder Nazwa3(string nazwa);
        public abstract BaseKontrahentBuilder Nip(string nip);
        public abstract BaseKontrahentBuilder NipKraj(string nipKraj);
        public abstract BaseKontrahentBuilder Telefon(string telefon);
        public abstract BaseKontrahentBuilder Email(string email);
        public abstract BaseKontrahentBuilder KodPocztowy(string kodPocztowy);
        public abstract BaseKontrahentBuilder Kraj(string kraj);
        public abstract BaseKontrahentBuilder Miasto(string miasto);
        public abstract BaseKontrahentBuilder Ulica(string ulica);
        public abstract BaseKontrahentBuilder Ulica2(string ulica2);
        public abstract BaseKontrahentBuilder NumerDomu(string numerDomu);
        public abstract BaseKontrahentBuilder NumerLokalu(string numerLokalu);
        public abstract BaseKontrahentBuilder Wojewodztwo(string wojewodztwo);
        public abstract BaseKontrahentBuilder Opis(string opis);
        /// <summary>
        /// The payment form can be chosen either by name or by id.
        /// </summary>
        public abstract BaseKontrahentBuilder FormaPlatnosci(string nazwa);
        public abstract BaseKontrahentBuilder FormaPlatnosci(int? id);
        public abstract BaseKontrahentBuilder DokLiczonyOdBrutto(bool? czyBrutto);
        public abstract BaseKontrahentBuilder Export(int? export);
        public abstract BaseKontrahentBuilder Status(int? status);
        public abstract BaseKontrahentBuilder PodatnikVat(bool? vatCzynny);
        public abstract BaseKontrahentBuilder WSTO(bool? prm);
        public abstract BaseKontrahentBuilder Rabat(decimal? rabat);
        public abstract BaseKontrahentBuilder CenaDomyslna(int? cenaNumer);
    }

    /// <summary>
    /// Address of the customer being built; the address object is read from the customer builder
    /// each time.
    /// </summary>
    public abstract class BaseKontrahentAdresBuilder
    {
        protected BaseKontrahentBuilder _KontrahentBuilder;
        protected dynamic _Adres => _KontrahentBuilder._Adres;

        protected BaseKontrahentAdresBuilder(BaseKontrahentBuilder KontrahentBuilder)
        {
            _KontrahentBuilder = KontrahentBuilder;
        }

        /// <summary>
        /// Each setter returns this sub-builder, so the address fields can be chained one after
        /// another.
        /// </summary>
        public abstract BaseKontrahentAdresBuilder Dodatkowe(string dodatkowe);
        public abstract BaseKontrahentAdresBuilder KodPocztowy(string kodPocztowy);
        public abstract BaseKontrahentAdresBuilder Kraj(string kraj);
        public abstract BaseKontrahentAdresBuilder Miasto(string miasto);
        public abstract BaseKontrahentAdresBuilder NumerDomu(string numerDomu);
        public abstract BaseKontrahentAdresBuilder NumerLokalu(string numerLokalu);
        public abstract BaseKontrahentAdresBuilder Ulica(string ulica);
        public abstract BaseKontrahentAdresBuilder Ulica2(string ulica2);
        public abstract BaseKontrahentAdresBuilder Wojewodztwo(string wojewodztwo);
    }
}
