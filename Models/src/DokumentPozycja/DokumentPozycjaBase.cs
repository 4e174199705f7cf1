/*
 * Abstract base for ERP document lines: product name and codes, quantity, VAT rate, gross price,
 * and the paired shop ids.
 */
using System.Collections.Generic;

namespace Models.DokumentPozycja
{
    public abstract class DokumentPozycjaBase
    {
        public string Nazwa { get; set; }
        public string EAN { get; set; }
        public string Kod { get; set; }
        public decimal Ilosc { get; set; }
        public decimal StawkaVat { get; set; }
        public decimal Brutto { get; set; }
        /// <summary>
        /// Null when the product or warehouse has no shop pairing.
        /// </summary>
        public int? TwrShopId { get; set; }
        public int? MagShopId { get; set; }

        public abstract List<DokumentPozycjaBase> PobierzPozycjeDokErp(int dokId, bool zamowienie = true);
    }
}
