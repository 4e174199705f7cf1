/*
 * Builds or edits product cards in the ERP database through two routes chosen by the Modyfikacja
 * flag. In creation mode, WykreujNowyTowar prepares empty API records, each setter fills a field
 * of Towar, and Zapisz creates the product with XLNowyTowar and then closes it with
 * XLZamknijTowar. In modification mode, ModyfikujTowar stores a WHERE filter and its parameter in
 * filtrWhere and paramDic, and each setter at once runs a parameterised SQL update against
 * ConnString. Clear runs in the finally block of Zapisz, WybierzTwr and KontrolaIstnieniaEAN, so
 * each of these ends the cycle and the builder must be started again before further use.
 */
using ApiNORBEZA.Slowniki;
using ApiBuilder.Builders;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ApiBuilder.Results;

namespace XLApiBuilder
{
    public class Towar_20231 : BaseTowarBuilder
    {
        /// <summary>
        /// Exposes the product record being built; it is null until WykreujNowyTowar runs and again
        /// after Clear.
        /// </summary>
        public override object _Towar => this.Towar;
        /// <summary>
        /// API record filled by the setters in creation mode and passed to XLNowyTowar; setters
        /// dereference it, so in creation mode WykreujNowyTowar must run before them.
        /// </summary>
        cdn_api.XLTowarInfo_20231 Towar;
        /// <summary>
        /// Passed to XLZamknijTowar in Zapisz after the product is created.
        /// </summary>
        cdn_api.XLZamkniecieTowaruInfo_20231 ZamkniecieTowaru;
        /// <summary>
        /// Holds a WHERE clause whose parameter lives in paramDic; most modification updates append
        /// it, so it must match the parameter name added by ModyfikujTowar.
        /// </summary>
        private string filtrWhere = "";
        /// <summary>
        /// Connection string used by SqlHelper, set by Polaczenie and emptied by Clear.
        /// </summary>
        public string ConnString = "";
        public bool Modyfikacja = false;
        /// <summary>
        /// This id belongs to each instance. UtworzNowyTowar skips creation when it is above zero,
        /// and Clear resets it.
        /// </summary>
        public int _TowarIdAPI;
        /// <summary>
        /// Product code, set only by ModyfikujTowar(string); WartoscCeny and the code branch of
        /// Grupa depend on it.
        /// </summary>
        public string _TowarKodAPI;

        /// <summary>
        /// Filter parameters merged into every query's own parameters; ModyfikujTowar adds to it
        /// with Add, so a second ModyfikujTowar with the same key and no Clear in between throws
        /// ArgumentException.
        /// </summary>
        private Dictionary<string, object> paramDic = new Dictionary<string, object>();

        public Towar_20231(BaseLogowanieBuilder logowanie) : base(logowanie)
        {
        }

        /// <summary>
        /// Fills ConnString from _ConnString if that is set, otherwise opens a new session, clears
        /// state and asks the API for a connection string. Any error is rethrown with the "API
        /// Polaczenie." prefix.
        /// </summary>
        private void Polaczenie()
        {
            try
            {
                if (_ConnString == null || _ConnString == "")
                {
                    // The Clear here wipes paramDic and filtrWhere, so callers must call
                    // Polaczenie before they set their filter, as ModyfikujTowar does.
                    this.UtworzNowaSesje();
                    Clear();
                    var polaczenie = new cdn_api.XLPolaczenieInfo_20231();
                    polaczenie.Wersja = APIWersja;
                    cdn_api.cdn_api.XLPolaczenie(polaczenie);
                    var connString = polaczenie.ConnectString;
                    if (connString == null || connString == "")
                        throw new Exception($" Api nie zwróciło ConnectString.");
                    try
                    {
                        // Keeps the text from "data source=" onward, found without regard to case;
                        // for example "Provider=X;Data Source=srv;..." becomes "Data
                        // Source=srv;...". If the key is absent, IndexOf gives -1, Substring
                        // throws, and the message is rethrown.
                        this.ConnString = connString.Substring(polaczenie.ConnectString.ToLower().IndexOf("data source="));
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(" ' " + ex.Message);
                    }
                }
                else this.ConnString = _ConnString;
            }
            catch (Exception ex)
            {
                throw new Exception("API Polaczenie. " + ex.Message);
            }
        }

        /// <summary>
        /// Starts a new product. Clear resets the id to 0, so the later UtworzNowyTowar
        /// really calls XLNowyTowar.
        /// </summary>
        public override BaseTowarBuilder WykreujNowyTowar()
        {
            // Clear also empties ConnString, so a creation cycle does not reuse the connection of
            // an earlier modification cycle.
            this.UtworzNowaSesje();
            Clear();
            Towar = new cdn_api.XLTowarInfo_20231();


            Towar.Wersja = this.APIWersja;

            ZamkniecieTowaru = new cdn_api.XLZamkniecieTowaruInfo_20231();
            ZamkniecieTowaru.Wersja = this.APIWersja;

            return this;
        }

        /// <summary>
        /// Creates the product only once per cycle; XLNowyTowar writes the new id into _TowarIdAPI
        /// through ref, and any nonzero return code becomes an exception with the API's error text.
        /// </summary>
        private void UtworzNowyTowar()
        {
            if (_TowarIdAPI > 0)
                return;
            int ret = cdn_api.cdn_api.XLNowyTowar(base.Sesja, ref _TowarIdAPI, this.Towar);

            if (ret != 0)
                throw new Exception($" Błąd : {ret}\r\n {APIInfo.Error(26, ret)}");
        }

        public override BaseTowarBuilder ModyfikujTowar(string kod)
        {
            // Polaczenie may call Clear, so it runs first; setting the filter afterwards keeps it
            // from being wiped.
            this.Polaczenie();
            // Later updates filter by code through @Twr_Kod; _TowarIdAPI stays 0 in this case, so
            // setters that filter on _TowarIdAPI match no row.
            this.filtrWhere = " where Twr_Kod=@Twr_Kod ";
            this.paramDic.Add("Twr_Kod", kod);
            this._TowarKodAPI = kod;
            this.Modyfikacja = true;
            return this;
        }

        public override BaseTowarBuilder ModyfikujTowar(int id)
        {
            this.Polaczenie();
            // Filtering by id sets _TowarIdAPI but leaves _TowarKodAPI empty, so WartoscCeny
            // throws on this path and Grupa takes its @Twr_GIDNumer branch.
            this.filtrWhere = " where Twr_GIDNumer=@Twr_GIDNumer ";
            this.paramDic.Add("Twr_GIDNumer", id);
            _TowarIdAPI = id;
            this.Modyfikacja = true;
            return this;
        }

        /// <summary>
        /// Looks up the id for a code and returns null for a null or empty code; the finally Clear
        /// ends any open cycle, even when the lookup fails.
        /// </summary>
        public override TowarResult WybierzTwr(string kod)
        {
            try
            {
                if (String.IsNullOrEmpty(kod))
                    return null;

                int? id = 0;
                this.Polaczenie();
                var sql = "select Twr_GIDNumer id from CDN.TwrKarty where Twr_Kod = @kod ";
                var parDic = new Dictionary<string, object>() { { "kod", kod } };
                // Merging keeps any filter parameters from ModyfikujTowar, but the Clear inside
                // Polaczenie may already have emptied them.
                parDic = SqlHelper.PolaczSlownikiPrametrow(parDic, paramDic);
                id = SqlHelper.GetData(this.ConnString, "TwrKarty", sql, parDic).Item2;

                return new TowarResult() { Twr_Id = id.Value, Twr_Kod = kod };
            }
            catch
            {
                throw;
            }
            finally
            {
                Clear();
            }
        }
        /// <summary>
        /// Reverse lookup from id to code; null and 0 both return null, and the cycle is cleared
        /// afterwards as in the code overload.
        /// </summary>
        public override TowarResult WybierzTwr(int? id)
        {
            try
            {
                if (id == null || id == 0)
                    return null;

                string kod = "";
                this.Polaczenie();
                string sql = "select Twr_Kod kod from CDN.TwrKarty where  Twr_GIDNumer = @id ";
                var parDic = new Dictionary<string, object>() { { "id", id } };
                parDic = SqlHelper.PolaczSlownikiPrametrow(parDic, paramDic);
                kod = SqlHelper.GetData(this.ConnString, "TwrKarty", sql, parDic).Item1;

                return new TowarResult() { Twr_Id = id.Value, Twr_Kod = kod };
            }
            catch
            {
                throw;
            }
            finally
            {
                Clear();
            }
        }

        public override BaseTowarBuilder EAN(string value)
        {
            if (string.IsNullOrEmpty(value))
                return this;

            // Each setter follows the same split: write the field of Towar for later creation, or
            // run an update now against the row chosen by filtrWhere.
            if (!Modyfikacja)
                this.Towar.EAN = value;
            else
            {
                string sql = "update cdn.twrkarty set Twr_Ean=@Twr_Ean " + filtrWhere;
                var parDic = new Dictionary<string, object>() { { "Twr_Ean", value } };
                parDic = SqlHelper.PolaczSlownikiPrametrow(parDic, paramDic);
                SqlHelper.WykonajZapytanie(this.ConnString, sql, parDic);
            }
            return this;
        }

        public override BaseTowarBuilder NrKatalogowy(string value)
        {
            if (string.IsNullOrEmpty(value))
                return this;
            // In creation mode the value goes to Towar.Symbol. In modification mode the row is
            // chosen by _TowarIdAPI rather than filtrWhere, so only ModyfikujTowar(int) gives a
            // nonzero id.
            if (!Modyfikacja)
                this.Towar.Symbol = value;
            else
            {
                StringBuilder sql = new StringBuilder();
                sql.AppendLine("update cdn.twrkarty set Twr_Katalog=@Twr_Katalog where Twr_GIDNumer = @TwrNumer ");
                var parDic = new Dictionary<string, object>() { { "Twr_Katalog", value }, { "TwrNumer", _TowarIdAPI } };
                parDic = SqlHelper.PolaczSlownikiPrametrow(parDic, paramDic);
                SqlHelper.WykonajZapytanie(this.ConnString, sql.ToString(), parDic);
            }
            return this;
        }

        public override BaseTowarBuilder Jm(string value)
        {
            if (string.IsNullOrEmpty(value))
                return this;

            if (!Modyfikacja)
                this.Towar.Jm = value;
            else
            {
                string sql = "update cdn.twrkarty set Twr_Jm=@Twr_Jm " + filtrWhere;
                var parDic = new Dictionary<string, object>() { { "Twr_Jm", value } };
                parDic = SqlHelper.PolaczSlownikiPrametrow(parDic, paramDic);
                SqlHelper.WykonajZapytanie(this.ConnString, sql, parDic);
            }
            return this;
        }

        public override BaseTowarBuilder Kod(string value)
        {
            if (string.IsNullOrEmpty(value))
                return this;

            if (!Modyfikacja)
                this.Towar.Kod = value;
            else
            {
                // Two statements in one batch: first the product row, then the group tree entries
                // of type 16 joined to the same product, so both copies of the code agree.
                StringBuilder sql = new StringBuilder();
                sql.AppendLine("update cdn.twrkarty set Twr_Kod=@NowyKod " + filtrWhere);
                sql.AppendLine("update g set TwG_Kod=@NowyKod");
                sql.AppendLine("from cdn.TwrGrupy g join cdn.TwrKarty on TwG_GIDTyp=16 and TwG_GIDNumer=Twr_GIDNumer");
                // filtrWhere is appended after the join, so the filter parameter is resolved
                // against TwrKarty columns in the second statement too.
                sql.AppendLine($"{filtrWhere} and TwG_GIDTyp=16");
                var parDic = new Dictionary<string, object>() { { "NowyKod", value } };
                parDic = SqlHelper.PolaczSlownikiPrametrow(parDic, paramDic);
                SqlHelper.WykonajZapytanie(this.ConnString, sql.ToString(), parDic);
            }
            return this;
        }

        public override BaseTowarBuilder Nazwa(string value)
        {
            if (string.IsNullOrEmpty(value))
                return this;

            if (!Modyfikacja)
                this.Towar.Nazwa = value;
            else
            {
                // Same two-statement pattern as Kod, here copying the name to the type 16 group
                // entries.
                StringBuilder sql = new StringBuilder();
                sql.AppendLine("update cdn.twrkarty set Twr_Nazwa=@Twr_Nazwa " + filtrWhere);
                sql.AppendLine("update g set TwG_Nazwa=@Twr_Nazwa");
                sql.AppendLine("from cdn.TwrGrupy g join cdn.TwrKarty on TwG_GIDTyp=16 and TwG_GIDNumer=Twr_GIDNumer");
                sql.AppendLine($"{filtrWhere} and TwG_GIDTyp=16");
                var parDic = new Dictionary<string, object>() { { "Twr_Nazwa", value } };
                parDic = SqlHelper.PolaczSlownikiPrametrow(parDic, paramDic);
                SqlHelper.WykonajZapytanie(this.ConnString, sql.ToString(), parDic);
            }
            return this;
        }

        public override BaseTowarBuilder NazwaDodatkowa(string value)
        {
            if (string.IsNullOrEmpty(value))
                return this;

            // Only modification mode acts; the update keys on _TowarIdAPI, so it reaches a row
            // only after ModyfikujTowar(int).
            if (Modyfikacja)
            {
                StringBuilder sql = new StringBuilder();
                sql.AppendLine("update cdn.twrkarty set Twr_Nazwa1=@Twr_Nazwa1 where Twr_GIDNumer = @TwrNumer ");
                var parDic = new Dictionary<string, object>() { { "Twr_Nazwa1", value }, { "TwrNumer", _TowarIdAPI } };
                parDic = SqlHelper.PolaczSlownikiPrametrow(parDic, paramDic);
                SqlHelper.WykonajZapytanie(this.ConnString, sql.ToString(), parDic);
            }
            return this;
        }

        public override BaseTowarBuilder Opis(string value)
        {
            if (string.IsNullOrEmpty(value))
                return this;

            if (!Modyfikacja)
                this.Towar.Opis = value;
            else
            {
                // Writes into the separate description table keyed by _TowarIdAPI; with id 0 no
                // row matches.
                string sql = "update cdn.twropisy set TwO_Opis=@TwO_Opis where TwO_TwrNumer=@TwO_TwrNumer";
                var parDic = new Dictionary<string, object>() { { "TwO_Opis", value }, { "TwO_TwrNumer", _TowarIdAPI } };
                parDic = SqlHelper.PolaczSlownikiPrametrow(parDic, paramDic);
                SqlHelper.WykonajZapytanie(this.ConnString, sql, parDic);
            }
            return this;
        }

        public override BaseTowarBuilder StawkaVat(string stawkaVat)
        {
            if (string.IsNullOrEmpty(stawkaVat))
                return this;

            if (!Modyfikacja)
            {
                // Expects "group rate" separated by a space; for example "A 23,00" gives group "A"
                // and rate "23.00" for both the sales and purchase fields. A value with no space
                // throws IndexOutOfRangeException on sv[1].
                var sv = stawkaVat.Split(' ');
                this.Towar.GrupaPod = sv[0];
                this.Towar.StawkaPod = sv[1].Replace(",", ".");
                this.Towar.GrupaPodSpr = sv[0];
                this.Towar.StawkaPodSpr = sv[1].Replace(",", ".");
            }
            return this;
        }

        public override BaseTowarBuilder StawkaVatZak(string stawkaVatZak)
        {
            if (string.IsNullOrEmpty(stawkaVatZak))
                return this;

            if (!Modyfikacja)
            {
                // Same "group rate" parsing as StawkaVat, but only GrupaPod and StawkaPod are set.
                var sv = stawkaVatZak.Split(' ');
                this.Towar.GrupaPod = sv[0];
                this.Towar.StawkaPod = sv[1].Replace(",", ".");
            }
            return this;
        }

        /// <summary>
        /// Acts only in modification mode and writes the same rate and flag to both the sales and
        /// purchase columns; flagaVat must then be non-null, or .Value throws
        /// InvalidOperationException.
        /// </summary>
        public override BaseTowarBuilder StawkaVat(decimal? stawkaVat, bool ustawStawkeZakupu = true, bool modyfikacja = false, int? flagaVat = null)
        {
            if (stawkaVat == null)
                return this;

            if (Modyfikacja)
            {
                string sql = @"update cdn.twrkarty set Twr_StawkaPodSpr=@Twr_StawkaPodSpr,Twr_FlagaVatSpr=@Twr_FlagaVatSpr,Twr_StawkaPod=@Twr_StawkaPod,Twr_FlagaVat=@Twr_FlagaVat " + filtrWhere;
                var parDic = new Dictionary<string, object>() { { "Twr_StawkaPodSpr", stawkaVat }, { "Twr_FlagaVatSpr", flagaVat.Value }, { "Twr_StawkaPod", stawkaVat }, { "Twr_FlagaVat", flagaVat.Value } };
                parDic = SqlHelper.PolaczSlownikiPrametrow(parDic, paramDic);
                SqlHelper.WykonajZapytanie(this.ConnString, sql, parDic);
            }
            return this;
        }

        public override BaseTowarBuilder Typ(TwrTyp typ)
        {
            // Casts the enum to its integer value and delegates to the int overload.
            Typ((int)typ);
            return this;
        }

        public override BaseTowarBuilder Typ(int value)
        {
            if (!Modyfikacja)
                this.Towar.Typ = value;
            else
            {
                string sql = "update cdn.twrkarty set Twr_Typ=@Twr_Typ " + filtrWhere;
                var parDic = new Dictionary<string, object>() { { "Twr_Typ", value }};
                parDic = SqlHelper.PolaczSlownikiPrametrow(parDic, paramDic);
                SqlHelper.WykonajZapytanie(this.ConnString, sql, parDic);
            }
            return this;
        }

        public override BaseTowarBuilder Producent(int? id)
        {
            if (id == null)
                return this;

            if (Modyfikacja)
            {
                string sql = "update cdn.twrkarty set Twr_PrdNumer=@Twr_PrdNumer,Twr_PrdFirma=@Twr_PrdFirma,Twr_PrdTyp=@Twr_PrdTyp " + filtrWhere;
                // A positive id sets PrdTyp to 32 and PrdFirma to 1; an id of 0 writes 0 to all
                // three columns.
                var parDic = new Dictionary<string, object>() { { "Twr_PrdNumer", id.Value }, { "Twr_PrdTyp", id.Value > 0 ? 32 : 0 }, { "Twr_PrdFirma", id.Value > 0 ? 1 : 0 } };
                parDic = SqlHelper.PolaczSlownikiPrametrow(parDic, paramDic);
                SqlHelper.WykonajZapytanie(this.ConnString, sql, parDic);
            }
            return this;
        }

        /// <summary>
        /// In modification mode, moves the product's type 16 group entry from its first found
        /// parent group to the given group.
        /// </summary>
        public override BaseTowarBuilder Grupa(int? id)
        {
            if (id == null)
                return this;

            if (!Modyfikacja)
                this.Towar.TwGNumer = id.Value;
            else
            {
                 // Subquery that finds the product id through the code filter, used when the cycle
                 // started from a code.
                 var twrNumerZapytanie = $"(select top 1 Twr_GIDNumer from cdn.TwrKarty " + filtrWhere + ")"; 
                var sql = "";
                // With no code, the query uses @Twr_GIDNumer from paramDic, which only
                // ModyfikujTowar(int) adds.
                if (string.IsNullOrEmpty(this._TowarKodAPI))
                    sql = $"update cdn.TwrGrupy set TwG_GrONumer=@TwG_GrONumer where TwG_GIDNumer=@Twr_GIDNumer and TwG_GrONumer=(select top 1 TwG_GrONumer from cdn.TwrGrupy where TwG_GIDTyp=16 AND TwG_GIDNumer=@Twr_GIDNumer)";
                else
                 sql = $"update cdn.TwrGrupy set TwG_GrONumer=@TwG_GrONumer where TwG_GIDNumer=(" + twrNumerZapytanie + ") and TwG_GrONumer=(select top 1 TwG_GrONumer from cdn.TwrGrupy where TwG_GIDTyp=16 AND TwG_GIDNumer=(" + twrNumerZapytanie + "))";
                var parDic = new Dictionary<string, object>() { { "TwG_GrONumer", id.Value } };
                parDic = SqlHelper.PolaczSlownikiPrametrow(parDic, paramDic);
                SqlHelper.WykonajZapytanie(this.ConnString, sql, parDic);
            }
            return this;
        }

        public override BaseTowarBuilder CenaDomyslna(int? cenaNumer)
        {
            if (cenaNumer == null)
                return this;

            if (!Modyfikacja)
                this.Towar.CenaSpr = cenaNumer.Value;
            else
            {
                string sql = "update cdn.twrkarty set Twr_CenaSpr=@Twr_CenaSpr " + filtrWhere;
                var parDic = new Dictionary<string, object>() { { "Twr_CenaSpr", cenaNumer.Value } };
                parDic = SqlHelper.PolaczSlownikiPrametrow(parDic, paramDic);
                SqlHelper.WykonajZapytanie(this.ConnString, sql, parDic);
            }
            return this;
        }

        /// <summary>
        /// Changes a price through the API by product code, so it needs _TowarKodAPI from
        /// ModyfikujTowar(string), otherwise it throws.
        /// </summary>
        public override BaseTowarBuilder WartoscCeny(int cenaNumer, decimal wartosc)
        {
            cdn_api.XLCenaInfo_20231 STOKCeny = new cdn_api.XLCenaInfo_20231();
            if (!string.IsNullOrEmpty(_TowarKodAPI))
                STOKCeny.Kod = _TowarKodAPI;
            else 
            {
                throw new Exception("Proszę przekazać kod towaru.");
            }
            STOKCeny.Numer = cenaNumer;
            // decimal.ToString follows the current culture, so a comma decimal separator is turned
            // into a dot; for example 12,50 becomes "12.50".
            STOKCeny.Wartosc = wartosc.ToString().Replace(",", ".");
            STOKCeny.Wersja = this.APIWersja;
            cdn_api.cdn_api.XLZmienCene(STOKCeny);
            return this;
        }

        public override TowarResult Zapisz()
        {
            try
            {
                // In creation mode the product is created if needed and then closed; a nonzero
                // close code becomes an exception with the API's error text.
                if (!Modyfikacja)
                {
                    UtworzNowyTowar();
                    int ret = cdn_api.cdn_api.XLZamknijTowar(_TowarIdAPI, ZamkniecieTowaru);

                    if (ret != 0)
                    {
                        throw new Exception($" Błąd zamknięcia: {ret}\r\n {APIInfo.Error(28, ret)}");
                    }


                    // The result is read from the Towar record that was passed to the API calls.
                    return new TowarResult() { Twr_Id = this.Towar.GIDNumer, Twr_Kod = this.Towar.Kod };
                }
                else return new TowarResult() { Twr_Id = _TowarIdAPI, Twr_Kod = this._TowarKodAPI };
            }
            catch 
            {
                throw;
            }
            finally
            {
                Clear();
            }
        }

        /// <summary>
        /// Resets all per-product state, including the id and the connection string,
        /// so the next call reconnects.
        /// </summary>
        private void Clear()
        {
            Towar = null;
            ZamkniecieTowaru = null;
            _TowarIdAPI = 0;
            _TowarKodAPI = "";
            filtrWhere = "";
            ConnString = "";
            Modyfikacja = false;
            paramDic = new Dictionary<string, object>();
        }

        /// <summary>
        /// Returns true when some product with a different code already has this EAN; a null code
        /// becomes "", so then any product holding the EAN counts. Clears state afterwards.
        /// </summary>
        public override bool KontrolaIstnieniaEAN(string EAN, string kod)
        {
            try
            {
                if (kod == null)
                    kod = "";
                int? id = 0;
                this.Polaczenie();
                var sql = "select Twr_GIDNumer id from CDN.TwrKarty where Twr_Kod <> @kod and Twr_Ean = @EAN";
                var parDic = new Dictionary<string, object>() { { "kod", kod },{ "EAN", EAN } };
                parDic = SqlHelper.PolaczSlownikiPrametrow(parDic, paramDic);
                id = SqlHelper.GetData(this.ConnString, "TwrKarty", sql, parDic).Item2;
                if (id.HasValue && id > 0)
                {
                    return true;
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                Clear();
            }
            return false;
        }

        public override BaseTowarBuilder Nieaktywny(bool? nieaktywny) 
        {
            return this;
        }

        public override BaseTowarBuilder Producent(string kod, bool ustawWartoscPusta = false)
        {
            return this;
        }
    }
}
