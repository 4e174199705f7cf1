/*
 * Fluent setters on the document facade: each method writes one field of the wrapped Dokument or
 * its numerator and returns this, so calls can be chained. Most setters ignore null, empty or zero
 * input, which leaves any earlier value in place. Symbol and warehouse-code lookups go through
 * Sesja.CreateObject with filter strings in which single quotes are doubled.
 */
using ApiBuilder.Builders;
using System;

namespace OptimaApiBuilder
{
    /// <summary>
    /// Fasada do budowania dokumentu
    /// </summary>
    public partial class APIDokument : BaseDokumentBuilder
    {
        /// <summary>
        /// A null or 0 typKorekty means no correction and returns unchanged; otherwise both
        /// typDokumentu and dokPowId must be nonzero or an Exception is thrown before any field
        /// changes.
        /// </summary>
        public override BaseDokumentBuilder UstawieniaKorekty(int? typDokumentu, int? typKorekty, int? dokPowId, int? dokPowTyp = null)
        {
            if (typKorekty == null || typKorekty == 0) return this;
            else
            {
                if (typDokumentu == null || typDokumentu == 0) throw new Exception("Dla korekty wymagane jest typ dokumentu.");
                if (dokPowId == null || dokPowId == 0) throw new Exception("Dla korekty wymagane jest id dokumentu korygowanego.");
                // The correction kind is added to the base kind, so a base of 100 with typKorekty
                // 2 gives 102.
                Dokument.Rodzaj = Rodzaj(typDokumentu.Value) + typKorekty.Value;
                Dokument.TypDokumentu = typDokumentu.Value;
                Dokument.Korekta = typKorekty.Value;
                Dokument.OryginalID = dokPowId.Value; // obsługa dokumentów powiązanych dla korekt

                return this;
            }
        }

        public override BaseDokumentBuilder UstawSymbol(string symbol)
        {
            if (!string.IsNullOrEmpty(symbol))
            {
                var numerator = Dokument.Numerator;
                // Doubling quotes keeps a symbol such as A'B inside the literal as 'A''B'.
                var defDok = Sesja.CreateObject("CDN.DefinicjeDokumentow", "DDf_Symbol = '" + symbol.Replace("'", "''") + "'");
                numerator.DefinicjaDokumentu = defDok;
            }
            return this;
        }

        public override BaseDokumentBuilder UstawBufor(bool bufor)
        {
            // The document stores the flag as 1 or 0, not as a bool.
            Dokument.Bufor = bufor ? 1 : 0;
            return this;
        }

        public override BaseDokumentBuilder UstawNumerObcy(string numerObcy)
        {
            // Only the empty string is skipped here; null is still assigned.
            if (numerObcy != "")
                Dokument.NumerObcy = numerObcy;
            return this;
        }

        public override BaseDokumentBuilder UstawWalute(string waluta)
        {
            if (string.IsNullOrEmpty(waluta)) return this;
            Dokument.WalutaSymbol = waluta;
            return this;
        }

        public override BaseDokumentBuilder UstawSerie(string seria)
        {
            if (string.IsNullOrEmpty(seria)) return this;
            Dokument.Numerator.Rejestr = seria;
            return this;
        }
        public override BaseDokumentBuilder UstawMagazynZrodlowy(int? magZid)
        {
            // Id 0 counts as unset, the same as null.
            if (magZid != null && magZid != 0) Dokument.MagazynZrodlowyID = magZid.Value;
            return this;
        }
        public override BaseDokumentBuilder UstawMagazynDocelowy(int? magDid)
        {
            if (magDid != null && magDid != 0) Dokument.MagazynDocelowyID = magDid.Value;
            return this;
        }

        private object ZnajdzMagazynWgKod(string magKod)
        {
            var tableMagazyny = Sesja.CreateObject("CDN.Magazyny", null);
            // A null code is searched as an empty symbol rather than throwing.
            dynamic magazyn = tableMagazyny["Mag_Symbol='" + (magKod ?? "").Replace("'", "''") + "'"];
            return magazyn;
        }
        public override BaseDokumentBuilder UstawMagazynZrodlowy(string magkod)
        {
            if ( magkod != null && magkod != "")
                Dokument.MagazynZrodlowy = ZnajdzMagazynWgKod(magkod);
            return this;
        }
        public override BaseDokumentBuilder UstawMagazynDocelowy(string magkod)
        {
            if ( magkod != null && magkod != "")
                Dokument.MagazynDocelowy = ZnajdzMagazynWgKod(magkod);
            return this;
        }
        public override BaseDokumentBuilder UstawUwagi(string uwagi)
        {
            // An empty string is assigned, so it clears earlier remarks.
            if (uwagi != null)
                Dokument.Uwagi = uwagi;
            return this;
        }
        public override BaseDokumentBuilder UstawOpis(string opis)
        {
            // Opis and Uwagi write the same field, so the later call wins.
            return UstawUwagi(opis);
        }

        public override BaseDokumentBuilder UstawRabat(decimal procent)
        {
            // The decimal percent becomes a double, which may round values with many digits.
            Dokument.Rabat = (double)procent;
            return this;
        }
    }
}
