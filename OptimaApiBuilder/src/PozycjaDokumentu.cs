using ApiBuilder.Builders;

namespace OptimaApiBuilder
{
    /// <summary>
    /// Obsługuje ustawianie wartości na pozycji dokumentu
    /// </summary>
    public partial class PozycjaDokumentu : BaseDokumentuPozycjaBuilder
    {
        /// <summary>
        /// The position is accessed dynamically, so member names like TowarKod and IloscJM are
        /// resolved only at run time and a misspelling fails when the line executes.
        /// </summary>
        private dynamic Pozycja { get { return _Pozycja; } }

        public PozycjaDokumentu(BaseDokumentBuilder DokumentBuilder)
            :base(DokumentBuilder) { }

        #region Referencje dla dokumentu


        /// <summary>
        /// Uzupełnia ID towaru, jeżeli KOD towaru nie został ustawiony
        /// </summary>
        public override BaseDokumentuPozycjaBuilder UstawIdTowaru(int? idTowaru)
        {
            // The ID is written only when TowarKod is still empty and idTowaru is above zero; null
            // or non-positive IDs leave the line unchanged.
            if (idTowaru > 0 && Pozycja.TowarKod == "") Pozycja.TowarID = idTowaru.Value;
            return this;
        }

        /// <summary>
        /// Ustawia wartość Towar na pozycji
        /// </summary>
        public override BaseDokumentuPozycjaBuilder UstawKodTowaru(string kodTowaru)
        {
            // The code is written only while TowarID is 0, so an ID set first takes precedence;
            // null or empty codes are ignored.
            if (kodTowaru != null && kodTowaru != "" && Pozycja.TowarID == 0)
                Pozycja.TowarKod = kodTowaru;
            return this;
        }

        #endregion

        #region Ilość i jednostki towaru


        /// <summary>
        /// Ustawia wartość Ilosc na pozycji
        /// </summary>
        public override BaseDokumentuPozycjaBuilder UstawIlosc(decimal? ilosc)
        {
            if (ilosc.HasValue && ilosc != 0)
                Pozycja.Ilosc = (double)ilosc.Value;
            return this;
        }

        /// <summary>
        /// Zeruje Ilosc i IloscJM oraz ustawia IloscKW i IloscJMKW na wartość parametru "wartosc"
        /// </summary>
        public override BaseDokumentuPozycjaBuilder UstawIloscKW(decimal? wartosc)
        {
            // Ilosc and IloscJM are zeroed before both KW quantities get the same value, e.g. 5
            // gives IloscKW = IloscJMKW = 5.
            if (!wartosc.HasValue || wartosc == 0) return this;
            Pozycja.Ilosc = 0;
            Pozycja.IloscJM = 0;
            Pozycja.IloscJMKW = (double)wartosc.Value;
            Pozycja.IloscKW = (double)wartosc.Value;
            return this;
        }

        /// <summary>
        /// Ustawia jednostkę JM z przelicznikami PrzeliczM | PrzeliczL, a następnie wartość IloscJM
        /// </summary>
        public override BaseDokumentuPozycjaBuilder UstawIloscJMZ(decimal? ilosc, string JM, decimal PrzeliczM = 0, decimal PrzeliczL = 0)
        {
            if (!ilosc.HasValue || ilosc == 0) return this;
            if (JM == null || JM == "") return this;
            // The unit and its factors must be set before IloscJM, as the existing note says.
            UstawJM(JM, PrzeliczM, PrzeliczL);
            //ilosc JM musi być ustawiona po przeliczeniu
            Pozycja.IloscJM = (double)ilosc.Value;
            return this;
        }

        #endregion
    }
}
