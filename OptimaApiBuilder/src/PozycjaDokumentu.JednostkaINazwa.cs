/*
 * Sets a document line's unit of measure and its converters, zeroes its quantity and sets its
 * goods name, all on the shared Pozycja object; the public methods return the builder so calls can
 * be chained.
 */
using ApiBuilder.Builders;
using System;

namespace OptimaApiBuilder
{
    public partial class PozycjaDokumentu : BaseDokumentuPozycjaBuilder
    {
        private void UstawJM(string JM, decimal PrzeliczM, decimal PrzeliczL)
        {
            // An empty unit leaves the line unchanged; otherwise the goods must be identified by
            // code or ID first.
            if (JM == "") return;

            if (Pozycja.TowarKod == "" && (Pozycja.TowarID == null || Pozycja.TowarID == 0))
            {
                throw new Exception("Brak wymaganych informacji o towarze.");
            }

            try
            {
               Pozycja.UstawJednostkeTowaru(JM);

               Pozycja.JMPrzelicznikL = (PrzeliczL);
               // Convert.ToInt32 rounds halves to the nearest even integer, so 2.5 becomes 2 and
               // 3.5 becomes 4.
               Pozycja.JMPrzelicznikM = Convert.ToInt32(PrzeliczM);
            }
            catch (Exception E)
            {
                throw new Exception("Bład dotyczący jednostki pomocniczej " + E.Message);
            }            
        }

        public override BaseDokumentuPozycjaBuilder ZerujIlosc()
        {
            Pozycja.Ilosc = 0;

            return this;
        }

        public override BaseDokumentuPozycjaBuilder UstawNazweTowaru(string twrNazwa)
        {
            if ((twrNazwa != null) && (twrNazwa != ""))
            {
                // With ID 0 and an empty code, the name is stored directly; otherwise the line's
                // own method applies it.
                if ( (Pozycja.TowarID == 0) && (Pozycja.TowarKod == "") ) {
                   Pozycja.TowarNazwa = twrNazwa;
                }
                else
                {
                   Pozycja.UstawNazweTowaru(twrNazwa);
                }
            }

            return this;
        }
    }
}
