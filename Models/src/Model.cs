/*
 * Plain data holders, each with a parameterless constructor and one that sets every property.
 * AtrybutDoDodania pairs an ErpId with its value as text. AtrybutZdjecia numbers an attribute by
 * Lp with its id and code. IndywWydrukSklep ties a shop id and name to a Wydruk.WydrukBase
 * printout object.
 */
using Models.Kontrahent;


namespace Models
{
    public class AtrybutDoDodania
    {
        /// <summary>
        /// Leaves ErpId at zero and WartoscString null until assigned.
        /// </summary>
        public AtrybutDoDodania() { }
        
        public AtrybutDoDodania(int erpId, string wartoscString)
        {
            this.ErpId = erpId;
            this.WartoscString = wartoscString;
        }
        public int ErpId { get; set; }
        public string WartoscString { get; set; }
    }

    public class AtrybutZdjecia
    {
        public AtrybutZdjecia() { }

        public AtrybutZdjecia(int lp, int atrybutId, string atrybutKod)
        {
            Lp = lp;
            AtrybutId = atrybutId;
            AtrybutKod = atrybutKod;
        }

        public int Lp { get; set; }
        public int AtrybutId { get; set; }
        public string AtrybutKod { get; set; }
    }

    public class IndywWydrukSklep
    {
        public IndywWydrukSklep() { }

        /// <summary>
        /// Stores the given WydrukBase reference as is; null is accepted.
        /// </summary>
        public IndywWydrukSklep(int sklepId, string sklepNazwa, Wydruk.WydrukBase wydruk)
        {
            SklepId = sklepId;
            SklepNazwa = sklepNazwa;
            Wydruk = wydruk;
        }

        public int SklepId { get; set; }
        public string SklepNazwa { get; set; }
        public Wydruk.WydrukBase Wydruk { get; set; }
    }
}
