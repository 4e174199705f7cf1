/*
 * Creates one contractor record per start call. UtworzNowegoProducenta opens a session and builds
 * fresh info and closing records, Kod and Nazwa fill the code and first name, and Zapisz creates
 * the contractor with XLNowyKontrahent, closes it with XLZamknijKontrahenta and returns its number
 * and code. Kod and Nazwa dereference the info record, so the start method must run first. Unlike
 * the address builder there is no edit path, and every Zapisz goes through creation.
 */
using ApiBuilder.Builders;
using ApiBuilder.Results;
using System;

namespace XLApiBuilder
{
    /// <summary>
    /// Creates a supplier as a contractor record. As in the address builder, the id field belongs
    /// to each instance.
    /// </summary>
    public class Producent_20231 : BaseProducentBuilder
    {
        cdn_api.XLKontrahentInfo_20231 Producent;
        cdn_api.XLZamkniecieKontrahentaInfo_20231 ZamkniecieProducenta;
        /// <summary>
        /// Passed by ref to XLNowyKontrahent, and the closing call then uses whatever value it
        /// holds.
        /// </summary>
        public int _ProducentIdAPI;
        public Producent_20231(BaseLogowanieBuilder logowanie) : base(logowanie)
        {
        }

        public override object _Producent => Producent;

        public override BaseProducentBuilder Kod(string kod)
        {
            // Assigned without a null or empty check, unlike the address setters.
            this.Producent.Akronim = kod;
            return this;
        }

        public override BaseProducentBuilder Nazwa(string nazwa)
        {
            this.Producent.Nazwa1 = nazwa;
            return this;
        }

        public override BaseProducentBuilder UtworzNowegoProducenta()
        {
            UtworzNowaSesje();
            Clear();
            this.Producent = new cdn_api.XLKontrahentInfo_20231();
            this.Producent.Wersja = base.APIWersja;
            this.Producent.Tryb = 2;
            this.ZamkniecieProducenta = new cdn_api.XLZamkniecieKontrahentaInfo_20231();
            this.ZamkniecieProducenta.Wersja = base.APIWersja;
            return this;
        }

        void zapiszNowegoKontrahenta()
        {
            if (_ProducentIdAPI > 0)
                return;

            int apiResult = cdn_api.cdn_api.XLNowyKontrahent(Sesja, ref _ProducentIdAPI,
                this.Producent);

            if (apiResult != 0)
                throw new Exception(string.Format(" Błąd : {0}\r\n {1}", apiResult, APIInfo.Error(12, apiResult)));
        }

        public override ProducentResult Zapisz()
        {
            try
            {
                // Creation must come first because the closing call below uses the id it fills in.
                zapiszNowegoKontrahenta();

                var apiResult = cdn_api.cdn_api.XLZamknijKontrahenta(_ProducentIdAPI, this.ZamkniecieProducenta);
                if (apiResult != 0)
                {
                    throw new Exception(string.Format(" Błąd zamknięcia: {0}\r\n {1}", apiResult,
                        APIInfo.Error(13, apiResult)));
                }
                // Both values are read before the finally block sets Producent to null.
                return new ProducentResult()
                {
                    Prd_PrdId = Producent.GIDNumer,
                    Prd_Kod = Producent.Akronim
                };


            }
            catch
            {
                throw;
            }
            finally
            {
                // Clearing also resets the id, so the next save creates a new supplier.
                Clear();
            }
        }

        /// <summary>
        /// Kod and Nazwa throw NullReferenceException after this until UtworzNowegoProducenta runs
        /// again.
        /// </summary>
        void Clear()
        {
            Producent = null;
            ZamkniecieProducenta = null;
            _ProducentIdAPI = 0;
        }
    }
}
