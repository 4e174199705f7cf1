/*
 * Common data for a price definition, with the fetch and factory operations that each ERP-specific
 * subclass supplies.
 */
using System.Collections.Generic;

namespace Models.Cena
{
    public abstract class CenaBase
    {
        public int Id { get; set; }
        public string Nazwa { get; set; }
        public string Waluta { get; set; }

        public abstract List<CenaBase> PobierzDefinicjeCenErp();

        public abstract CenaBase UtworzObiektCena(int id, string nazwa, string waluta);
    }
}
