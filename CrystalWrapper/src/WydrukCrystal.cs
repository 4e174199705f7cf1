/*
 * Runs Crystal Reports definitions stored as Base64 text and exports them to PDF. An instance
 * holds one definition with its parameters, record filter and export-name template, saves it to a
 * table through a configurator's database helper, and can list the report's parameters. A run
 * starts in the instance overloads, which prompt for macros, compute parameter values (optionally
 * through SQL) and show the parameter dialog. It then writes a temporary .rpt and calls the static
 * Wykonaj, which calls InnerWykonaj up to twice with alternate connection methods and saves the
 * method that succeeded to the registry. InnerWykonaj loads the report, sets parameters, rebinds
 * database connections, fills company formulas, applies page settings, exports the PDF and passes
 * it to PrintOrShow, whose printing path falls back through shell printing, the Crystal print
 * engine and a PDF viewer control.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using RegistryHelper;
using Dialogs;
using DbClient;
using DbClient.Helpers;

namespace CrystalWrapper
{
    public partial class WydrukCrystal
    {
        /// <summary>
        /// Stays -1 until SaveData inserts a row. SaveData treats any value above zero as an
        /// existing row to update, so zero or a negative value always leads to an insert.
        /// </summary>
        public int ID { get; set; } = -1;
        public string Nazwa { get; set; } = string.Empty;
        /// <summary>
        /// Holds the whole .rpt file encoded as Base64. PobierzListeParametrowCrystal and the
        /// private Wykonaj decode it to a temporary file before Crystal can load it, and an empty
        /// value makes the private Wykonaj throw before any file is written.
        /// </summary>
        public string Base64 { get; set; } = string.Empty;
        public string NazwaPliku { get; set; } = string.Empty;
        /// <summary>
        /// Each entry's value is computed by UstalWartoscParametru and passed to the report under
        /// its Nazwa. Two entries with the same Nazwa make the macro-based Wykonaj overload throw
        /// when it adds them to its dictionary.
        /// </summary>
        public List<ParametrWydruku> Parametry { get; set; } = new List<ParametrWydruku>();
        public int TypDokumentuID { get; set; } = 1;
        public string TypDokumentuNazwa { get; set; } = string.Empty;
        /// <summary>
        /// Record selection formula template. UstalFiltrSQL replaces macro keys in it with their
        /// values, and InnerWykonaj applies the result only when it is not empty.
        /// </summary>
        public string FiltrSQL { get; set; } = string.Empty;
        /// <summary>
        /// Template for the exported PDF name, filled in by UstalNazwePliku. Its text also decides,
        /// in UstalWartosciMakr, whether a macro has to be asked for.
        /// </summary>
        public string EksportNazwa { get; set; } = string.Empty;
        /// <summary>
        /// When true, the static Wykonaj runs the report a second time with the copy flag set,
        /// producing a separate file whose name is derived from the first one.
        /// </summary>
        public bool GenerujKopie { get; set; } = false;
        /// <summary>
        /// Nullable so that SaveData can leave the WW_DataPliku column out of the write when no
        /// date is set.
        /// </summary>
        public DateTime? DataPliku { get; set; } = null;
        /// <summary>
        /// Passed down to the static execution methods. Every call site invokes it with a
        /// null-conditional call, so a null callback simply disables those messages.
        /// </summary>
        private Action<string> _log = null;

        public WydrukCrystal(Action<string> log = null)
        {
            _log = log;
        }

        public void SaveData(BaseWydrukiConfigurator config)
        {
            // The table name comes from the configurator, so the same code writes to whichever
            // table that configurator names.
            var wydrukiTable = config.GetWydrukiTableName();

            var db = config.GetDbHelper();
            // Values keyed by the placeholder names used in mapping below. The copy flag is stored
            // as 1 or 0 rather than as a bool.
            var values = new Dictionary<string, object>
            {
                { "@Nazwa", this.Nazwa },
                { "@Base64", this.Base64 },
                { "@NazwaPliku", this.NazwaPliku },
                { "@TypDokumentuID", this.TypDokumentuID },
                { "@TypDokumentuNazwa", this.TypDokumentuNazwa },
                { "@FiltrSQL", this.FiltrSQL },
                { "@EksportNazwa", this.EksportNazwa },
                { "@Kopia", this.GenerujKopie ? 1 : 0 }
            };

            // Maps each WW_ column to its placeholder. The two dictionaries are kept in step:
            // every placeholder named here has an entry in values.
            var mapping = new Dictionary<string, string>
            {
                { "WW_Nazwa", "@Nazwa" },
                { "WW_Base64", "@Base64" },
                { "WW_NazwaPliku", "@NazwaPliku" },
                { "WW_TypDokumentuID", "@TypDokumentuID" },
                { "WW_TypDokumentuNazwa", "@TypDokumentuNazwa" },
                { "WW_FiltrSQL", "@FiltrSQL" },
                { "WW_EksportNazwa", "@EksportNazwa" },
                { "WW_Kopia", "@Kopia" },
            };

            // The file date pair is added only when a date is set, so a null DataPliku leaves
            // WW_DataPliku out of both the insert and the update.
            if (this.DataPliku.HasValue)
            {
                values.Add("@DataPliku", this.DataPliku);
                mapping.Add("WW_DataPliku", "@DataPliku");
            }

            // A row with an ID above zero is updated by WW_ID. Otherwise a row is inserted and the
            // id returned by InsertRow is stored, so a later SaveData on the same instance updates
            // that row instead of inserting another.
            if (ID > 0)
                db.UpdateRow(wydrukiTable, mapping, string.Format("WHERE WW_ID = {0}", ID), values);
            else
                this.ID = db.InsertRow(wydrukiTable, mapping, values);
        }

        /// <summary>
        /// Removes a temporary or old output file. Every failure is swallowed, so calling it from
        /// catch or finally blocks cannot replace the exception already in flight.
        /// </summary>
        private static void DeleteFile(string filename)
        {
            try
            {
                if (File.Exists(filename))
                    File.Delete(filename);
            }
            catch { }
        }

        /// <summary>
        /// Builds a name from the current local time down to milliseconds, as day.month.year
        /// hour.minute.second.millisecond. Dots replace colons so the result is usable as a file
        /// name. Two calls within the same millisecond return the same name.
        /// </summary>
        public static string MakeFileName()
        {
            return DateTime.Now.ToString("dd.MM.yyyy HH.mm.ss.fff");
        }

        /// <summary>
        /// Returns the report's parameters as upper-cased name mapped to a type code. The codes are
        /// 1 text, 2 number, 3 date, 4 date-time and 5 bool, the same codes ZapytajOParametry maps
        /// back to input field types. Any error is shown in an error dialog, and the entries
        /// collected up to that point are returned instead of an exception.
        /// </summary>
        public Dictionary<string, int> PobierzListeParametrowCrystal()
        {
            // The temporary .rpt is named from the current time and is deleted in finally, whether
            // or not loading succeeds.
            string filename = System.IO.Path.Combine(System.IO.Path.GetTempPath(), WydrukCrystal.MakeFileName() + ".rpt");

            Dictionary<string, int> result = new Dictionary<string, int>();

            try
            {
                using (CrystalDecisions.CrystalReports.Engine.ReportDocument report = new CrystalDecisions.CrystalReports.Engine.ReportDocument())
                {

                    // The decode happens inside the try, so invalid Base64 also ends in the error
                    // dialog and returns an empty result.
                    File.WriteAllBytes(filename, Convert.FromBase64String(this.Base64));

                    report.Load(filename);
                    foreach (CrystalDecisions.CrystalReports.Engine.ParameterFieldDefinition pfd in report.DataDefinition.ParameterFields)
                    {
                        // Only plain report parameters and stored-procedure parameters are listed;
                        // every other parameter kind is skipped.
                        if (pfd.ParameterType != CrystalDecisions.Shared.ParameterType.ReportParameter && pfd.ParameterType != CrystalDecisions.Shared.ParameterType.StoreProcedureParameter)
                            continue;
                        // Names are compared upper-cased, so a parameter that appears more than
                        // once is listed once, with the type of its first appearance.
                        if (result.ContainsKey(pfd.ParameterFieldName.ToUpper()))
                            continue;

                        // Parameters whose ReportName differs from the main report's Name are
                        // skipped, which keeps subreport parameters out of the list.
                        if (pfd.ReportName != report.Name)
                            continue;
                        // Starts as text. Any value type not named in the switch also falls to the
                        // default branch and stays 1.
                        int type = 1;
                        switch (pfd.ValueType)
                        {
                            case CrystalDecisions.Shared.FieldValueType.StringField:
                                type = 1;
                                break;
                            case CrystalDecisions.Shared.FieldValueType.NumberField:
                                type = 2;
                                break;
                            case CrystalDecisions.Shared.FieldValueType.Int8uField:
                                type = 2;
                                break;
                            case CrystalDecisions.Shared.FieldValueType.Int8sField:
                                type = 2;
                                break;
                            case CrystalDecisions.Shared.FieldValueType.Int32uField:
                                type = 2;
                                break;
                            case CrystalDecisions.Shared.FieldValueType.Int32sField:
                                type = 2;
                                break;
                            case CrystalDecisions.Shared.FieldValueType.Int16uField:
                                type = 2;
                                break;
                            case CrystalDecisions.Shared.FieldValueType.Int16sField:
                                type = 2;
                                break;
                            // Both date-time and time-only fields map to code 4; only a pure date
                            // field maps to 3.
                            case CrystalDecisions.Shared.FieldValueType.DateTimeField:
                                type = 4;
                                break;
                            case CrystalDecisions.Shared.FieldValueType.TimeField:
                                type = 4;
                                break;
                            case CrystalDecisions.Shared.FieldValueType.DateField:
                                type = 3;
                                break;
                            case CrystalDecisions.Shared.FieldValueType.BooleanField:
                                type = 5;
                                break;
                            default:
                                type = 1;
                                break;
                        }
                        result.Add(pfd.ParameterFieldName.ToUpper(), type);
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is shown but not rethrown, so callers must cope with an empty or
                // partial dictionary.
                DialogHelper.ShowErrorForm(ex);
            }
            finally
            {
                DeleteFile(filename);
            }
            return result;

        }

        /// <summary>
        /// Throws when a main-report parameter has no entry in przekazane, comparing names
        /// case-insensitively; extra passed names are ignored. For example, report parameters
        /// DataOd and Nr with przekazane holding only "dataod" give one error line naming NR.
        /// Unlike PobierzListeParametrowCrystal, stored-procedure parameters are not checked here.
        /// </summary>
        private static void WeryfikujParametry(Dictionary<string, object> przekazane, CrystalDecisions.CrystalReports.Engine.ReportDocument report)
        {
            List<string> sprawdzane = new List<string>();
            List<string> wartosci = new List<string>();

            foreach (CrystalDecisions.CrystalReports.Engine.ParameterFieldDefinition pfd in report.DataDefinition.ParameterFields)
            {
                if (pfd.ParameterType != CrystalDecisions.Shared.ParameterType.ReportParameter)
                    continue;
                if (sprawdzane.Contains(pfd.ParameterFieldName.ToUpper()))
                    continue;

                if (pfd.ReportName != report.Name)
                    continue;

                sprawdzane.Add(pfd.ParameterFieldName.ToUpper());
            }

            // Passed keys are upper-cased so they match the upper-cased report names collected
            // above.
            foreach (KeyValuePair<string, object> par in przekazane)
            {
                wartosci.Add(par.Key.ToUpper());
            }

            // All missing names are gathered into one message, so a single exception lists every
            // missing parameter at once.
            string errors = string.Empty;
            foreach (string nazwa in sprawdzane)
            {
                if (!wartosci.Contains(nazwa))
                    errors += "Nie przekazano parametru " + nazwa + ", który jest wymagany dla wydruku." + "\r\n";
            }

            if (!string.IsNullOrEmpty(errors))
                throw new Exception("Błąd parametrów wydruku:" + "\r\n" + errors);

        }

        /// <summary>
        /// Selects which provider, driver DLL and database type names PrepareAttributes writes.
        /// </summary>
        public enum ConnType { OleDB, SQLNCLI11 }

        /// <summary>
        /// Builds Crystal's property bag for an SQL Server connection. Logon settings go into a
        /// nested bag stored under QE_LogonProperties, beside the driver DLL, database name,
        /// database type and server description.
        /// </summary>
        private static CrystalDecisions.ReportAppServer.DataDefModel.PropertyBag PrepareAttributes(string server, string user, string password, string database, bool integratedSecurity)
        {
            // Fixed to OleDB here, so the SQLOLEDB provider, crdb_ado.dll and "OLE DB (ADO)"
            // branches below are the ones taken.
            var connType = ConnType.OleDB;

            CrystalDecisions.ReportAppServer.DataDefModel.PropertyBag logonProps = new CrystalDecisions.ReportAppServer.DataDefModel.PropertyBagClass();

            logonProps.Add("Auto Translate", -1);
            logonProps.Add("Connect Timeout", 15);
            logonProps.Add("Data Source", server);
            logonProps.Add("General Timeout", 0);
            logonProps.Add("Initial Catalog", database);
            logonProps.Add("Integrated Security", integratedSecurity ? "True" : "false");

            logonProps.Add("Locale Identifier", 1033);
            logonProps.Add("OLE DB Services", -5);
            if (connType == ConnType.OleDB)
                logonProps.Add("Provider", "SQLOLEDB");
            else if (connType == ConnType.SQLNCLI11)
                logonProps.Add("Provider", "SQLNCLI11");
            // User and password are added only for SQL authentication. With integrated security
            // the bag carries no credentials.
            if (!integratedSecurity)
            {
                logonProps.Add("User ID", user);
                logonProps.Add("Password", password);
            }

            CrystalDecisions.ReportAppServer.DataDefModel.PropertyBag attributes = new CrystalDecisions.ReportAppServer.DataDefModel.PropertyBagClass();

            if (connType == ConnType.OleDB)
                attributes.Add("Database DLL", "crdb_ado.dll");
            else if (connType == ConnType.SQLNCLI11)
                attributes.Add("Database DLL", "sqlncli11.dll");

            attributes.Add("QE_DatabaseName", database);

            if (connType == ConnType.OleDB)
                attributes.Add("QE_DatabaseType", "OLE DB (ADO)");
            else if (connType == ConnType.SQLNCLI11)
                attributes.Add("QE_DatabaseType", "SQL Native Client 11");

            // The whole logon bag is nested as a single value, so its settings travel together
            // with the outer attributes.
            attributes.Add("QE_LogonProperties", logonProps);
            attributes.Add("QE_ServerDescription", server);
            attributes.Add("QE_SQLDB", "True");
            attributes.Add("SSO Enabled", "False");

            return attributes;
        }

        /// <summary>
        /// Converts the property bag from PrepareAttributes into the DbConnectionAttributes used by
        /// the classic ConnectionInfo API. Each top-level key becomes one name-value pair, so the
        /// nested logon bag is carried over as one value under QE_LogonProperties.
        /// </summary>
        private static CrystalDecisions.Shared.DbConnectionAttributes PrepareConnectionAttributes(string server, string user, string password, string database, bool integratedSecurity)
        {
            var options = PrepareAttributes(server, user, password, database, integratedSecurity);
            var attributes = new CrystalDecisions.Shared.DbConnectionAttributes();

            foreach (var key in options.PropertyIDs)
            {
                var nvp = new CrystalDecisions.Shared.NameValuePair2(key, options[key.ToString()]);
                attributes.Collection.Add(nvp);
            }

            return attributes;
        }

        /// <summary>
        /// Rebinds a report through its ReportClientDocument. It logs on first, then replaces each
        /// existing connection with one built by PrepareAttributes, and repeats for every
        /// subreport. InnerWykonaj uses it only when metoda is 1.
        /// </summary>
        public static void ApplyReportConnectionsNew(CrystalDecisions.CrystalReports.Engine.ReportDocument report, string server, string user, string password, string database, bool integratedSecurity, Action<string> _log = null)
        {
            var rptClientDoc = report.ReportClientDocument;

            // LogonEx runs on a worker task so a hanging logon can be cut short. After 120 seconds
            // the method throws while the task keeps running in the background. An exception from
            // LogonEx itself surfaces from Wait wrapped in an AggregateException.
            var task = System.Threading.Tasks.Task.Run(() => rptClientDoc.DatabaseController.LogonEx(server, database, user, password));

            if (!task.Wait(TimeSpan.FromSeconds(120)))
                throw new Exception("Timed out (120s)");

            // One ConnectionInfo object is reused for every connection, and its Attributes and
            // Kind are assigned again in each iteration before ReplaceConnection.
            CrystalDecisions.ReportAppServer.DataDefModel.ConnectionInfo newCrDBInfo = new CrystalDecisions.ReportAppServer.DataDefModel.ConnectionInfoClass();
            CrystalDecisions.ReportAppServer.DataDefModel.ConnectionInfo oldCDBInfo;
            var connInfos = rptClientDoc.DatabaseController.GetConnectionInfos(null);
            for (int i = 0; i < connInfos.Count; i++)
            {
                oldCDBInfo = connInfos[i];
                LogConnInfo(oldCDBInfo, _log);

                newCrDBInfo.Attributes = PrepareAttributes(server, user, password, database, integratedSecurity);
                newCrDBInfo.Kind = CrystalDecisions.ReportAppServer.DataDefModel.CrConnectionInfoKindEnum.crConnectionInfoKindSQL;

                // The do-not-verify option replaces the connection without verifying the database
                // at this point.
                rptClientDoc.DatabaseController.ReplaceConnection(oldCDBInfo, newCrDBInfo, null, CrystalDecisions.ReportAppServer.DataDefModel.CrDBOptionsEnum.crDBOptionDoNotVerifyDB);
            }
            // Subreport errors are swallowed. An exception in one subreport ends this loop, so
            // later subreports keep their old connections and no error reaches the caller.
            try
            {
                foreach (CrystalDecisions.CrystalReports.Engine.ReportDocument sr in report.Subreports)
                {
                    ApplyReportConnectionsNew(sr, server, user, password, database, integratedSecurity, _log);
                }
            }
            catch { }
        }

        /// <summary>
        /// Applies SetConnectionInfo to the ConnectionInfo held by a table's logon info and assigns
        /// the result back to it.
        /// </summary>
        private static void SetLogonInfo(ref CrystalDecisions.Shared.TableLogOnInfo info, string server, string user, string password, string database, bool integratedSecurity)
        {
            var connInfo = info.ConnectionInfo;
            SetConnectionInfo(ref connInfo, server, user, password, database, integratedSecurity);
            info.ConnectionInfo = connInfo;
        }

        /// <summary>
        /// Fills every field the classic API needs for an SQL connection, including the attribute
        /// collection from PrepareConnectionAttributes. User and password are set only for SQL
        /// authentication, so with integrated security any values already present stay as they
        /// were.
        /// </summary>
        private static void SetConnectionInfo(ref CrystalDecisions.Shared.ConnectionInfo connectionInfo, string server, string user, string password, string database, bool integratedSecurity)
        {
            if (!integratedSecurity)
            {
                connectionInfo.UserID = user;
                connectionInfo.Password = password;
            }
            connectionInfo.ServerName = server;
            connectionInfo.IntegratedSecurity = integratedSecurity;
            connectionInfo.DatabaseName = database;
            connectionInfo.Type = CrystalDecisions.Shared.ConnectionInfoType.SQL;
            connectionInfo.AllowCustomConnection = true;
            connectionInfo.Attributes = PrepareConnectionAttributes(server, user, password, database, integratedSecurity);
        }

        /// <summary>
        /// Rebinds each table through the classic engine API. Each table gets the connection info,
        /// its logon is applied with ApplyLogOnInfo, and its Location is then set to the logon
        /// table name. It recurses into subreports, and InnerWykonaj uses it for every metoda other
        /// than 1.
        /// </summary>
        public static void ApplyReportConnectionsOld(CrystalDecisions.CrystalReports.Engine.ReportDocument report, string server, string user, string password, string database, bool integratedSecurity, Action<string> _log = null)
        {
            // Set to false here, so the TestConnectivity check at the end of each table iteration
            // is not run.
            bool makeTest = false;

            CrystalDecisions.Shared.ConnectionInfo connectionInfo = new CrystalDecisions.Shared.ConnectionInfo();

            SetConnectionInfo(ref connectionInfo, server, user, password, database, integratedSecurity);
            // SetDatabaseLogon is called only with SQL credentials. For integrated security, the
            // per-table logon info carries the settings alone.
            if (!integratedSecurity)
                report.SetDatabaseLogon(user, password, server, database);

            foreach (CrystalDecisions.CrystalReports.Engine.Table tbl in report.Database.Tables)
            {
                _log?.Invoke("\r\n\r\nTABLE " + tbl.Name + "\r\n\r\n");
                var logoninfo = tbl.LogOnInfo;

                LogConnInfo(tbl, _log, "OLD " + tbl.Name);
                // The connectionInfo built above is attached first, and SetLogonInfo then fills
                // the logon info's connection again with the same server values and fresh
                // attributes.
                logoninfo.ConnectionInfo = connectionInfo;

                SetLogonInfo(ref logoninfo, server, user, password, database, integratedSecurity);


                // Applied only after both the connection and the logon details have been set.
                tbl.ApplyLogOnInfo(logoninfo);

                LogConnInfo(tbl, _log, "NEW " + tbl.Name);
                _log?.Invoke("\r\n\r\n\r\n");

                try
                {
                    // Points the table at the name from its logon info. A failure leaves the
                    // previous location in place and is ignored.
                    tbl.Location = logoninfo.TableName;
                }
                catch { }


                if (makeTest)
                {
                    bool res = tbl.TestConnectivity();
                    if (!res)
                        throw new Exception("Test połączenia do tabeli " + tbl.Name + " nie powiódł się.");
                }
            }
            // As in the RAS variant, an exception in one subreport ends the loop silently, leaving
            // later subreports unchanged.
            try
            {
                foreach (CrystalDecisions.CrystalReports.Engine.ReportDocument sr in report.Subreports)
                {
                    ApplyReportConnectionsOld(sr, server, user, password, database, integratedSecurity, _log);
                }
            }
            catch { }
        }

        /// <summary>
        /// These flags gate diagnostic output: parameter logging in InnerWykonaj, and the classic
        /// and RAS LogConnInfo overloads. All three are false, so none of those lines are written.
        /// </summary>
        readonly static bool logujParametry = false;
        readonly static bool logujPolaczenieStare = false;
        readonly static bool logujPolaczenieNowe = false;
        /// <summary>
        /// Static and shared by all callers. It records which metoda values succeeded in the latest
        /// static Wykonaj call. For example, a failed method 2 followed by a successful method 1
        /// leaves ",1", and a success on the first try leaves "2".
        /// </summary>
        public static string PoprawneMetody = "";

        /// <summary>
        /// Dumps a RAS table's identity, attributes and connection to the log. It returns at once
        /// unless logujPolaczenieNowe is set.
        /// </summary>
        private static void LogConnInfo(CrystalDecisions.ReportAppServer.DataDefModel.ISCRTable table, Action<string> _log, string prefix)
        {
            if (!logujPolaczenieNowe)
                return;

            _log?.Invoke(prefix + ": " +
                    "Table " + table.Alias
                    );

            // Attributes are written twice: here as one indented JSON block, and again key by key
            // through LogAttributes.
            _log?.Invoke(prefix + ": " + Newtonsoft.Json.JsonConvert.SerializeObject(table.Attributes, Newtonsoft.Json.Formatting.Indented));
            _log?.Invoke(prefix + ": " + table.ClassName);
            _log?.Invoke(prefix + ": " + table.Description);
            _log?.Invoke(prefix + ": " + table.Name);
            _log?.Invoke(prefix + ": " + table.QualifiedName);
            LogAttributes(table.Attributes, _log, prefix);
            LogConnInfo(table.ConnectionInfo, _log);
        }

        /// <summary>
        /// Writes one line per key, with the value serialized as indented JSON, so a nested
        /// property bag such as the logon properties appears whole under its key.
        /// </summary>
        private static void LogAttributes(CrystalDecisions.ReportAppServer.DataDefModel.PropertyBag attributes, Action<string> _log, string prefix)
        {
            foreach (var key in attributes.PropertyIDs)
            {
                _log?.Invoke($"{prefix} {key}: {Newtonsoft.Json.JsonConvert.SerializeObject(attributes[key.ToString()], Newtonsoft.Json.Formatting.Indented)}");
            }
        }

        /// <summary>
        /// Logs a RAS connection's handler, kind, user and attributes. The password line prints
        /// only a mask, never the value.
        /// </summary>
        private static void LogConnInfo(CrystalDecisions.ReportAppServer.DataDefModel.ConnectionInfo oldConnInfo, Action<string> _log)
        {
            if (!logujPolaczenieNowe)
                return;

            _log?.Invoke($"DbConnHandler: {oldConnInfo.DBConnHandler}");
            _log?.Invoke($"Kind: {oldConnInfo.Kind}");
            _log?.Invoke("Password: ***");
            _log?.Invoke("UserName: " + oldConnInfo.UserName);
            LogAttributes(oldConnInfo.Attributes, _log, "");
        }

        /// <summary>
        /// Classic-API counterpart, gated by logujPolaczenieStare. The line where the password
        /// would go prints only asterisks.
        /// </summary>
        private static void LogConnInfo(CrystalDecisions.CrystalReports.Engine.Table table, Action<string> log, string prefix)
        {
            if (!logujPolaczenieStare)
                return;
            log?.Invoke(prefix + " Table " + table.Name);
            log?.Invoke(prefix + " Location " + table.Location);
            log?.Invoke(prefix + " " + table.LogOnInfo.ReportName);
            log?.Invoke(prefix + " " + table.LogOnInfo.TableName);
            log?.Invoke($"{prefix} {table.LogOnInfo.ConnectionInfo.AllowCustomConnection}");
            log?.Invoke(prefix + " " + table.LogOnInfo.ConnectionInfo.DatabaseName);
            log?.Invoke($"{prefix} {table.LogOnInfo.ConnectionInfo.DBConnHandler}");
            log?.Invoke($"{prefix} {table.LogOnInfo.ConnectionInfo.IntegratedSecurity}");
            log?.Invoke(prefix + " ***");
            log?.Invoke(prefix + " " + table.LogOnInfo.ConnectionInfo.ServerName);
            log?.Invoke($"{prefix} {table.LogOnInfo.ConnectionInfo.Type}");
            log?.Invoke(prefix + " " + table.LogOnInfo.ConnectionInfo.UserID);
            log?.Invoke(prefix + " Attributes: " + Newtonsoft.Json.JsonConvert.SerializeObject(table.LogOnInfo.ConnectionInfo.Attributes, Newtonsoft.Json.Formatting.Indented));
            log?.Invoke(prefix + " LogonProperties: " + Newtonsoft.Json.JsonConvert.SerializeObject(table.LogOnInfo.ConnectionInfo.LogonProperties, Newtonsoft.Json.Formatting.Indented));
        }

        /// <summary>
        /// Takes the connection details from the helper's connection parameters and forwards them
        /// to the private overload, which writes the stored definition to disk before running it.
        /// </summary>
        public Tuple<string, string> Wykonaj(OptimaWydrukiCommon.TrybWydruku tryb, Dictionary<string, object> ostateczneWartosciParametrow, BaseDbHelper db, string filtrSQL, Dictionary<string, string> WartosciMakr, int metodaWydruku = 0)
        {
            var par = db.GetConnectionParameters();
            return Wykonaj(tryb, ostateczneWartosciParametrow, par.Server, par.UserName, par.Password, par.Database, par.IntegratedSecurity, filtrSQL, WartosciMakr, metodaWydruku);
        }

        /// <summary>
        /// Fills the company formulas from CDN.Firma over a separate connection. The layout is
        /// detected by whether Fir_Numer exists: if it does, three values are read from rows picked
        /// by Fir_Numer; otherwise the row with the highest Frm_GIDNumer supplies name, address and
        /// tax fields. Every error, including a missing table, is swallowed, so the report still
        /// runs with its own formula texts.
        /// </summary>
        private static void SetCDNFormulas(CrystalDecisions.CrystalReports.Engine.ReportDocument report, string server, string user, string password, string database, bool integratedSecurity)
        {
            try
            {
                var db = new SimpleDbHelper(server, user, password, database, integratedSecurity);
                var sql = QueryBuilder.BuildColumnExistsQuery("CDN.Firma", "Fir_Numer");
                // A result of 1 from the column-existence query selects the first layout; any
                // other result selects the second.
                bool certFirma = db.GetId(sql) == 1;
                if (certFirma)
                {

                    SetFormulaValue(report, "CDN_FNipNr", db.GetString("SELECT TOP 1 Fir_Wartosc FROM CDN.Firma WHERE Fir_Numer = 1101"));
                    SetFormulaValue(report, "CDN_FRegon", db.GetString("SELECT TOP 1 Fir_Wartosc FROM CDN.Firma WHERE Fir_Numer = 1118"));
                    SetFormulaValue(report, "CDN_Firma1", db.GetString("SELECT TOP 1 Fir_Wartosc FROM CDN.Firma WHERE Fir_Numer = 1104"));
                }
                else
                {
                    // A column missing from this row throws when read, which ends the method
                    // silently and leaves the remaining formulas unset.
                    var firmatop1 = db.GetTop1("SELECT TOP 1 * FROM CDN.Firma ORDER BY Frm_GIDNumer DESC");

                    SetFormulaValue(report, "CDN_Firma1", firmatop1["Frm_Nazwa1"].ToString());
                    SetFormulaValue(report, "CDN_Firma2", firmatop1["Frm_Nazwa2"].ToString());
                    SetFormulaValue(report, "CDN_Firma3", firmatop1["Frm_Nazwa3"].ToString());
                    SetFormulaValue(report, "CDN_FirmaNIP", firmatop1["Frm_NIP"].ToString());
                    SetFormulaValue(report, "CDN_Fmiasto", firmatop1["Frm_Miasto"].ToString());
                    SetFormulaValue(report, "CDN_Fnip", firmatop1["Frm_NIP"].ToString());
                    SetFormulaValue(report, "CDN_FNipP", firmatop1["Frm_NIP"].ToString());
                    SetFormulaValue(report, "CDN_Fulica", firmatop1["Frm_Ulica"].ToString());
                    SetFormulaValue(report, "CDN_WalutaSys", "PLN");
                    // CDN_DataNaWydruku receives the whole number of days between this fixed base
                    // date and now, rounded down. For example, 45000.7 elapsed days become 45000.
                    var oldDate = new DateTime(1800, 12, 28);
                    var newDate = DateTime.Now;
                    var nowyd = (newDate - oldDate).TotalDays;
                    var dataNaWydruku = Convert.ToInt32(Math.Floor(nowyd));
                    SetFormulaValue(report, "CDN_DataNaWydruku", dataNaWydruku);
                }
            }
            catch { }
        }

        /// <summary>
        /// Writes the number as formula text, so 1 becomes "1". A report without this formula
        /// throws inside the try, which is ignored, leaving the report unaffected.
        /// </summary>
        private static void SetFormulaValue(CrystalDecisions.CrystalReports.Engine.ReportDocument report, string formulaName, int value)
        {
            try
            {
                Console.WriteLine($"Set formula value: {formulaName} - {value}");
                report.DataDefinition.FormulaFields[formulaName].Text = value.ToString();
            }
            catch { }
        }

        /// <summary>
        /// Wraps the value in single quotes so Crystal reads the formula as a string literal. For
        /// example, ABC becomes the formula text 'ABC'. A missing formula is ignored, as in the int
        /// overload.
        /// </summary>
        private static void SetFormulaValue(CrystalDecisions.CrystalReports.Engine.ReportDocument report, string formulaName, string value)
        {
            try
            {
                Console.WriteLine($"Set formula value: {formulaName} - {value}");
                report.DataDefinition.FormulaFields[formulaName].Text = "'" + value + "'";
            }
            catch { }
        }

        /// <summary>
        /// Returns a full path in the temp folder for a PDF. Copy runs ignore desiredName and
        /// derive "&lt;original name&gt; - kopia.pdf" from oryginal. Otherwise desiredName is used,
        /// or a timestamp name when it is empty. ".pdf" is appended when missing, using a
        /// case-insensitive check.
        /// </summary>
        public static string PrepareFileName(bool kopia, string desiredName, string oryginal)
        {
            string fileName = "";
            if (kopia)
            {
                // Only the bare file name of oryginal is kept. For example, a path ending in
                // Raport.pdf gives "Raport - kopia.pdf".
                string fnBase = Path.GetFileNameWithoutExtension(oryginal);
                fileName = fnBase + " - kopia.pdf";
            }
            else
            {
                if (string.IsNullOrEmpty(desiredName))
                    fileName = MakeFileName() + ".pdf";
                else
                    fileName = desiredName;
            }
            if (!fileName.ToLower().EndsWith(".pdf"))
                fileName += ".pdf";

            // Repeats until no doubled suffix remains, so "a.pdf.pdf.pdf" becomes "a.pdf.pdf" and
            // then "a.pdf".
            while (fileName.Contains(".pdf.pdf"))
                fileName = fileName.Replace(".pdf.pdf", ".pdf");

            return Path.Combine(Path.GetTempPath(), fileName);
        }

        /// <summary>
        /// Unpacks the shared DaneDoWydrukuCrystal object into the static Wykonaj. Unset nullable
        /// fields get the values meaning "not set": one copy, and -1 margins that keep the report's
        /// own margins. A null Orientacja means Default, and parameter verification and the
        /// progress animation are switched on.
        /// </summary>
        public static Tuple<string, string> Wykonaj(OptimaWydrukiCommon.DaneDoWydrukuCrystal dane)
        {
            Orientacja orient = Orientacja.Default;
            if (dane.Orientacja != null)
                orient = (Orientacja)dane.Orientacja.Value;
            return WydrukCrystal.Wykonaj(
                dane.ReportPath,
                dane.DrukujKopie,
                dane.Tryb,
                dane.WartosciParametrow,
                dane.MSSQL_Server,
                dane.MSSQL_User,
                dane.MSSQL_Password,
                dane.MSSQL_Database,
                dane.MSSQL_IntegratedSecurity,
                dane.FiltrSQL,
                true,
                "",
                dane.NazwaDrukarki,
                null,
                orient,
                dane.WidthMM,
                dane.HeightMM,
                dane.IloscKopii ?? 1,
                dane.MarginesGorny ?? -1,
                dane.MarginesDolny ?? -1,
                dane.MarginesLewy ?? -1,
                dane.MarginesPrawy ?? -1,
                true,
                dane.PrintMethod,
                true,
                false,
                dane.ResultPath);
        }

        /// <summary>
        /// Performs one run and returns the PDF path. It loads the .rpt at reportPath, verifies and
        /// sets parameters, rebinds connections (metoda 1 uses the RAS API, any other value the
        /// classic one), sets formulas, the filter and the page layout, exports to PDF and passes
        /// the file to PrintOrShow. The kopia flag marks the copy run: the file name is taken from
        /// oryginal and CDN_NrKopii is set to 1.
        /// </summary>
        public static string InnerWykonaj(int metoda, bool kopia, string reportPath, OptimaWydrukiCommon.TrybWydruku tryb, Dictionary<string, object> ostateczneWartosciParametrow,
            string server, string user, string password, string database, bool integratedSecurity, string filtrSQL,
            bool weryfikujParametry = true, string resultName = "", string drukarka = "", string oryginal = "",
            Action<string> _log = null, Orientacja orientation = Orientacja.Default, int? widthMM = null, int? heightMM = null, int kopieNaDrukarke = 1,
            int marginesLewy = -1, int marginesPrawy = -1, int marginesGorny = -1, int marginesDolny = -1,
            bool printAdobe = true, int printMethod = 0, bool showAnimation = true, bool fullScreen = false, string resultPath = "")
        {
            // The progress dialog is hidden after a success, before a rethrow on failure, and
            // again in finally.
            DialogHelper dh = new DialogHelper();
            if (showAnimation)
                dh.ShowFakeProgress("Trwa wykonywanie wydruku ...");

            _log?.Invoke($"Wykonywanie wydruku metodą {metoda} ...");
            try
            {
                // An explicit resultPath is used as given; otherwise PrepareFileName builds a path
                // in the temp folder.
                if (string.IsNullOrEmpty(resultPath))
                    resultPath = PrepareFileName(kopia, resultName, oryginal);


                _log?.Invoke("Plik wynikowy: " + resultPath);

                // Any file already at the target path is removed before Export writes the new one.
                DeleteFile(resultPath);

                using (CrystalDecisions.CrystalReports.Engine.ReportDocument report = new CrystalDecisions.CrystalReports.Engine.ReportDocument())
                {
                    _log?.Invoke("Plik źródłowy: " + reportPath);
                    if (!File.Exists(reportPath))
                        throw new Exception("Nie znaleziono pliku: " + reportPath);
                    report.Load(reportPath);

                    // Verification runs before any value is set, so missing parameters abort the
                    // run with the full list.
                    if (weryfikujParametry)
                    {
                        _log?.Invoke("Weryfikacja przekazanych parametrów...");
                        WydrukCrystal.WeryfikujParametry(ostateczneWartosciParametrow, report);
                    }

                    // First pass, before connections are rebound. Errors are swallowed per
                    // parameter and logged only when logujParametry is set, so one bad value does
                    // not stop the others or the run.
                    foreach (KeyValuePair<string, object> par in ostateczneWartosciParametrow)
                    {
                        try
                        {
                            if (logujParametry)
                                _log?.Invoke(string.Format("Ustawianie parametru {0} = {1}", par.Key, par.Value));
                            report.SetParameterValue(par.Key, par.Value);
                        }
                        catch (Exception ex)
                        {
                            if (logujParametry)
                                _log?.Invoke(string.Format("Błąd ustawiania parametru {0} = {1}: {2}", par.Key, par.Value, ex.Message));
                        }
                    }
                    if (metoda == 1)
                        ApplyReportConnectionsNew(report, server, user, password, database, integratedSecurity, _log);
                    else
                        ApplyReportConnectionsOld(report, server, user, password, database, integratedSecurity, _log);

                    // The same values are set again after the connection change, with the same
                    // handling of errors.
                    foreach (KeyValuePair<string, object> par in ostateczneWartosciParametrow)
                    {
                        try
                        {
                            if (logujParametry)
                                _log?.Invoke(string.Format("Ustawianie parametru {0} = {1}", par.Key, par.Value));
                            report.SetParameterValue(par.Key, par.Value);
                        }
                        catch (Exception ex)
                        {
                            if (logujParametry)
                                _log?.Invoke(string.Format("Błąd ustawiania parametru {0} = {1}: {2}", par.Key, par.Value, ex.Message));
                        }
                    }

                    // Set to 1 for the copy run and 0 for the main run.
                    SetFormulaValue(report, "CDN_NrKopii", kopia ? 1 : 0);
                    SetCDNFormulas(report, server, user, password, database, integratedSecurity);



                    // A4 is set first; a custom width or height given below can later replace the
                    // page size through the print options.
                    report.PrintOptions.PaperSize = CrystalDecisions.Shared.PaperSize.PaperA4;

                    // An empty filter leaves the report's own selection formula untouched.
                    if (!string.IsNullOrEmpty(filtrSQL))
                        report.RecordSelectionFormula = filtrSQL;

                    _log?.Invoke("Wywoływanie eksportu...");
                    CrystalDecisions.Shared.DiskFileDestinationOptions op = new CrystalDecisions.Shared.DiskFileDestinationOptions();
                    op.DiskFileName = resultPath;

                    // Any orientation value outside the three named cases leaves the report's
                    // setting unchanged.
                    switch (orientation)
                    {
                        case Orientacja.Default:
                            report.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.DefaultPaperOrientation;
                            break;
                        case Orientacja.Landscape:
                            report.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Landscape;
                            break;
                        case Orientacja.Portrait:
                            report.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Portrait;
                            break;
                        default:
                            break;
                    }

                    // These flags record whether the caller asked for a custom paper size or
                    // margins. Print options are copied back into the report only when at least
                    // one is set.
                    bool setWH = false;
                    bool setMargin = false;
                    // applyEarlier and methodApply are fixed at true and 2. As a result, margins
                    // are read from and applied through report.PrintOptions, and the first printer
                    // and page pair is copied back into the report.
                    bool applyEarlier = true;

                    int methodApply = 2;

                    PrinterSettings settingsPrinter1 = new PrinterSettings();
                    PageSettings defaultsPrinter1 = new PageSettings(settingsPrinter1);

                    // Copies the report's print options into the first pair, so its paper size can
                    // seed W and H.
                    report.PrintOptions.CopyTo(settingsPrinter1, defaultsPrinter1);
                    PrinterSettings settingsPrinter2 = new PrinterSettings();
                    PageSettings defaultsPrinter2 = new PageSettings(settingsPrinter2);

                    // Mono without a CUPS printer throws InvalidPrinterException on every page-settings read:
                    // the report then keeps its own A4 page.
                    bool jestDrukarka = settingsPrinter1.IsValid;
                    // Sizes are in hundredths of an inch. The fallbacks 827 by 1169 are the A4
                    // sheet, 210 by 297 mm, in those units.
                    var W = jestDrukarka ? defaultsPrinter1.PaperSize.Width : 827;
                    var H = jestDrukarka ? defaultsPrinter1.PaperSize.Height : 1169;

                    if ((widthMM != null) && (widthMM > 0))
                    {
                        setWH = true;
                        // Converts millimetres to hundredths of an inch: 210 mm is 21 cm, 8.268
                        // inches, 826.8 units, rounded by Convert.ToInt32 to 827.
                        W = Convert.ToInt32(widthMM / 10.0 / 2.54 * 100);
                    }
                    if ((heightMM != null) && (heightMM > 0))
                    {
                        setWH = true;
                        H = Convert.ToInt32(heightMM / 10.0 / 2.54 * 100);
                    }

                    // Start at zero and are replaced by the current margins below, before any
                    // caller value is applied.
                    int dolny = 0;
                    int gorny = 0;
                    int lewy = 0;
                    int prawy = 0;

                    if (methodApply == 1)
                    {
                        dolny = defaultsPrinter1.Margins.Bottom;
                        gorny = defaultsPrinter1.Margins.Top;
                        lewy = defaultsPrinter1.Margins.Left;
                        prawy = defaultsPrinter1.Margins.Right;
                    }
                    else
                    {
                        dolny = report.PrintOptions.PageMargins.bottomMargin;
                        gorny = report.PrintOptions.PageMargins.topMargin;
                        lewy = report.PrintOptions.PageMargins.leftMargin;
                        prawy = report.PrintOptions.PageMargins.rightMargin;
                    }

                    // -1 means "keep". Any value of 0 or more replaces that side and marks the
                    // margins for applying, so 0 is a valid explicit margin.
                    if (marginesGorny > -1)
                    {
                        setMargin = true;
                        gorny = marginesGorny;
                    }
                    if (marginesDolny > -1)
                    {
                        setMargin = true;
                        dolny = marginesDolny;
                    }
                    if (marginesLewy > -1)
                    {
                        setMargin = true;
                        lewy = marginesLewy;
                    }
                    if (marginesPrawy > -1)
                    {
                        setMargin = true;
                        prawy = marginesPrawy;
                    }

                    if (setMargin)
                    {
                        if (methodApply == 1)
                        {
                            // Used only when methodApply is 1. System.Drawing Margins takes left,
                            // right, top, bottom.
                            defaultsPrinter2.Margins = new Margins(lewy, prawy, gorny, dolny);
                            defaultsPrinter1.Margins = new Margins(lewy, prawy, gorny, dolny);
                        }
                        else
                        {
                            // Crystal PageMargins takes left, top, right, bottom, hence the
                            // different argument order from the Margins call above. The options
                            // are then copied again into the first pair, so it carries the new
                            // margins.
                            report.PrintOptions.ApplyPageMargins(new CrystalDecisions.Shared.PageMargins(lewy, gorny, prawy, dolny));
                            report.PrintOptions.CopyTo(settingsPrinter1, defaultsPrinter1);
                        }
                    }

                    if (setWH)
                    {
                        // Both pairs get the same custom paper size, so whichever pair is copied
                        // back carries it.
                        defaultsPrinter2.PaperSize = new PaperSize("newsize", W, H);
                        defaultsPrinter1.PaperSize = new PaperSize("newsize", W, H);
                    }

                    // Skipped without a valid printer. Dissociating lets the report keep a page
                    // size that differs from the printer's paper once the pair is copied in.
                    if ((setWH || setMargin) && jestDrukarka)
                    {
                        report.PrintOptions.DissociatePageSizeAndPrinterPaperSize = true;
                        if (applyEarlier)
                            report.PrintOptions.CopyFrom(settingsPrinter1, defaultsPrinter1);
                        else
                            report.PrintOptions.CopyFrom(settingsPrinter2, defaultsPrinter2);
                    }

                    // The export target is a PDF file on disk at resultPath.
                    report.ExportOptions.DestinationOptions = op;
                    report.ExportOptions.ExportDestinationType = CrystalDecisions.Shared.ExportDestinationType.DiskFile;
                    report.ExportOptions.ExportFormatType = CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;

                    report.Export();

                    // Called while the report is still loaded, because the Crystal print route in
                    // PrintPDF uses the report object itself.
                    PrintOrShow(resultPath, tryb, fullScreen, report, drukarka, kopieNaDrukarke, printAdobe, printMethod);
                }

                if (showAnimation)
                    dh.HideProgress();

                return resultPath;
            }
            catch
            {
                if (showAnimation)
                    dh.HideProgress();
                throw;
            }
            finally
            {
                if (showAnimation)
                    dh.HideProgress();
            }
        }
        /// <summary>
        /// Handles the exported PDF by mode. Podglad opens it in the internal viewer form, and
        /// OtwarcieWOknie hands it to the shell's default program, with errors shown rather than
        /// thrown. Drukuj prints it through PrintPDF, and any other mode does nothing further.
        /// </summary>
        public static void PrintOrShow(string resultPath, OptimaWydrukiCommon.TrybWydruku tryb, bool fullScreen,
            CrystalDecisions.CrystalReports.Engine.ReportDocument report = null,
            string drukarka = "", int kopieNaDrukarke = 1, bool printAdobe = true, int printMethod = 0)
        {
            if (tryb == OptimaWydrukiCommon.TrybWydruku.Podglad)
            {
                DialogHelper.ShowFileForm(resultPath, false, fullScreen);
            }
            else if (tryb == OptimaWydrukiCommon.TrybWydruku.OtwarcieWOknie)
            {
                try
                {
                    System.Diagnostics.Process.Start(resultPath);
                }
                catch (Exception ex)
                {
                    DialogHelper.ShowErrorForm(ex);
                }
            }
            else if (tryb == OptimaWydrukiCommon.TrybWydruku.Drukuj)
            {
                PrintPDF(report, resultPath, drukarka, kopieNaDrukarke, printAdobe, printMethod);
            }
        }

        /// <summary>
        /// Runs the report and returns the PDF path and, when drukujKopie is set, the copy's path
        /// (otherwise empty). The first attempt uses method 2. An exception in either the main or
        /// the copy run triggers a retry of both runs with method 1. An exception is thrown only
        /// when both attempts fail, and it carries both messages and stack traces. The method that
        /// succeeded is saved to the registry setting Metoda.
        /// </summary>
        public static Tuple<string, string> Wykonaj(string reportPath, bool drukujKopie, OptimaWydrukiCommon.TrybWydruku tryb, Dictionary<string, object> ostateczneWartosciParametrow,
            string server, string user, string password, string database, bool integratedSecurity, string filtrSQL,
            bool weryfikujParametry = true, string resultName = "", string drukarka = "",
            Action<string> _log = null, Orientacja orientation = Orientacja.Default, int? widthMM = null, int? heightMM = null, int kopieNaDrukarke = 1,
            int marginTop = -1, int marginBottom = -1, int marginLeft = -1, int marginRight = -1,
            bool printAdobe = true, int printMethod = 0, bool showAnimation = true, bool fullScreen = false, string resultPath = "")
        {
            // Reset at the start of every call, so it reflects only this call.
            PoprawneMetody = "";

            string result = "";
            string kopiaPath = "";

            // The Metoda setting is read here and written back at the end after a successful
            // attempt.
            SimpleRegistryHelper rs = new SimpleRegistryHelper("PelnoRio", null);
            int metoda = rs.LoadSettingInt("Metoda", 0);

            bool bladDrugiejProby = false;

            bool retry = false;
            Dictionary<int, long> resultData = new Dictionary<int, long>();

            string messages = "";

            // Overrides the value just loaded, so the first attempt uses method 2 and a retry uses
            // method 1.
            metoda = 2;

            System.Diagnostics.Stopwatch sw1 = new System.Diagnostics.Stopwatch();
            System.Diagnostics.Stopwatch sw2 = new System.Diagnostics.Stopwatch();
            try
            {
                sw1.Start();
                Console.WriteLine($"Wykonywanie wydruku {reportPath} metodą {metoda}...");
                result = InnerWykonaj(metoda, false, reportPath, tryb, ostateczneWartosciParametrow, server, user, password, database, integratedSecurity, filtrSQL, weryfikujParametry, resultName, drukarka, "", _log, orientation, widthMM, heightMM, kopieNaDrukarke, marginLeft, marginRight, marginTop, marginBottom, printAdobe, printMethod, showAnimation, fullScreen, resultPath);

                // The copy run receives the main result as oryginal, so its name is derived from
                // the main file. Its resultPath is empty, so it never reuses the main file's
                // explicit path.
                if (drukujKopie)
                    kopiaPath = InnerWykonaj(metoda, true, reportPath, tryb, ostateczneWartosciParametrow, server, user, password, database, integratedSecurity, filtrSQL, weryfikujParametry, resultName, drukarka, result, _log, orientation, widthMM, heightMM, kopieNaDrukarke, marginLeft, marginRight, marginTop, marginBottom, printAdobe, printMethod, showAnimation, fullScreen, "");

                sw1.Stop();
                // Recorded only after both the main and the copy run succeed.
                resultData.Add(metoda, sw1.ElapsedMilliseconds);
                PoprawneMetody += metoda;
            }
            catch (Exception ex)
            {
                retry = true;
                messages += $"Próba metodą {metoda}: {ex.Message}\r\n{ex.StackTrace}\r\n";
            }
            if (retry)
            {
                // Swaps between 1 and 2. Any other value would be retried unchanged, but metoda is
                // 2 at this point.
                if (metoda == 1)
                    metoda = 2;
                else if (metoda == 2)
                    metoda = 1;

                try
                {
                    sw2.Start();
                    Console.WriteLine($"Wykonywanie wydruku {reportPath} metodą {metoda}...");
                    result = InnerWykonaj(metoda, false, reportPath, tryb, ostateczneWartosciParametrow, server, user, password, database, integratedSecurity, filtrSQL, weryfikujParametry, resultName, drukarka, "", _log, orientation, widthMM, heightMM, kopieNaDrukarke, marginLeft, marginRight, marginTop, marginBottom, printAdobe, printMethod, showAnimation, fullScreen, resultPath);

                    if (drukujKopie)
                        kopiaPath = InnerWykonaj(metoda, true, reportPath, tryb, ostateczneWartosciParametrow, server, user, password, database, integratedSecurity, filtrSQL, weryfikujParametry, resultName, drukarka, result, _log, orientation, widthMM, heightMM, kopieNaDrukarke, marginLeft, marginRight, marginTop, marginBottom, printAdobe, printMethod, showAnimation, fullScreen);

                    sw2.Stop();
                    resultData.Add(metoda, sw2.ElapsedMilliseconds);
                    PoprawneMetody += $",{metoda}";
                }
                catch (Exception ex)
                {
                    bladDrugiejProby = true;
                    messages += $"Próba metodą {metoda}: {ex.Message}\r\n{ex.StackTrace}\r\n";
                }
            }

            // Both attempts failed. A failed first attempt followed by a successful retry returns
            // normally, with only the retry's timing recorded.
            if (retry && bladDrugiejProby)
                throw new Exception(messages);

            // At this point resultData holds exactly one entry, the method that succeeded, since a
            // second attempt only happens after the first one failed. OrderBy would pick the
            // shortest time if there were more.
            var setting = resultData.OrderBy(o => o.Value).First().Key;
            rs.SaveSetting("Metoda", setting);
            return new Tuple<string, string>(result, kopiaPath);

        }

        /// <summary>
        /// Prefix match on process names, so a short name also matches every longer process name
        /// that begins with it.
        /// </summary>
        private static bool IsAdobeOpen(string processName)
        {
            foreach (System.Diagnostics.Process clsProcess in System.Diagnostics.Process.GetProcesses())
            {
                if (clsProcess.ProcessName.StartsWith(processName))
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// True as soon as any of the names matches a running process.
        /// </summary>
        private static bool IsAdobeOpen(List<string> processNames)
        {
            foreach (var processName in processNames)
            {
                var res = IsAdobeOpen(processName);
                if (res)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Kills every process whose name starts with processName. The first error, such as a
        /// process that has already exited, silently ends the scan for that name.
        /// </summary>
        private static void KillAdobe(string processName)
        {
            try
            {
                foreach (System.Diagnostics.Process clsProcess in System.Diagnostics.Process.GetProcesses())
                {
                    if (clsProcess.ProcessName.StartsWith(processName))
                    {
                        clsProcess.Kill();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Each name is handled separately, so a failure for one name does not stop the next.
        /// </summary>
        private static void KillAdobe(List<string> processNames)
        {
            foreach (var processName in processNames)
            {
                KillAdobe(processName);
            }
        }

        /// <summary>
        /// Static copy count, set by PrintPDF just before PrintCrystal and shared by all calls.
        /// </summary>
        static int _kopie = 1;

        /// <summary>
        /// Prints the PDF by one of three routes. printMethod 1 uses only shell printing, 2 only
        /// report.PrintToPrinter and 3 only PrintCrystal, and each rethrows its error. Method 0
        /// tries them in that order and moves on after a failure. Any other value, or 2 with a null
        /// report, reaches the final exception.
        /// </summary>
        private static void PrintPDF(CrystalDecisions.CrystalReports.Engine.ReportDocument report, string path, string drukarka, int kopieNaDrukarke = 1, bool printAdobe = true, int printMethod = 0)
        {
            // Method 1 forces the shell route even when printAdobe is false. With method 0, a
            // false printAdobe skips that route.
            if (printMethod == 1)
                printAdobe = true;

            if (printMethod == 0 || printMethod == 1)
            {
                if (printAdobe)
                {
                    try
                    {
                        // Sends one shell print per requested copy. Any failure abandons this
                        // route, and with method 0 the next route is tried.
                        for (int i = 0; i < kopieNaDrukarke; i++)
                            PrintAdobe(path, drukarka);

                        return;
                    }
                    catch
                    {
                        if (printMethod == 1)
                            throw;
                    }
                }
            }

            if ((printMethod == 0 || printMethod == 2) && report != null)
            {
                try
                {
                    // A printer is named only when one is given; otherwise the report's configured
                    // printer is used.
                    if (!string.IsNullOrEmpty(drukarka))
                        report.PrintOptions.PrinterName = drukarka;

                    // PrintToPrinter(1, true, 0, 0) prints one collated copy per call and is
                    // repeated kopieNaDrukarke times.
                    for (int i = 0; i < kopieNaDrukarke; i++)
                        report.PrintToPrinter(1, true, 0, 0);

                    return;
                }
                catch
                {
                    if (printMethod == 2)
                        throw;
                }
            }

            if (printMethod == 0 || printMethod == 3)
            {
                try
                {
                    // The copy count is passed through the static field, because PrintCrystal
                    // takes only the path and printer name. Its shown body does not use drukarka.
                    _kopie = kopieNaDrukarke;
                    PrintCrystal(path, drukarka);

                    return;
                }
                catch
                {
                    if (printMethod == 3)
                        throw;
                }
            }

            throw new Exception("Nie udało się wywołać wydruku.");
        }

        /// <summary>
        /// Loads the PDF into a RadPdfViewer created in code, with RViewer_DocumentLoaded
        /// subscribed before loading. Application.DoEvents then processes pending window messages
        /// on the current thread before the method returns.
        /// </summary>
        private static void PrintCrystal(string path, string drukarka)
        {
            var RViewer = new Telerik.WinControls.UI.RadPdfViewer();

            RViewer.DocumentLoaded += RViewer_DocumentLoaded;
            RViewer.LoadDocument(path);
            RViewer.LoadElementTree();

            Application.DoEvents();
        }

        /// <summary>
        /// Prints through the shell verb registered for the file type: "Print" to the default
        /// printer, or "PrintTo" with the printer name in quotes as the argument. The process is
        /// disposed right after Start without waiting, so returning does not mean printing has
        /// finished.
        /// </summary>
        private static void PrintAdobe(string path, string drukarka)
        {
            using (System.Diagnostics.Process proc = new System.Diagnostics.Process())
            {
                string verb = "Print";
                if (!string.IsNullOrEmpty(drukarka))
                    verb = "PrintTo";

                proc.StartInfo = new System.Diagnostics.ProcessStartInfo()
                {
                    CreateNoWindow = true,
                    Verb = verb,
                    FileName = path
                };
                if (!string.IsNullOrEmpty(drukarka))
                    proc.StartInfo.Arguments = "\"" + drukarka + "\"";

                proc.Start();
            }
        }

        /// <summary>
        /// Looks up the macro list for typDokumentu in the configurator and runs with the
        /// configurator's database helper. Passing null for makra makes the next overload prompt
        /// for macro values.
        /// </summary>
        public Tuple<string, string> Wykonaj(OptimaWydrukiCommon.TrybWydruku tryb, Dictionary<string, string> makra, BaseWydrukiConfigurator wrapper, int typDokumentu, int metodaWydruku = 0)
        {
            var makraWszystkie = wrapper.GetDocumentMacrosDictionary();
            var MakraDlaDokumentu = makraWszystkie[typDokumentu];
            return Wykonaj(tryb, makra, MakraDlaDokumentu, wrapper.GetDbHelper(), metodaWydruku);
        }

        /// <summary>
        /// Writes Base64 to a temporary .rpt, derives the output name from EksportNazwa and the
        /// macros, and runs the static Wykonaj with fixed settings. These are default orientation
        /// and page size, one copy, the report's own margins, parameter verification on and the
        /// caller's print method. The temporary file is removed on both success and failure.
        /// </summary>
        private Tuple<string, string> Wykonaj(OptimaWydrukiCommon.TrybWydruku tryb, Dictionary<string, object> ostateczneWartosciParametrow,
            string server, string user, string password, string database, bool integratedSecurity, string filtrSQL, Dictionary<string, string> WartosciMakr, int metodaWydruku = 0)
        {
            string filename = System.IO.Path.Combine(System.IO.Path.GetTempPath(), MakeFileName() + ".rpt");

            try
            {

                // Checked before anything is written, so no temporary file is left for an empty
                // definition.
                if (string.IsNullOrEmpty(this.Base64))
                    throw new Exception("Nie wskazano definicji wydruku (pliku .rpt)");

                File.WriteAllBytes(filename, Convert.FromBase64String(this.Base64));

                string rnProposal = UstalNazwePliku(WartosciMakr);

                return WydrukCrystal.Wykonaj(filename, this.GenerujKopie, tryb, ostateczneWartosciParametrow, server, user, password, database, integratedSecurity, filtrSQL, true, rnProposal, "", _log, Orientacja.Default, null, null, 1, -1, -1, -1, -1, true, metodaWydruku, true, false, "");

            }
            catch
            {
                // Deleting here and again in finally does no harm, since DeleteFile checks for the
                // file first and swallows errors.
                DeleteFile(filename);

                throw;
            }
            finally
            {
                DeleteFile(filename);
            }
        }

        /// <summary>
        /// Builds the output name from EksportNazwa. Each macro key is replaced by its value, an
        /// empty result falls back to a timestamp, slashes become underscores and ".pdf" is added
        /// when missing. For example, "FV_[NR]" with [NR] set to "A/7" gives "FV_A_7.pdf".
        /// </summary>
        private string UstalNazwePliku(Dictionary<string, string> WartosciMakr)
        {
            string rnProposal = EksportNazwa;
            // Plain case-sensitive string replacement, applied in dictionary order.
            foreach (var m in WartosciMakr)
                rnProposal = rnProposal.Replace(m.Key, m.Value);
            if (string.IsNullOrEmpty(rnProposal))
                rnProposal = WydrukCrystal.MakeFileName();
            rnProposal = rnProposal.Replace('/', '_');
            if (!rnProposal.ToLower().EndsWith(".pdf"))
                rnProposal += ".pdf";
            return rnProposal;
        }

        /// <summary>
        /// Builds the final values: it prompts for macros when WartosciMakr is null, computes each
        /// parameter value, shows the dialog for parameters marked for prompting, resolves the
        /// filter and runs. A duplicate parameter Nazwa makes Add throw ArgumentException before
        /// anything runs.
        /// </summary>
        public Tuple<string, string> Wykonaj(OptimaWydrukiCommon.TrybWydruku tryb, Dictionary<string, string> WartosciMakr, List<Macro> MakraDlaDokumentu, BaseDbHelper db, int metodaWydruku = 0)
        {
            Dictionary<string, object> ostateczneWartosciParametrow = new Dictionary<string, object>();

            // Prompts only for macros that the definition actually references.
            if (WartosciMakr == null)
                WartosciMakr = UstalWartosciMakr(MakraDlaDokumentu, this.Parametry);

            foreach (var param in this.Parametry)
            {
                ostateczneWartosciParametrow.Add(param.Nazwa, UstalWartoscParametru(param, WartosciMakr, db));
            }

            // The dialog's dictionary replaces the computed one; prompted parameters take the
            // values entered in the form, pre-filled with the computed ones.
            var ostateczneWartosciParametrow2 = ZapytajOParametry(this.Parametry, ostateczneWartosciParametrow);
            var filtrSQL = UstalFiltrSQL(WartosciMakr);
            return Wykonaj(tryb, ostateczneWartosciParametrow2, db, filtrSQL, WartosciMakr, metodaWydruku);
        }

        /// <summary>
        /// Replaces every macro key in FiltrSQL with its value. The text comes back unchanged when
        /// no key occurs in it.
        /// </summary>
        private string UstalFiltrSQL(Dictionary<string, string> WartosciMakr)
        {
            var filtrSQL = this.FiltrSQL;
            foreach (var zmiennaSQL in WartosciMakr)
            {
                filtrSQL = filtrSQL.Replace(zmiennaSQL.Key, zmiennaSQL.Value);
            }
            return filtrSQL;
        }

        /// <summary>
        /// Splits the parameters. Those without PytajOWartosc are copied through, as null when
        /// absent from wstepneWartosci. The rest are shown together in one EnterValuesForm,
        /// pre-filled with their computed values. Cancelling throws, so nothing is run. Prompted
        /// results are keyed by the form's FieldName, which was given Nazwa when each field was
        /// created.
        /// </summary>
        private Dictionary<string, object> ZapytajOParametry(List<ParametrWydruku> parametry, Dictionary<string, object> wstepneWartosci)
        {
            Dictionary<string, object> res = new Dictionary<string, object>();

            List<ValueField> fields = new List<ValueField>();
            foreach (var par in parametry)
            {
                object value = null;
                if (wstepneWartosci.ContainsKey(par.Nazwa))
                    value = wstepneWartosci[par.Nazwa];

                if (!par.PytajOWartosc)
                {
                    res.Add(par.Nazwa, value);
                }
                else
                {
                    FieldType ft = FieldType.Text;
                    // The TypID codes match those returned by PobierzListeParametrowCrystal; an
                    // unknown code stays Text.
                    switch (par.TypID)
                    {
                        case 1:
                            ft = FieldType.Text;
                            break;
                        case 2:
                            ft = FieldType.Number;
                            break;
                        case 3:
                            ft = FieldType.Date;
                            break;
                        case 4:
                            ft = FieldType.DateTime;
                            break;
                        case 5:
                            ft = FieldType.Bool;
                            break;
                    }
                    // A check box overrides whatever type the code selected.
                    if (par.StosujCheckBox)
                        ft = FieldType.CheckBox;

                    ValueField vf = new ValueField(par.Nazwa, par.Nazwa, value, ft);
                    fields.Add(vf);
                }
            }

            if (fields.Any())
            {
                using (EnterValuesForm f = new EnterValuesForm("Ustaw wartości parametrów", fields))
                {
                    f.StartPosition = FormStartPosition.CenterParent;
                    var dr = f.ShowDialog();
                    if (dr != DialogResult.OK)
                        throw new Exception("Nie wskazano wartości parametrów.");
                    foreach (var result in f.ResultFields)
                    {
                        res.Add(result.FieldName, result.FinalValue);
                    }
                }
            }

            return res;
        }

        private Dictionary<string, string> UstalWartosciMakr(List<Macro> MakraDlaDokumentu, List<ParametrWydruku> parametry)
        {
            Dictionary<string, string> WartosciMakr = new Dictionary<string, string>();
            List<ValueField> fields = new List<ValueField>();
            foreach (var Makro in MakraDlaDokumentu)
            {
                if (!parametry.Any(p => p.Wartosc.ToUpper().Contains(Makro.Name.ToUpper()))
                    &&
                    !this.FiltrSQL.ToUpper().Contains(Makro.Name.ToUpper())
                    &&
                    !this.EksportNazwa.ToUpper().Contains(Makro.Name.ToUpper())
                    )
                    continue;

                FieldType ft = FieldType.Text;
                // A MacroType outside the five cases leaves the field as Text.
                switch (Makro.Type)
                {
                    case MacroType.Text:
                        ft = FieldType.Text;
                        break;
                    case MacroType.Number:
                        ft = FieldType.Number;
                        break;
                    case MacroType.Date:
                        ft = FieldType.Date;
                        break;
                    case MacroType.DateTime:
                        ft = FieldType.DateTime;
                        break;
                    case MacroType.Bool:
                        ft = FieldType.Bool;
                        break;
                }
                ValueField vf = new ValueField(Makro.Name, Makro.DisplayName, null, ft);
                fields.Add(vf);
            }
            if (fields.Any())
            {
                using (EnterValuesForm f = new EnterValuesForm("Wskaż wartości makr", fields))
                {
                    f.StartPosition = FormStartPosition.CenterParent;
                    var dr = f.ShowDialog();
                    if (dr != DialogResult.OK)
                        throw new Exception("Nie wskazano wartości makr.");
                    foreach (var r in f.ResultFields)
                    {
                        WartosciMakr.Add(r.FieldName, r.FinalValue.ToString());
                    }
                }
            }
            return WartosciMakr;
        }

        /// <summary>
        /// Replaces macro keys in Wartosc. When the SQL flag is set, the substituted text is run as
        /// a query and its string result is used. TranslateWartosc then converts the text to the
        /// parameter's value. Any failure is rethrown as a new exception listing the parameter
        /// name, SQL flag, substituted definition, raw value obtained so far and the original
        /// message.
        /// </summary>
        private object UstalWartoscParametru(ParametrWydruku parametr, Dictionary<string, string> WartosciMakr, BaseDbHelper db)
        {
            string wartosc = parametr.Wartosc;
            string wynik = string.Empty;
            try
            {
                if (WartosciMakr != null)
                {
                    foreach (var m in WartosciMakr)
                        wartosc = wartosc.Replace(m.Key, m.Value);
                }
                if (parametr.SQL)
                    wynik = db.GetString(wartosc);
                else
                    wynik = wartosc;

                // Conversion runs inside the try, so a value that cannot be translated is reported
                // with the same details as a failed query.
                return parametr.TranslateWartosc(wynik);

            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Błąd ustalania wartości parametru {0}:\r\nSQL: {1}\r\nDefinicja: {2}\r\nWartość (str): {3}\r\n{4}", parametr.Nazwa, parametr.SQL, wartosc, wynik, ex.Message));
            }
        }
    }
}
