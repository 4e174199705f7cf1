/*
 * Feeds the base configurator with a connection built from server credentials, a caller-given list
 * of document types and the two table names. The document types become two lookups keyed by type
 * ID, one of names and one of macro lists. The constructor stores every setting and then calls
 * Initialize itself, because ShouldPreInitialize returns false.
 */
using DbClient;
using DbClient.NORBEZA;
using System;
using System.Collections.Generic;

namespace CrystalWrapper
{
    public class SimpleWydrukiConfigurator:BaseWydrukiConfigurator
    {
        private SimpleDbHelper _db;
        private List<TypDokumentu> _typyDokumentow;
        private string _tableNameWydruki;
        private string _tableNameParametry;
        private Dictionary<string, string> _makraDlaPodgladu;

        public SimpleWydrukiConfigurator(
            string Server, 
            string User, 
            string Password, 
            string Database, 
            bool IntegratedSecurity, 
            List<TypDokumentu> typyDokumentow, 
            string NazwaTabeliDlaWydrukow, 
            string NazwaTabeliDlaParametrow, 
            Dictionary<string, string> MakraDlaPodgladu = null)
        {
            Console.WriteLine("Inicjalizacja SimpleWydrukiConfigurator");
            SimpleConnectionParameters parameters = new SimpleConnectionParameters(Server, User, Password, Database, IntegratedSecurity, "");
            _db = new SimpleDbHelper(parameters.GetConnectionString(true), null, null);
            _typyDokumentow = typyDokumentow;
            _tableNameWydruki = NazwaTabeliDlaWydrukow;
            _tableNameParametry = NazwaTabeliDlaParametrow;
            _makraDlaPodgladu = MakraDlaPodgladu;
            // Called last so that GetDbHelper and the table-name getters return the values stored
            // above.
            Initialize();
        }

        public override BaseDbHelper GetDbHelper()
        {
            return _db;
        }

        public override Dictionary<int, List<Macro>> GetDocumentMacrosDictionary()
        {
            Dictionary<int, List<Macro>> result = new Dictionary<int, List<Macro>>();
            foreach(TypDokumentu typDokumentu in _typyDokumentow)
            {
                // Dictionary.Add throws on a repeated ID. Two TypDokumentu with the same ID
                // therefore make this fail inside Initialize, where the error is shown and not
                // rethrown.
                result.Add(typDokumentu.ID, typDokumentu.Makra);
            }
            return result;
        }

        public override Dictionary<int, string> GetDocumentTypes()
        {
            Dictionary<int, string> result = new Dictionary<int, string>();
            foreach (TypDokumentu typDokumentu in _typyDokumentow)
            {
                result.Add(typDokumentu.ID, typDokumentu.Nazwa);
            }
            return result;
        }

        public override string GetParametryTableName()
        {
            return _tableNameParametry;
        }

        public override Dictionary<string, string> GetPreviewMacros()
        {
            return _makraDlaPodgladu;
        }

        public override string GetWydrukiTableName()
        {
            return _tableNameWydruki;
        }

        /// <summary>
        /// False because the table names and connection are set in this class's constructor, after
        /// the base constructor has already run.
        /// </summary>
        public override bool ShouldPreInitialize()
        {
            return false;
        }
    }

    /// <summary>
    /// Ties a document type ID to its display name and to the macros that reports of that type
    /// receive in WykonajWydruk.
    /// </summary>
    public class TypDokumentu
    {
        public int ID;
        public string Nazwa;
        public List<Macro> Makra;

        public TypDokumentu(int id, string nazwa, List<Macro> makra)
        {
            ID = id;
            Nazwa = nazwa;
            Makra = makra;
        }
    }
}
