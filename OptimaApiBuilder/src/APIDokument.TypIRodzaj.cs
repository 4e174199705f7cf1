/*
 * Sets a document's type and kind on Dokument, deriving a missing kind from the type. The int type
 * setter fills the kind only while it is unset, while the DokTyp setter overwrites it first.
 */
using ApiBuilder.Builders;
using ApiNORBEZA.Slowniki;
using System;

namespace OptimaApiBuilder
{
    public partial class APIDokument : BaseDokumentBuilder
    {
        public override BaseDokumentBuilder UstawTypDokumentu(int? typ)
        {
            // A null or non-positive type leaves the document unchanged.
            if (typ == null || typ <= 0)
            {
                return this;
            }

            if (Dokument.Rodzaj == null || Dokument.Rodzaj == 0)
            {
                UstawRodzajDokumentu(typ);
            }

            Dokument.TypDokumentu = typ.Value;
            if (Dokument.TypDokumentu == null || Dokument.TypDokumentu <= 0)
            {
                throw new Exception("Wymagazny jest typ dokumentu.");
            }

            return this;
        }

        public override BaseDokumentBuilder UstawTypDokumentu(DokTyp typ)
        {
            // The kind is set first, so the int overload below finds it already set and keeps it.
            UstawRodzajDokumentu((int)typ);
            UstawTypDokumentu((int)typ);

            return this;
        }

        public override BaseDokumentBuilder UstawRodzajDokumentu(int? typDokumentu, int? rodzajDokumentu = 0)
        {
            if (typDokumentu != null && typDokumentu > 0)
            {
                // A missing or zero kind is derived from the type, e.g. type 4 gives 4000.
                if (rodzajDokumentu == null || rodzajDokumentu == 0)
                {
                    rodzajDokumentu = Rodzaj(typDokumentu.Value);
                }
                else
                {
                    Dokument.Rodzaj = rodzajDokumentu.Value;
                }
            }

            // With no positive type and the default kind 0, this stores 0 and the check below
            // throws.
            Dokument.Rodzaj = rodzajDokumentu.Value;
            if (Dokument.Rodzaj == null || Dokument.Rodzaj <= 0)
            {
                throw new Exception("Wymagazny jest rodzaj dokumentu.");
            }

            return this;
        }

        private int Rodzaj(int typDokumentu)
        {
            return typDokumentu * 1000;
        }
    }
}
