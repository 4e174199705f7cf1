/*
 * Holds SQL Server parameters for a company database and a separate configuration database, set
 * either field by field or by parsing two connection strings with SqlConnectionStringBuilder.
 * Parsing handles the configuration string first, then the company string. Only the catalog goes
 * to different fields, ConfDatabase versus Database. When both parse, the company string's server,
 * credentials and integrated-security setting overwrite the configuration ones. An empty or
 * unparsable string is skipped silently, leaving its fields as they were. LoadSettings and
 * SaveSettings do nothing, so the values live only in this object.
 */
using System;

namespace DbClient.NORBEZA
{
    public sealed class SimpleConnectionParameters : BaseConnectionParameters
    {
        public SimpleConnectionParameters()
        {

        }

        public SimpleConnectionParameters(string Server, string User, string Password, string Database, bool IntegratedSecurity, string DatabaseKonfiguracyjna = "")
        {
            this.Server = Server;
            this.UserName = User;
            this.Password = Password;
            this.Database = Database;
            this.IntegratedSecurity = IntegratedSecurity;
            this.ConfDatabase = DatabaseKonfiguracyjna;
        }

        public SimpleConnectionParameters(string ConnStrBazaFirmowa, string ConnStrKonfiguracyjna)
        {
            try
            {
                if (String.IsNullOrEmpty(ConnStrKonfiguracyjna))
                    throw new ArgumentException();
                var csb = new System.Data.SqlClient.SqlConnectionStringBuilder(ConnStrKonfiguracyjna);
                this.ConfDatabase = csb.InitialCatalog;
                this.IntegratedSecurity = csb.IntegratedSecurity;
                this.Password = csb.Password;
                this.Server = csb.DataSource;
                this.UserName = csb.UserID;
            }
            catch
            {

            }

            try
            {
                if (String.IsNullOrEmpty(ConnStrBazaFirmowa))
                    throw new ArgumentException();
                var csb = new System.Data.SqlClient.SqlConnectionStringBuilder(ConnStrBazaFirmowa);
                this.Database = csb.InitialCatalog;
                this.IntegratedSecurity = csb.IntegratedSecurity;
                this.Password = csb.Password;
                this.Server = csb.DataSource;
                this.UserName = csb.UserID;
            }
            catch
            {

            }
        }

        public override void LoadSettings()
        {

        }

        public override void SaveSettings()
        {

        }
    }
}
