/*
 * Removes positions from the document being built, matched either by ID or by line number, and
 * saves the session, returning the saved document's ID and full number.
 */
using System.Collections.Generic;

using ApiBuilder.Builders;
using ApiBuilder.Results;

namespace OptimaApiBuilder
{
    public partial class APIDokument : BaseDokumentBuilder
    {
        public override BaseDokumentBuilder UsunPozycjeDok(int? id)
        {
            // A null or non-positive ID is ignored and the builder is returned unchanged, so the
            // call can still be chained.
            if (id == null || id<= 0) return this;

            // Deletes by a filter on the Tre_treid column; for example, an id of 7 gives
            // "Tre_treid = 7".
            Dokument.Elementy.Delete("Tre_treid = " + id);
            return this;
        }

        /// <summary>
        /// Deletes every position whose ID is not in ids, then every position whose Lp is not in
        /// lps. A null or empty list skips its pass.
        /// </summary>
        public override BaseDokumentBuilder UsunPozycjeDokZWykluczeniem(List<int> ids = null, List<int> lps = null)
        {
            if(ids!=null && ids.Count > 0)
                foreach (var elem in Dokument.Elementy)
                    if (!ids.Exists(i => i == elem.ID)) UsunPozycjeDok(elem.ID);

            if (lps != null && lps.Count > 0)
                foreach (var elem in Dokument.Elementy)
                    if (!lps.Exists(i => i == elem.Lp)) UsunPozycjeDokLp(elem.Lp);
            return this;
        }

        private void UsunPozycjeDokLp(int? lp)
        {
            if (lp == null || lp <= 0) return;

            Dokument.Elementy.Delete("Tre_lp = " + lp);
        }

        public override DokumentResult ZapiszDokument()
        {
            // ID and NumerPelny are read only after the session is saved.
            ZapiszSesje();
            DokumentResult result = new DokumentResult();
            result.TrN_ID = Dokument.ID;
            result.TrN_NumerPelny = Dokument.NumerPelny;
            return result;
        }

        public override DokumentResult ZapiszOtwartyDokument()
        {
            ZapiszSesje();
            DokumentResult result = new DokumentResult();
            result.TrN_ID = Dokument.ID;
            result.TrN_NumerPelny = Dokument.NumerPelny;
            return result;
        }


    }
}
