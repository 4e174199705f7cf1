/*
 * Fills in a document's counterparty name and address through chained setters that each return the
 * same builder. Name parts go onto the document itself, and the other address parts go onto a
 * separate address object. Both targets are dynamic, so their members bind only at run time. Most
 * setters skip null or empty input, which leaves any earlier value in place.
 */
using ApiBuilder.Builders;
using Microsoft.Win32;
using OptimaApiBuilder;
using XLApiBuilder;

namespace OptimaApiBuilder
{
    public class DokumentKntAdres : BaseDokumentKntAdresBuilder
    {
        /// <summary>
        /// Read-only view of the address object held by the base class; because it is dynamic, a
        /// misspelt member name fails only when the setter runs.
        /// </summary>
        private dynamic AdresKontrahenta { get { return _AdresKontrahenta; } }

        public DokumentKntAdres(BaseDokumentBuilder DokumentBuilder) : base(DokumentBuilder) {}

        public override BaseDokumentKntAdresBuilder Nazwa1(string nazwa1)
        {
            // A null or empty name keeps whatever PodNazwa1 held before rather than blanking it.
            if (nazwa1 != null && nazwa1 != "") _Dokument.PodNazwa1 = nazwa1;
            return this;
        }

        public override BaseDokumentKntAdresBuilder Nazwa2(string nazwa2)
        {
            if (nazwa2 != null && nazwa2 != "") _Dokument.PodNazwa2 = nazwa2;
            return this;
        }

        public override BaseDokumentKntAdresBuilder Nazwa3(string nazwa3)
        {
            if (nazwa3 != null && nazwa3 != "") _Dokument.PodNazwa3 = nazwa3;
            return this;
        }

        public override BaseDokumentKntAdresBuilder Dodatkowe(string dodatkowe)
        {
            if (dodatkowe != null && dodatkowe != "") AdresKontrahenta.Dodatkowe = dodatkowe;
            return this;
        }

        public override BaseDokumentKntAdresBuilder KodPocztowy(string kodPocztowy)
        {
            if (kodPocztowy != null && kodPocztowy != "") AdresKontrahenta.KodPocztowy = kodPocztowy;
            return this;
        }

        public override BaseDokumentKntAdresBuilder Kraj(string kraj)
        {
            if (kraj != null && kraj != "") AdresKontrahenta.Kraj = kraj;
            return this;
        }

        public override BaseDokumentKntAdresBuilder Miasto(string miasto)
        {
            if (miasto != null && miasto != "") AdresKontrahenta.Miasto = miasto;
            return this;
        }

        public override BaseDokumentKntAdresBuilder NumerDomu(string numerDomu)
        {
            // Unlike most setters, only null is skipped here, so an empty string is written and
            // clears the house number; NumerLokalu behaves the same way.
            if (numerDomu != null) AdresKontrahenta.NrDomu = numerDomu;
            return this;
        }

        public override BaseDokumentKntAdresBuilder NumerLokalu(string numerLokalu)
        {
            if (numerLokalu != null) AdresKontrahenta.NrLokalu = numerLokalu;
            return this;
        }

        public override BaseDokumentKntAdresBuilder Ulica(string ulica)
        {
            if (ulica != null && ulica != "") AdresKontrahenta.Ulica = ulica;
            return this;
        }

        public override BaseDokumentKntAdresBuilder Wojewodztwo(string wojewodztwo)
        {
            if (wojewodztwo != null && wojewodztwo != "") AdresKontrahenta.Wojewodztwo = wojewodztwo;
            return this;
        }
    }
}
