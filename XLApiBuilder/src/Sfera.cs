/*
 * Sets a contractor's address fields in one of two modes, chosen by DaneDoModyfikacji. By default
 * each setter writes into the in-memory Adres object. Once DaneDoModyfikacji has switched
 * modification on, each setter instead runs its own parameterized UPDATE on cdn.kntkarty,
 * restricted by the stored filter and carrying the stored extra parameters. Every setter returns
 * the builder so calls can be chained. Null or empty values are skipped, so a field is never
 * cleared through these methods.
 */
using ApiBuilder.Builders;
using cdn_api;
using System;
using System.Collections.Generic;

namespace XLApiBuilder
{
    public class KontrahentAdres_20231 : BaseKontrahentAdresBuilder
    {
        /// <summary>
        /// Insert-mode setters write into this object; it is not used in modification mode.
        /// </summary>
        private XLKontrahentInfo_20231 Adres => _Adres;

        #region Modyfikacja
        /// <summary>
        /// Appended as-is, after a single space, to every UPDATE; it is the only thing that limits
        /// which kntkarty rows change.
        /// </summary>
        string filtrWhere = "";
        string connString = "";
        bool modyfikacja = false;
        /// <summary>
        /// Parameters referenced by filtrWhere, merged into each UPDATE's own parameter.
        /// </summary>
        Dictionary<string, object> paramDic = new Dictionary<string, object>();
        #endregion

        public KontrahentAdres_20231(BaseKontrahentBuilder KontrahentBuilder) : base(KontrahentBuilder)
        {
        }

        /// <summary>
        /// Must be called before the setters to switch them to direct database updates; until then
        /// they all fill Adres.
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
            if (string.IsNullOrEmpty(kodPocztowy))
                return this;


            // Both branches are skipped for null or empty input by the early return above.
            if (!modyfikacja)//INSERT
                Adres.KodP = kodPocztowy;
            else
            {
                string zap = "update cdn.kntkarty set Knt_KodP=@Knt_KodP " + filtrWhere;
                Dictionary<string, object> dicParam = new Dictionary<string, object>();
                dicParam.Add("Knt_KodP", kodPocztowy);
                // The single-entry dictionary is replaced by the merged result, so the query gets
                // its own value plus the filter parameters.
                dicParam = SqlHelper.PolaczSlownikiPrametrow(dicParam, paramDic);
                SqlHelper.WykonajZapytanie(connString, zap, dicParam);
            }

            return this;

        }

        public override BaseKontrahentAdresBuilder Kraj(string kraj)
        {
            if (string.IsNullOrEmpty(kraj))
                return this;

            if (!modyfikacja)//INSERT
                Adres.Kraj = kraj;
            else
            {
                string zap = "update cdn.kntkarty set Knt_Kraj=@Knt_Kraj " + filtrWhere;
                Dictionary<string, object> dicParam = new Dictionary<string, object>();
                dicParam.Add("Knt_Kraj", kraj);
                dicParam = SqlHelper.PolaczSlownikiPrametrow(dicParam, paramDic);
                SqlHelper.WykonajZapytanie(connString, zap, dicParam);
            }
            return this;
        }

        public override BaseKontrahentAdresBuilder Miasto(string miasto)
        {
            if (string.IsNullOrEmpty(miasto))
                return this;

            if (!modyfikacja)//INSERT
                Adres.Miasto = miasto;
            else
            {
                string zap = "update cdn.kntkarty set Knt_Miasto=@Knt_Miasto " + filtrWhere;
                Dictionary<string, object> dicParam = new Dictionary<string, object>();
                dicParam.Add("Knt_Miasto", miasto);
                dicParam = SqlHelper.PolaczSlownikiPrametrow(dicParam, paramDic);
                SqlHelper.WykonajZapytanie(connString, zap, dicParam);
            }
            return this;
        }

        /// <summary>
        /// Call after Ulica, because Ulica replaces the whole street value and would drop the
        /// number.
        /// </summary>
        public override BaseKontrahentAdresBuilder NumerDomu(string numerDomu)
        {
            if (numerDomu == null || numerDomu == "")
                return this;

            if (!modyfikacja)//INSERT
            {
                // The EndsWith check keeps repeated insert calls from appending twice: "Polna"
                // with "12" gives "Polna 12", and a second call leaves it. When Ulica is null or
                // empty, the number is still appended, giving " 12".
                if (Adres.Ulica == null || Adres.Ulica == "" || Adres.Ulica.EndsWith(" " + numerDomu) == false)
                    Adres.Ulica = Adres.Ulica + " " + numerDomu;
            }
            else
            {
                // Unlike insert mode, there is no duplicate check here, so each call adds another
                // " " plus the number to the stored street.
                string zap = "update cdn.kntkarty set Knt_Ulica=Knt_Ulica+' '+@NrDomu " + filtrWhere;
                Dictionary<string, object> dicParam = new Dictionary<string, object>();
                dicParam.Add("NrDomu", numerDomu);
                dicParam = SqlHelper.PolaczSlownikiPrametrow(dicParam, paramDic);
                SqlHelper.WykonajZapytanie(connString, zap, dicParam);
            }
            return this;

        }

        /// <summary>
        /// Expected after NumerDomu: Ulica("Polna"), NumerDomu("12"), NumerLokalu("3") gives "Polna
        /// 12/3".
        /// </summary>
        public override BaseKontrahentAdresBuilder NumerLokalu(string numerLokalu)
        {
            if (numerLokalu == null || numerLokalu == "")
                return this;
            if (!modyfikacja)//INSERT
            {
                // Same guard as NumerDomu with "/" as the separator. An empty street still gets
                // "/3" appended.
                if (Adres.Ulica == null || Adres.Ulica == "" || Adres.Ulica.EndsWith("/" + numerLokalu) == false)
                    Adres.Ulica = Adres.Ulica + "/" + numerLokalu;
            }
            else
            {
                // Appends on every call in modification mode, with no check for a value already
                // present.
                string zap = "update cdn.kntkarty set Knt_Ulica=Knt_Ulica+'/'+@NrLokalu " + filtrWhere;
                Dictionary<string, object> dicParam = new Dictionary<string, object>();
                dicParam.Add("NrLokalu", numerLokalu);
                dicParam = SqlHelper.PolaczSlownikiPrametrow(dicParam, paramDic);
                SqlHelper.WykonajZapytanie(connString, zap, dicParam);
            }

            return this;
        }

        public override BaseKontrahentAdresBuilder Ulica(string ulica)
        {
            if (string.IsNullOrEmpty(ulica))
                return this;

            if (!modyfikacja)//INSERT
                Adres.Ulica = ulica;
            else
            {
                string zap = "update cdn.kntkarty set Knt_Ulica=@Knt_Ulica " + filtrWhere;
                Dictionary<string, object> dicParam = new Dictionary<string, object>();
                dicParam.Add("Knt_Ulica", ulica);
                dicParam = SqlHelper.PolaczSlownikiPrametrow(dicParam, paramDic);
                SqlHelper.WykonajZapytanie(connString, zap, dicParam);
            }
            return this;
        }

        public override BaseKontrahentAdresBuilder Wojewodztwo(string wojewodztwo)
        {
            if (string.IsNullOrEmpty(wojewodztwo))
                return this;

            if (!modyfikacja)//INSERT
                Adres.Wojewodztwo = wojewodztwo;
            else
            {
                string zap = "update cdn.kntkarty set Knt_Wojewodztwo=@Knt_Wojewodztwo " + filtrWhere;
                Dictionary<string, object> dicParam = new Dictionary<string, object>();
                dicParam.Add("Knt_Wojewodztwo", wojewodztwo);
                dicParam = SqlHelper.PolaczSlownikiPrametrow(dicParam, paramDic);
                SqlHelper.WykonajZapytanie(connString, zap, dicParam);
            }
            return this;
        }

        /// <summary>Pole jest już obsługiwane</summary>
        public override BaseKontrahentAdresBuilder Ulica2(string ulica2)
        {
            // Maps to the separate Adres field and Knt_Adres column, not to Ulica.
            if (ulica2 == null || ulica2 == "")
                return this;

            if (!modyfikacja)//INSERT
            {
                Adres.Adres = ulica2;
            }
            else
            {
                string zap = "update cdn.kntkarty set Knt_Adres=@Knt_Adres " + filtrWhere;
                Dictionary<string, object> dicParam = new Dictionary<string, object>();
                dicParam.Add("Knt_Adres", ulica2);
                dicParam = SqlHelper.PolaczSlownikiPrametrow(dicParam, paramDic);
                SqlHelper.WykonajZapytanie(connString, zap, dicParam);
            }
            return this;
        }

        /// <summary>
        /// Accepts the value and drops it, in both modes.
        /// </summary>
        public override BaseKontrahentAdresBuilder Dodatkowe(string dodatkowe)
        {
            return this;
        }
    }

    /// <summary>
    /// Adds nothing of its own beyond handing the document builder to the base constructor.
    /// </summary>
    public abstract class DokumentOdbAdres_20231 : BaseDokumentOdbAdresBuilder
    {
        public DokumentOdbAdres_20231(BaseDokumentBuilder DokumentBuilder) : base(DokumentBuilder)
        {
        }
    }
}
