/*
 * Builds a customer record through the cdn_api functions in one of two modes. In creation mode,
 * started by WykreujNowegoKontrahenta, the setters only fill an XLKontrahentInfo_20231 object.
 * Zapisz then inserts it with XLNowyKontrahent and closes it with XLZamknijKontrahenta. In
 * modification mode, started by ModyfikujKontrahenta, the setters at once run an UPDATE on
 * cdn.kntkarty (for Opis, an update-or-insert), limited by a stored WHERE filter and its
 * parameters. WybierzKnt finds a customer's id from its acronym, or the acronym from its id, with
 * a select. Each entry point opens a new session and calls Clear first, and Zapisz and WybierzKnt
 * call Clear again in finally, so state lasts for one build only.
 */
using ApiBuilder.Builders;
using ApiBuilder.Results;
using cdn_api;
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using static cdn_api.cdn_api;

namespace XLApiBuilder
{
    /// <summary>
    /// A single instance holds the state of one build at a time in its fields, so calls from two
    /// builds must not interleave on the same instance.
    /// </summary>
    public class Kontrahent_20231 : BaseKontrahentBuilder
    {
        /// <summary>
        /// Record filled in creation mode. It is null after Clear and in modification mode, yet the
        /// creation-mode setters dereference it, so WykreujNowegoKontrahenta must run before them.
        /// </summary>
        XLKontrahentInfo_20231 Kontrahent;
        /// <summary>
        /// Closing structure passed to XLZamknijKontrahenta in Zapisz; only its Wersja is set here.
        /// </summary>
        XLZamkniecieKontrahentaInfo_20231 ZamkniecieKontrahenta;
        /// <summary>
        /// This field belongs to each instance. Clear resets it, and
        /// zapiszNowegoKontrahenta skips creation whenever it is above zero.
        /// </summary>
        public int _KontrahentIdAPI = 0;
        /// <summary>
        /// Acronym given to ModyfikujKontrahenta(string), which Zapisz returns in modification
        /// mode; it stays empty when the customer was chosen by id.
        /// </summary>
        public string _KontrahentKodAPI;
        /// <summary>
        /// Both properties return the same object once DodajAdresKontrahenta has run, because Adres
        /// is set to Kontrahent there.
        /// </summary>
        public override object _Kontrahent { get { return Kontrahent; } }
        public override object _Adres { get { return Adres; } }
        XLKontrahentInfo_20231 Adres;

        //Modyfikacja
        string filtrWhere = "";
        /// <summary>
        /// Connection string for the direct SQL calls, filled by Polaczenie and emptied by Clear.
        /// filtrWhere holds the WHERE clause appended to each query and names either Knt_Akronim or
        /// Knt_GIDNumer.
        /// </summary>
        public string ConnString = "";
        /// <summary>
        /// Switches the setters from filling Kontrahent to writing the database; it is set true
        /// only at the end of ModyfikujKontrahenta.
        /// </summary>
        public bool Modyfikacja = false;
        /// <summary>
        /// Parameters that filtrWhere refers to, merged into each query's own parameters; it holds
        /// one entry after ModyfikujKontrahenta and none after Clear.
        /// </summary>
        Dictionary<string, object> paramDic = new Dictionary<string, object>();

        public Kontrahent_20231(BaseLogowanieBuilder logowanie) : base(logowanie)
        {
        }

        #region API

        /// <summary>
        /// Starts creation mode. Clear runs after the new session so that fields from an earlier
        /// build are reset before the record is made, including a leftover id that would make
        /// zapiszNowegoKontrahenta skip the insert.
        /// </summary>
        public override BaseKontrahentBuilder WykreujNowegoKontrahenta()
        {
            UtworzNowaSesje();
            Clear();
            Kontrahent = new XLKontrahentInfo_20231();
            Kontrahent.Wersja = APIWersja;
            Kontrahent.Tryb = 2;

            // Created now because Zapisz passes it to XLZamknijKontrahenta right after the insert.
            ZamkniecieKontrahenta = new XLZamkniecieKontrahentaInfo_20231();
            ZamkniecieKontrahenta.Wersja = APIWersja;

            return this;
        }

        /// <summary>
        /// Hands address editing to a KontrahentAdres_20231 built on this builder. Adres is the
        /// same object as Kontrahent, so address values land on the customer record. The country
        /// prefix is derived from the Kraj present at this call, so Kraj has to be set before it.
        /// In modification mode the filter, connection string and parameters are passed on to the
        /// address builder.
        /// </summary>
        public override BaseKontrahentAdresBuilder DodajAdresKontrahenta()
        {
            Adres = Kontrahent;
            KontrahentAdres_20231 ka = new KontrahentAdres_20231(this);
            Adres_KrajPrefiks();
            if (Modyfikacja)
                ka.DaneDoModyfikacji(filtrWhere, ConnString, true, paramDic);
            return ka;
        }
        /// <summary>
        /// Derives the NIP country prefix from Kraj: "Polska" or "pl" in any letter case gives
        /// prefix PL through NipKraj, so Kraj "polska" yields NipPrefiks "PL" with Kraj unchanged.
        /// When Kraj is empty and the prefix is already PL, Kraj becomes "PL". In modification mode
        /// Adres is null, so nothing happens.
        /// </summary>
        private void Adres_KrajPrefiks()
        {
            if (Adres != null && Adres.Kraj != null)
            {
                if (Adres.Kraj.ToUpper() == "POLSKA") NipKraj("PL");
                if (Adres.Kraj.ToUpper() == "PL") NipKraj("PL");
                if (Kontrahent != null)
                    if (Adres.Kraj == "" && Kontrahent.NipPrefiks == "PL")
                        Adres.Kraj = "PL";
            }
        }
        /// <summary>
        /// Null or empty input changes nothing in either mode. In modification mode the new value
        /// is bound as NowyAkronim rather than Knt_Akronim, because the filter from
        /// ModyfikujKontrahenta(string) already uses the Knt_Akronim parameter for the old acronym.
        /// </summary>
        public override BaseKontrahentBuilder Akronim(string akronim)
        {
            if (akronim == null || akronim == "") return this;

            if (!Modyfikacja)
                Kontrahent.Akronim = akronim;
            else
            {
                var cmd = "update cdn.kntkarty set Knt_Akronim=@NowyAkronim " + filtrWhere;
                var param = new Dictionary<string, object>();
                param.Add("NowyAkronim", akronim);
                param = SqlHelper.PolaczSlownikiPrametrow(param, this.paramDic);

                SqlHelper.WykonajZapytanie(ConnString, cmd, param);
            }

            return this;
        }

        /// <summary>
        /// Same pattern as the other text setters: skip on null or empty, set the field while
        /// creating, or run one UPDATE of Knt_EMail for the rows matched by filtrWhere while
        /// modifying.
        /// </summary>
        public override BaseKontrahentBuilder Email(string email)
        {
            if (String.IsNullOrEmpty(email)) return this;

            if (!Modyfikacja)
                Kontrahent.EMail = email;
            else
            {
                var cmd = "update cdn.kntkarty set Knt_EMail=@Knt_EMail " + filtrWhere;
                var param = new Dictionary<string, object>();
                param.Add("Knt_EMail", email);
                param = SqlHelper.PolaczSlownikiPrametrow(param, this.paramDic);

                SqlHelper.WykonajZapytanie(ConnString, cmd, param);
            }

            return this;
        }

        public override BaseKontrahentBuilder Nazwa1(string nazwa)
        {
            if (nazwa == null || nazwa == "") return this;

            if (!Modyfikacja)
                Kontrahent.Nazwa1 = nazwa;
            else
        
            {
                var cmd = "update cdn.kntkarty set Knt_Nazwa1=@Knt_Nazwa1 " + filtrWhere;
                var param = new Dictionary<string, object>();
                param.Add("Knt_Nazwa1", nazwa);
                param = SqlHelper.PolaczSlownikiPrametrow(param, this.paramDic);

                SqlHelper.WykonajZapytanie(ConnString, cmd, param);
            }

            return this;
        }

        /// <summary>
        /// Unlike Nazwa1 and Nazwa3, only null is skipped, so an empty string is written and clears
        /// the second name line.
        /// </summary>
        public override BaseKontrahentBuilder Nazwa2(string nazwa)
        {
            if (nazwa == null) return this;

            if (!Modyfikacja)
                Kontrahent.Nazwa2 = nazwa;
            else
            {
                var cmd = "update cdn.kntkarty set Knt_Nazwa2=@Knt_Nazwa2 " + filtrWhere;
                var param = new Dictionary<string, object>();
                param.Add("Knt_Nazwa2", nazwa);
                param = SqlHelper.PolaczSlownikiPrametrow(param, this.paramDic);

                SqlHelper.WykonajZapytanie(ConnString, cmd, param);
            }

            return this;
        }

        public override BaseKontrahentBuilder Nazwa3(string nazwa)
        {
            if (nazwa == null || nazwa == "") return this;

            if (!Modyfikacja)
                Kontrahent.Nazwa3 = nazwa;
            else
            {
                var cmd = "update cdn.kntkarty set Knt_Nazwa3=@Knt_Nazwa3 " + filtrWhere;
                var param = new Dictionary<string, object>();
                param.Add("Knt_Nazwa3", nazwa);
                param = SqlHelper.PolaczSlownikiPrametrow(param, this.paramDic);

                SqlHelper.WykonajZapytanie(ConnString, cmd, param);
            }

            return this;
        }

        /// <summary>
        /// While creating, only NipE is set. While modifying, the one parameter is written to both
        /// Knt_NipE and Knt_Nip.
        /// </summary>
        public override BaseKontrahentBuilder Nip(string nip)
        {
            if (nip == null || nip == "") return this;

            if (!Modyfikacja)
                Kontrahent.NipE = nip;
            else
            {
                var cmd = "update cdn.kntkarty set Knt_NipE=@Knt_NipE,Knt_Nip=@Knt_NipE " + filtrWhere;
                
                var param = new Dictionary<string, object>();
                param.Add("Knt_NipE", nip);
                param = SqlHelper.PolaczSlownikiPrametrow(param, this.paramDic);

                SqlHelper.WykonajZapytanie(ConnString, cmd, param);
            }

            return this;
        }

        /// <summary>
        /// Throws on input longer than two characters and stores the prefix upper-cased in both
        /// modes, so "pl" becomes "PL". Adres_KrajPrefiks also calls it.
        /// </summary>
        public override BaseKontrahentBuilder NipKraj(string nipKraj)
        {
            if (nipKraj == null || nipKraj == "") return this;
            if (nipKraj.Length > 2) throw new Exception("Wymagany kraj dwuznakowy.");

            if (!Modyfikacja)
                Kontrahent.NipPrefiks = nipKraj.ToUpper();
            else
            {
                var cmd = "update cdn.kntkarty set Knt_NipPrefiks=@Knt_NipPrefiks " + filtrWhere;
                var param = new Dictionary<string, object>();
                param.Add("Knt_NipPrefiks", nipKraj.ToUpper());
                param = SqlHelper.PolaczSlownikiPrametrow(param, this.paramDic);

                SqlHelper.WykonajZapytanie(ConnString, cmd, param);
            }
            return this;
        }

        public override BaseKontrahentBuilder Telefon(string telefon)
        {
            if (telefon == null || telefon == "") return this;

            if (!Modyfikacja)
                Kontrahent.Telefon1 = telefon;
            else
            {
                var cmd = "update cdn.kntkarty set Knt_Telefon1=@Knt_Telefon1 " + filtrWhere;
                var param = new Dictionary<string, object>();
                param.Add("Knt_Telefon1", telefon);
                param = SqlHelper.PolaczSlownikiPrametrow(param, this.paramDic);

                SqlHelper.WykonajZapytanie(ConnString, cmd, param);
            }

            return this;
        }

        /// <summary>
        /// Null means no change; while modifying, the value goes through
        /// UruchomienieZapytaniaModyfikacji.
        /// </summary>
        public override BaseKontrahentBuilder Status(int? status)
        {
            if (!status.HasValue) return this;

            if (!Modyfikacja)
                Kontrahent.Status = status.Value;
            else
                UruchomienieZapytaniaModyfikacji("Knt_Status", status.Value);
            return this;
        }

        /// <summary>
        /// Maps the flag to the integer column value: true gives 1, false gives 0, and null changes
        /// nothing.
        /// </summary>
        public override BaseKontrahentBuilder PodatnikVat(bool? vatCzynny)
        {
            if (!vatCzynny.HasValue) return this;

            int platnikVat = vatCzynny.Value ? 1 : 0;
            if (!Modyfikacja)
                Kontrahent.PlatnikVat = platnikVat;
            else
                UruchomienieZapytaniaModyfikacji("Knt_PlatnikVat", platnikVat);
            return this;
        }

        /// <summary>
        /// Only null is skipped, so zero is written here, unlike in FormaPlatnosci and
        /// CenaDomyslna.
        /// </summary>
        public override BaseKontrahentBuilder Export(int? export)
        {
            if (!export.HasValue) return this;

            if (!Modyfikacja)
                Kontrahent.ExpoKraj = export.Value;
            else
            {
                var cmd = "update cdn.kntkarty set Knt_ExpoKraj=@Knt_ExpoKraj " + filtrWhere;
                var param = new Dictionary<string, object>();
                param.Add("Knt_ExpoKraj", export);
                param = SqlHelper.PolaczSlownikiPrametrow(param, this.paramDic);

                SqlHelper.WykonajZapytanie(ConnString, cmd, param);
            }

            return this;
        }

        /// <summary>
        /// The flag becomes 1 or 0. The API record takes it as the text "1" or "0", while the
        /// UPDATE binds the integer.
        /// </summary>
        public override BaseKontrahentBuilder WSTO(bool? prm)
        {
            if (!prm.HasValue) return this;

            int value = prm.Value ? 1 : 0;
            if (!Modyfikacja)
                Kontrahent.WSTO = value.ToString();
            else
            {
                var cmd = "update cdn.kntkarty set Knt_WSTO=@Knt_WSTO " + filtrWhere;
                var param = new Dictionary<string, object>();
                param.Add("Knt_WSTO", value);
                param = SqlHelper.PolaczSlownikiPrametrow(param, this.paramDic);

                SqlHelper.WykonajZapytanie(ConnString, cmd, param);
            }

            return this;
        }

        /// <summary>
        /// Both null and zero count as no value, so a payment form of 0 can never be set through
        /// this method.
        /// </summary>
        public override BaseKontrahentBuilder FormaPlatnosci(int? id)
        {
            if (!id.HasValue || id.Value == 0) return this;

            if (!Modyfikacja)
                Kontrahent.FormaPl = id.Value;
            else
            {
                var cmd = "update cdn.kntkarty set Knt_FormaPl=@Knt_FormaPl " + filtrWhere;
                var param = new Dictionary<string, object>();
                param.Add("Knt_FormaPl", id.Value);
                param = SqlHelper.PolaczSlownikiPrametrow(param, this.paramDic);

                SqlHelper.WykonajZapytanie(ConnString, cmd, param);
            }

            return this;
        }

        /// <summary>
        /// Only null is skipped, so an empty string clears the description.
        /// </summary>
        public override BaseKontrahentBuilder Opis(string opis)
        {
            if (opis == null) return this;

            if (!Modyfikacja)
                Kontrahent.Opis = opis;
            else
            {
                // Updates the description row joined to the matched customer when one exists.
                // Otherwise it inserts one built from the customer's GID columns, with KnO_KntLp 1
                // and KnO_Typ 0. filtrWhere is pasted in three times, each reusing the same filter
                // parameter.
                var cmd = @"if exists(select 1 from cdn.KntOpisy join cdn.KntKarty on KnO_KntNumer=Knt_GIDNumer " + filtrWhere + @")
                    begin
                    update o set KnO_Opis = @KnO_Opis from cdn.KntOpisy o join cdn.KntKarty on KnO_KntNumer = Knt_GIDNumer " + filtrWhere + @"
                    end
                    else
                    begin
                    INSERT INTO cdn.KntOpisy(KnO_KntTyp, KnO_KntFirma, KnO_KntNumer, KnO_KntLp, KnO_Typ, KnO_Opis)
                    SELECT Knt_GIDTyp, Knt_GIDFirma, Knt_GIDNumer, 1,0,@KnO_Opis
                    FROM cdn.KntKarty
                    " + filtrWhere + @"
                    end";

                var param = new Dictionary<string, object>();
                param.Add("KnO_Opis", opis);
                param = SqlHelper.PolaczSlownikiPrametrow(param, this.paramDic);

                SqlHelper.WykonajZapytanie(ConnString, cmd, param);
            }

            return this;
        }

        /// <summary>
        /// Zero and null are skipped. The API record takes the discount as text with a dot as the
        /// decimal separator, so under a comma culture "12,5" from ToString becomes "12.5". The
        /// UPDATE binds the decimal directly.
        /// </summary>
        public override BaseKontrahentBuilder Rabat(decimal? rabat)
        {
            if (!rabat.HasValue || rabat.Value == 0) return this;

            if (!Modyfikacja)
                Kontrahent.Rabat = rabat.ToString().Replace(",", ".");
            else
            {
                var cmd = "update cdn.kntkarty set Knt_Rabat=@Knt_Rabat " + filtrWhere;
                var param = new Dictionary<string, object>();
                param.Add("Knt_Rabat", rabat);
                param = SqlHelper.PolaczSlownikiPrametrow(param, this.paramDic);

                SqlHelper.WykonajZapytanie(ConnString, cmd, param);
            }

            return this;
        }

        /// <summary>
        /// Price number 0 and null are skipped, as in FormaPlatnosci.
        /// </summary>
        public override BaseKontrahentBuilder CenaDomyslna(int? cenaNumer)
        {
            if (!cenaNumer.HasValue || cenaNumer.Value == 0) return this;

            if (!Modyfikacja)
                Kontrahent.Cena = cenaNumer.Value;
            else
            {
                var cmd = "update cdn.kntkarty set Knt_Cena=@Knt_Cena " + filtrWhere;
                var param = new Dictionary<string, object>();
                param.Add("Knt_Cena", cenaNumer);
                param = SqlHelper.PolaczSlownikiPrametrow(param, this.paramDic);

                SqlHelper.WykonajZapytanie(ConnString, cmd, param);
            }

            return this;
        }

        private void UruchomienieZapytaniaModyfikacji(string parametr, object value)
        {
            var cmd1 = "update cdn.kntkarty set " + parametr + "=@" + parametr + " " + filtrWhere;
            var param = new Dictionary<string, object>();
            param.Add(parametr, value);
            param = SqlHelper.PolaczSlownikiPrametrow(param, this.paramDic);
            SqlHelper.WykonajZapytanie(ConnString, cmd1, param);
        }

        /// <summary>
        /// Removes hyphens and spaces before storing in either mode, so "00-950" and "00 950" both
        /// become "00950".
        /// </summary>
        public override BaseKontrahentBuilder KodPocztowy(string value)
        {
            if (value == null || value == "") return this;

            value = value.Replace("-", "");
            value = value.Replace(" ", "");
            if (!Modyfikacja)
                Kontrahent.KodP = value;
            else
                UruchomienieZapytaniaModyfikacji("Knt_KodP", value);
            return this;
        }

        public override BaseKontrahentBuilder Kraj(string value)
        {
            if (value == null || value == "") return this;
            if (!Modyfikacja)
                Kontrahent.Kraj = value;
            else
                UruchomienieZapytaniaModyfikacji("Knt_Kraj", value);
            return this;
        }

        public override BaseKontrahentBuilder Miasto(string value)
        {
            if (value == null || value == "") return this;
            if (!Modyfikacja)
                Kontrahent.Miasto = value;
            else
                UruchomienieZapytaniaModyfikacji("Knt_Miasto", value);

            return this;
        }

        public override BaseKontrahentBuilder Ulica(string value)
        {
            if (value == null || value == "") return this;
            if (!Modyfikacja)
            {
                Kontrahent.Ulica = value;
            }
            else
                UruchomienieZapytaniaModyfikacji("Knt_Ulica", value);
            return this;
        }

        /// <summary>
        /// While creating, appends "/" and the number to Ulica unless Ulica already ends with that
        /// suffix, so repeating a call adds nothing. For example, "Polna" with "5" gives "Polna/5",
        /// and with no street yet the result is "/5". While modifying, the SQL appends the suffix
        /// on every call without that check.
        /// </summary>
        public override BaseKontrahentBuilder NumerDomu(string value)
        {
            if (value == null || value == "") return this;
            if (!Modyfikacja)
            {
                if ((Kontrahent.Ulica == null || Kontrahent.Ulica == "") || !Kontrahent.Ulica.EndsWith("/" + value))
                    Kontrahent.Ulica = Kontrahent.Ulica + "/" + value;
            }
            else
            {
                var cmd = "update cdn.kntkarty set Knt_Ulica=Knt_Ulica+'/'+@NrDomu " + filtrWhere;
                var param = new Dictionary<string, object>();
                param.Add("NrDomu", value);
                param = SqlHelper.PolaczSlownikiPrametrow(param, this.paramDic);

                SqlHelper.WykonajZapytanie(ConnString, cmd, param);
            }
            return this;
        }

        /// <summary>
        /// Uses the same appending rule as NumerDomu, so after it the two stack: "Polna/5" with "2"
        /// gives "Polna/5/2". The check only compares the end of Ulica, so a flat number equal to
        /// the house number ("Polna/5" with "5") is not added.
        /// </summary>
        public override BaseKontrahentBuilder NumerLokalu(string value)
        {
            if (value == null || value == "") return this;
            if (!Modyfikacja)
            {
                if ((Kontrahent.Ulica == null || Kontrahent.Ulica == "") || !Kontrahent.Ulica.EndsWith("/" + value))
                    Kontrahent.Ulica = Kontrahent.Ulica + "/" + value;
            }
            else
            {
                var cmd = "update cdn.kntkarty set Knt_Ulica=Knt_Ulica+'/'+@NrLokalu " + filtrWhere;
                var param = new Dictionary<string, object>();
                param.Add("NrLokalu", value);
                param = SqlHelper.PolaczSlownikiPrametrow(param, this.paramDic);
                SqlHelper.WykonajZapytanie(ConnString, cmd, param);
            }
            return this;
        }

        public override BaseKontrahentBuilder Wojewodztwo(string value)
        {
            if (value == null || value == "") return this;
            if (!Modyfikacja)
            {
                Kontrahent.Wojewodztwo = value;
            }
            else UruchomienieZapytaniaModyfikacji("Knt_Wojewodztwo", value);
            return this;
        }

        /// <summary>
        /// The second street line maps to the Adres field and the Knt_Adres column.
        /// </summary>
        public override BaseKontrahentBuilder Ulica2(string ulica2)
        {
            if (ulica2 == null || ulica2 == "") return this;
            if (!Modyfikacja)
            {
                Kontrahent.Adres = ulica2;
            }
            else
                UruchomienieZapytaniaModyfikacji("Knt_Adres", ulica2);
            return this;
        }
        #endregion


        #region Modyfikacja
        /// <summary>
        /// Sets ConnString for the direct SQL calls. A non-empty base connection string is used as
        /// it is. Otherwise the string reported by XLPolaczenie is cut to start at "data source=",
        /// found without regard to case; if that text is absent, IndexOf gives -1 and Substring
        /// throws. Each failure is rethrown as a plain Exception with the "API Polaczenie." prefix
        /// and the original message.
        /// </summary>
        private void Polaczenie()
        {
            try
            {
                if (base._ConnString == null || base._ConnString == "")
                {
                    XLPolaczenieInfo_20231 infop = new XLPolaczenieInfo_20231();
                    infop.Wersja = APIWersja;
                    cdn_api.cdn_api.XLPolaczenie(infop);
                    var ret = infop.ConnectString;
                    if (ret == null || ret == "")
                        throw new Exception(" Api nie zwróciło ConnectString.");

                    try
                    {
                        ConnString = (ret.Substring(infop.ConnectString.ToLower().IndexOf("data source=")));
                    }
                    catch (Exception e)
                    {
                        throw new Exception(" ' " + e.Message);
                    }
                }
                else
                {
                    ConnString = base._ConnString;
                }

            }
            catch (Exception ex)
            {
                throw new Exception("API Polaczenie. " + ex.Message);
            }

        }
        /// <summary>
        /// Starts modification mode for the customer with this acronym and throws
        /// NotImplementedException when it is null or empty. Clear must run before Polaczenie,
        /// since Clear empties ConnString. It must also run before the parameter is added, since
        /// adding the same key twice would throw. The acronym's existence is not checked here.
        /// </summary>
        public override BaseKontrahentBuilder ModyfikujKontrahenta(string kod)
        {
            if (kod == null || kod == "") throw new NotImplementedException();

            UtworzNowaSesje();
            Clear();
            Polaczenie();

            filtrWhere = "where Knt_Akronim=@Knt_Akronim";
            paramDic.Add("Knt_Akronim", kod);
            _KontrahentKodAPI = kod;

            Modyfikacja = true;

            return this;
        }

        /// <summary>
        /// Same as the string overload but filters by Knt_GIDNumer, and null or 0 throws. Only
        /// _KontrahentIdAPI is set for Zapisz to return, so _KontrahentKodAPI stays empty.
        /// </summary>
        public override BaseKontrahentBuilder ModyfikujKontrahenta(int? id)
        {
            if (!id.HasValue || id == 0) throw new NotImplementedException();

            UtworzNowaSesje();
            Clear();
            Polaczenie();

            filtrWhere = "where Knt_GIDNumer=@Knt_GIDNumer";
            paramDic.Add("Knt_GIDNumer", id);
            _KontrahentIdAPI = id.Value;

            Modyfikacja = true;

            return this;
        }
        #endregion


        /// <summary>
        /// Resets every per-build field, including paramDic and the mode flag, so the builder is
        /// back in creation mode with no record. A record has to be created again before any
        /// creation-mode setter is used.
        /// </summary>
        private void Clear()
        {
            Kontrahent = null;
            ZamkniecieKontrahenta = null;
            _KontrahentIdAPI = 0;
            _KontrahentKodAPI = "";

            paramDic.Clear();
            filtrWhere = "";
            ConnString = "";
            Modyfikacja = false;
            Adres = null;
        }
        /// <summary>
        /// Inserts the record through XLNowyKontrahent, which receives the id field by reference. A
        /// non-zero return code becomes an exception carrying the code and the text APIInfo.Error
        /// gives for it.
        /// </summary>
        private void zapiszNowegoKontrahenta()
        {
            // A positive id means a customer was already created or chosen, so the API insert is
            // skipped. The field belongs to this instance, so only its own value is checked.
            if (_KontrahentIdAPI > 0)
                return;

            int res = cdn_api.cdn_api.XLNowyKontrahent(Sesja, ref _KontrahentIdAPI, Kontrahent);
            if (res != 0) throw new Exception(String.Format(" Błąd : {0}" + Environment.NewLine + " {1}", res, APIInfo.Error(12, res)));
        }
        /// <summary>
        /// In creation mode it inserts, then closes the record, and a failing close throws with its
        /// own code; the result is read from Kontrahent.GIDNumer and Akronim. In modification mode
        /// nothing more is written, since the setters already ran their queries. It then returns
        /// the stored id or acronym, with the other being 0 or empty. The finally block clears all
        /// state on success and failure alike, so a failed save cannot be retried with the same
        /// data.
        /// </summary>
        public override KontrahentResult Zapisz()
        {
            try
            {
                if (!Modyfikacja)
                {

                    zapiszNowegoKontrahenta();
                    // _KontrahentIdAPI now holds the id set by the insert, or the one already
                    // present when the insert was skipped.
                    var ret = cdn_api.cdn_api.XLZamknijKontrahenta(_KontrahentIdAPI, ZamkniecieKontrahenta);
                    if (ret != 0) throw new Exception(String.Format(" Błąd zamknięcia: {0}" + Environment.NewLine + " {1}", ret, APIInfo.Error(13, ret)));
                    return new KontrahentResult { Knt_Id = Kontrahent.GIDNumer, Knt_Kod = Kontrahent.Akronim };
                }
                else
                {
                    return new KontrahentResult { Knt_Id = _KontrahentIdAPI, Knt_Kod = _KontrahentKodAPI };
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
        }

        /// <summary>
        /// Lookup by acronym only, with the id passed as null.
        /// </summary>
        public override KontrahentResult WybierzKnt(string kod)
        {
            return WybierzKnt(kod, null);
        }

        public override KontrahentResult WybierzKnt(int? id)
        {
            return WybierzKnt(null, id);
        }

        /// <summary>
        /// Resolves the missing half of a customer's identity. A non-empty acronym is used first
        /// and must map to a positive id. Otherwise a non-zero id must map to a non-empty acronym,
        /// and with neither it throws. paramDic is empty after Clear, so no earlier filter
        /// parameter is merged into the lookups. Clear in finally leaves the builder with no
        /// record, so a build must start again afterwards.
        /// </summary>
        private KontrahentResult WybierzKnt(string kod, int? id)
        {
            try
            {
                UtworzNowaSesje();
                Clear();
                Polaczenie();

                if (kod != null && kod != "")
                {
                    id = ZnajdzKontrahentaWgAkronim(kod);
                    if (!id.HasValue || id <= 0) throw new Exception("Nie znaleziono kontrahenta (" + kod + ")");
                }
                else if (id.HasValue && id != 0)
                {
                    kod = ZnajdzKontrahentaWgID(id.Value);
                    if (kod == null || kod == "")
                        throw new Exception($"Nie znaleziono kontrahenta ({id})");
                }
                else throw new Exception("Błąd przekazanych informacji");


                return new KontrahentResult() { Knt_Id = (int)id, Knt_Kod = kod };
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                Clear();
            }
        }
        /// <summary>
        /// Reads the acronym as the first item of the tuple GetData returns for this select.
        /// </summary>
        private string ZnajdzKontrahentaWgID(int id)
        {
            string cmd = "select Knt_Akronim Kod from CDN.KntKarty where  Knt_GIDNumer = @KntId ";
            var param = new Dictionary<string, object>();
            param["KntId"] = id;
            param = SqlHelper.PolaczSlownikiPrametrow(param, this.paramDic);
            return SqlHelper.GetData(ConnString, "KntKarty", cmd, param).Item1;
        }
        /// <summary>
        /// Reads the id as the second item of the tuple GetData returns for this select.
        /// </summary>
        private int ZnajdzKontrahentaWgAkronim(string kod)
        {
            string cmd = "select Knt_GIDNumer Id from CDN.KntKarty where  Knt_Akronim = @Knt_Akronim ";
            var param = new Dictionary<string, object>();
            param["Knt_Akronim"] = kod;
            param = SqlHelper.PolaczSlownikiPrametrow(param, this.paramDic);
            return SqlHelper.GetData(ConnString, "KntKarty", cmd, param).Item2;
        }

        /// <summary>
        /// Accepts the flag and changes nothing in either mode.
        /// </summary>
        public override BaseKontrahentBuilder DokLiczonyOdBrutto(bool? czyBrutto)
        {
            return this;
        }

        /// <summary>
        /// A null or empty name returns the builder unchanged; any other name throws
        /// NotImplementedException.
        /// </summary>
        public override BaseKontrahentBuilder FormaPlatnosci(string nazwa)
        {
            if (nazwa == null || nazwa == "") return this;

            throw new NotImplementedException();
        }
    }
}
