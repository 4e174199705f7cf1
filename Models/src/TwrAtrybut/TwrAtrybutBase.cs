/*
 * Holds one product attribute read from the ERP and declares the query each ERP variant implements
 * to list a product's attributes, optionally limited to given attribute ids.
 */
using System.Collections.Generic;
using Utilities;
using Utilities.ExtentionsMethods;

namespace Models.TwrAtrybut
{
    public abstract class TwrAtrybutBase
    {
        public int ErpId { get; set; }
        public int TwrErpId { get; set; }
        public int ErpFormat { get; set; }
        public string Kod { get; set; }
        public string Wartosc { get; set; }

        public abstract List<TwrAtrybutBase> PobierzListeAtrybutowTowaruErp(int twrErpId, List<int> atrErpIdList = null);
    }
}
