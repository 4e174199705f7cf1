/*
 * Deletes and cancels trade and warehouse documents through the COM session's "CDN.DokumentyHaMag"
 * collection, and supplies the builder's delivery, date and header setters. Documents are looked
 * up by a filter on their ID, and changes are committed with ZapiszSesje. Deletion targets either
 * the builder's current Dokument or an explicit ID opened in a fresh session. Methods that
 * complete return the builder itself, so calls can be chained.
 */
using ADODB;
using ApiBuilder;
using ApiBuilder.Builders;
using ApiNORBEZA.Slowniki;
using System;

namespace OptimaApiBuilder
{
    public partial class APIDokument : BaseDokumentBuilder
    {
        public override BaseDokumentBuilder UsunDokument(int? DokId = 0, int? dokTyp = 0)
        {
            // With no ID given, the builder's own Dokument is the target; if it is null or has ID
            // null or 0, only the session save runs and nothing is deleted.
            if (DokId == 0 || DokId == null)
            {
                base.ZapiszSesje();
                var dokumenty = Sesja.CreateObject("CDN.DokumentyHaMag", null);
                if (Dokument != null && Dokument.ID != null && Dokument.ID != 0)
                {
                    // The filter is built by concatenation, so an ID of 42 gives "trn_trnid=42".
                    dokumenty.Delete("trn_trnid=" + Dokument.ID);
                    base.ZapiszSesje();
                }
            }
            else
            {
                // An explicit ID opens a new session, so the delete does not depend on whatever
                // document the builder currently holds.
                base.UtworzNowaSesje();
                var dokumenty = Sesja.CreateObject("CDN.DokumentyHaMag", null);
                dokumenty.Delete("trn_trnid=" + DokId);
                base.ZapiszSesje();
            }
            return this;
        }
        public override BaseDokumentBuilder AnulujDokument(int? DokId = 0, int? DokTyp = 0)
        {
            // Cancelling needs an explicit ID; null or 0 throws instead of falling back to the
            // current Dokument.
            if (DokId == null || DokId == 0)
            {
                throw new Exception("Do anulowania wymagane jest podanie Id dokumentu.");
            }
            base.UtworzNowaSesje();
            var dokumenty = Sesja.CreateObject("CDN.DokumentyHaMag", null);
            // The indexer filter loads the document into Dokument, replacing any document held
            // before, and it stays there after saving for later chained calls.
            Dokument = dokumenty[$"TrN_TrNID = {DokId}"];
            Dokument.Bufor = -1;
            base.ZapiszSesje();
            return this;
        }
        public override BaseDokumentBuilder ZatwierdzDokument(int? DokId = 0, int? DokTyp = 0)
        {
            // A missing ID or type returns the builder unchanged.
            if (DokId == 0 || DokId == null)
            {
                return this; //W sesji obiekt nie pozostawił Id i nie jest też możliwe wyszukanie z BD w takim wypadku.
            }
            if (DokTyp == 0 || DokTyp == null)
            {
                return this;
            }

            throw new NotImplementedException();
        }

        /// <summary>
        /// This setter and the following ones return the builder without storing the value they
        /// receive.
        /// </summary>
        public override BaseDokumentBuilder UstawDokPow(int? DokId, int? DokTyp) => this;

        public override BaseDokumentBuilder UstawKodRodzajuTransportu(string value) => this;

        public override BaseDokumentBuilder UstawKodRodzajuTransakcji(string value) => this;

        public override BaseDokumentBuilder ModyfikujPozycjeDok(int? lp, string waluta, string vat, decimal? ilosc, decimal? cena, decimal? wartosc, int? rabat, int? stawkaPod, int? flagaVAT)
        {
            // A null or 0 line number returns the builder unchanged.
            if (lp == null || lp == 0) return this;
            throw new NotImplementedException();
        }

        public override BaseDokumentBuilder TypPrzetwarzanegoDokumentu(DokXlTyp dokXlTyp) => this;

        public override BaseDokumentBuilder TypPrzetwarzanegoDokumentu(int typ) => this;

        public override BaseDokumentBuilder UstawWlasciciela(int? value)
        {
            return this;
        }

        public override BaseDokumentBuilder UstawSposobDostawy(string value)
        {
            return this;
        }

        public override BaseDokumentBuilder UstawAdresDostawy(int? id)
        {
            return this;
        }

        public override BaseDokumentBuilder UstawDateRealizacji(DateTime? dataRealizacji)
        {
            return this;
        }

        public override BaseDokumentBuilder UstawDateAktywacjiRealizacji(DateTime? dataAktywacji)
        {
            return this;
        }

        public override BaseDokumentBuilder UstawDateWaznosci(DateTime? dataWaznosci)
        {
            return this;
        }

        public override BaseDokumentBuilder UstawKrajPrzeznaczeniaWysylki(string kraj)
        {
            return this;
        }

        public override BaseDokumentBuilder UstawPlatnika(int? kntID)
        {
            return this;
        }

        public override BaseDokumentBuilder UstawOpiekuna(string opiekunKod)
        {
            throw new NotImplementedException();
        }

        public override BaseDokumentBuilder UstawIloscDniNaPlatnosc(int? iloscDni)
        {
            throw new NotImplementedException();
        }
    }
}
