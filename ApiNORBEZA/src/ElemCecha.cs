/*
 * ElemCecha is one coded feature value with a format and a position, and ElemCechy groups a list
 * of them with the quantity they apply to. Format defaults to the text format and Lp to -1, both
 * with the parameterless constructor and when the optional constructor arguments are omitted.
 */
using System;
using System.Collections.Generic;
using static ApiNORBEZA.NORBEZA.ParametesExample;
using ApiNORBEZA.Slowniki;

namespace ApiNORBEZA
{
    public class ElemCechy
    {
        public decimal Ilosc { get; set; } = 1;
        public List<ElemCecha> Cechy = new List<ElemCecha>();

        public ElemCechy()
        {
        }

        /// <summary>
        /// A null Ilosc becomes 0 here, not the default 1 of the parameterless constructor, and a
        /// null Cechy list is stored as given.
        /// </summary>
        public ElemCechy(decimal? Ilosc, List<ElemCecha> Cechy)
        {
            this.Ilosc = Ilosc.GetValueOrDefault();
            this.Cechy = Cechy;
        }
    }

    public class ElemCecha
    {
        [AttributeParam(true, false, false, false, "")]
        public string Kod { get; set; }

        [AttributeParam(true, false, false, false, "")]
        public string Wartosc { get; set; }

        [AttributeParam(false, false, false, false, "")]
        public int? Format { get; set; } = (int)AtrFormat.Tekstowe;

        [AttributeParam(true, false, false, true, "")]
        public int Lp { get; set; } = -1;

        /// <summary>
        /// Format must have a value, since .Value is read without a check; the defaults set one,
        /// but assigning null makes this property throw.
        /// </summary>
        [AttributeParam(false, false, false, true, "")]
        public string FormatNazwa => ((AtrFormat)Format.Value).ToString().Replace("_", " ");
        
        /// <summary>
        /// Format 4 (AtrFormat.Data) marks a date value. A null Format gives false here.
        /// </summary>
        public bool czyFormatData => Format.HasValue && Format.Value == (int)AtrFormat.Data;

        public ElemCecha()
        {
        }


        public ElemCecha(string Kod, string Wartosc, int Format = (int)AtrFormat.Tekstowe, int Lp = -1)
        {
            this.Lp = Lp;
            this.Kod = Kod;
            this.Wartosc = Wartosc;
            this.Format = Format;
        }
    }
}
