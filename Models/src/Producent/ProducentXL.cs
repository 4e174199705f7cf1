/*
 * Provides the XL manufacturer lookups, both of which always fail with NotSupportedException. Each
 * exception is passed to ErrorLog and then rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using MSSQL;
using Utilities;
using Utilities.ExtentionsMethods;

namespace Models.Producent
{
    public class ProducentXL : ProducentBase
    {
        /// <summary>
        /// Never returns; callers always receive NotSupportedException after it is logged.
        /// </summary>
        public override int? PobierzIdProducentaNaPodstawieNazwy(string nazwa)
        {
            try
            {
                throw new NotSupportedException();
            }
            catch (Exception e)
            {
                e.ErrorLog();
                throw;
            }

        }


        /// <summary>
        /// Never returns a list; a NotSupportedException is always thrown, logged and then
        /// rethrown.
        /// </summary>
        public override List<ProducentBase> PobierzListeProducentowErpNaPodstawieKodu(string kod)
        {            
            try
            {
                throw new NotSupportedException();
            }
            catch (Exception e)
            {
                e.ErrorLog();
                throw;
            }
        }

       
    }
}
