/*
 * Abstract builders for producers, extra customer addresses, attributes and prints, each built on
 * the shared login builder so that it reads the session through BaseBuilder. Setters return the
 * builder so calls can be chained. The producer and address chains end in Zapisz, and the print
 * chain ends in Wygeneruj; each of these returns a result object from ApiBuilder.Results. The
 * attribute builder's Zapisz returns the builder itself instead. Each builder exposes the ERP
 * object it works on as an object-typed property, which a concrete subclass supplies.
 */
using ApiBuilder.Results;

namespace ApiBuilder.Builders
{
    /// <summary>
    /// Creates a producer.
    /// </summary>
    public abstract class BaseProducentBuilder : BaseBuilder
    {
        /// <summary>
        /// The producer object the concrete builder is filling. It is typed object here, so code
        /// holding only this base gets no typed access to it.
        /// </summary>
        public abstract object _Producent { get; }

        protected BaseProducentBuilder(BaseLogowanieBuilder logowanie) : base(logowanie)
        {
        }

        public abstract BaseProducentBuilder UtworzNowegoProducenta();
        public abstract BaseProducentBuilder Kod(string kod);
        public abstract BaseProducentBuilder Nazwa(string nazwa);
        public abstract ProducentResult Zapisz();
    }

    /// <summary>
    /// Creates or modifies an extra address of a customer.
    /// </summary>
    public abstract class BaseAdresBuilder : BaseBuilder
    {
        public abstract object _KntAdres { get; }

        protected BaseAdresBuilder(BaseLogowanieBuilder logowanie) : base(logowanie)
        {
        }

        /// <summary>
        /// Same as WykreujNowyAdres, defined here so that every subclass offers both names without
        /// overriding this one.
        /// </summary>
        public BaseAdresBuilder DodajNowyAdres() => WykreujNowyAdres();

        public abstract BaseAdresBuilder WykreujNowyAdres();
        public abstract BaseAdresBuilder ModyfikujAdres(int id);
        public abstract BaseAdresBuilder DodajKntAdres();
        /// <summary>
        /// Ends the chain and returns a KntAdresResult, which holds only the address id.
        /// </summary>
        public abstract KntAdresResult Zapisz();
        public abstract BaseAdresBuilder Akronim(string kod);
        public abstract BaseAdresBuilder Nazwa1(string nazwa);
        public abstract BaseAdresBuilder Nazwa2(string nazwa);
        public abstract BaseAdresBuilder Nazwa3(string nazwa);
        public abstract BaseAdresBuilder Nip(string nip);
        public abstract BaseAdresBuilder NipKraj(string nipKraj);
        public abstract BaseAdresBuilder Telefon(string telefon);
        public abstract BaseAdresBuilder Email(string email);
        public abstract BaseAdresBuilder Kraj(string kraj);
        public abstract BaseAdresBuilder Miasto(string miasto);
        public abstract BaseAdresBuilder Ulica(string ulica);
        public abstract BaseAdresBuilder KodPocztowy(string kodPocztowy);
        public abstract BaseAdresBuilder Wysylkowy(bool wysylkowy);
        public abstract BaseAdresBuilder KntNumer(int id);
    }

    /// <summary>
    /// Adds an attribute to any object of the ERP.
    /// </summary>
    public abstract class BaseAtrybutBuilder : BaseBuilder
    {
        public abstract object _Atrybut { get; }

        protected BaseAtrybutBuilder(BaseLogowanieBuilder logowanie) : base(logowanie)
        {
        }

        /// <summary>
        /// The default does nothing and returns the builder, so a system without object attributes
        /// lets the chain go on. ObjLp and ObjSubLp are 0 when not passed.
        /// </summary>
        public virtual BaseAtrybutBuilder DodajAtrybut(int ObjTyp, int ObjNumer, int ObjLp = 0, int ObjSubLp = 0) => this;
        public abstract BaseAtrybutBuilder Kod(string val);
        public abstract BaseAtrybutBuilder Wartosc(string val);
        public abstract BaseAtrybutBuilder Id(int? id);
        /// <summary>
        /// Unlike the other Zapisz methods, this one returns the builder rather than a result, so
        /// further attributes can be chained after it.
        /// </summary>
        public abstract BaseAtrybutBuilder Zapisz();
    }

    /// <summary>
    /// Runs one of the ERP's prints into a file.
    /// </summary>
    public abstract class BaseWydrukBuilder : BaseBuilder
    {
        public abstract object _Wydruk { get; }

        protected BaseWydrukBuilder(BaseLogowanieBuilder logowanie) : base(logowanie)
        {
        }

        public abstract BaseWydrukBuilder UtworzNowyWydruk();
        public abstract BaseWydrukBuilder WydrukId(int id);
        public abstract BaseWydrukBuilder ZrodloId(int id);
        public abstract BaseWydrukBuilder FormatId(int id);
        public abstract BaseWydrukBuilder FiltrSql(string filtrSql);
        public abstract BaseWydrukBuilder SciezkaDocelowa(string sciezkaDocelowa);
        /// <summary>
        /// Ends the chain and returns a WydrukResult, whose only field is a path string.
        /// </summary>
        public abstract WydrukResult Wygeneruj();
    }
}
