/*
 * Adds one new delivery entry to the current document position, sets its quantity, and fills up to
 * ten feature slots on that entry from a list of ElemCecha items. Items are applied in two passes.
 * First, items with a positive Lp are placed in the slot of that number, setting both the slot's
 * code and its value. Second, items without a slot number are matched by code against the slot
 * codes present on the entry, and only that slot's value is updated. The second pass therefore
 * depends on the first having already written the codes.
 */
using ApiBuilder;
using ApiBuilder.Builders;
using ApiNORBEZA;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OptimaApiBuilder
{
    public partial class PozycjaDokumentu : BaseDokumentuPozycjaBuilder
    {

      
        /// <summary>
        /// Called on a position builder whose Pozycja is already set; each call adds another entry
        /// to Pozycja.Dostawy, so calling it twice for one position produces two entries. It
        /// returns the same builder instance, so further builder calls can be chained after it.
        /// </summary>
        public override BaseDokumentuPozycjaBuilder UstawCechy(decimal ilosc, List<ElemCecha> listaCech)
        {
            var dostawy = Pozycja.Dostawy;
            // The entry is created before the list is checked, so a null or empty listaCech still
            // leaves a new entry on the position that carries only the quantity.
            var cechy = dostawy.AddNew();
            // Ilosc on the entry is a double, so the decimal quantity is cast explicitly; for
            // example 2.5m is stored as 2.5.
            cechy.Ilosc = (double)ilosc;
            // A null or empty list skips both passes, and the method returns with only the
            // quantity set.
            if(listaCech != null && listaCech.Count > 0 )
            {
                // First pass. The filter keeps only items with Lp above zero, and any Lp above 10
                // matches no case and is silently ignored. If two items share the same Lp, they
                // are applied in list order, so the later item's code and value overwrite the
                // earlier one's.
                foreach(var cecha in listaCech.Where(i => i.Lp > 0))
                {
                    
                        // Each case writes the slot's code and then exactly one of its two value
                        // fields. A date goes to the WartoscD field and anything else goes to the
                        // Wartosc field, so the other field of the pair is left as AddNew created
                        // it.
                        switch (cecha.Lp)
                        {
                            case 1:
                                cechy.Cecha1_Kod = cecha.Kod;
                                if (cecha.czyFormatData)
                                {
                                    // If the value cannot be converted, Convert.ToDateTime throws
                                    // and the exception escapes this method. The entry has already
                                    // been added to Dostawy by then, and any slots filled before
                                    // the failing item stay filled.
                                    cechy.Cecha1_WartoscD = Convert.ToDateTime(cecha.Wartosc);
                                }
                                else
                                {
                                    // A non-date value is copied as is, without any conversion or
                                    // check.
                                    cechy.Cecha1_Wartosc = cecha.Wartosc;
                                }
                                
                                break;
                            // Slots 2 to 10 below repeat the slot 1 pattern, each writing only its
                            // own numbered code and value fields.
                            case 2:
                                cechy.Cecha2_Kod = cecha.Kod;

                                if (cecha.czyFormatData)
                                {
                                    cechy.Cecha2_WartoscD = Convert.ToDateTime(cecha.Wartosc);
                                }
                                else
                                {
                                    cechy.Cecha2_Wartosc = cecha.Wartosc;
                                }
                                break;

                            case 3:
                                cechy.Cecha3_Kod = cecha.Kod;

                                if (cecha.czyFormatData)
                                {
                                    cechy.Cecha3_WartoscD = Convert.ToDateTime(cecha.Wartosc);
                                }
                                else
                                {
                                    cechy.Cecha3_Wartosc = cecha.Wartosc;
                                }
                                break;

                            case 4:
                                cechy.Cecha4_Kod = cecha.Kod;

                                if (cecha.czyFormatData)
                                {
                                    cechy.Cecha4_WartoscD = Convert.ToDateTime(cecha.Wartosc);
                                }
                                else
                                {
                                    cechy.Cecha4_Wartosc = cecha.Wartosc;
                                }
                                break;

                            case 5:
                                cechy.Cecha5_Kod = cecha.Kod;

                                if (cecha.czyFormatData)
                                {
                                    cechy.Cecha5_WartoscD = Convert.ToDateTime(cecha.Wartosc);
                                }
                                else
                                {
                                    cechy.Cecha5_Wartosc = cecha.Wartosc;
                                }
                                break;

                            case 6:
                                cechy.Cecha6_Kod = cecha.Kod;

                                if (cecha.czyFormatData)
                                {
                                    cechy.Cecha6_WartoscD = Convert.ToDateTime(cecha.Wartosc);
                                }
                                else
                                {
                                    cechy.Cecha6_Wartosc = cecha.Wartosc;
                                }
                                break;

                            case 7:
                                cechy.Cecha7_Kod = cecha.Kod;

                                if (cecha.czyFormatData)
                                {
                                    cechy.Cecha7_WartoscD = Convert.ToDateTime(cecha.Wartosc);
                                }
                                else
                                {
                                    cechy.Cecha7_Wartosc = cecha.Wartosc;
                                }
                                break;

                            case 8:
                                cechy.Cecha8_Kod = cecha.Kod;

                                if (cecha.czyFormatData)
                                {
                                    cechy.Cecha8_WartoscD = Convert.ToDateTime(cecha.Wartosc);
                                }
                                else
                                {
                                    cechy.Cecha8_Wartosc = cecha.Wartosc;
                                }
                                break;

                            case 9:
                                cechy.Cecha9_Kod = cecha.Kod;

                                if (cecha.czyFormatData)
                                {
                                    cechy.Cecha9_WartoscD = Convert.ToDateTime(cecha.Wartosc);
                                }
                                else
                                {
                                    cechy.Cecha9_Wartosc = cecha.Wartosc;
                                }
                                break;

                            // Slot 10 is the highest slot this method writes. An item with Lp 11
                            // or more reaches no case and is not reported.
                            case 10:
                                cechy.Cecha10_Kod = cecha.Kod;

                                if (cecha.czyFormatData)
                                {
                                    cechy.Cecha10_WartoscD = Convert.ToDateTime(cecha.Wartosc);
                                }
                                else
                                {
                                    cechy.Cecha10_Wartosc = cecha.Wartosc;
                                }
                                break;

                        }
                    
                    

                    
                }

                

                // Second pass, for items with Lp zero or negative. Each item's Kod is compared
                // with the slot codes in order 1 to 10, and only the first slot that matches
                // receives the value. An item whose code matches no slot is dropped without
                // notice. Example: if the first pass gave Lp 3 with Kod "A", an item with Lp 0 and
                // Kod "A" overwrites the value of slot 3.
                foreach (var cecha in listaCech.Where(i => i.Lp <= 0))
                {
                    // Because this pass runs after the first, a value given here for a code that
                    // was also placed by slot number replaces the value set in the first pass.
                    if (cecha.Kod == cechy.Cecha1_Kod)
                    {
                        // The same date handling applies as in the first pass, so a failed
                        // conversion here also throws after the entry has been added.
                        if (cecha.czyFormatData)
                        {
                            cechy.Cecha1_WartoscD = Convert.ToDateTime(cecha.Wartosc);
                        }
                        else
                        {

                            cechy.Cecha1_Wartosc = cecha.Wartosc;
                        }
                    }
                    else if (cecha.Kod == cechy.Cecha2_Kod)
                    {
                        if (cecha.czyFormatData)
                        {
                            cechy.Cecha2_WartoscD = Convert.ToDateTime(cecha.Wartosc);
                        }
                        else
                        {
                            cechy.Cecha2_Wartosc = cecha.Wartosc;
                        }
                    }
                    else if (cecha.Kod == cechy.Cecha3_Kod)
                    {
                        if (cecha.czyFormatData)
                        {
                            cechy.Cecha3_WartoscD = Convert.ToDateTime(cecha.Wartosc);
                        }
                        else
                        {
                            cechy.Cecha3_Wartosc = cecha.Wartosc;
                        }
                    }
                    else if (cecha.Kod == cechy.Cecha4_Kod)
                    {
                        if (cecha.czyFormatData)
                        {
                            cechy.Cecha4_WartoscD = Convert.ToDateTime(cecha.Wartosc);
                        }
                        else
                        {
                            cechy.Cecha4_Wartosc = cecha.Wartosc;
                        }
                    }
                    else if (cecha.Kod == cechy.Cecha5_Kod)
                    {

                        if (cecha.czyFormatData)
                        {
                            cechy.Cecha5_WartoscD = Convert.ToDateTime(cecha.Wartosc);
                        }
                        else
                        {
                            cechy.Cecha5_Wartosc = cecha.Wartosc;
                        }
                    }
                    else if (cecha.Kod == cechy.Cecha6_Kod)
                    {
                        // Only slot 6's branch writes the code again; it assigns the same code
                        // that was just compared, before storing the value.
                        cechy.Cecha6_Kod = cecha.Kod;
                        if (cecha.czyFormatData)
                        {
                            cechy.Cecha6_WartoscD = Convert.ToDateTime(cecha.Wartosc);
                        }
                        else
                        {
                            cechy.Cecha6_Wartosc = cecha.Wartosc;
                        }
                    }
                    else if (cecha.Kod == cechy.Cecha7_Kod)
                    {
                        if (cecha.czyFormatData)
                        {
                            cechy.Cecha7_WartoscD = Convert.ToDateTime(cecha.Wartosc);
                        }
                        else
                        {
                            cechy.Cecha7_Wartosc = cecha.Wartosc;
                        }
                    }
                    else if (cecha.Kod == cechy.Cecha8_Kod)
                    {
                        if (cecha.czyFormatData)
                        {
                            cechy.Cecha8_WartoscD = Convert.ToDateTime(cecha.Wartosc);
                        }
                        else
                        {
                            cechy.Cecha8_Wartosc = cecha.Wartosc;
                        }
                    }
                    else if (cecha.Kod == cechy.Cecha9_Kod)
                    {
                        if (cecha.czyFormatData)
                        {
                            cechy.Cecha9_WartoscD = Convert.ToDateTime(cecha.Wartosc);
                        }
                        else
                        {
                            cechy.Cecha9_Wartosc = cecha.Wartosc;
                        }
                    }
                    else if (cecha.Kod == cechy.Cecha10_Kod)
                    {
                        // Slot 10 is the last code checked. A matching item reaches this branch
                        // only if slots 1 to 9 all had different codes.
                        if (cecha.czyFormatData)
                        {
                            cechy.Cecha10_WartoscD = Convert.ToDateTime(cecha.Wartosc);
                        }
                        else
                        {
                            cechy.Cecha10_Wartosc = cecha.Wartosc;
                        }
                    }
                }
            }
            
            // The builder is returned whether or not any feature was applied, so the caller cannot
            // tell from the result how many items took effect.
            return this;
           
        }

       
    }

}
