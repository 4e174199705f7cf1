// Stand-in for the Crystal Reports ReportAppServer (RAS) objects the project calls: the client
// document's database controller re-points the report's tables at another server and database.
using System.Collections.Generic;
using System.Linq;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.ReportAppServer.DataDefModel
{
    public enum CrConnectionInfoKindEnum { crConnectionInfoKindSQL = 1, crConnectionInfoKindCRQE = 5 }
    public enum CrDBOptionsEnum { crDBOptionDoNotVerifyDB = 1, crDBOptionUseDefault = 0 }

    public class PropertyBag
    {
        private readonly Dictionary<string, object> _wartosci = new Dictionary<string, object>();
        public void Add(string nazwa, object wartosc) => _wartosci[nazwa] = wartosc;
        public IEnumerable<string> PropertyIDs => _wartosci.Keys.ToList();
        public object this[string nazwa] => _wartosci.TryGetValue(nazwa, out var w) ? w : null;
    }

    public class PropertyBagClass : PropertyBag { }

    public class ConnectionInfo
    {
        public PropertyBag Attributes { get; set; } = new PropertyBag();
        public CrConnectionInfoKindEnum Kind { get; set; }
        public string UserName { get; set; }
        public object DBConnHandler { get; set; }
        internal Table Tabela;
    }

    public class ConnectionInfoClass : ConnectionInfo { }

    public class ConnectionInfos : List<ConnectionInfo> { }

    public class ISCRTable
    {
        public string Alias { get; set; }
        public PropertyBag Attributes { get; set; }
        public string ClassName { get; set; }
        public string Description { get; set; }
        public string Name { get; set; }
        public string QualifiedName { get; set; }
        public ConnectionInfo ConnectionInfo { get; set; }
    }
}

namespace CrystalDecisions.ReportAppServer.ClientDoc
{
    using CrystalDecisions.ReportAppServer.DataDefModel;

    public class ISCDReportClientDocument
    {
        public DatabaseController DatabaseController { get; }
        internal ISCDReportClientDocument(ReportDocument raport) { DatabaseController = new DatabaseController(raport); }
    }

    public class DatabaseController
    {
        private readonly ReportDocument _raport;
        internal DatabaseController(ReportDocument raport) { _raport = raport; }

        public void LogonEx(string server, string database, string user, string password) => _raport.SetDatabaseLogon(user, password, server, database);

        /// <summary>One connection per table of the report.</summary>
        public ConnectionInfos GetConnectionInfos(object opcje)
        {
            var wynik = new ConnectionInfos();
            foreach (var t in _raport.Database.Tables)
            {
                var c = new ConnectionInfoClass { Kind = CrConnectionInfoKindEnum.crConnectionInfoKindSQL, UserName = t.LogOnInfo.ConnectionInfo.UserID, Tabela = t };
                c.Attributes.Add("QE_ServerDescription", t.LogOnInfo.ConnectionInfo.ServerName);
                c.Attributes.Add("QE_DatabaseName", t.LogOnInfo.ConnectionInfo.DatabaseName);
                wynik.Add(c);
            }
            return wynik;
        }

        /// <summary>Moves the old connection's table to the server, database and logon of the new one's attributes.</summary>
        public void ReplaceConnection(ConnectionInfo stare, ConnectionInfo nowe, object pola, CrDBOptionsEnum opcje)
        {
            // In this stub the fields and options arguments are ignored, so the new server and
            // database are never checked and no fields are remapped. Crystal Reports RAS verifies
            // the database on a replace unless crDBOptionDoNotVerifyDB is passed.
            if (stare.Tabela == null) return;
            var c = stare.Tabela.LogOnInfo.ConnectionInfo;
            var logon = nowe.Attributes["QE_LogonProperties"] as PropertyBag ?? new PropertyBag();
            c.ServerName = (string)nowe.Attributes["QE_ServerDescription"];
            c.DatabaseName = (string)nowe.Attributes["QE_DatabaseName"];
            c.IntegratedSecurity = string.Equals(logon["Integrated Security"] as string, "True", System.StringComparison.OrdinalIgnoreCase);
            c.UserID = logon["User ID"] as string ?? nowe.UserName;
            c.Password = logon["Password"] as string;
        }
    }
}
