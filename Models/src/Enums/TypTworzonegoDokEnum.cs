/*
 * Kinds of document to create: RO is 0, FA 1 and PA 2. Every other name is an alias sharing one of
 * those values, so Faktura equals FA.
 */
namespace Models.Enums
{
    public enum TypTworzonegoDokEnum
    {
        /// <summary>
        /// RO
        /// </summary>
        RO,
        /// <summary>
        /// Sprzedaż-faktura VAT
        /// </summary>
        FA,
        /// <summary>
        /// Sprzedaż-paragon
        /// </summary>
        PA,
        RezOdb = RO,
        ZamowienieOdbiorcy = RO,
        Fak = FA,
        Faktura = FA,
        FakturaSprzedazy = FA,
        FakturaUproszczona = FA,
        Pa = PA,
        Paragon = PA,
        ParagonFiskalny = PA,
        PrzeniesienieZamOdbNaPr = PA
    }
}
