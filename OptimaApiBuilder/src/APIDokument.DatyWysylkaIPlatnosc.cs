using ApiBuilder;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using ApiBuilder.Builders;

namespace OptimaApiBuilder
{
    public partial class APIDokument : BaseDokumentBuilder
    {
        /// <summary>
        /// Data wystawienia dokumentu
        /// </summary>
        /// <param name="data">Data wystawienia dokumentu (jeżeli jest null, funkcja się nie wykonuje)</param>
        /// <returns></returns>
        public override BaseDokumentBuilder UstawDateWystawienia(DateTime? data)
        {
            if (!data.HasValue)
                return this;
            else
            {
                Dokument.DataDok = Convert.ToDateTime(data);
                // The sale date follows the issue date only while it still equals today's date at
                // midnight, i.e. the value it is taken to hold by default; a sale date already set
                // to any other day is kept. The comparison runs after DataDok is assigned, so a
                // sale date set earlier in the chain survives.
                if ((Dokument.DataSprzedazy == Convert.ToDateTime(DateTime.Now.ToShortDateString())))
                    UstawDateZakupuSprzedazy(data);

                return this;
            }
        }


        /// <summary>
        /// Ustawienie daty zakupu sprzedaży
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override BaseDokumentBuilder UstawDateZakupuSprzedazy(DateTime? data)
        {
            if (!data.HasValue)
                return this;
            else
            {
                Dokument.DataSprzedazy = Convert.ToDateTime(data);
                return this;
            }
        }

        /// <summary>
        /// Data przyjęcia/wydania dokumentu
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override BaseDokumentBuilder UstawDatePrzyjeciaWydania(DateTime? data)
        {
            // Receipt/issue date is stored in the same field as the sale date, so both setters
            // overwrite each other; null is ignored by the called method.
            UstawDateZakupuSprzedazy(data);
            return this;
        }

        /// <summary>
        /// Data wpływu dokumentu
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override BaseDokumentBuilder UstawDateWplywu(DateTime? data)
        {
            if (!data.HasValue)
                return this;
            else
            {
                // Receipt date is written to DataWys, not DataDok, so it does not disturb the
                // issue date or its link to the sale date.
                Dokument.DataWys = Convert.ToDateTime(data);
                return this;
            }

        }

        /// <summary>
        /// Ustawnie terminu płatności
        /// </summary>
        /// <param name="terminPlatnosci"></param>
        /// <returns></returns>
        public override BaseDokumentBuilder UstawTerminPlatnosci(DateTime? terminPlatnosci)
        {
            if (terminPlatnosci.HasValue)
                Dokument.Termin = Convert.ToDateTime(terminPlatnosci);

            return this;
        }

        /// <summary>
        /// Określa, czy dokument jest liczony od brutto
        /// </summary>
        /// <param name="czyBrutto"></param>
        /// <returns></returns>
        public override BaseDokumentBuilder UstawDokLiczonyOdBrutto(bool? czyBrutto)
        {
            if (czyBrutto.HasValue)
                UstawTypNettoBrutto(czyBrutto == true ? 2 : 1);

            return this;
        }

        /// <summary>
        /// Ustawienie typu liczenia kwot
        /// </summary>
        /// <param name="typ">1 - Liczonych od netto, 2 - Liczonych od brutto</param>
        /// <returns></returns>
        public override BaseDokumentBuilder UstawTypNettoBrutto(int typ)
        {
            // Any int is stored as given; only 1 and 2 are described as meaningful.
            Dokument.TypNB = typ;
            return this;
        }

        /// <summary>
        /// Osoba odbierająca towar
        /// </summary>
        /// <param name="odebral"></param>
        /// <returns></returns>
        public override BaseDokumentBuilder UstawKtoOdebral(string odebral)
        {
            // Null and empty strings keep the existing recipient, so the value cannot be cleared
            // through this method.
            if (odebral != null && odebral != "") Dokument.Odebral = odebral;
            return this;
        }

        /// <summary>
        /// Ustawienie Listu przewozowego
        /// </summary>
        /// <param name="nrListuPrzewozowego"></param>
        /// <param name="Kuriera"></param>
        /// <returns></returns>
        public override BaseDokumentBuilder UstawWysylke(string nrListuPrzewozowego, string Kuriera)
        {
            UstawNrListuPrzewozowego(nrListuPrzewozowego);
            if (Kuriera != null && Kuriera != "")
            {
                // Kurierzy maps an id to a courier name; the first key whose name matches exactly
                // (case-sensitive) is taken, and an unknown name yields the default key 0.
                var id = Kurierzy.Where(i => i.Value == Kuriera).Select(i => i.Key).FirstOrDefault();
                // Zero means no match, so an unrecognised courier leaves both courier fields
                // unchanged while the waybill number above is still set.
                if (id != 0)
                {
                    Dokument.PCJSID = id;
                    Dokument.NrListuPrzewozowegoTypKuriera = id;
                }
            }

            return this;
        }

        /// <summary>
        /// Ustawienie Listu (przesyłki)
        /// </summary>
        /// <param name="nrListu"></param>
        /// <returns></returns>
        public override BaseDokumentBuilder UstawNrListuPrzewozowego(string nrListu)
        {
            if (nrListu != null && nrListu != "")
                Dokument.NrListuPrzewozowego = nrListu;

            return this;
        }

        #region Atrybuty
        /// <summary>
        /// Ustawienie Formy płatności z przekazanym stringem
        /// </summary>
        /// <param name="nazwa"></param>
        /// <returns></returns>
        public override BaseDokumentBuilder UstawFormePlatnosci(string nazwa)
        {
            if (nazwa == null || nazwa == "") return this;
            var forma = Sesja.CreateObject(@"CDN.FormyPlatnosci", null);
            // Single quotes are doubled so the name stays one literal inside the filter
            // expression; a name with a quote would otherwise end the string early.
            Dokument.FormaPlatnosci = forma[($"FPl_Nazwa='{nazwa.Replace("'", "''")}'")];

            return this;

        }

        /// <summary>
        /// Ustawienie Formy płatności z przekazanym int'em
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public override BaseDokumentBuilder UstawFormePlatnosci(int id)
        {
            // Zero is treated as "no payment method" and leaves the current one in place.
            if (id == 0) return this;
            var forma = Sesja.CreateObject(@"CDN.FormyPlatnosci", null);
            Dokument.FormaPlatnosci = forma[($"FPl_FPlId={id}")];

            return this;
        }

        /// <summary>
        /// Zwrócenie atrybutu dla dokumentu - API
        /// </summary>
        /// <returns><see cref="BaseDokumentAtrybutBuilder"/></returns>
        public override BaseDokumentAtrybutBuilder DodajAtrybut()
        {
            // The new attribute is kept in Atrybut so the returned builder can fill it in; each
            // call replaces the previous reference.
            Atrybut = Dokument.Atrybuty.AddNew(null);
            return new DokumentAtrybut(this);

        }


        #endregion

        /// <summary>
        /// Ustawnie typu transakcji
        /// </summary>
        /// <param name="rodzaj"></param>
        /// <returns></returns>
        public override BaseDokumentBuilder UstawRodzajTransakcji(int? rodzaj)
        {
            if (!rodzaj.HasValue) return this;
            // Stored unchanged in the Export field; null keeps the current transaction type.
            Dokument.Export = rodzaj.Value;
            return this;
        }
    }
}
