/*
 * Builds SQL Server connection strings from server, credential and database settings, while
 * subclasses decide how those settings are stored through SaveSettings and LoadSettings. The
 * constructor loads settings first. When asked for the configuration database and none is set, the
 * name is looked up on the server.
 */
using System;
using System.Data.SqlClient;

namespace DbClient {
  public abstract class BaseConnectionParameters : ICloneable {

    #region Properties

    public string Server { get; set; }
    public string UserName { get; set; }
    public string Password { get; set; }
    public string Database { get; set; }

    public string ConfDatabase { get; set; }
    public bool IntegratedSecurity { get; set; } = false;

    public abstract void SaveSettings();

    public abstract void LoadSettings();

    #endregion

    #region Methods

    public string GetConnectionString(bool includeDatabase = true, bool useConfigDatabase = false) {
      var conBuilder = new SqlConnectionStringBuilder();
      conBuilder.DataSource = Server;

      if (includeDatabase) {
        string targetDb = useConfigDatabase ? ConfDatabase : Database;


        // If no configuration database is set, this connects with the regular Database and asks
        // the server for the name; on any error, no catalog is added.
        if (useConfigDatabase && string.IsNullOrEmpty(targetDb)) {
          string connStrTemp = GetConnectionString();
          try {
            using (SqlConnection conTemp = new SqlConnection(connStrTemp)) {
              conTemp.Open();
              using (var cmd = new SqlCommand("SELECT CDN.BazaKonfiguracyjna()", conTemp))
              using (var rdr = cmd.ExecuteReader()) {
                if (rdr.Read()) {
                  // Strips the surrounding brackets, so "[Cfg]" becomes "Cfg".
                  targetDb = rdr.GetString(0).TrimStart(new char[] {'['}).TrimEnd(new char[] {']'});
                }
              }
            }
          } catch (Exception ex) {
            // Odczyt alerytmu CDN nie powiodl sie (np. ze wzgredu na brak uprawnien),
            // Rezygnujemy z podawania nazwy bazy konfiguracyjnej.
          }
        }

        if (!String.IsNullOrEmpty(targetDb))
          conBuilder.InitialCatalog = targetDb;
      }

      // Jesli uzywamy uwierzytelniania SQL...
      if (!IntegratedSecurity) {
        conBuilder.UserID = this.UserName;
        conBuilder.Password = this.Password;
        conBuilder.IntegratedSecurity = false;
      } else { // Korzystamy z kont domenowych
        conBuilder.IntegratedSecurity = true;
      }

      return conBuilder.ToString();
    }

    #endregion

    public BaseConnectionParameters() {
      // The override runs before the derived constructor body, so that body can overwrite whatever
      // is loaded here.
      LoadSettings();
    }

    public object Clone() {
      // Shallow copy; every field is a string or bool.
      return this.MemberwiseClone();
    }
  }
}
