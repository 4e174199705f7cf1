using ApiBuilder;
using ApiBuilder.Builders;
using ApiBuilder.Results;
using System;

namespace OptimaApiBuilder
{
    /// <summary>
    /// Producent
    /// </summary>
    public class APIProducent : BaseProducentBuilder
    {
        /// <summary>
        /// COM Object Producent
        /// </summary>
        public override dynamic _Producent { get { return Producent; } }
        private dynamic Producent;
        private dynamic Producenci;

        /// <summary>
        /// Ctor Producenta
        /// </summary>
        /// <param name="logowanie"></param>
        public APIProducent(BaseLogowanieBuilder logowanie) : base(logowanie)
        {

        }

        /// <summary>
        /// Utwórz nową/y Producent
        /// </summary>
        /// <returns></returns>
        public override BaseProducentBuilder UtworzNowegoProducenta()
        {
            UtworzNowaSesje();

            // The Producenci collection and the new record both come from the session opened just
            // above, so Kod, Nazwa and Zapisz must follow UtworzNowegoProducenta on the same
            // builder.
            Producenci = Sesja.CreateObject("CDN.Producenci", null);
            Producent = Producenci.AddNew(null);

            return this;
        }

        /// <summary>
        /// Ustaw kod dla producenta
        /// </summary>
        /// <param name="kod"></param>
        /// <returns></returns>
        public override BaseProducentBuilder Kod(string kod)
        {
            // A null or empty kod leaves the record's existing code unchanged instead of clearing
            // it.
            if (!string.IsNullOrEmpty(kod)) Producent.Kod = kod;
            return this;
        }

        /// <summary>
        /// Ustaw nazwę dla producenta
        /// </summary>
        /// <param name="nazwa"></param>
        /// <returns></returns>
        public override BaseProducentBuilder Nazwa(string nazwa)
        {
            // Same rule as Kod: null or empty nazwa keeps the current name.
            if (!string.IsNullOrEmpty(nazwa)) Producent.Nazwa = nazwa;
            return this;
        }

        /// <summary>
        /// Zapisuje producenta w systemie
        /// </summary>
        /// <returns></returns>
        public override ProducentResult Zapisz()
        {
            ZapiszSesje();
            // ID and Kod are read from the COM record after ZapiszSesje, so the returned
            // identifier reflects the saved record; both casts throw if the values cannot convert.
            return new ProducentResult { Prd_PrdId = (int)Producent.ID, Prd_Kod = (string)Producent.Kod };
        }
    }
}
