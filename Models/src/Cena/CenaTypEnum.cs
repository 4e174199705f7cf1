/*
 * Price types ERP, Netto and Brutto, valued 0, 1 and 2; the TwrCenaXL query produces 1 or 2
 * directly.
 */
namespace Models.Cena
{
    public enum CenaTypEnum
    {
        ERP,
        Netto,
        Brutto
    }
}
