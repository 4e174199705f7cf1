/*
 * Drives one address through the cdn_api calls. WykreujNowyAdres or ModyfikujAdres opens a session
 * and builds a fresh XLAdresInfo_20231, the fluent setters fill it, and Zapisz sends it. Whether
 * Zapisz creates or edits depends only on _KntAdresIdAPI: 0 means XLNowyAdres followed by
 * XLZamknijAdres, and any other value means XLZmienAdres. The setters dereference KntAdres, so one
 * of the two start methods must run before them. Zapisz clears the record, the closing info and
 * the id in its finally block whether it succeeds or throws, so each save needs a new start call.
 */
using System;

namespace XLApiBuilder
{
    /// <summary>
    /// Builds one address per session through the API. The id field belongs to each instance.
    /// </summary>
    public class KntAdres_20231 : ApiBuilder.Builders.BaseAdresBuilder
    {
        /// <summary>
        /// Record filled by the setters; it is null until a start method runs and null again after
        /// Zapisz or Clear.
        /// </summary>
        cdn_api.XLAdresInfo_20231 KntAdres;
        /// <summary>
        /// Closing info passed to XLZamknijAdres; only WykreujNowyAdres creates it, and
        /// ModyfikujAdres leaves it null because the edit path never closes.
        /// </summary>
        cdn_api.XLZamkniecieAdresuInfo_20231 ZamkniecieKntAdresu;
        /// <summary>
        /// Zero selects the create path in Zapisz, and ModyfikujAdres sets it to the edited id.
        /// </summary>
        public int _KntAdresIdAPI;

        public KntAdres_20231(ApiBuilder.Builders.BaseLogowanieBuilder logowanie) : base(logowanie)
        {
        }

        public override object _KntAdres => KntAdres;

        public override ApiBuilder.Builders.BaseAdresBuilder WykreujNowyAdres()
        {
            // The session is opened before Clear, and Clear resets the id to 0, so Zapisz
            // later creates rather than edits.
            UtworzNowaSesje();
            Clear();
            this.KntAdres = new cdn_api.XLAdresInfo_20231();
            this.KntAdres.Wersja = base.APIWersja;
            this.KntAdres.Tryb = 2;
            this.ZamkniecieKntAdresu = new cdn_api.XLZamkniecieAdresuInfo_20231();
            ZamkniecieKntAdresu.Wersja = base.APIWersja;
            return this;
        }

        /// <summary>
        /// Starts an edit: GIDNumer and _KntAdresIdAPI both receive id, so a positive id sends
        /// Zapisz to XLZmienAdres, while an id of 0 leaves the field at 0 and Zapisz takes the
        /// create path instead.
        /// </summary>
        public override ApiBuilder.Builders.BaseAdresBuilder ModyfikujAdres(int id)
        {
            UtworzNowaSesje();
            Clear();
            this.KntAdres = new cdn_api.XLAdresInfo_20231();
            this.KntAdres.Wersja = base.APIWersja;
            this.KntAdres.Tryb = 2;
            this.KntAdres.GIDNumer = id;
            _KntAdresIdAPI = id;
            return this;
        }

        void ZapiszNowyAdres()
        {
            if (_KntAdresIdAPI > 0)
                return;

            // The API writes the new address id back through the ref argument into the field.
            int apiResult = cdn_api.cdn_api.XLNowyAdres(Sesja, ref _KntAdresIdAPI,
                this.KntAdres);

            if (apiResult != 0)
                throw new Exception(string.Format(" Błąd : {0}\r\n {1}", apiResult, APIInfo.Error(13, apiResult)));
        }

        /// <summary>
        /// Chooses create or edit from the id alone. Example: after WykreujNowyAdres the id is 0,
        /// so XLNowyAdres runs and fills the id, XLZamknijAdres closes the address under that id,
        /// and the result carries KntAdres.GIDNumer; after ModyfikujAdres(42) the id is 42, so
        /// XLZmienAdres sends the record and the result carries 42.
        /// </summary>
        public override ApiBuilder.Results.KntAdresResult Zapisz()
        {
            try
            {
                if(_KntAdresIdAPI == 0)
                {
                    ZapiszNowyAdres();
                    // Closing uses the id written back by XLNowyAdres, so it must follow the
                    // create call; a nonzero code becomes an exception carrying the API message.
                    var apiResult = cdn_api.cdn_api.XLZamknijAdres(_KntAdresIdAPI, this.ZamkniecieKntAdresu);
                    if (apiResult != 0)
                    {
                        throw new Exception(string.Format(" Błąd zamknięcia: {0}\r\n {1}", apiResult,
                            APIInfo.Error(16, apiResult)));
                    }
                    return new ApiBuilder.Results.KntAdresResult()
                    {
                        Adr_Id = this.KntAdres.GIDNumer
                    };
                }

                var result = cdn_api.cdn_api.XLZmienAdres(this.KntAdres);
                if (result != 0)
                {
                    throw new Exception(string.Format(" Błąd zmiany: {0}\r\n {1}", result,
                        APIInfo.Error(15, result)));
                }
                // The edit result reports the id given to ModyfikujAdres, read here before the
                // finally block resets it.
                return new ApiBuilder.Results.KntAdresResult()
                {
                    Adr_Id = _KntAdresIdAPI
                };


            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs on success and on failure, so a failed save also drops the filled record
                // and id; the caller must start again before retrying.
                Clear();
            }
        }

        /// <summary>
        /// After this, any setter throws NullReferenceException until a start method recreates
        /// KntAdres.
        /// </summary>
        void Clear()
        {
            KntAdres = null;
            ZamkniecieKntAdresu = null;
            _KntAdresIdAPI = 0;
        }
        public override ApiBuilder.Builders.BaseAdresBuilder Akronim(string kod)
        {
            this.KntAdres.Akronim = kod;
            return this;
        }

        public override ApiBuilder.Builders.BaseAdresBuilder Nazwa1(string nazwa)
        {
            // Null or empty input leaves the field unchanged rather than clearing it; the other
            // string setters below follow the same rule, while Akronim, Wysylkowy and KntNumer
            // assign without such a check.
            if (string.IsNullOrEmpty(nazwa))
                return this;
            this.KntAdres.Nazwa1 = nazwa;
            return this;
        }

        public override ApiBuilder.Builders.BaseAdresBuilder Nazwa2(string nazwa)
        {
            if (string.IsNullOrEmpty(nazwa))
                return this;
            this.KntAdres.Nazwa2 = nazwa;
            return this;
        }

        public override ApiBuilder.Builders.BaseAdresBuilder Nazwa3(string nazwa)
        {
            if (string.IsNullOrEmpty(nazwa))
                return this;
            this.KntAdres.Nazwa3 = nazwa;
            return this;
        }

        public override ApiBuilder.Builders.BaseAdresBuilder Nip(string nip)
        {
            if (string.IsNullOrEmpty(nip))
                return this;
            this.KntAdres.NipE = nip;
            return this;
        }

        public override ApiBuilder.Builders.BaseAdresBuilder NipKraj(string nipKraj)
        {
            if (string.IsNullOrEmpty(nipKraj))
                return this;
            this.KntAdres.NipPrefiks = nipKraj;
            return this;
        }

        public override ApiBuilder.Builders.BaseAdresBuilder Telefon(string telefon)
        {
            if (string.IsNullOrEmpty(telefon))
                return this;
            this.KntAdres.Telefon1 = telefon;
            return this;
        }

        public override ApiBuilder.Builders.BaseAdresBuilder Email(string email)
        {
            if (string.IsNullOrEmpty(email))
                return this;
            this.KntAdres.EMail = email;
            return this;
        }

        /// <summary>
        /// Same as WykreujNowyAdres, so it also opens a new session and discards any unsaved
        /// record.
        /// </summary>
        public override ApiBuilder.Builders.BaseAdresBuilder DodajKntAdres()
        {
            WykreujNowyAdres();
            return this;
        }

        public override ApiBuilder.Builders.BaseAdresBuilder Wysylkowy(bool wysylkowy)
        {
            // The flag is stored as the integer 1 or 0.
            this.KntAdres.Wysylkowy = wysylkowy ? 1 : 0;
            return this;
        }

        public override ApiBuilder.Builders.BaseAdresBuilder KntNumer(int id)
        {
            // Zero and negative ids are rejected before the record is touched, so a failed call
            // leaves the earlier owner fields as they were.
            if (id <= 0)
                throw new Exception("Nie wskazano id kontrahenta.");
            this.KntAdres.KntNumer = id;
            this.KntAdres.KntFirma = 1;
            this.KntAdres.KntLp = 0;
            this.KntAdres.KntTyp = 32;
            return this;
        }

        public override ApiBuilder.Builders.BaseAdresBuilder Kraj(string kraj)
        {
            if (string.IsNullOrEmpty(kraj))
                return this;

            var krajKod = ApiNORBEZA.Mappers.CountryMapper.MapToCode(this.KntAdres.Kraj, ApiNORBEZA.Mappers.CountryMapper.CountryFormat.TwoLetterIso3166);
            // The country text is stored exactly as given.
            this.KntAdres.Kraj = kraj;
            return this;
        }

        public override ApiBuilder.Builders.BaseAdresBuilder Miasto(string miasto)
        {
            if (string.IsNullOrEmpty(miasto))
                return this;
            this.KntAdres.Miasto = miasto;
            return this;
        }

        public override ApiBuilder.Builders.BaseAdresBuilder Ulica(string ulica)
        {
            if (string.IsNullOrEmpty(ulica))
                return this;
            this.KntAdres.Ulica = ulica;
            return this;
        }

        public override ApiBuilder.Builders.BaseAdresBuilder KodPocztowy(string kodPocztowy)
        {
            if (string.IsNullOrEmpty(kodPocztowy))
                return this;
            this.KntAdres.KodP = kodPocztowy;
            return this;
        }
    }
}
