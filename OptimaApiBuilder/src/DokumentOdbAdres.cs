/*
 * Copies a recipient's names, phone, email and address parts onto a document through chained
 * calls, each returning this. Names, phone and email are written straight to the Odb properties of
 * _Dokument, while address parts go to the separate address object that the base class holds in
 * _AdresOdbiorcy. Each setter skips null input and, in most setters, empty input too, so the
 * earlier value stays.
 */
using ApiBuilder.Builders;

namespace OptimaApiBuilder
{
    public class DokumentOdbAdres : BaseDokumentOdbAdresBuilder
    {
        /// <summary>
        /// Being dynamic, member names such as NrDomu or Wojewodztwo are bound at run time, so a
        /// wrong name fails only when that setter runs, not at compile time.
        /// </summary>
        private dynamic AdresOdbiorcy => _AdresOdbiorcy;

        public DokumentOdbAdres(BaseDokumentBuilder DokumentBuilder) : base(DokumentBuilder)
        {
        }

        public override BaseDokumentOdbAdresBuilder Nazwa1(string nazwa1)
        {
            // Example: Nazwa1("") leaves OdbNazwa1 as it was, so these setters cannot clear a
            // field once it is set.
            if (!string.IsNullOrEmpty(nazwa1)) _Dokument.OdbNazwa1 = nazwa1;
            return this;
        }

        public override BaseDokumentOdbAdresBuilder Nazwa2(string nazwa2)
        {
            if (!string.IsNullOrEmpty(nazwa2)) _Dokument.OdbNazwa2 = nazwa2;
            return this;
        }

        public override BaseDokumentOdbAdresBuilder Nazwa3(string nazwa3)
        {
            if (!string.IsNullOrEmpty(nazwa3)) _Dokument.OdbNazwa3 = nazwa3;
            return this;
        }

        public override BaseDokumentOdbAdresBuilder Telefon(string telefon)
        {
            if (!string.IsNullOrEmpty(telefon)) _Dokument.OdbTelefon = telefon;
            return this;
        }

        public override BaseDokumentOdbAdresBuilder Email(string email)
        {
            if (!string.IsNullOrEmpty(email)) _Dokument.OdbEmail = email;
            return this;
        }

        public override BaseDokumentOdbAdresBuilder Dodatkowe(string dodatkowe)
        {
            // From here on values go to the address object rather than to _Dokument itself.
            if (!string.IsNullOrEmpty(dodatkowe)) AdresOdbiorcy.Dodatkowe = dodatkowe;
            return this;
        }

        public override BaseDokumentOdbAdresBuilder KodPocztowy(string kodPocztowy)
        {
            if (!string.IsNullOrEmpty(kodPocztowy)) AdresOdbiorcy.KodPocztowy = kodPocztowy;
            return this;
        }

        public override BaseDokumentOdbAdresBuilder Kraj(string kraj)
        {
            if (!string.IsNullOrEmpty(kraj)) AdresOdbiorcy.Kraj = kraj;
            return this;
        }

        public override BaseDokumentOdbAdresBuilder Miasto(string miasto)
        {
            if (!string.IsNullOrEmpty(miasto)) AdresOdbiorcy.Miasto = miasto;
            return this;
        }

        public override BaseDokumentOdbAdresBuilder NumerDomu(string numerDomu)
        {
            // Only null is skipped, so NumerDomu("") writes an empty string and clears an earlier
            // house number, unlike the setters above.
            if (numerDomu != null) AdresOdbiorcy.NrDomu = numerDomu;
            return this;
        }

        public override BaseDokumentOdbAdresBuilder NumerLokalu(string numerLokalu)
        {
            // Same null-only rule as NumerDomu: an empty string clears the flat number.
            if (numerLokalu != null) AdresOdbiorcy.NrLokalu = numerLokalu;
            return this;
        }

        public override BaseDokumentOdbAdresBuilder Ulica(string ulica)
        {
            if (!string.IsNullOrEmpty(ulica)) AdresOdbiorcy.Ulica = ulica;
            return this;
        }

        public override BaseDokumentOdbAdresBuilder Wojewodztwo(string wojewodztwo)
        {
            if (!string.IsNullOrEmpty(wojewodztwo)) AdresOdbiorcy.Wojewodztwo = wojewodztwo;
            return this;
        }
    }
}
