/*
 * Implements BaseDokumentOdbAdresBuilder by passing the document builder to the base class. Each
 * of the thirteen overridden setters throws NotImplementedException instead of returning a
 * builder, so any call on an instance ends the fluent chain with that exception.
 */
using ApiBuilder.Builders;
using cdn_api;
using System;

namespace XLApiBuilder
{
    public class DokumentOdbAdres_20220 : BaseDokumentOdbAdresBuilder
    {
        /// <summary>
        /// Keeps no state of its own; the given document builder goes only to the base constructor.
        /// </summary>
        public DokumentOdbAdres_20220(BaseDokumentBuilder DokumentBuilder) : base(DokumentBuilder) { }
        /// <summary>
        /// Like every setter below, this ignores its argument and never returns a value, so code
        /// chaining address values through the base type must not reach this class unless it
        /// catches NotImplementedException.
        /// </summary>
        public override BaseDokumentOdbAdresBuilder Dodatkowe(string dodatkowe)
        {
            throw new NotImplementedException();
        }
        public override BaseDokumentOdbAdresBuilder Email(string email)
        {
            throw new NotImplementedException();
        }
        public override BaseDokumentOdbAdresBuilder KodPocztowy(string kodPocztowy)
        {
            throw new NotImplementedException();
        }
        public override BaseDokumentOdbAdresBuilder Kraj(string kraj)
        {
            throw new NotImplementedException();
        }
        public override BaseDokumentOdbAdresBuilder Miasto(string miasto)
        {
            throw new NotImplementedException();
        }
        public override BaseDokumentOdbAdresBuilder Nazwa1(string nazwa1)
        {
            throw new NotImplementedException();
        }
        public override BaseDokumentOdbAdresBuilder Nazwa2(string nazwa2)
        {
            throw new NotImplementedException();
        }
        public override BaseDokumentOdbAdresBuilder Nazwa3(string nazwa3)
        {
            throw new NotImplementedException();
        }
        public override BaseDokumentOdbAdresBuilder NumerDomu(string numerDomu)
        {
            throw new NotImplementedException();
        }
        public override BaseDokumentOdbAdresBuilder NumerLokalu(string numerLokalu)
        {
            throw new NotImplementedException();
        }
        public override BaseDokumentOdbAdresBuilder Telefon(string telefon)
        {
            throw new NotImplementedException();
        }
        public override BaseDokumentOdbAdresBuilder Ulica(string ulica)
        {
            throw new NotImplementedException();
        }
        public override BaseDokumentOdbAdresBuilder Wojewodztwo(string wojewodztwo)
        {
            throw new NotImplementedException();
        }
    }
}
