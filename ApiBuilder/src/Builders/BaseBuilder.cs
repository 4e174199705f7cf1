using System;

namespace ApiBuilder.Builders
{
    /// <summary>
    /// Base of every builder: reads the session, API version and connection string from the
    /// shared login builder each time, so it sees the session opened after it was created.
    /// </summary>
    public abstract class BaseBuilder
    {
        protected BaseLogowanieBuilder _Logowanie;

        protected BaseBuilder(BaseLogowanieBuilder logowanie)
        {
            _Logowanie = logowanie;
        }

        public dynamic Sesja => _Logowanie.Sesja;
        public dynamic APIWersja => _Logowanie.APIWersja;
        protected dynamic _ConnString => _Logowanie.ConnString;
        public Type TypeBase => _Logowanie.TypeBase;

        public void UtworzNowaSesje()
        {
            _Logowanie.UtworzNowaSesje();
        }

        public void ZapiszSesje()
        {
            Sesja.Save();
        }
    }
}
