/*
 * Abstract sub-builders that a document builder hands out for its lines, its buyer address, its
 * recipient address and its attributes. None of them keeps ERP objects of its own. Each holds the
 * BaseDokumentBuilder and reads the line, document, address or attribute object from it on every
 * access, so a setter always acts on the object that builder holds at that moment. Setters return
 * the sub-builder for chaining. Zatwierdz and Zapisz return the document builder, so the chain can
 * continue on the document.
 */
using ApiNORBEZA;
using System.Collections.Generic;

namespace ApiBuilder.Builders
{
    /// <summary>
    /// Line of the document being built; the line and document objects are read from the
    /// document builder each time.
    /// </summary>
    public abstract class BaseDokumentuPozycjaBuilder
    {
        /// <summary>
        /// The document builder that owns this line; every dynamic property below is read through
        /// it.
        /// </summary>
        protected BaseDokumentBuilder _DokumentBuilder;
        protected dynamic _Pozycja => _DokumentBuilder._Pozycja;
        protected dynamic _Dokument => _DokumentBuilder._Dokument;

        protected BaseDokumentuPozycjaBuilder(BaseDokumentBuilder DokumentBuilder)
        {
            _DokumentBuilder = DokumentBuilder;
        }

        /// <summary>
        /// Ends the line's chain and goes back to the document.
        /// </summary>
        public BaseDokumentBuilder Zatwierdz() => _DokumentBuilder;

        public abstract BaseDokumentuPozycjaBuilder UstawIdTowaru(int? idTowaru);
        public abstract BaseDokumentuPozycjaBuilder UstawKodTowaru(string kodTowaru);
        public abstract BaseDokumentuPozycjaBuilder UstawIlosc(decimal? ilosc);
        public abstract BaseDokumentuPozycjaBuilder UstawIloscKW(decimal? ilosc);
        /// <summary>
        /// The quantity is given in unit JM. PrzeliczM and PrzeliczL are 0 when the caller passes
        /// only the quantity and the unit.
        /// </summary>
        public abstract BaseDokumentuPozycjaBuilder UstawIloscJMZ(decimal? ilosc, string JM, decimal PrzeliczM = 0, decimal PrzeliczL = 0);
        public abstract BaseDokumentuPozycjaBuilder ZerujIlosc();
        public abstract BaseDokumentuPozycjaBuilder UstawNazweTowaru(string twrNazwa);
        public abstract BaseDokumentuPozycjaBuilder UstawRabat(decimal? rabat);
        /// <summary>
        /// stawkaVATNazwa is an empty string when only the rate is passed.
        /// </summary>
        public abstract BaseDokumentuPozycjaBuilder UstawStawkeVAT(decimal? stawkaVAT, string stawkaVATNazwa = "");
        public abstract BaseDokumentuPozycjaBuilder UstawCene(decimal? cena);
        /// <summary>
        /// czyBrutto defaults to true and dopuszczajWartoscZero to false, so a caller passing only
        /// the value gets both of those settings.
        /// </summary>
        public abstract BaseDokumentuPozycjaBuilder UstawWartosc(decimal? wartosc, bool czyBrutto = true, bool dopuszczajWartoscZero = false);
        public abstract BaseDokumentuPozycjaBuilder UstawOpis(string opis);
        /// <summary>
        /// Takes its own quantity, separate from UstawIlosc, together with the list of ElemCecha to
        /// apply for it.
        /// </summary>
        public abstract BaseDokumentuPozycjaBuilder UstawCechy(decimal ilosc, List<ElemCecha> listaCech);
        public abstract BaseDokumentuPozycjaBuilder WyczyscDostawy(int? dstId);
        public abstract BaseDokumentuPozycjaBuilder UstawAtrybut(string kod, string wartosc, int? id);
        /// <summary>
        /// All three references are nullable, so a caller can pass null for any of them. Handling
        /// null is left to the concrete builder.
        /// </summary>
        public abstract BaseDokumentuPozycjaBuilder UstawDokPow(int? dokId, int? dokTyp, int? lp);
        public abstract BaseDokumentuPozycjaBuilder UstawPrecyzjeCeny(int? precyzjaCeny);
        public abstract BaseDokumentuPozycjaBuilder UstawRownanie(int? rownanie);
        public abstract BaseDokumentuPozycjaBuilder UstawWartoscOst(int? wartoscOst);
        public abstract BaseDokumentuPozycjaBuilder UstawWalute(string value);
    }

    /// <summary>
    /// Buyer's address on the document. Where a system keeps no such address the setters leave
    /// the document as it is.
    /// </summary>
    public abstract class BaseDokumentKntAdresBuilder
    {
        protected BaseDokumentBuilder _DokumentBuilder;
        protected dynamic _Dokument => _DokumentBuilder._Dokument;
        /// <summary>
        /// Read from the document builder on each access, so an override writes into whatever
        /// address object that builder holds at the time of the call.
        /// </summary>
        protected dynamic _AdresKontrahenta => _DokumentBuilder._AdresKontrahenta;

        protected BaseDokumentKntAdresBuilder(BaseDokumentBuilder DokumentBuilder)
        {
            _DokumentBuilder = DokumentBuilder;
        }

        /// <summary>
        /// Each default returns this without touching the document, so a chain written for one
        /// system still runs on a system without a buyer address. An override writes the value.
        /// </summary>
        public virtual BaseDokumentKntAdresBuilder Nazwa1(string nazwa1) => this;
        public virtual BaseDokumentKntAdresBuilder Nazwa2(string nazwa2) => this;
        public virtual BaseDokumentKntAdresBuilder Nazwa3(string nazwa3) => this;
        public virtual BaseDokumentKntAdresBuilder Dodatkowe(string dodatkowe) => this;
        public virtual BaseDokumentKntAdresBuilder KodPocztowy(string kodPocztowy) => this;
        public virtual BaseDokumentKntAdresBuilder Kraj(string kraj) => this;
        public virtual BaseDokumentKntAdresBuilder Miasto(string miasto) => this;
        public virtual BaseDokumentKntAdresBuilder NumerDomu(string numerDomu) => this;
        public virtual BaseDokumentKntAdresBuilder NumerLokalu(string numerLokalu) => this;
        public virtual BaseDokumentKntAdresBuilder Ulica(string ulica) => this;
        public virtual BaseDokumentKntAdresBuilder Wojewodztwo(string wojewodztwo) => this;
    }

    /// <summary>
    /// Recipient's address on the document.
    /// </summary>
    public abstract class BaseDokumentOdbAdresBuilder
    {
        protected BaseDokumentBuilder _DokumentBuilder;
        protected dynamic _Dokument => _DokumentBuilder._Dokument;
        /// <summary>
        /// Read from the document builder on each access, in the same way as the buyer's address.
        /// </summary>
        protected dynamic _AdresOdbiorcy => _DokumentBuilder._AdresOdbiorcy;

        protected BaseDokumentOdbAdresBuilder(BaseDokumentBuilder DokumentBuilder)
        {
            _DokumentBuilder = DokumentBuilder;
        }

        /// <summary>
        /// Unlike the buyer-address builder, these setters are abstract, so every concrete system
        /// must supply all of them.
        /// </summary>
        public abstract BaseDokumentOdbAdresBuilder Nazwa1(string nazwa1);
        public abstract BaseDokumentOdbAdresBuilder Nazwa2(string nazwa2);
        public abstract BaseDokumentOdbAdresBuilder Nazwa3(string nazwa3);
        public abstract BaseDokumentOdbAdresBuilder Telefon(string telefon);
        public abstract BaseDokumentOdbAdresBuilder Email(string email);
        public abstract BaseDokumentOdbAdresBuilder Dodatkowe(string dodatkowe);
        public abstract BaseDokumentOdbAdresBuilder KodPocztowy(string kodPocztowy);
        public abstract BaseDokumentOdbAdresBuilder Kraj(string kraj);
        public abstract BaseDokumentOdbAdresBuilder Miasto(string miasto);
        public abstract BaseDokumentOdbAdresBuilder NumerDomu(string numerDomu);
        public abstract BaseDokumentOdbAdresBuilder NumerLokalu(string numerLokalu);
        public abstract BaseDokumentOdbAdresBuilder Ulica(string ulica);
        public abstract BaseDokumentOdbAdresBuilder Wojewodztwo(string wojewodztwo);
    }

    /// <summary>
    /// Attribute of the document being built.
    /// </summary>
    public abstract class BaseDokumentAtrybutBuilder
    {
        protected BaseDokumentBuilder _DokumentBuilder;
        /// <summary>
        /// The attribute object held by the document builder at the time of the call.
        /// </summary>
        protected dynamic _Atrybut => _DokumentBuilder._Atrybut;

        protected BaseDokumentAtrybutBuilder(BaseDokumentBuilder DokumentBuilder)
        {
            _DokumentBuilder = DokumentBuilder;
        }

        public abstract BaseDokumentAtrybutBuilder Kod(string kod);
        /// <summary>
        /// Takes a plain int, whereas the general attribute builder's Id takes int?.
        /// </summary>
        public abstract BaseDokumentAtrybutBuilder Id(int id);
        public abstract BaseDokumentAtrybutBuilder Wartosc(string wartosc);

        /// <summary>
        /// Goes back to the document; a system that sends the attribute on its own does it here.
        /// </summary>
        public virtual BaseDokumentBuilder Zapisz() => _DokumentBuilder;
    }
}
