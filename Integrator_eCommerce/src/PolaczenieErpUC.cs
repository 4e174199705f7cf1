/*
 * Edits the MSSQL and ERP connection settings and writes each change straight into the shared
 * Settings singleton rather than on a save step. On Load the control stores its parent PrimaryForm
 * and calls ladowanieUstawien, which fills the fields from Settings while mssqlGB is disabled,
 * then lists SQL servers on a worker thread. The database drop-downs query sys.databases each time
 * their popup opens, using the server connection string built from the current Settings. The test
 * buttons check MSSQL or ERP, and a successful MSSQL test against a new server or database can
 * save settings and restart the application.
 */
using ApiBuilder;
using Integrator_eCommerce.Helpers;
using Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using Utilities;
using Utilities.ExtentionsMethods;

namespace Integrator_eCommerce
{
    public partial class PolaczenieErpUC : UserControl
    {
        /// <summary>
        /// Set in PolaczenieErpUC_Load; the license button and the MSSQL reload path dereference
        /// it, so they need the control loaded inside a PrimaryForm.
        /// </summary>
        private PrimaryForm primaryForm;
        /// <summary>
        /// Server and database pair for which the settings-table check last ran; seeded from
        /// Settings at load and compared in testujPolaczenieMssqlBtn_Click.
        /// </summary>
        private string prevMssqlBazaDanych = "";
        private string prevMssqlSerwer = "";
        public PolaczenieErpUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// async void, so every exception must be caught here. mssqlGB stays disabled while
        /// controls are filled, because the server and database handlers write to Settings only
        /// while mssqlGB.Enabled is true.
        /// </summary>
        private async void ladowanieUstawien()
        {
            try
            {
                mssqlGB.Enabled = false;

                Settings settings = Settings.GetInstance();
                prevMssqlSerwer = settings.MssqlSerwer;
                prevMssqlBazaDanych = settings.MssqlBazaDanych;

                mssqlSerwerCB.Text = settings.MssqlSerwer;
                mssqlBazaDanychCB.Text = settings.MssqlBazaDanych;
                mssqlBazaKonfiguracyjnaCB.Text = settings.MssqlBazaKonfiguracyjna;
                mssqlUserTxtBox.Text = settings.MssqlUser;
                mssqlHasloTxtBox.Text = settings.MssqlHaslo;
                mssqlNTRB.IsChecked = settings.MssqlNT;

                erpFirmaTxtBox.Text = settings.ErpFirma;
                erpHasloTxtBox.Text = settings.ErpHaslo;
                erpUserTxtBox.Text = settings.ErpUser;


                ErpSerwerModulHandelPlusChB.Checked = settings.ErpSerwerModulHandelPlus;

                // Only the true case is applied; when false, the designer default (key server
                // matching MSSQL) stays checked.
                if (settings.ErpSerwerKluczaWlasny) ErpSerwerKluczaWlasnyRB.IsChecked = true;
                ErpSerwerKluczaTxtBox.Text = settings.ErpSerwerKlucza;


                #region Wypelnienie listy serwerów MSSQL

                // Server discovery can be slow, so it runs on the thread pool; the rest of the
                // method continues on the UI thread after the await.
                List<string> sqlServers = await Task.Run(() => downloadSQLServers());
                mssqlSerwerCB.DataSource = sqlServers;
                // Binding a new DataSource can change the displayed text, so the saved server name
                // is written back afterwards.
                mssqlSerwerCB.Text = settings.MssqlSerwer;

                #endregion

                // From here on, server and database edits reach Settings again.
                mssqlGB.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        /// <summary>
        /// Builds a sorted list of server names from the network enumerator, or returns an empty
        /// list where enumeration throws NotImplementedException.
        /// </summary>
        private List<string> downloadSQLServers()
        {
            #region Pobranie listy serwerów

            List<string> sqlServers = new List<string>();

            DataTable dt;
            try
            {
                dt = SqlDataSourceEnumerator.Instance.GetDataSources();
            }
            catch (NotImplementedException)
            {
                // Mono's SqlDataSourceEnumerator has no server discovery; the server is typed in.
                return sqlServers;
            }
            foreach (DataRow row in dt.Rows)
            {
                // A DBNull instance name becomes null through "as", so the entry is the server
                // name alone; otherwise the entry is server and instance joined by a backslash,
                // e.g. SRV and SQLEXPRESS give "SRV\SQLEXPRESS".
                string InstanceName = row["InstanceName"] as string;
                if (InstanceName == null)
                    sqlServers.Add(row["ServerName"].ToString());
                else
                {
                    string ServerName = row["ServerName"].ToString() + "\\";
                    ServerName += row["InstanceName"].ToString();
                    sqlServers.Add(ServerName);
                }
            }

            List<string> servers = sqlServers.OrderBy((x) => x).ToList();


            return servers;

            #endregion
        }

        /// <summary>
        /// Connects with the server-level connection string from Settings and returns the database
        /// names sorted. Errors are logged and rethrown so the popup handlers can report them.
        /// </summary>
        public List<string> downloadSQLDataBases()
        {
            string connStr = Settings.GetInstance().UtworzConnectionStringDoSerwera();

            List<string> sqlDatabases = new List<string>();

            
            StringBuilder query = new StringBuilder();
            query.AppendLine("SELECT name FROM sys.databases");

            try
            {
                using (SqlConnection connection = new SqlConnection(connStr))
                {
                    #region Połączenie

                    connection.Open();
                    #endregion

                    #region Pobranie baz danych

                    using (SqlCommand cmdSQL = new SqlCommand(query.ToString(), connection))
                    {
                        using (SqlDataReader rdrSQL = cmdSQL.ExecuteReader())
                        {
                            while (rdrSQL.Read()) //Odczytuj rekord po rekordzie...
                            {
                                // A null name ends the loop, so any rows after it are not read.
                                if (rdrSQL[0] == DBNull.Value) break;
                                else
                                {
                                    string sqlDatabase = rdrSQL[0].ToString();
                                    sqlDatabases.Add(sqlDatabase);
                                }
                            }
                        }
                    }
                    #endregion
                    connection.Close();
                }
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }

            return sqlDatabases.OrderBy((x) => x).ToList();
        }

        /// <summary>
        /// Refreshes the configuration-database list each time the popup opens, so a changed server
        /// or login is picked up.
        /// </summary>
        private async void mssqlBazaKonfiguracyjnaCB_PopupOpened(object sender, EventArgs e)
        {
            try
            {
                List<string> sqlDataBases = await Task.Run(() => downloadSQLDataBases());

                // Read before DataSource is replaced, because rebinding resets the selection and
                // text.
                string selectedValue = mssqlBazaKonfiguracyjnaCB.Text;
                mssqlBazaKonfiguracyjnaCB.DataSource = sqlDataBases;
                // A known name is reselected; an unknown one is put back as text so a typed name
                // is not lost.
                if (sqlDataBases.Contains(selectedValue))
                    mssqlBazaKonfiguracyjnaCB.SelectedValue = selectedValue;
                else mssqlBazaKonfiguracyjnaCB.Text = selectedValue;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        private async void mssqlBazaDanychCB_PopupOpened(object sender, EventArgs e)
        {
            try
            {
                List<string> sqlDataBases = await Task.Run(() => downloadSQLDataBases());

                string selectedValue = mssqlBazaDanychCB.Text;
                mssqlBazaDanychCB.DataSource = sqlDataBases;
                if (sqlDataBases.Contains(selectedValue))
                    mssqlBazaDanychCB.SelectedValue = selectedValue;
                else mssqlBazaDanychCB.Text = selectedValue;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        /// <summary>
        /// Together with mssqlSerwerCB_TextChanged this writes both list picks and typed names, but
        /// only while mssqlGB is enabled.
        /// </summary>
        private void mssqlSerwerCB_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            if (mssqlGB.Enabled)
            {
                Settings.GetInstance().MssqlSerwer = mssqlSerwerCB.Text;
            }

        }

        /// <summary>
        /// Has no mssqlGB.Enabled check, so index changes made while loading or rebinding are also
        /// written to Settings.
        /// </summary>
        private void mssqlBazaKonfiguracyjnaCB_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            Settings.GetInstance().MssqlBazaKonfiguracyjna = mssqlBazaKonfiguracyjnaCB.Text;
        }

        private void mssqlBazaDanychCB_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            if (mssqlGB.Enabled)
            {
                Settings.GetInstance().MssqlBazaDanych = mssqlBazaDanychCB.Text;
            }
        }

        private void mssqlUserTxtBox_TextChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().MssqlUser = mssqlUserTxtBox.Text;
        }

        private void mssqlHasloTxtBox_TextChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().MssqlHaslo = mssqlHasloTxtBox.Text;
        }

        /// <summary>
        /// With integrated NT login the user and password boxes are disabled; their stored values
        /// stay in Settings.
        /// </summary>
        private void mssqlNTRB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().MssqlNT = mssqlNTRB.IsChecked;
            mssqlUserTxtBox.Enabled = !mssqlNTRB.IsChecked;
            mssqlHasloTxtBox.Enabled = !mssqlNTRB.IsChecked;
        }

        private void erpFirmaTxtBox_TextChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().ErpFirma = erpFirmaTxtBox.Text;
        }

        private void erpUserTxtBox_TextChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().ErpUser = erpUserTxtBox.Text;
        }

        private void erpHasloTxtBox_TextChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().ErpHaslo = erpHasloTxtBox.Text;
        }

        /// <summary>
        /// TestSQL returns null or empty on success and an error message otherwise.
        /// </summary>
        private void testujPolaczenieMssqlBtn_Click(object sender, EventArgs e)
        {
            Settings settings = Settings.GetInstance();
            string message = settings.TestSQL();

            if (string.IsNullOrEmpty(message))
            {
                // Checks only when the server or database differs from the last checked pair; prev
                // values are updated first, so declining the reload does not prompt again for the
                // same pair.
                if (this.prevMssqlSerwer != settings.MssqlSerwer || this.prevMssqlBazaDanych != settings.MssqlBazaDanych)
                {
                    this.prevMssqlSerwer = settings.MssqlSerwer;
                    this.prevMssqlBazaDanych = settings.MssqlBazaDanych;
                    bool settingsExist = settings.CheckSettingsTableExists();
                    if(settingsExist)
                    {
                        DialogResult dialogResult = MessageBox.Show("W wybranej bazie danych wykryto już ustawienia programu. Czy chcesz przeładować program w celu ich załadowania?", "",MessageBoxButtons.YesNo);
                        if(dialogResult == DialogResult.Yes)
                        {
                            // Current settings are written to the settings file before the
                            // restart, and the flag on primaryForm is set, so the restarted
                            // program starts from this connection.
                            settings.SaveSettingsInFile(Program.SciezkaDoUstawien);

                            primaryForm.ReloadSettings = true;

                            Application.Restart();
                        }

                    }
                }

                // Runs after every successful test, whether or not the server or database changed.
                AktualizacjaSkryptowDB.AktualizujSkryptyNaDB();

                MessageBox.Show("Poprawne połączenie MSSQL");
            }
            else
                MessageBox.Show("Nie udało się nawiązać połączenia z MSSQL. " + message);
        }




        #region ERP

        /// <summary>
        /// Public so the owner can call it when the ERP type changes. The key-server panel is shown
        /// only for subiekciGT, and the configuration database and Handel Plus box only for handel.
        /// </summary>
        public void DostosowanieWidokuDoTypuErp()
        {
            daneLogowaniaXLPanel.Visible = Settings.GetInstance().ErpTyp == ErpTypEnum.subiekciGT;

            bazaKonfLabel.Visible = Settings.GetInstance().ErpTyp == ErpTypEnum.handel;
            mssqlBazaKonfiguracyjnaCB.Visible = Settings.GetInstance().ErpTyp == ErpTypEnum.handel;
            ErpSerwerModulHandelPlusChB.Visible = Settings.GetInstance().ErpTyp == ErpTypEnum.handel;
        }

        private void erpTestujPolaczenieBtn_Click(object sender, EventArgs e)
        {
            try
            {
                Settings settings = Settings.GetInstance();
                // The key server is passed only when a custom one is chosen; otherwise an empty
                // string is sent.
                ApiDaneDoLogowania apiDaneDoLogowania = new ApiDaneDoLogowania(settings.ErpFirma, settings.ErpUser, settings.ErpHaslo, WersjaApiHelper.WersjaApi(), settings.ErpSerwerKluczaWlasny ? settings.ErpSerwerKlucza : "", settings.UtworzConnectionStringDoDB("", 400));
                var apk = new ApiKlient.KlientAPI(apiDaneDoLogowania);

                apk.Test();

                MessageBox.Show("Poprawne połączenie z ERP.");
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                // A fixed hint sentence is removed from the message before it is shown.
                MessageBox.Show("Nie udało się nawiązać połączenia z ERP. " + ex.Message.Replace(" Kliknij na Szczegóły aby sprawdzić możliwe przyczyny.", ""));
            }
        }

        #endregion

        #region Licencja programu

        public void UstawTrescLicencji(String tresc)
        {
            licencjaTrescTxtBox.Text = tresc;
        }

        /// <summary>
        /// Loads the license file, then the program license, then lets the main form adjust its
        /// view; this order is kept because the view depends on the license just read.
        /// </summary>
        private void wczytajPlikLicencjiBtn_Click(object sender, EventArgs e)
        {
            LicencjaManager.WczytajLicencje();

            LicencjaManager.PobierzLicencjeProgramu();

            primaryForm.DostosowanieWidokuDoLicencji();
        }

        private void PolaczenieErpUC_Load(object sender, EventArgs e)
        {
            // The cast throws if the parent form is not a PrimaryForm.
            primaryForm = (PrimaryForm)this.ParentForm;
            ladowanieUstawien();
        }

        /// <summary>
        /// Catches typed server names that are not items in the list, which SelectedIndexChanged
        /// would miss.
        /// </summary>
        private void mssqlSerwerCB_TextChanged(object sender, EventArgs e)
        {
            if (mssqlGB.Enabled)
            {
                Settings.GetInstance().MssqlSerwer = mssqlSerwerCB.Text;
            }
        }

        /// <summary>
        /// Only this radio button is handled; the custom-server flag and the text box state are
        /// taken as its negation.
        /// </summary>
        private void ErpSerwerKluczaZgodnyMssqlRB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().ErpSerwerKluczaWlasny = !ErpSerwerKluczaZgodnyMssqlRB.IsChecked;
            ErpSerwerKluczaTxtBox.Enabled = !ErpSerwerKluczaZgodnyMssqlRB.IsChecked;
        }

        private void ErpSerwerKluczaTxtBox_TextChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().ErpSerwerKlucza = ErpSerwerKluczaTxtBox.Text;
        }

        private void erpWyborWersjiApiBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The version dialog is modal and is disposed once it closes.
                using (WyborWersjiApiForm wyborWersjaApiForm = new WyborWersjiApiForm())
                {
                    wyborWersjaApiForm.ShowDialog();
                }
            }
            catch(Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        private void ErpSerwerModulHandelPlusChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().ErpSerwerModulHandelPlus = ErpSerwerModulHandelPlusChB.Checked;
        }
    }
    #endregion
}
