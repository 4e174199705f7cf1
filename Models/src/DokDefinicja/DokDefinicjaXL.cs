/*
 * XL variant of document definitions. The definition lookup returns a new empty list for any
 * class, and the numbering-scheme lookup returns null.
 */
using System.Collections.Generic;

using Utilities;
using Utilities.ExtentionsMethods;

namespace Models.DokDefinicja
{
    public class DokDefinicjaXL : DokDefinicjaBase
    {
        public override List<DokDefinicjaBase> PobierzDokDefinicje(int klasa)
        {
            try
            {
                return new List<DokDefinicjaBase>();
            }
            catch (System.Exception ex)
            {
                // Logs the error, then rethrows it with its original stack trace.
                ex.ErrorLog();
                throw;
            }
        }

        public override string PobierzSchematNumeracjiSymboluDokumenu(int klasa, string symbol)
        {
            return null;
        }
    }
}
