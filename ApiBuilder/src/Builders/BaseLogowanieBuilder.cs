using System;

namespace ApiBuilder.Builders
{
    /// <summary>
    /// Opens and closes the ERP session that all builders of one KlientAPI share.
    /// </summary>
    public abstract class BaseLogowanieBuilder
    {
        protected ApiDaneDoLogowania _DaneDoLogowania;

        protected BaseLogowanieBuilder(ApiDaneDoLogowania dane)
        {
            _DaneDoLogowania = dane;
        }

        public abstract object Sesja { get; }
        public abstract object APIWersja { get; }
        public abstract object Module { get; }
        public abstract object ConnString { get; }
        public virtual Type TypeBase => null;

        public abstract void Zaloguj();
        public abstract void Wyloguj();
        public abstract void UtworzNowaSesje();
    }
}
