namespace Models.Dokument
{
   /// <summary>
   /// Add new members at the end so existing ordinal values stay unchanged.
   /// </summary>
   public enum DokTypEnum
    {
        /// <summary>
        /// Faktura VAT
        /// </summary>
        FA,
        /// <summary>
        /// Paragon
        /// </summary>
        PA,
        /// <summary>
        /// Wydanie Zewnętrzne
        /// </summary>
        WZ,
        RO,
        /// <summary>
        /// Rozchód wewnętrzny
        /// </summary>
        RW,
        ZamowienieOdbiorcy = RO,
        PrzyjecieWewnetrzne = FA,
        PrzyjecieZewnetrzne = PA
    }
}
