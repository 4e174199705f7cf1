/*
 * Abstract base for ERP documents, with per-ERP queries for related documents and for the series
 * names of a document type.
 */
using System.Collections.Generic;

namespace Models.Dokument
{
    public abstract class DokumentBase
    {
        public int ErpId { get; set; }
        public int DokTyp { get; set; }
        public bool Potwierdzony { get; set; } = false;
        public bool Anulowany { get; set; } = false;

        public abstract List<DokumentBase> PobierzDokumentyErpPowiazane(int dokId, int dokTyp, List<int> typList);
        public abstract List<string> PobierzListeSeriiDokumentu(DokTypEnum dokTyp);
    }
}
