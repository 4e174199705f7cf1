/*
 * Fluent setters that fill the header of the wrapped Dokument: the fiscal and WZ flags, the
 * number, the category, the main contractor and the recipient, plus sub-builders for their
 * addresses. Each setter returns this so calls can be chained, and null, empty or non-positive
 * input leaves the document untouched. Contractors and categories are found through collections
 * created from the session and indexed by a filter string.
 */
using ApiBuilder.Builders;
using System;

namespace OptimaApiBuilder
{
    public partial class APIDokument : BaseDokumentBuilder
    {

        public override BaseDokumentBuilder PotwierdzenieCalkowitejWplatyGotowki()
        {
            // Aggregates are recalculated first so that the regenerated amounts to pay are based
            // on current totals.
            Dokument.PrzeliczAgregaty(0);
            Dokument.PlatnoscDokumentu.PrzegenerujKwotyDoZaplaty();
            return this;
        }

        public override BaseDokumentBuilder UstawFiskalizujDokument(bool? fiskalizuj)
        {
            // The fiscal flag changes only while Bufor is 0; otherwise the call is ignored.
            if (!fiskalizuj.HasValue || Dokument.Bufor != 0)
            {
                return this;
            }
            Dokument.Fiskalna = (((bool)fiskalizuj) ? 1 : 0);
            return this;
        }

        public override BaseDokumentBuilder UstawGenerujWZ(bool? generujWZ)
        {
            if (!generujWZ.HasValue)
            {
                return this;
            }
            Dokument.GenerujWZ = (((bool)generujWZ) ? 1 : 0);
            return this;
        }

        public override BaseDokumentBuilder UstawNumerDokumentu(int? numer)
        {
            if (!numer.HasValue)
            {
                return this;
            }
            // Numerator is reached through dynamic, so NumerNr is bound at run time rather than
            // checked at compile time.
            dynamic val = Dokument.Numerator;
            val.NumerNr = (int)numer;
            return this;
        }

        public override BaseDokumentBuilder UstawKategorie(string kod)
        {
            if (kod == null || kod == "")
            {
                return this;
            }
            // Single quotes are doubled so the code cannot break out of the filter literal, e.g.
            // O'Neil becomes 'O''Neil'.
            Dokument.Kategoria = base.Sesja.CreateObject("CDN.Kategorie", null)[$"Kat_KodSzczegol = '{kod.Replace("'", "''")}'"];
            return this;
        }

        public override BaseDokumentBuilder UstawKontrahenta(int? kntID)
        {
            // A null, zero or negative ID skips the lookup and keeps the current contractor.
            if (kntID.HasValue && kntID > 0)
            {
                Dokument.Podmiot = ZnajdzKontrahentaWgID((int)kntID);
            }
            return this;
        }

        public override BaseDokumentBuilder UstawOdbiorce(int? kntID)
        {
            if (kntID.HasValue && kntID > 0)
            {
                Dokument.Odbiorca = ZnajdzKontrahentaWgID((int)kntID);
            }
            return this;
        }

        public override BaseDokumentBuilder UstawKontrahenta(string kntKod)
        {
            if (kntKod != null && kntKod != "")
            {
                Dokument.Podmiot = ZnajdzKontrahentaWgKod(kntKod);
            }
            return this;
        }

        public override BaseDokumentBuilder UstawOdbiorce(string kntKod)
        {
            if (kntKod != null && kntKod != "")
            {
                Dokument.Odbiorca = ZnajdzKontrahentaWgKod(kntKod);
            }
            return this;
        }

        public override BaseDokumentKntAdresBuilder DodajAdresKontrahenta()
        {
            // The document's address object is stored in AdresKontrahenta before this builder is
            // handed to the address builder.
            AdresKontrahenta = Dokument.PodAdres;
            return new DokumentKntAdres(this);
        }

        public override BaseDokumentOdbAdresBuilder DodajAdresOdbiorcy()
        {
            AdresOdbiorcy = Dokument.OdbAdres;
            return new DokumentOdbAdres(this);
        }

        private dynamic ZnajdzKontrahentaWgID(int kntID)
        {
            dynamic kontrahenci = base.Sesja.CreateObject("CDN.Kontrahenci", null);
            // The ID is an int, so the filter needs no escaping, e.g. 42 gives Knt_KntId=42.
            return kontrahenci[$"Knt_KntId={kntID}"];
        }
    }
}
