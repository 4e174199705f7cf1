/*
 * Models a coded value that can be tied to an object through ObiTyp, ObiId and ObiLp. Typ and
 * Format are held as integers and shown as readable enum names. The constructors fill
 * progressively more of the object link. The parameterless one leaves Kod, Typ and the link ids
 * null, while Wartosc starts empty and ObiLp starts at 0.
 */
using System.Collections.Generic;
using System.Diagnostics;
using static ApiNORBEZA.NORBEZA.ParametesExample;
using ApiNORBEZA.Slowniki;

namespace ApiNORBEZA
{
    [DebuggerDisplay("{DebuggerDisplay(),nq}")]
    public class Atrybut
    {
        [AttributeParam(true, false, false, false, "")]
        public string Kod { get; set; }

        public string Nazwa { get; set; }

        [AttributeParam(true, false, false, false, "")]
        public string Wartosc { get; set; } = "";

        [AttributeParam(true, false, false, true, "")]
        public int Id { get; set; }

        [AttributeParam(false, false, false, true, "")]
        public int? Format { get; set; }

        /// <summary>
        /// A null Format gives an empty string, as with TypNazwa.
        /// </summary>
        public string FormatNazwa => Format.HasValue ? ((AtrFormat)Format.Value).ToString().Replace("_", " ") : "";

        /// <summary>
        /// Not initialised, so it stays null until a caller assigns a list.
        /// </summary>
        public List<string> WartoscLista { get; set; }

        [AttributeParam(true, false, false, true, "")]
        public int? Typ { get; set; }

        [AttributeParam(false, false, false, true, "")]
        public bool TwrCecha { get; set; } = false;

        /// <summary>
        /// Converts Typ to its AtrTyp name with underscores turned into spaces, so a name such as
        /// A_B reads "A B"; a null Typ gives an empty string.
        /// </summary>
        [AttributeParam(false, false, false, true, "")]
        public string TypNazwa => Typ.HasValue ? ((AtrTyp)Typ.Value).ToString().Replace("_", " ") : "";

        [AttributeParam(true, false, true, false, "")]
        public int? ObiTyp { get; set; }

        [AttributeParam(true, false, true, false, "")]
        public int? ObiId { get; set; }

        [AttributeParam(false, false, true, false, "")]
        public int? ObiLp { get; set; } = 0;

        public Atrybut()
        {
        }

        public Atrybut(string Kod, string Wartosc)
        {
            this.Kod = Kod;
            this.Wartosc = Wartosc;
        }


        public Atrybut(string Kod, string Wartosc, int ObiTyp, int ObiId, int ObiLp)
        {
            this.Kod = Kod;
            this.Wartosc = Wartosc;
            this.ObiTyp = ObiTyp;
            this.ObiId = ObiId;
            this.ObiLp = ObiLp;
        }

        /// <summary>
        /// With Typ null the first part is empty, so Kod "A1" and Id 5 show as " 'A1'(5)".
        /// </summary>
        private string DebuggerDisplay()
            => string.Format(format: "{0} '{1}'({2})", TypNazwa, Kod, Id);

    }
}
