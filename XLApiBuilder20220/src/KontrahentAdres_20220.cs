/*
 * Sets address fields either in memory or straight in the database. By default each setter writes
 * into the XLKontrahentInfo_20220 held by the base class. After DaneDoModyfikacji is called with
 * modyfikacja true, each setter runs its own UPDATE on cdn.kntkarty, appending filtrWhere and
 * merging paramDic into the parameters. NumerDomu and NumerLokalu append to the street, so call
 * order matters: Ulica, then NumerDomu, then NumerLokalu.
 */
using System;
using System.Collections.Generic;
using ApiBuilder.Builders;
using cdn_api;

namespace XLApiBuilder
{
    public class KontrahentAdres_20220 : BaseKontrahentAdresBuilder
    {
        /// <summary>
        /// This cast of the base _Adres is used only in build mode and throws InvalidCastException
        /// if the base holds another type.
        /// </summary>
        private XLKontrahentInfo_20220 Adres => (XLKontrahentInfo_20220)_Adres;
        /// <summary>
        /// These fields hold modification-mode state: empty and false until DaneDoModyfikacji
        /// replaces them.
        /// </summary>
        string filtrWhere = "";
        string connString = "";
        bool modyfikacja = false;
        Dictionary<string, object> paramDic = new Dictionary<string, object>();
        public KontrahentAdres_20220(BaseKontrahentBuilder KontrahentBuilder) : base(KontrahentBuilder) { }

        /// <summary>
        /// Must run before the setters it should affect. paramDic is stored by reference, so later
        /// changes the caller makes to it reach subsequent updates.
        /// </summary>
        public void DaneDoModyfikacji(string filtrWhere, string connString, bool modyfikacja, Dictionary<string, object> paramDic)
        {
            this.filtrWhere = filtrWhere;
            this.connString = connString;
            this.modyfikacja = modyfikacja;
            this.paramDic = paramDic;
        }
        public override BaseKontrahentAdresBuilder KodPocztowy(string kodPocztowy)
        {
            // Only the empty string is skipped; null passes this check and is stored or sent as
            // the value. Kraj, Miasto, Ulica and Wojewodztwo follow the same pattern.
            if (kodPocztowy != "")
            {
                if (!modyfikacja)
                    Adres.KodP = kodPocztowy;
                else
                {
                    // filtrWhere is appended verbatim after the SET clause. The statement runs at
                    // once, one per call.
                    string sql = "update cdn.kntkarty set Knt_KodP=@Knt_KodP " + filtrWhere;
                    Dictionary<string, object> prms = new Dictionary<string, object>();
                    prms.Add("Knt_KodP", kodPocztowy);
                    prms = SqlHelper.PolaczSlownikiPrametrow(prms, paramDic);
                    SqlHelper.WykonajZapytanie(connString, sql, prms);
                }
            }
            return this;
        }
        public override BaseKontrahentAdresBuilder Kraj(string kraj)
        {
            if (kraj != "")
            {
                if (!modyfikacja)
                    Adres.Kraj = kraj;
                else
                {
                    string sql = "update cdn.kntkarty set Knt_Kraj=@Knt_Kraj " + filtrWhere;
                    Dictionary<string, object> prms = new Dictionary<string, object>();
                    prms.Add("Knt_Kraj", kraj);
                    prms = SqlHelper.PolaczSlownikiPrametrow(prms, paramDic);
                    SqlHelper.WykonajZapytanie(connString, sql, prms);
                }
            }
            return this;
        }
        public override BaseKontrahentAdresBuilder Miasto(string miasto)
        {
            if (miasto != "")
            {
                if (!modyfikacja)
                    Adres.Miasto = miasto;
                else
                {
                    string sql = "update cdn.kntkarty set Knt_Miasto=@Knt_Miasto " + filtrWhere;
                    Dictionary<string, object> prms = new Dictionary<string, object>();
                    prms.Add("Knt_Miasto", miasto);
                    prms = SqlHelper.PolaczSlownikiPrametrow(prms, paramDic);
                    SqlHelper.WykonajZapytanie(connString, sql, prms);
                }
            }
            return this;
        }
        public override BaseKontrahentAdresBuilder NumerDomu(string numerDomu)
        {
            // Unlike the plain setters, this one skips null as well as empty.
            if (numerDomu == null || numerDomu == "")
                return this;
            if (!modyfikacja)
            {
                // Appends with a space unless the street already ends that way, so a repeated call
                // is harmless: "Polna" plus "5" twice gives "Polna 5". A null or empty street
                // gives " 5".
                if (Adres.Ulica == null || Adres.Ulica == "" || !Adres.Ulica.EndsWith(" " + numerDomu))
                    Adres.Ulica = Adres.Ulica + " " + numerDomu;
            }
            else
            {
                // Concatenation happens in SQL with no suffix check, so every call appends again.
                string sql = "update cdn.kntkarty set Knt_Ulica=Knt_Ulica+' '+@NrDomu " + filtrWhere;
                Dictionary<string, object> prms = new Dictionary<string, object>();
                prms.Add("NrDomu", numerDomu);
                prms = SqlHelper.PolaczSlownikiPrametrow(prms, paramDic);
                SqlHelper.WykonajZapytanie(connString, sql, prms);
            }
            return this;
        }
        public override BaseKontrahentAdresBuilder NumerLokalu(string numerLokalu)
        {
            if (numerLokalu == null || numerLokalu == "")
                return this;
            if (!modyfikacja)
            {
                // "Polna 5" plus "3" gives "Polna 5/3"; a later NumerDomu("5") no longer matches "
                // 5" and appends again.
                if (Adres.Ulica == null || Adres.Ulica == "" || !Adres.Ulica.EndsWith("/" + numerLokalu))
                    Adres.Ulica = Adres.Ulica + "/" + numerLokalu;
            }
            else
            {
                string sql = "update cdn.kntkarty set Knt_Ulica=Knt_Ulica+'/'+@NrLokalu " + filtrWhere;
                Dictionary<string, object> prms = new Dictionary<string, object>();
                prms.Add("NrLokalu", numerLokalu);
                prms = SqlHelper.PolaczSlownikiPrametrow(prms, paramDic);
                SqlHelper.WykonajZapytanie(connString, sql, prms);
            }
            return this;
        }
        public override BaseKontrahentAdresBuilder Ulica(string ulica)
        {
            // Replaces the whole street, including any numbers appended earlier, in both modes.
            if (ulica != "")
            {
                if (!modyfikacja)
                    Adres.Ulica = ulica;
                else
                {
                    string sql = "update cdn.kntkarty set Knt_Ulica=@Knt_Ulica " + filtrWhere;
                    Dictionary<string, object> prms = new Dictionary<string, object>();
                    prms.Add("Knt_Ulica", ulica);
                    prms = SqlHelper.PolaczSlownikiPrametrow(prms, paramDic);
                    SqlHelper.WykonajZapytanie(connString, sql, prms);
                }
            }
            return this;

        }
        public override BaseKontrahentAdresBuilder Wojewodztwo(string wojewodztwo)
        {
            if (wojewodztwo != "")
            {
                if (!modyfikacja)
                    Adres.Wojewodztwo = wojewodztwo;
                else
                {
                    string sql = "update cdn.kntkarty set Knt_Wojewodztwo=@Knt_Wojewodztwo " + filtrWhere;
                    Dictionary<string, object> prms = new Dictionary<string, object>();
                    prms.Add("Knt_Wojewodztwo", wojewodztwo);
                    prms = SqlHelper.PolaczSlownikiPrametrow(prms, paramDic);
                    SqlHelper.WykonajZapytanie(connString, sql, prms);
                }
            }
            return this;
        }
        /// <summary>
        /// Ulica2 and Dodatkowe accept a value but change nothing and return this, so chaining
        /// continues.
        /// </summary>
        public override BaseKontrahentAdresBuilder Ulica2(string ulica2)
        {
            return this;
        }
        public override BaseKontrahentAdresBuilder Dodatkowe(string dodatkowe)
        {
            return this;
        }
    }
}
