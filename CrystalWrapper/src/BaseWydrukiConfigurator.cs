/*
 * Stores report definitions and their parameters in two SQL tables and reads, lists and deletes
 * them for the report forms. Subclasses supply the database helper, the table names and the
 * document types with their macros. Initialize caches these and creates or extends both tables,
 * and the query methods use the helper cached there, so it has to run first. ShowConfig and
 * ChooseWydruk open ListaWydrukowForm with this configurator. WykonajWydruk loads a report by ID,
 * picks the macro list of its document type and hands both to WydrukCrystal.Wykonaj.
 */
using CrystalWrapper.Forms;
using Dialogs;
using OptimaWydrukiCommon;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace CrystalWrapper
{
    public abstract class BaseWydrukiConfigurator
    {
        private DbClient.BaseDbHelper _db;
        /// <summary>
        /// Macro lists keyed by document type ID, filled by Initialize and read by WykonajWydruk.
        /// </summary>
        private Dictionary<int, List<Macro>> _documentMacrosDictionary;
        private Dictionary<int, string> _documentTypes;

        public abstract bool ShouldPreInitialize();
        public abstract string GetWydrukiTableName();
        public abstract string GetParametryTableName();
        public abstract Dictionary<int, List<Macro>> GetDocumentMacrosDictionary();
        public abstract Dictionary<int, string> GetDocumentTypes();
        public abstract DbClient.BaseDbHelper GetDbHelper();
        public abstract Dictionary<string, string> GetPreviewMacros();

        public BaseWydrukiConfigurator()
        {
            Console.WriteLine("Inicjalizacja BaseWydrukiConfigurator");
            // Derived constructor bodies have not run yet at this point. An override whose getters
            // need its own fields therefore returns false here and calls Initialize itself, as
            // SimpleWydrukiConfigurator does.
            if (ShouldPreInitialize())
                Initialize();
        }

        public void Initialize()
        {
            // The fields are assigned in order, so if a later step throws, the earlier fields keep
            // their new values and the later ones stay as they were.
            try
            {
                _db = GetDbHelper();
                _documentMacrosDictionary = GetDocumentMacrosDictionary();
                _documentTypes = GetDocumentTypes();
                CreateTables();
            }
            catch (Exception e)
            {
                // The exception is shown and not rethrown, so callers of Initialize, including
                // constructors, continue as if it succeeded.
                DialogHelper.ShowErrorForm(e);
            }
        }

        public void ShowConfig()
        {
            using (ListaWydrukowForm form = new ListaWydrukowForm(this, false))
            {
                form.StartPosition = FormStartPosition.CenterParent;
                form.ShowDialog();
            }
        }

        public int ChooseWydruk()
        {
            using (ListaWydrukowForm form = new ListaWydrukowForm(this, true))
            {
                form.StartPosition = FormStartPosition.CenterParent;

                DialogResult result = form.ShowDialog();

                // Any result other than Yes, such as closing the form, gives -1. ResultID is read
                // before the using block disposes the form.
                if (result == DialogResult.Yes)
                    return form.ResultID;
            }

            return -1;
        }

        private void CreateTables()
        {
            CreateWydrukiTable();
            CreateParametryTable();
        }

        public Tuple<string, string> WykonajWydruk(int ID, TrybWydruku tryb, Dictionary<string, string> WartosciMakr, int metodaWydruku = 0)
        {
            WydrukCrystal wydruk = GetWydrukByID(ID);
            // The indexer throws KeyNotFoundException if the report's TypDokumentuID is not among
            // the document types the subclass supplied.
            List<Macro> makra = _documentMacrosDictionary[wydruk.TypDokumentuID];
            return wydruk.Wykonaj(tryb, WartosciMakr, makra, GetDbHelper(), metodaWydruku);
        }

        public Dictionary<int, string> GetDictionaryWydrukow()
        {
            string query = "SELECT WW_ID AS ID, WW_Nazwa AS Kod FROM " + GetWydrukiTableName() + " ORDER BY WW_Nazwa ASC";

            return _db.GetDictionary(true, query);
        }

        public WydrukCrystal GetWydrukByID(int ID)
        {
            string query = string.Format("SELECT * FROM {0} WHERE WW_ID = {1}", GetWydrukiTableName(), ID);
            DataRow row = _db.GetTop1(query);

            // WW_FiltrSQL and WW_EksportNazwa are nullable columns, and DBNull.ToString returns an
            // empty string for them. WW_Kopia becomes true only for 1.
            WydrukCrystal wydruk = new WydrukCrystal(null)
            {
                ID = ID,
                Nazwa = row["WW_Nazwa"].ToString(),
                Base64 = row["WW_Base64"].ToString(),
                NazwaPliku = row["WW_NazwaPliku"].ToString(),
                TypDokumentuID = Convert.ToInt32(row["WW_TypDokumentuID"]),
                TypDokumentuNazwa = row["WW_TypDokumentuNazwa"].ToString(),
                FiltrSQL = row["WW_FiltrSQL"].ToString(),
                EksportNazwa = row["WW_EksportNazwa"].ToString(),
                GenerujKopie = Convert.ToInt32(row["WW_Kopia"]) == 1
            };

            // DataPliku is the only nullable value converted to a non-string type, so it alone
            // needs the DBNull check.
            if (row["WW_DataPliku"] != DBNull.Value)
                wydruk.DataPliku = Convert.ToDateTime(row["WW_DataPliku"]);

            wydruk.Parametry = GetParametryWydruku(ID);

            return wydruk;
        }

        public List<ParametrWydruku> GetParametryWydruku(int WydrukID)
        {
            string query = string.Format("SELECT * FROM {0} WHERE PM_WW_ID = {1}", GetParametryTableName(), WydrukID);
            DataTable table = _db.GetTable(query);

            Dictionary<int, string> typyParametrow = ParametrWydruku.GetParametrTypes();
            List<ParametrWydruku> result = new List<ParametrWydruku>();

            foreach (DataRow row in table.Rows)
            {
                ParametrWydruku data = new ParametrWydruku
                {
                    ID = Convert.ToInt32(row["PM_ID"]),
                    WydrukID = WydrukID,
                    Nazwa = row["PM_Nazwa"].ToString(),
                    Wartosc = row["PM_Wartosc"].ToString(),
                    TypID = Convert.ToInt32(row["PM_TypID"]),
                    SQL = Convert.ToInt32(row["PM_SQL"]) == 1,
                    PytajOWartosc = Convert.ToInt32(row["PM_PytajOWartosc"]) == 1,
                    StosujCheckBox = Convert.ToInt32(row["PM_StosujCheckBox"]) == 1
                };

                // The type name comes from the fixed table in ParametrWydruku, not from the stored
                // PM_TypNazwa column. A TypID outside 1 to 5 throws KeyNotFoundException.
                data.TypNazwa = typyParametrow[data.TypID];

                result.Add(data);
            }

            return result;
        }

        public DataTable GetWydrukiListView()
        {
            string query = @"
SELECT *
FROM " + GetWydrukiTableName() + @"
ORDER BY WW_TypDokumentuNazwa ASC, WW_Nazwa ASC
";

            return _db.GetTable(query);
        }

        public void DeleteWydruk(int ID)
        {
            // Both statements go in one batch, so a report's parameter rows are removed together
            // with the report.
            string query = string.Format(@"
DELETE FROM {0} WHERE WW_ID = {1};
DELETE FROM {2} WHERE PM_WW_ID = {3};
", GetWydrukiTableName(), ID, GetParametryTableName(), ID);

            _db.Update(query);
        }

        public void DeleteParametr(int ID)
        {
            string query = string.Format(@"
DELETE FROM {0} WHERE PM_ID = {1}
", GetParametryTableName(), ID);

            _db.Update(query);
        }

        private void CreateWydrukiTable()
        {
            // The table is created only when OBJECT_ID finds no user table ('U') with that name,
            // so an existing table and its rows are left in place.
            string query = @"
IF OBJECT_ID (N'" + GetWydrukiTableName() + @"', N'U') IS NULL
BEGIN
    CREATE TABLE " + GetWydrukiTableName() + @" (
        WW_ID INT IDENTITY(1,1) NOT NULL,
        WW_Nazwa VARCHAR(255) NOT NULL,
        WW_Base64 VARCHAR(MAX) NOT NULL,
        WW_NazwaPliku VARCHAR(255) NOT NULL,
        WW_TypDokumentuID INT NOT NULL,
        WW_TypDokumentuNazwa VARCHAR(255) NOT NULL,
        WW_DataPliku DATETIME NULL
    );
END
";

            _db.Update(query);
            // The three columns that GetWydrukByID reads but CREATE TABLE lacks are added by
            // separate statements. These run after the create statement, so the table already
            // exists when they execute.
            query = DbClient.Helpers.QueryBuilder.BuildAddColumnQuery(GetWydrukiTableName(), "WW_FiltrSQL", "VARCHAR (2000) NULL");
            _db.Update(query);
            query = DbClient.Helpers.QueryBuilder.BuildAddColumnQuery(GetWydrukiTableName(), "WW_EksportNazwa", "VARCHAR (255) NULL");
            _db.Update(query);
            query = DbClient.Helpers.QueryBuilder.BuildAddColumnQuery(GetWydrukiTableName(), "WW_Kopia", "TINYINT NOT NULL DEFAULT(0)");
            _db.Update(query);
        }

        private void CreateParametryTable()
        {
            string query = @"
IF OBJECT_ID (N'" + GetParametryTableName() + @"', N'U') IS NULL
BEGIN
    CREATE TABLE " + GetParametryTableName() + @" (
        PM_ID INT IDENTITY(1,1) NOT NULL,
        PM_WW_ID INT NOT NULL,
        PM_Nazwa VARCHAR(255) NOT NULL,
        PM_Wartosc VARCHAR(2000) NOT NULL,
        PM_TypID INT NOT NULL,
        PM_TypNazwa VARCHAR(255) NOT NULL,
        PM_SQL TINYINT NOT NULL,
        PM_PytajOWartosc TINYINT NOT NULL
    );
END
";

            _db.Update(query);
            // PM_StosujCheckBox is added the same way, after the create statement.
            query = DbClient.Helpers.QueryBuilder.BuildAddColumnQuery(GetParametryTableName(), "PM_StosujCheckBox", "TINYINT NOT NULL DEFAULT(0)");
            _db.Update(query);
        }
    }
}
