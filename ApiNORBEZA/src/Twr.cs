/*
 * Describes an item with its code, name, unit, VAT data and group, together with its price
 * entries, alternative units and EAN codes, which are kept in lists created with the object. Cena,
 * JmZ and EAN are plain records for those lists; JmZ and EAN also carry the item's Id and code.
 * Typ starts as TwrTyp.Towar, and TypNazwa shows it as the enum name with underscores turned into
 * spaces.
 */
using static ApiNORBEZA.NORBEZA.ParametesExample;
using ApiNORBEZA.Slowniki;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace ApiNORBEZA
{
    [DebuggerDisplay("{DebuggerDisplay(),nq}")]
    public class Twr
    {
        [AttributeParam(true, false, false, false, "")]
        public string Kod { get; set; }

        [AttributeParam(true, false, false, false, "")]
        public int? Typ { get; set; } = (int)TwrTyp.Towar;

        public int Id { get; set; }

        /// <summary>
        /// Needs Typ to have a value; both constructors set one, but a caller that assigns null
        /// makes this property and DebuggerDisplay throw.
        /// </summary>
        public string TypNazwa => ((TwrTyp)Typ.Value).ToString().Replace("_", " ");

        [AttributeParam(true, false, false, false, "")]
        public string Nazwa { get; set; }

        public string NazwaDodatkowa { get; set; }

        [AttributeParam(true, false, false, false, "")]
        public string JM { get; set; }

        public string NrKatalogowy { get; set; }

        public string EAN { get; set; }

        [AttributeParam(true, false, false, false, "")]
        public string Vat { get; set; }

        [AttributeParam(false, false, false, false, "Modyfikacja stawki Vat / Update")]
        public bool StawkaVatAktualizacja { get; set; } = false;

        public decimal? StawkaVat { get; set; }

        public int? FlagaVat { get; set; }

        public string TwrGrupa { get; set; }

        public int TwrGrupaId { get; set; }

        public string Opis { get; set; }

        [AttributeParam(false, false, false, false, "Numer cennika")]
        public int CenaDomyslna { get; set; }

        /// <summary>
        /// Created with each Twr, so callers can add entries directly without a null check.
        /// </summary>
        public List<Cena> Ceny = new List<Cena>();
        public List<JmZ> Jednostki = new List<JmZ>();
        public List<EAN> EANy = new List<EAN>();

        [AttributeParam(false, false, false, false, "Informacje zewnętrzne nieistotne dla API np. id zewnętrzne")]
        public string Prm1 { get; set; } = "";

        [AttributeParam(false, false, false, false, "Informacje zewnętrzne nieistotne dla API")]
        public string Prm2 { get; set; } = "";

        public Twr()
        {
        }

        /// <summary>
        /// id must not be null, because .Value throws otherwise. A null typ falls back to
        /// TwrTyp.Towar (1), the same as the parameterless default.
        /// </summary>
        public Twr(string kod, int? id, string nazwa, string vat, string jm, int? typ = (int)TwrTyp.Towar)
        {
            Kod = kod;
            Id = id.Value;
            Nazwa = nazwa;
            Vat = vat;
            JM = jm;
            Typ = typ == null ? (int)TwrTyp.Towar : typ.Value;
        }

        /// <summary>
        /// Gives the type name, the quoted Kod and the Id, so a default-typed item with Kod "A1"
        /// and Id 5 shows as "Towar 'A1'(5)".
        /// </summary>
        private string DebuggerDisplay()
            => string.Format(format: "{0} '{1}'({2})", TypNazwa, Kod, Id);
    }

    public class Cena
    {
        [AttributeParam(true, false, false, false, "")]
        public int Numer { get; set; }

        [AttributeParam(true, false, false, false, "")]
        public decimal Wartosc { get; set; }
    }

    public class JmZ
    {
        public int TwrId { get; set; }

        public string TwrKod { get; set; }

        [AttributeParam(true, false, false, false, "")]
        public string JM { get; set; }

        /// <summary>
        /// A new JmZ starts with PrzeliczM 0 and PrzeliczL 1, and no value set later is checked
        /// here.
        /// </summary>
        [AttributeParam(true, false, false, false, "")]
        public decimal PrzeliczM { get; set; } = 0;

        [AttributeParam(true, false, false, false, "")]
        public decimal PrzeliczL { get; set; } = 1;
    }

    /// <summary>
    /// Each EAN pairs a code with the unit JM it belongs to and repeats the TwrId and TwrKod of its
    /// item.
    /// </summary>
    public class EAN
    {
        public int TwrId { get; set; }

        public string TwrKod { get; set; }

        [AttributeParam(true, false, false, false, "")]
        public string Kod { get; set; }

        [AttributeParam(true, false, false, false, "")]
        public string JM { get; set; }
    }
}
