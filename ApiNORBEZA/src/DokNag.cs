/*
 * Holds a document header with its contractor and recipient, header attributes and a list of
 * DokElem lines. UstawTyp normalises Typ: codes passed to the int constructor are mapped onto the
 * values 1 to 6 or kept as they are. UstawGidTyp then derives GIDTyp from the result. Reading
 * TypOperacjiAPI reruns this normalisation, so it changes Typ and GIDTyp as a side effect and
 * relies on Typ being set first. Name properties such as TypNazwa and DokPowTypNazwa return an
 * empty string for 0 and otherwise the enum name of the stored number.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using static ApiNORBEZA.NORBEZA.ParametesExample;
using ApiNORBEZA.Slowniki;

namespace ApiNORBEZA
{
    [DebuggerDisplay("{DebuggerDisplay(),nq}")]
    public class DokNag
    {
        //Nag
        public int Id { get; set; }

        [AttributeParam(true, false, false, false, "")]
        public int Typ { get; set; }

        [AttributeParam(false, false, true, false, "")]
        public int GIDTyp { get; set; }

        /// <summary>
        /// A value that is not a DokTyp member still converts, giving the number as text rather
        /// than a name.
        /// </summary>
        public string TypNazwa => Typ == 0 ? "" : ((DokTyp)Typ).ToString();
        public string TypKorektyNazwa => TypKorekty == 0 ? "" : ((KorektaTyp)TypKorekty).ToString();

        [AttributeParam(true, false, false, false, "")]
        public bool CzyBufor { get; set; }

        [AttributeParam(false, true, false, false, "")]
        public int Lp { get; set; } = 0;

        public int TypKorekty { get; set; } = 0;

        [AttributeParam(false, true, false, false, "")]
        public string NumerPelny { get; set; } = "";

        public string NumerObcy { get; set; } = "";

        public string Symbol { get; set; }

        [AttributeParam(true, false, false, false, "")]
        public string KntKod { get; set; }

        public int KntId { get; set; }

        public int OdbId { get; set; }

        public string OdbKod { get; set; }

        public int MagZId { get; set; }

        public int MagDId { get; set; }

        public string MagZKod { get; set; } = "";

        public string MagDKod { get; set; } = "";

        public decimal Rabat { get; set; }

        public string Waluta { get; set; } = "";

        [AttributeParam(false, false, true, false, "")]
        public string Seria { get; set; } = "";

        public string Opis { get; set; } = "";

        public string SposobDostawy { get; set; } = "";

        public int FormaPlatnosciID { get; set; } = 0;

        public DateTime? DataWystawienia { get; set; }

        public DateTime? DataWplywu { get; set; }

        public DateTime? DataZakupuSprzedazy { get; set; }

        public DateTime? DataPrzyjeciaWydania { get; set; }

        public int RodzajTransakcji { get; set; }

        [AttributeParam(false, false, true, false, "")]
        public string KodRodzajuTransportu { get; set; } = "";

        [AttributeParam(false, false, true, false, "")]
        public string KodRodzajuTransakcji { get; set; } = "";

        [AttributeParam(false, false, true, false, "")]
        public int FRSID { get; set; } = 0;

        [AttributeParam(false, false, true, false, "")]
        public DokXlTyp TypOperacjiAPI => TypPrzetwarzanegoDokumentu();

        [AttributeParam(false, false, false, true, "")]
        public bool? CzyLiczonyOdBrutto { get; set; }

        [AttributeParam(false, false, false, true, "")]
        public string Odebral { get; set; }

        [AttributeParam(false, false, false, true, "")]
        public string NumerListuPrzewozowego { get; set; }

        [AttributeParam(false, false, false, true, "")]
        public string Kurier { get; set; }

        [AttributeParam(false, false, false, true, "")]
        public string KategoriaKod { get; set; }

        [AttributeParam(false, false, true, false, "")]
        public int AdrId { get; set; }

        [AttributeParam(false, false, false, false, "")]
        public int DokPowId { get; set; } = 0;

        [AttributeParam(false, false, true, false, "")]
        public int DokPowTyp { get; set; } = 0;

        public string DokPowTypNazwa => DokPowTyp == 0 ? "" : ((DokTyp)DokPowTyp).ToString();

        [AttributeParam(false, false, false, false, "Informacja zewnętrzna nieistotna dla API np. id obcy")]
        public string Prm1 { get; set; } = "";

        [AttributeParam(false, false, false, false, "Informacja zewnętrzna nieistotna dla API")]
        public string Prm2 { get; set; } = "";

        /// <summary>
        /// These four members are created with the object, so they are not null after construction
        /// unless a caller replaces them.
        /// </summary>
        public List<Atrybut> dokAtrybuty = new List<Atrybut>();
        //Elem
        public List<DokElem> dokElem = new List<DokElem>();
        //Knt
        public Knt kontrahent = new Knt();
        public Knt odbiorca = new Knt();

        public DokNag()
        {
        }

        /// <summary>
        /// Setting Typ through this constructor also sets GIDTyp; the parameterless constructor
        /// leaves both at 0.
        /// </summary>
        public DokNag(int typ) => UstawTyp(typ);

        /// <summary>
        /// A typ of 0 returns at once, so Typ and GIDTyp keep their current values. Each listed
        /// code maps to one of 1 to 6, two codes per value; for example, 2688 and 10880 both give
        /// Typ 1. Any other value is stored unchanged, so calling this again on an already mapped
        /// Typ keeps it as it is.
        /// </summary>
        private void UstawTyp(int typ = 0)
        {
            if (typ == 0)
                return;
            else if (typ == 2688)
                Typ = 1;
            else if (typ == 2816)
                Typ = 2;
            else if (typ == 640)
                Typ = 3;
            else if (typ == 768)
                Typ = 4;
            else if (typ == 1152)
                Typ = 5;
            else if (typ == 1280)
                Typ = 6;
            else if (typ == 10880)
                Typ = 1;
            else if (typ == 11008)
                Typ = 2;
            else if (typ == 8832)
                Typ = 3;
            else if (typ == 8960)
                Typ = 4;
            else if (typ == 9344)
                Typ = 5;
            else if (typ == 9472)
                Typ = 6;
            else
                Typ = typ;

            // Must run after Typ is assigned, since GIDTyp is derived from the new Typ.
            UstawGidTyp();
        }
        /// <summary>
        /// Typ 1 to 6 gives GIDTyp 960, and every other Typ, including 0, is copied into GIDTyp. It
        /// is public, so callers that set Typ directly can call it to bring GIDTyp in line.
        /// </summary>
        public void UstawGidTyp()
        {
            if (Typ == 1)
                GIDTyp = 960;
            else if (Typ == 2)
                GIDTyp = 960;
            else if (Typ == 3)
                GIDTyp = 960;
            else if (Typ == 4)
                GIDTyp = 960;
            else if (Typ == 5)
                GIDTyp = 960;
            else if (Typ == 6)
                GIDTyp = 960;
            else
                GIDTyp = Typ;
        }

        /// <summary>
        /// Calls UstawTyp first, so an unmapped code still held in Typ, such as 2816, becomes 2 and
        /// yields Zamowienie. Typ 1 to 6 gives Zamowienie, and any other value, including 0, gives
        /// Dokument; with Typ 0, GIDTyp is not touched.
        /// </summary>
        private DokXlTyp TypPrzetwarzanegoDokumentu()
        {
            UstawTyp(Typ);

            if (Typ == 1)
                return DokXlTyp.Zamowienie;
            else if (Typ == 2)
                return DokXlTyp.Zamowienie;
            else if (Typ == 3)
                return DokXlTyp.Zamowienie;
            else if (Typ == 4)
                return DokXlTyp.Zamowienie;
            else if (Typ == 5)
                return DokXlTyp.Zamowienie;
            else if (Typ == 6)
                return DokXlTyp.Zamowienie;
            else
                return DokXlTyp.Dokument;
        }

        private string DebuggerDisplay()
            => string.Format(format: "{0}({1}). {2}", TypNazwa, Id, NumerPelny);

    }
}
