using System.Collections.Generic;
using System.Linq;
using Dapper;
using MSSQL;

namespace Models
{
    /// <summary>
    /// A code or name built by a stored SQL query: the query's first column of its first row,
    /// with the given values as its parameters (@Nazwa).
    /// </summary>
    public class TworzenieKoduNazwy
    {
        public string Zapytanie { get; set; }
        public ZnalezionoPoszukiwanyKodDzialanieEnum ZnalezionoPoszukiwanyKodDzialanie { get; set; }

        /// <summary>
        /// Runs the stored query, or domyslneZapytanie when none is stored (the default its
        /// template window shows then).
        /// </summary>
        public string UtworzKodNazwe(Dictionary<string, object> data, string domyslneZapytanie = null)
        {
            return UtworzKodNazwe(string.IsNullOrEmpty(Zapytanie) ? domyslneZapytanie : Zapytanie, data);
        }

        /// <summary>
        /// Runs zapytanie in the company database. An empty query or no row gives "".
        /// </summary>
        public string UtworzKodNazwe(string zapytanie, Dictionary<string, object> param)
        {
            if (string.IsNullOrWhiteSpace(zapytanie))
                return "";
            var parametry = new DynamicParameters();
            if (param != null)
                foreach (var p in param)
                    parametry.Add(p.Key, p.Value);
            SQLHelper.ConnectionString = Settings.GetInstance().UtworzConnectionStringDoDB();
            var wiersz = SQLHelper.DoQuery<dynamic>(zapytanie, parametry).FirstOrDefault() as IDictionary<string, object>;
            var wartosc = wiersz?.Values.FirstOrDefault();
            return wartosc == null ? "" : wartosc.ToString();
        }
    }
}
