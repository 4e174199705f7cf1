namespace DaneKontrahentaLib.VIES
{
    /// <summary>
    /// An EU VAT number: the country's ISO code and the number without it.
    /// </summary>
    public class VatNumerVies
    {
        public VatNumerVies(string krajIso, string vatNumer)
        {
            KrajIso = krajIso;
            VatNumer = vatNumer;
        }

        public string KrajIso { get; set; }

        public string VatNumer { get; set; }
    }
}
