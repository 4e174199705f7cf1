/*
 * Fills the party and recipient names, emails and NIPs on the current document, and adds or
 * selects its line items. Each setter writes into Dokument and returns this, so calls can be
 * chained. The line-item methods set the shared Pozycja field, and the returned PozycjaDokumentu
 * builder works on that field. A line must therefore be added or selected before
 * ZapiszPozycjeDokumentu reads its Lp.
 */
using ApiBuilder.Builders;
using System;

namespace OptimaApiBuilder
{
    //API
    public partial class APIDokument : BaseDokumentBuilder
    {
        private dynamic ZnajdzKontrahentaWgKod(string kntKod)
        {
            dynamic db = Sesja.CreateObject("CDN.Kontrahenci", null);
            // Doubling single quotes keeps a code such as O'Neil inside the filter literal as
            // O''Neil. A null code interpolates as an empty string.
            return db[$"Knt_Kod='{kntKod?.Replace("'", "''")}'"];
        }
        public override BaseDokumentBuilder UstawPodmiotNazwa(string value)
        {
            // A null or empty value leaves the existing three name parts untouched.
            if (string.IsNullOrEmpty(value)) return this;
            // Indexes 0 to 2 are read below, so the split result must hold at least three entries.
            var nazwa = PodzielNazweKontrahenta(value, 50);

            Dokument.PodNazwa1 = nazwa[0];
            Dokument.PodNazwa2 = nazwa[1];
            Dokument.PodNazwa3 = nazwa[2];

            return this;
        }

        public override BaseDokumentBuilder UstawOdbiorcaNazwa(string value)
        {
            if (string.IsNullOrEmpty(value)) return this;
            var nazwa = PodzielNazweKontrahenta(value, 50);

            Dokument.OdbNazwa1 = nazwa[0];
            Dokument.OdbNazwa2 = nazwa[1];
            Dokument.OdbNazwa3 = nazwa[2];

            return this;
        }

        public override BaseDokumentBuilder UstawOdbiorcaEmail(string value)
        {
            if (string.IsNullOrEmpty(value)) return this;

            Dokument.OdbEmail = value;
            return this;
        }

        public override BaseDokumentBuilder UstawNipOdbiorcy(string nip)
        {
            // Only null is skipped, so an empty string is written and clears the stored NIP.
            if (nip == null) return this;
            Dokument.OdbNipE = nip;
            return this;
        }

        public override BaseDokumentBuilder UstawNipPodmiotu(string nip)
        {
            if (nip == null) return this;
            Dokument.PodNipE = nip;
            return this;
        }


        public override BaseDokumentuPozycjaBuilder DodajPozycjeDokumentu()
        {
            // This replaces the previously current line, and later builder calls no longer reach
            // it.
            Pozycja = Dokument.Elementy.AddNew(null);
            return new PozycjaDokumentu(this);
        }

        public override BaseDokumentuPozycjaBuilder DodajPozycjeDokumentu(decimal ilosc, string kodTowaru)
        {
            Pozycja = Dokument.Elementy.AddNew(null);

            // Only an empty code is skipped, so a null code is still assigned.
            if (kodTowaru != "")
                Pozycja.TowarKod = kodTowaru;
            Pozycja.Ilosc = (double)ilosc;

            return new PozycjaDokumentu(this);
        }
        /// <summary>
        /// Tworzy builder do edycji istniejącej pozycji w dokumencie. Należy podać ID lub LP pozycji .
        /// </summary>
        /// <param name="id">ID pozycji w dokumencie</param>
        /// <param name="lp">Lp pozycji w dokumencie</param>
        /// <returns>Zwraca buildera odpowidniego dla typu pozycji(handlowa, korygowana) z wybraną pozycją do edycji</returns>
        public override BaseDokumentuPozycjaBuilder ModyfikujPozycjeDok(int? id, int? lp)
        {
            // Returns null, not a builder, when neither key is positive.
            if ((id == null || id <= 0) && (lp == null || lp <= 0)) return null;
            // When both keys are positive, the ID wins. For example, id=0 and lp=3 selects by
            // Tre_lp = 3.
            if (id != null && id > 0)
            {
                Pozycja = Dokument.Elementy[$"TrE_TrEID = {id}"];
            }
            else if (lp != null && lp > 0)
            {
                Pozycja = Dokument.Elementy[$"Tre_lp = {lp}"];
            }
            return new PozycjaDokumentu(this);
        }
        /// <summary>
        /// Tworzy pozycje skorygowaną na podstawie danych z dokumentu korygowanego. 
        /// </summary>
        /// <param name="typKorekty">Rodzaj korekty ilosciowa, wartosciowa</param>
        /// <param name="dokPowLp">Lp dokumentu korygowanego</param>
        /// <param name="dokPowId">Id dokumentu korygowanego</param>
        public override BaseDokumentuPozycjaBuilder UstawPozycjeDoKorekty(int? typKorekty, int? dokPowLp, int? dokPowId = null)
        {
            // Only null and zero are rejected here, so negative values pass on.
            if (typKorekty == null || typKorekty == 0) throw new Exception("Nie wskazano typu dokumentu.");
            if (dokPowLp == null || dokPowLp == 0) throw new Exception("Dla korekty wymagane jest lp dokumentu korygowanego.");

            // The returned builder is discarded. The call matters only for setting Pozycja, and a
            // positive dokPowId takes precedence over dokPowLp.
            ModyfikujPozycjeDok(dokPowId, dokPowLp);

            return new PozycjaDokumentu(this);
        }

        public override BaseDokumentBuilder ZapiszPozycjeDokumentu(out int lp)
        {
            // Reports the Lp of whichever line was last added or selected through Pozycja.
            lp = Pozycja.Lp;
            return this;
        }
    }
}
