/*
 * Wraps a MySQL connection string for BaseMySqlHelper. The constructor parses it once into
 * SimpleMySqlParameters, and both overrides delegate to that object, so the returned connection
 * string is rebuilt from the parsed fields.
 */
using DbClient.NORBEZA;

namespace DbClient.Helpers
{
    public sealed class SimpleMySqlHelper : BaseMySqlHelper
    {
        DbClient.NORBEZA.BaseMySqlParameters _params;

        public SimpleMySqlHelper(string connStr, string tablePrefix = "")
        {
            _params = new SimpleMySqlParameters(connStr, tablePrefix);
        }

        public override BaseMySqlParameters GetConnectionParameters()
        {
            return _params;
        }

        public override string GetConnectionString(bool includeDatabase = true)
        {
            return _params.GetConnectionString(includeDatabase);
        }
    }
}
