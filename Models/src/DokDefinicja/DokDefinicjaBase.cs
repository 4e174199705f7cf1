/*
 * Abstract base for ERP document definitions. It holds an id and symbol, offers a shallow Clone,
 * and declares per-ERP lookups by class.
 */
using System.Collections.Generic;

namespace Models.DokDefinicja
{
    public abstract class DokDefinicjaBase
    {
        public int ErpId { get; set; }
        public string ErpSymbol { get; set; }

        public DokDefinicjaBase Clone()
        {
            return (DokDefinicjaBase)MemberwiseClone();
        }

        public abstract List<DokDefinicjaBase> PobierzDokDefinicje(int klasa);
        public abstract string PobierzSchematNumeracjiSymboluDokumenu(int klasa, string symbol);
    }
}
