namespace Utilities.ExternalServices
{
    /// <summary>
    /// Reply of the VAT-payer white list search by NIP ({"result":{"subject":{...}}}); only the
    /// fields the program reads.
    /// </summary>
    public class BialaListaResponseModel
    {
        public BialaListaResult Result { get; set; }
    }

    public class BialaListaResult
    {
        /// <summary>
        /// Null when no VAT payer has the NIP.
        /// </summary>
        public BialaListaSubject Subject { get; set; }
    }

    public class BialaListaSubject
    {
        /// <summary>
        /// "Czynny", "Zwolniony" or "Niezarejestrowany".
        /// </summary>
        public string StatusVat { get; set; }
    }
}
