// Stand-in for ADODB's Recordset: the rows of a query, one dictionary of column values per row.
using System.Collections.Generic;

namespace ADODB
{
    public class Recordset
    {
        public List<Dictionary<string, object>> Wiersze = new List<Dictionary<string, object>>();
    }
}
