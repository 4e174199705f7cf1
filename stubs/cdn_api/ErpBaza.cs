// Part of the ERP API stand-ins (cdn_api, Optima): writes what the program saves as rows of the
// ERP tables on the SQL Server the connection string names. A value for a column the table lacks
// is an error, as it would be on the real database.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace ErpStandIn
{
    public class ErpBaza
    {
        /// <summary>
        /// Registry key of the ERP installation's own settings: value Serwer is the SQL Server that
        /// holds the ERP databases (a connection string without a database). The program hands the
        /// API only the company (database) and the operator; the real ERP finds the server in its
        /// installation's configuration the same way.
        /// </summary>
        public const string Klucz = @"Software\ErpStandIn";

        public static string Serwer => Microsoft.Win32.Registry.CurrentUser.OpenSubKey(Klucz)?.GetValue("Serwer") as string
            ?? throw new Exception(@"Instalacja ERP nie ma ustawionego serwera SQL (HKEY_CURRENT_USER\" + Klucz + ", wartość Serwer).");

        public string ConnString { get; }
        private readonly Dictionary<string, HashSet<string>> _kolumny = new Dictionary<string, HashSet<string>>(StringComparer.OrdinalIgnoreCase);

        public ErpBaza(string baza)
        {
            ConnString = Serwer + ";Initial Catalog=" + baza;
        }

        private SqlCommand Polecenie(SqlConnection c, string sql, IDictionary<string, object> par)
        {
            var cmd = new SqlCommand(sql, c);
            if (par != null)
                foreach (var p in par)
                    cmd.Parameters.AddWithValue("@" + p.Key, p.Value ?? DBNull.Value);
            return cmd;
        }

        public object Wartosc(string sql, IDictionary<string, object> par = null)
        {
            using (var c = new SqlConnection(ConnString))
            {
                c.Open();
                var w = Polecenie(c, sql, par).ExecuteScalar();
                return w == DBNull.Value ? null : w;
            }
        }

        public List<Dictionary<string, object>> Wiersze(string sql, IDictionary<string, object> par = null)
        {
            var wynik = new List<Dictionary<string, object>>();
            using (var c = new SqlConnection(ConnString))
            {
                c.Open();
                using (var r = Polecenie(c, sql, par).ExecuteReader())
                    while (r.Read())
                    {
                        var w = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                        for (int i = 0; i < r.FieldCount; i++) w[r.GetName(i)] = r.IsDBNull(i) ? null : r.GetValue(i);
                        wynik.Add(w);
                    }
            }
            return wynik;
        }

        public int Wykonaj(string sql, IDictionary<string, object> par = null)
        {
            using (var c = new SqlConnection(ConnString))
            {
                c.Open();
                return Polecenie(c, sql, par).ExecuteNonQuery();
            }
        }

        public HashSet<string> Kolumny(string tabela)
        {
            if (!_kolumny.TryGetValue(tabela, out var k))
            {
                k = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                using (var c = new SqlConnection(ConnString))
                {
                    c.Open();
                    using (var r = new SqlCommand("select * from " + tabela + " where 1=0", c).ExecuteReader())
                        for (int i = 0; i < r.FieldCount; i++) k.Add(r.GetName(i));
                }
                _kolumny[tabela] = k;
            }
            return k;
        }

        /// <summary>
        /// Next value of a numbering column (the largest one plus one).
        /// </summary>
        public int Nastepny(string tabela, string kolumna, string warunek = null, IDictionary<string, object> par = null)
        {
            return Convert.ToInt32(Wartosc("select isnull(max(" + kolumna + "),0)+1 from " + tabela + (warunek == null ? "" : " where " + warunek), par));
        }

        public void Wstaw(string tabela, IDictionary<string, object> wartosci)
        {
            var w = Sprawdz(tabela, wartosci);
            Wykonaj("insert into " + tabela + " (" + string.Join(",", w.Keys) + ") values (" + string.Join(",", w.Keys.Select(n => "@" + n)) + ")", w);
        }

        public void Zmien(string tabela, IDictionary<string, object> wartosci, string warunek, IDictionary<string, object> par)
        {
            var w = Sprawdz(tabela, wartosci);
            if (w.Count == 0) return;
            string zmiany = string.Join(",", w.Keys.Select(n => n + "=@" + n));
            foreach (var p in par) w["w_" + p.Key] = p.Value;
            Wykonaj("update " + tabela + " set " + zmiany + " where " + warunek.Replace("@", "@w_"), w);
        }

        /// <summary>
        /// The values to write, each to a column the table has.
        /// </summary>
        private Dictionary<string, object> Sprawdz(string tabela, IDictionary<string, object> wartosci)
        {
            var brak = wartosci.Keys.Where(n => !Kolumny(tabela).Contains(n)).ToList();
            if (brak.Count > 0) throw new Exception("Tabela " + tabela + " nie ma kolumn: " + string.Join(", ", brak) + ".");
            return new Dictionary<string, object>(wartosci);
        }

        /// <summary>
        /// A number the program sent as text, with a dot or a comma.
        /// </summary>
        public static decimal Liczba(string s)
        {
            decimal.TryParse((s ?? "").Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out var d);
            return d;
        }
    }
}
