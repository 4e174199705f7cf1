/*
 * MySQL connection parameters, set either field by field or by parsing a connection string with
 * MySqlConnectionStringBuilder. TablePrefix is not part of the string and is passed separately. An
 * empty or unparsable string leaves every field unset except Port, which keeps its default of
 * 3306. LoadSettings and SaveSettings do nothing.
 */
using System;

namespace DbClient.NORBEZA
{
    public sealed class SimpleMySqlParameters : BaseMySqlParameters
    {
        public SimpleMySqlParameters(string Server, uint Port, string User, string Password, string Database, string TablePrefix)
        {
            this.Server = Server;
            this.UserName = User;
            this.Password = Password;
            this.Database = Database;
            this.Port = Port;
            this.TablePrefix = TablePrefix;
        }

        public SimpleMySqlParameters(string ConnStr, string tablePrefix = "")
        {
            try
            {
                if (String.IsNullOrEmpty(ConnStr))
                    throw new ArgumentException();

                var csb = new MySql.Data.MySqlClient.MySqlConnectionStringBuilder(ConnStr);
                this.Server = csb.Server;
                this.UserName = csb.UserID;
                this.Password = csb.Password;
                this.Database = csb.Database;
                this.Port = csb.Port;
                this.TablePrefix = tablePrefix;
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
