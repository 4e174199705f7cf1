// Stand-in for the Crystal Reports engine (CrystalDecisions.CrystalReports.Engine, .Shared and the
// ReportAppServer parts the project calls). A report file here is text, one definition a line:
//   Parametr: <name> <FieldValueType>     (a report parameter, e.g. "Parametr: NrDok StringField")
//   Formula: <name>                       (a formula field)
//   Tabela: <name>                        (a database table the report reads)
// Export writes a one-page PDF listing the report, its parameter values, formulas, record filter
// and the logon of each table; the report's layout and data are not rendered.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using CrystalDecisions.ReportAppServer.ClientDoc;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : IDisposable
    {
        public string Name { get; private set; } = "";
        public DataDefinition DataDefinition { get; } = new DataDefinition();
        public Database Database { get; } = new Database();
        /// <summary>
        /// Load never adds to Subreports here, so it stays empty, whereas the real engine lists the
        /// subreports of the loaded .rpt file.
        /// </summary>
        public List<ReportDocument> Subreports { get; } = new List<ReportDocument>();
        public string RecordSelectionFormula { get; set; } = "";
        public PrintOptions PrintOptions { get; } = new PrintOptions();
        public ExportOptions ExportOptions { get; } = new ExportOptions();
        public ISCDReportClientDocument ReportClientDocument { get; }
        private readonly Dictionary<string, object> _wartosci = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public ReportDocument() { ReportClientDocument = new ISCDReportClientDocument(this); }

        public void Load(string plik)
        {
            if (!File.Exists(plik)) throw new FileNotFoundException("Nie znaleziono raportu " + plik, plik);
            Name = Path.GetFileNameWithoutExtension(plik);
            foreach (var linia in File.ReadAllLines(plik))
            {
                var czesci = linia.Split(new[] { ':' }, 2);
                var slowa = czesci.Length < 2 ? new string[0] : czesci[1].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (slowa.Length == 0) continue;
                switch (czesci[0].Trim())
                {
                    case "Parametr":
                        DataDefinition.ParameterFields.Add(new ParameterFieldDefinition
                        {
                            ParameterFieldName = slowa[0],
                            ReportName = Name,
                            ValueType = slowa.Length > 1 ? (FieldValueType)Enum.Parse(typeof(FieldValueType), slowa[1]) : FieldValueType.StringField
                        });
                        break;
                    case "Formula": DataDefinition.FormulaFields.Add(new FormulaFieldDefinition { Name = slowa[0] }); break;
                    case "Tabela": Database.Tables.Add(new Table { Name = slowa[0], Location = slowa[0] }); break;
                }
            }
        }

        public void SetParameterValue(string nazwa, object wartosc)
        {
            if (!DataDefinition.ParameterFields.Any(p => string.Equals(p.ParameterFieldName, nazwa, StringComparison.OrdinalIgnoreCase)))
                throw new ArgumentException("Raport nie ma parametru " + nazwa + ".");
            _wartosci[nazwa] = wartosc;
        }

        public void SetDatabaseLogon(string user, string password, string server, string database)
        {
            foreach (var t in Database.Tables)
            {
                var c = t.LogOnInfo.ConnectionInfo;
                c.UserID = user; c.Password = password; c.ServerName = server; c.DatabaseName = database;
            }
        }

        /// <summary>
        /// Exports to the disk file of ExportOptions; every report parameter needs a value first.
        /// </summary>
        public void Export()
        {
            // Only PDF to a disk file is accepted in this stub, which rejects anything else with
            // NotSupportedException; the real engine also exports to other formats and
            // destinations.
            if (ExportOptions.ExportFormatType != ExportFormatType.PortableDocFormat || ExportOptions.ExportDestinationType != ExportDestinationType.DiskFile)
                throw new NotSupportedException("Eksport tylko do pliku PDF.");
            var brak = DataDefinition.ParameterFields.Where(p => !_wartosci.ContainsKey(p.ParameterFieldName)).Select(p => p.ParameterFieldName).ToList();
            if (brak.Any()) throw new Exception("Brak wartości parametrów: " + string.Join(", ", brak));
            var linie = new List<string> { "Raport " + Name };
            linie.AddRange(DataDefinition.ParameterFields.Select(p => "Parametr " + p.ParameterFieldName + " = " + _wartosci[p.ParameterFieldName]));
            linie.AddRange(DataDefinition.FormulaFields.Where(f => f.Text != null).Select(f => "Formula " + f.Name + " = " + f.Text));
            if (!string.IsNullOrEmpty(RecordSelectionFormula)) linie.Add("Filtr " + RecordSelectionFormula);
            foreach (var t in Database.Tables)
            {
                var c = t.LogOnInfo.ConnectionInfo;
                linie.Add($"Tabela {t.Location}: serwer {c.ServerName}, baza {c.DatabaseName}, " + (c.IntegratedSecurity ? "logowanie Windows" : "uzytkownik " + c.UserID));
            }
            PdfStandIn.PlikPdf.Zapisz(((DiskFileDestinationOptions)ExportOptions.DestinationOptions).DiskFileName, linie);
        }

        public void PrintToPrinter(int kopie, bool sortuj, int odStrony, int doStrony)
        {
            // Always throws in this stub, whereas the real ReportDocument sends the report to the
            // printer set in PrintOptions.
            throw new NotSupportedException("Zastępczy silnik raportów nie drukuje na drukarce.");
        }

        /// <summary>
        /// Empty here, whereas the real Dispose releases the loaded report and its engine
        /// resources.
        /// </summary>
        public void Dispose() { }
    }

    public class DataDefinition
    {
        public List<ParameterFieldDefinition> ParameterFields { get; } = new List<ParameterFieldDefinition>();
        public FormulaFieldDefinitions FormulaFields { get; } = new FormulaFieldDefinitions();
    }

    public class ParameterFieldDefinition
    {
        public string ParameterFieldName { get; set; }
        public ParameterType ParameterType { get; set; } = ParameterType.ReportParameter;
        public string ReportName { get; set; }
        public FieldValueType ValueType { get; set; }
    }

    public class FormulaFieldDefinition
    {
        public string Name { get; set; }
        public string Text { get; set; }
    }

    public class FormulaFieldDefinitions : List<FormulaFieldDefinition>
    {
        public FormulaFieldDefinition this[string nazwa] => this.FirstOrDefault(f => string.Equals(f.Name, nazwa, StringComparison.OrdinalIgnoreCase))
            ?? throw new ArgumentException("Raport nie ma formuły " + nazwa + ".");
    }

    public class Database
    {
        public List<Table> Tables { get; } = new List<Table>();
    }

    public class Table
    {
        public string Name { get; set; }
        public string Location { get; set; }
        public TableLogOnInfo LogOnInfo { get; private set; } = new TableLogOnInfo();

        public void ApplyLogOnInfo(TableLogOnInfo info)
        {
            LogOnInfo = info;
            info.TableName = Name;
        }

        /// <summary>
        /// Opens a connection with the table's logon.
        /// </summary>
        public bool TestConnectivity()
        {
            // This stub always builds a SQL Server connection through SqlClient, whatever the
            // logon's Type, and only a SqlException turns into false. The real method tests
            // through the report's own database driver.
            var c = LogOnInfo.ConnectionInfo;
            var b = new SqlConnectionStringBuilder { DataSource = c.ServerName, InitialCatalog = c.DatabaseName, IntegratedSecurity = c.IntegratedSecurity };
            if (!c.IntegratedSecurity) { b.UserID = c.UserID; b.Password = c.Password; }
            try
            {
                using (var polaczenie = new SqlConnection(b.ConnectionString)) polaczenie.Open();
                return true;
            }
            catch (SqlException) { return false; }
        }
    }

    public class PrintOptions
    {
        public Shared.PaperSize PaperSize { get; set; } = Shared.PaperSize.PaperA4;
        public PaperOrientation PaperOrientation { get; set; }
        public PageMargins PageMargins { get; private set; } = new PageMargins(360, 360, 360, 360);
        public bool DissociatePageSizeAndPrinterPaperSize { get; set; }
        public string PrinterName { get; set; } = "";
        private System.Drawing.Printing.PaperSize _papier = new System.Drawing.Printing.PaperSize("A4", 827, 1169);

        public void ApplyPageMargins(PageMargins marginesy) => PageMargins = marginesy;

        /// <summary>
        /// Copies paper and margins (twips here, hundredths of an inch there) into the printer's page settings.
        /// </summary>
        public void CopyTo(PrinterSettings drukarka, PageSettings strona)
        {
            if (!string.IsNullOrEmpty(PrinterName)) drukarka.PrinterName = PrinterName;
            strona.PaperSize = _papier;
            strona.Landscape = PaperOrientation == PaperOrientation.Landscape;
            strona.Margins = new Margins(PageMargins.leftMargin * 100 / 1440, PageMargins.rightMargin * 100 / 1440, PageMargins.topMargin * 100 / 1440, PageMargins.bottomMargin * 100 / 1440);
        }

        public void CopyFrom(PrinterSettings drukarka, PageSettings strona)
        {
            _papier = strona.PaperSize;
            var m = strona.Margins;
            PageMargins = new PageMargins(m.Left * 1440 / 100, m.Top * 1440 / 100, m.Right * 1440 / 100, m.Bottom * 1440 / 100);
        }
    }
}

namespace CrystalDecisions.Shared
{
    public enum ParameterType { ReportParameter, StoreProcedureParameter, QueryParameter, ConnectionParameter, MetaDataParameter }
    public enum FieldValueType { Int8sField, Int8uField, Int16sField, Int16uField, Int32sField, Int32uField, NumberField, CurrencyField, BooleanField, DateField, TimeField, StringField, TransientMemoField, PersistentMemoField, BlobField, DateTimeField, BitmapField, IconField, PictureField, OleField, ChartField, SameAsInputField, UnknownField }
    public enum PaperSize { DefaultPaperSize, PaperA3, PaperA4, PaperA5, PaperLetter }
    public enum PaperOrientation { DefaultPaperOrientation, Portrait, Landscape }
    public enum ConnectionInfoType { Unknown, SQL, CRQE, MetaData }
    public enum ExportDestinationType { NoDestination, DiskFile }
    public enum ExportFormatType { NoFormat, CrystalReport, PortableDocFormat }

    /// <summary>Margins in twips.</summary>
    public struct PageMargins
    {
        public int leftMargin, topMargin, rightMargin, bottomMargin;
        public PageMargins(int left, int top, int right, int bottom) { leftMargin = left; topMargin = top; rightMargin = right; bottomMargin = bottom; }
    }

    public class TableLogOnInfo
    {
        public ConnectionInfo ConnectionInfo { get; set; } = new ConnectionInfo();
        public string ReportName { get; set; } = "";
        public string TableName { get; set; } = "";
    }

    public class ConnectionInfo
    {
        public string ServerName { get; set; } = "";
        public string DatabaseName { get; set; } = "";
        public string UserID { get; set; } = "";
        public string Password { get; set; } = "";
        public bool IntegratedSecurity { get; set; }
        public ConnectionInfoType Type { get; set; }
        public bool AllowCustomConnection { get; set; }
        public DbConnectionAttributes Attributes { get; set; } = new DbConnectionAttributes();
        public NameValuePairs2 LogonProperties { get; set; } = new NameValuePairs2();
        public object DBConnHandler { get; set; }
    }

    public class NameValuePair2
    {
        public object Name { get; set; }
        public object Value { get; set; }
        public NameValuePair2(object name, object value) { Name = name; Value = value; }
    }

    public class NameValuePairs2 : List<NameValuePair2> { }

    public class DbConnectionAttributes
    {
        public NameValuePairs2 Collection { get; } = new NameValuePairs2();
    }

    public class DiskFileDestinationOptions
    {
        public string DiskFileName { get; set; }
    }

    public class ExportOptions
    {
        public object DestinationOptions { get; set; }
        public ExportDestinationType ExportDestinationType { get; set; }
        public ExportFormatType ExportFormatType { get; set; }
    }
}
