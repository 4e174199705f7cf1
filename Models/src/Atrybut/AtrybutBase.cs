/*
 * Common data for an attribute definition read from an ERP, with copy and fetch operations that
 * each ERP-specific subclass supplies.
 */
using System.Collections.Generic;


namespace Models.Atrybut
{
    public abstract class AtrybutBase
    {
        public int ErpId { get; set; }
        public int ErpTyp { get; set; }
        public string Kod { get; set; }

        public abstract AtrybutBase KopiujObiekt();

        public abstract List<AtrybutBase> PobierzListeAtrybutowErp(List<int> atrTypList, List<int> atrFormat=null);
    }
}
