/*
 * Describes one document line: the item reference, quantity, price and stored amounts, plus a link
 * to a related document by Id, type and position. Four amounts live in private backing fields that
 * are hidden from the debugger, so only the public properties appear when the object is inspected.
 * Parowanie merges identifying data from another line into this one. The three attribute and
 * feature lists start null and must be assigned before use.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using static ApiNORBEZA.NORBEZA.ParametesExample;
using ApiNORBEZA.Slowniki;

namespace ApiNORBEZA
{
    [DebuggerDisplay("{DebuggerDisplay(),nq}")]
    public class DokElem
    {
        /// <summary>
        /// Hidden in the debugger because the matching public property already shows the same
        /// value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _wartoscBrutto;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _wartoscNetto;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _wartosc;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _vat;
        public int Lp { get; set; }

        [AttributeParam(false, true, false, false, "")]
        public int NagId { get; set; }

        [AttributeParam(false, true, false, false, "")]
        public int ElemId { get; set; }

        public int TwrID { get; set; }

        [AttributeParam(true, false, false, false, "")]
        public string TwrKod { get; set; }

        [AttributeParam(false, false, false, false, "")]
        public string TwrEan { get; set; }

        public string TwrNazwa { get; set; }

        public string Opis { get; set; }

        [AttributeParam(true, false, false, false, "")]
        public decimal? Ilosc { get; set; }

        [AttributeParam(false, false, false, true, "")]
        public decimal? IloscKW { get; set; }

        public string JMZ { get; set; }

        public decimal? Cena { get; set; }

        public decimal WartoscBrutto { get => _wartoscBrutto; set => _wartoscBrutto = value; }

        public decimal WartoscNetto { get => _wartoscNetto; set => _wartoscNetto = value; }

        public decimal Wartosc { get => _wartosc; set => _wartosc = value; }

        public decimal Vat { get => _vat; set => _vat = value; }

        public int Rabat { get; set; }

        public string Waluta { get; set; }

        public int StawkaPod { get; set; }

        public int FlagaVAT { get; set; }

        [AttributeParam(false, false, true, false, "")]
        public string XLVat { get; set; }

        public int? TwrTyp { get; set; }

        [AttributeParam(false, false, false, false, "")]
        public decimal PrzeliczM { get; set; }

        [AttributeParam(false, false, false, false, "")]
        public decimal PrzeliczL { get; set; }

        [AttributeParam(false, false, true, false, "")]
        public int? PrecyzjaCeny { get; set; }

        [AttributeParam(false, false, true, false, "")]
        public int? Rownanie { get; set; }

        [AttributeParam(false, false, true, false, "")]
        public int? WartoscOst { get; set; }

        [AttributeParam(false, false, true, false, "Dokument powiązany Id")]
        public int DokPowId { get; set; }

        [AttributeParam(false, false, true, false, "Dokument powiązany Typ")]
        public int DokPowTyp { get; set; }

        [AttributeParam(false, false, true, false, "Dokument powiązany Pozycja")]
        public int Pozycja { get; set; }

        public string Prm1 { get; set; }

        public string Prm2 { get; set; }

        /// <summary>
        /// Unlike the lists on DokNag, these fields have no initialiser, so code that adds to them
        /// must create the list first.
        /// </summary>
        public List<Atrybut> elemAtrybuty;
        public List<ElemCecha> cechy;
        public List<ElemCechy> cechyRozbicie;

        /// <summary>
        /// Copies from dokElem only the values that carry information: a non-empty TwrKod and
        /// positive DokPowId, DokPowTyp and Pozycja. Zero, negative, null or empty values leave
        /// this line unchanged. For example, if this DokPowId is 7 and dokElem.DokPowId is 0,
        /// DokPowId stays 7, while a dokElem.DokPowId of 9 replaces it. dokElem itself must not be
        /// null, since its members are read without a check.
        /// </summary>
        public void Parowanie(DokElem dokElem)
        {
            if (dokElem.TwrKod != null && dokElem.TwrKod != "" && TwrKod != dokElem.TwrKod)
            {
                TwrKod = dokElem.TwrKod;
            }
            if (dokElem.DokPowId > 0 && DokPowId != dokElem.DokPowId)
            {
                DokPowId = dokElem.DokPowId;
            }
            if (dokElem.DokPowTyp > 0 && DokPowTyp != dokElem.DokPowTyp)
            {
                DokPowTyp = dokElem.DokPowTyp;
            }
            if (dokElem.Pozycja > 0 && Pozycja != dokElem.Pozycja)
            {
                Pozycja = dokElem.Pozycja;
            }
        }

        /// <summary>
        /// Shows TwrID, the quoted TwrKod and quantity/price; a null Ilosc or Cena prints as empty,
        /// for example "3. 'X' (2/)".
        /// </summary>
        private string DebuggerDisplay() => String.Format("{0}. '{1}' ({2}/{3})", TwrID, TwrKod, Ilosc, Cena);

    }
}
