/*
 * Holds MySQL connection settings and builds a connection string from them with
 * MySqlConnectionStringBuilder, always with utf8 and zero-date conversion. With includeDatabase
 * false the string names only the server. Port defaults to 3306. The constructor calls the
 * abstract LoadSettings, which runs before any subclass constructor body, so subclass-set fields
 * are still unset at that point.
 */
namespace DbClient.NORBEZA
{
    public abstract class BaseMySqlParameters
    {
        public string Server { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public string Database { get; set; }

        public string TablePrefix { get; set; }

        public uint Port { get; set; } = 3306;//do ustawienia

        public bool IsValid { get; set; } = false;//czy udało się wczytać ustawienia

        public string GetConnectionString (bool includeDatabase = true)
        {
            var csb = new MySql.Data.MySqlClient.MySqlConnectionStringBuilder();
            csb.Server = this.Server;
            csb.Port = this.Port;
            csb.CharacterSet = "utf8";
            csb.ConvertZeroDateTime = true;
            if (includeDatabase)
                csb.Database = this.Database;
            csb.UserID = this.UserName;
            csb.Password = this.Password;

            return csb.ToString();
        }

        public abstract void SaveSettings();

        public abstract void LoadSettings();

        public BaseMySqlParameters()
        {
            LoadSettings();
        }

    }
}
