/*
 * Holds one contractor's register data. It is filled either by XmlSerializer from a GUS search
 * response or by Dapper from the local cache tables, and it reads and writes those tables. The two
 * Pobierz methods return only rows whose update stamp is younger than the given number of days,
 * keyed by NIP for GUS and by country code plus number for VIES. The two Dodaj methods upsert the
 * current object and stamp it with the current time, so a later Pobierz call within the validity
 * window finds it. Read errors are logged and turned into an empty list, while write errors are
 * logged and rethrown.
 */
using DaneKontrahentaLib.VIES;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using UstawieniaBiblioteki;

namespace DaneKontrahentaLib
{
    /// <summary>
    /// The element name matches each record element inside the GUS response root, so Root can
    /// deserialize a list of these objects.
    /// </summary>
    [XmlRoot(ElementName = "dane")]
    public class KontrahentDane
    {
        [XmlElement(ElementName = "Regon")]
        public string Regon { get; set; }

        [XmlElement(ElementName = "Nip")]
        public string Nip { get; set; }

        [XmlElement(ElementName = "StatusNip")]
        public string StatusNip { get; set; }

        [XmlElement(ElementName = "Nazwa")]
        public string Nazwa { get; set; }

        [XmlElement(ElementName = "Wojewodztwo")]
        public string Wojewodztwo { get; set; }

        [XmlElement(ElementName = "Powiat")]
        public string Powiat { get; set; }

        [XmlElement(ElementName = "Gmina")]
        public string Gmina { get; set; }

        [XmlElement(ElementName = "Miejscowosc")]
        public string Miejscowosc { get; set; }

        [XmlElement(ElementName = "KodPocztowy")]
        public string KodPocztowy { get; set; }

        [XmlElement(ElementName = "Ulica")]
        public string Ulica { get; set; }

        [XmlElement(ElementName = "NrNieruchomosci")]
        public string NrNieruchomosci { get; set; }

        [XmlElement(ElementName = "NrLokalu")]
        public string NrLokalu { get; set; }

        [XmlElement(ElementName = "Typ")]
        public string Typ { get; set; }

        /// <summary>
        /// Non-public members are skipped by XmlSerializer, so this is never filled from the XML.
        /// </summary>
        [XmlElement(ElementName = "SilosID")]
        string SilosID { get; set; }

        /// <summary>
        /// Holds the raw date text as received; the typed property below parses it again on every
        /// read.
        /// </summary>
        [XmlElement(ElementName = "DataZakonczeniaDzialalnosci")]
        public string DataZakonczeniaDzialalnosciString { get; set; }

        /// <summary>
        /// Get-only, so XmlSerializer skips it. DateTime.Parse uses the current culture and throws
        /// FormatException on text it cannot read, and that exception also surfaces when
        /// DodajUaktualnijDaneLokalneGusKontrahenta builds its parameters.
        /// </summary>
        public DateTime? DataZakonczeniaDzialalnosci
        {
            get
            {
                if (!String.IsNullOrEmpty(DataZakonczeniaDzialalnosciString))
                {
                    return DateTime.Parse(DataZakonczeniaDzialalnosciString);
                }

                return null;
            }
        }

        [XmlElement(ElementName = "MiejscowoscPoczty")]
        public string MiejscowoscPoczty { get; set; }

        /// <summary>
        /// It has no XmlElement attribute, but XmlSerializer still maps public read-write
        /// properties by their own name. The VIES query fills it through the KrajIso column alias.
        /// </summary>
        public string KrajIso { get; set; }

        /// <summary>
        /// Filled from the KGD_ or KVD_ update-date column when read back. The upserts write
        /// DateTime.Now there, so this is the age that the freshness filter checks.
        /// </summary>
        public DateTime DataAktualizacjiDanych { get; set; }

        /// <summary>
        /// pobiera wszystkie pasujące lokalne dane kontrahentów z podanych <paramref name="nipList"></paramref>, jeżeli pobrane dane
        /// nie będą starsze niż <paramref name="iloscDniWaznosciDanych"></paramref>
        /// </summary>
        /// <param name="nipList"></param>
        /// <returns></returns>
        internal static List<KontrahentDane> PobierzLokalneDaneSerwisuGus(List<string> nipList, int iloscDniWaznosciDanych)
        {
            try
            {
                // An empty Ustawienia.Baza means the current database; otherwise the name is
                // prefixed, e.g. "Db." gives "Db.norbeza.CtiKontrahentGusDane".
                string baza = String.IsNullOrEmpty(Ustawienia.Baza) ? "" : $"{Ustawienia.Baza}.";
                StringBuilder sqlSb = new StringBuilder();
                sqlSb.AppendLine("select KGD_Nip[Nip],KGD_StatusNip [StatusNip],KGD_Nazwa [Nazwa],KGD_Wojewodztwo [Wojewodztwo],KGD_Powiat[Powiat]");
                sqlSb.AppendLine(",KGD_Gmina [Gmina],KGD_Miejscowosc [Miejscowosc],KGD_KodPocztowy [KodPocztowy],KGD_Ulica [Ulica]");
                sqlSb.AppendLine(",KGD_NrNieruchomosci [NrNieruchomosci],KGD_NrLokalu [NrLokalu],KGD_Typ [Typ]");
                sqlSb.AppendLine(",KGD_MiejscowoscPoczty [MiejscowoscPoczty],KGD_Regon [Regon]");
                sqlSb.AppendLine(",KGD_DataZakonczeniaDzialalnosci [DataZakonczeniaDzialalnosci],KGD_DataAktualizacjiDanych [DataAktualizacjiDanych]");
                sqlSb.AppendLine("from " + baza + "norbeza.CtiKontrahentGusDane");
                // A row is fresh while its stamp plus the given days is later than the server
                // clock. With 1 day, a row stamped yesterday at 10:00 counts until today at 10:00;
                // with 0 or a negative value, no row stamped in the past qualifies.
                sqlSb.AppendLine($"where DATEADD(DAY, {iloscDniWaznosciDanych}, KGD_DataAktualizacjiDanych) > GETDATE()");
                // Dapper expands the list into one parameter per NIP. The match is exact text, so
                // a NIP with spaces or dashes only matches a row stored the same way.
                sqlSb.AppendLine("and KGD_Nip in @Nipy");

                // The select aliases rename the KGD_ columns to property names so Dapper can map
                // them. DataZakonczeniaDzialalnosciString has no column here, so on cached rows it
                // stays null and DataZakonczeniaDzialalnosci reads as null.
                return SQLHelper.DoQuery<KontrahentDane>(sqlSb.ToString(), new { Nipy = nipList }).ToList();
            }
            catch (Exception ex)
            {
                Ustawienia.LogError($"PobierzLokalneDaneSerwisuGus - wystąpił błąd " + ex.Message);
                // Returns an empty list, not null, on any failure. The GusService callers treat it
                // as no fresh data and query the GUS service instead.
                return new List<KontrahentDane>();
            }
        }

        /// <summary>
        /// pobiera wszystkie pasujące lokalne dane kontrahentów z podanych <paramref name="vatNumerViesList"></paramref> (numer w połączeniu z kodem kraju), jeżeli pobrane dane
        /// nie będą starsze niż <paramref name="iloscDniWaznosciDanych"></paramref>
        /// </summary>
        /// <param name="vatNumerViesList"></param>
        /// <returns></returns>
        internal static List<KontrahentDane> PobierzLokalneDaneSerwisuVies(List<VatNumerVies> vatNumerViesList, int iloscDniWaznosciDanych)
        {
            try
            {
                string baza = String.IsNullOrEmpty(Ustawienia.Baza) ? "" : $"{Ustawienia.Baza}.";
                StringBuilder sqlSb = new StringBuilder();
                sqlSb.AppendLine("select KVD_IsoKraj[KrajIso],KVD_Nip[Nip],KVD_Nazwa [Nazwa]");
                sqlSb.AppendLine(",KVD_Miejscowosc [Miejscowosc],KVD_KodPocztowy [KodPocztowy],KVD_Ulica [Ulica]");
                sqlSb.AppendLine(",KVD_NrNieruchomosci [NrNieruchomosci],KVD_NrLokalu [NrLokalu]");
                sqlSb.AppendLine(",KVD_DataAktualizacjiDanych [DataAktualizacjiDanych]");
                sqlSb.AppendLine("from " + baza + "norbeza.CtiKontrahentViesDane");
                sqlSb.AppendLine($"where DATEADD(DAY, {iloscDniWaznosciDanych}, KVD_DataAktualizacjiDanych) > GETDATE()");
                // The key is the country code joined to the number, so the parameter list below is
                // built the same way; for example, "PL" and "1234567890" give "PL1234567890".
                sqlSb.AppendLine("and (KVD_IsoKraj+''+KVD_Nip) in @VatNumery");

                // A null vatNumerViesList throws inside Select; the exception is caught below and
                // gives an empty list.
                return SQLHelper.DoQuery<KontrahentDane>(sqlSb.ToString(), new { VatNumery = vatNumerViesList.Select(x => x.KrajIso + x.VatNumer).ToList() }).ToList();
            }
            catch (Exception ex)
            {
                Ustawienia.LogError($"PobierzLokalneDaneSerwisuVies - wystąpił błąd " + ex.Message);
                return new List<KontrahentDane>();
            }
        }

        /// <summary>
        /// Wstawa do bazy danych tabeli CtiKontrahentGusDane, jeżeli już jest utworzony wiersz w tabeli, wówczas go aktualizuje
        /// </summary>
        internal void DodajUaktualnijDaneLokalneGusKontrahenta()
        {
            try
            {
                // The property names of this anonymous object become the @ parameter names.
                // DataAktualizacjiDanych is set to now, which restarts the validity window read by
                // PobierzLokalneDaneSerwisuGus.
                var param = new
                {
                    this.Nip,
                    this.StatusNip,
                    this.Nazwa,
                    this.Wojewodztwo,
                    this.Powiat,
                    this.Gmina,
                    this.Miejscowosc,
                    this.KodPocztowy,
                    this.Ulica,
                    this.NrNieruchomosci,
                    this.NrLokalu,
                    this.Typ,
                    this.MiejscowoscPoczty,
                    this.Regon,
                    this.DataZakonczeniaDzialalnosci,
                    DataAktualizacjiDanych = DateTime.Now
                };

                string baza = String.IsNullOrEmpty(Ustawienia.Baza) ? "" : $"{Ustawienia.Baza}.";
                StringBuilder sqlSb = new StringBuilder();
                // Upsert keyed on KGD_Nip: an existing row is overwritten in every column,
                // otherwise a new row is inserted.
                sqlSb.AppendLine("if exists(select* from " + baza + "norbeza.CtiKontrahentGusDane where KGD_Nip=@Nip)");
                sqlSb.AppendLine("begin");
                sqlSb.AppendLine("update " + baza + "norbeza.CtiKontrahentGusDane");
                sqlSb.AppendLine("set KGD_Nip=@Nip,KGD_StatusNip=@StatusNip,KGD_Nazwa=@Nazwa,KGD_Wojewodztwo=@Wojewodztwo,KGD_Powiat=@Powiat");
                sqlSb.AppendLine(",KGD_Gmina=@Gmina,KGD_Miejscowosc=@Miejscowosc,KGD_KodPocztowy=@KodPocztowy,KGD_Ulica=@Ulica");
                sqlSb.AppendLine(",KGD_NrNieruchomosci=@NrNieruchomosci,KGD_NrLokalu=@NrLokalu,KGD_Typ=@Typ");
                sqlSb.AppendLine(",KGD_MiejscowoscPoczty=@MiejscowoscPoczty,KGD_Regon=@Regon");
                sqlSb.AppendLine(",KGD_DataZakonczeniaDzialalnosci=@DataZakonczeniaDzialalnosci,KGD_DataAktualizacjiDanych=@DataAktualizacjiDanych");
                sqlSb.AppendLine("where KGD_Nip=@Nip");
                sqlSb.AppendLine("end");
                sqlSb.AppendLine("else");
                sqlSb.AppendLine("begin");
                // The insert lists no columns, so the order in VALUES must follow the table's
                // column order.
                sqlSb.AppendLine("insert into " + baza + "norbeza.CtiKontrahentGusDane");
                sqlSb.AppendLine("VALUES (");
                sqlSb.AppendLine("@Nip,@StatusNip,@Nazwa,@Wojewodztwo,@Powiat,@Gmina,@Miejscowosc,@KodPocztowy,@Ulica");
                sqlSb.AppendLine(",@NrNieruchomosci,@NrLokalu,@Typ,@MiejscowoscPoczty,@Regon,@DataZakonczeniaDzialalnosci,@DataAktualizacjiDanych");
                sqlSb.AppendLine(")");
                // DoExecute runs this through Dapper's Execute, which returns the affected row
                // count, so the identity selected here is never read.
                sqlSb.AppendLine("SELECT SCOPE_IDENTITY()");
                sqlSb.AppendLine("end");

                SQLHelper.DoExecute(sqlSb.ToString(), param);
            }
            catch (Exception ex)
            {
                Ustawienia.LogError($"DodajUaktualnijDaneLokalneGusKontrahenta - wystąpił błąd " + ex.Message);
                // Rethrown, so in PobierzDaneBezposrednioZSerwisuGus the ForEach stops at the
                // first failing row and that method returns its error message.
                throw;
            }
        }

        /// <summary>
        /// Wstawa do bazy danych tabeli CtiKontrahentViesDane, jeżeli już jest utworzony wiersz w tabeli, wówczas go aktualizuje
        /// </summary>
        internal void DodajUaktualnijDaneLokalneViesKontrahenta()
        {
            try
            {
                // KrajIso is passed alongside the NIP, but the existence check and the update
                // below still match on KVD_Nip alone.
                var param = new
                {
                    this.Nip,
                    KrajIso,
                    this.Nazwa,
                    this.Miejscowosc,
                    this.KodPocztowy,
                    this.Ulica,
                    this.NrNieruchomosci,
                    this.NrLokalu,
                    DataAktualizacjiDanych = DateTime.Now
                };

                string baza = String.IsNullOrEmpty(Ustawienia.Baza) ? "" : $"{Ustawienia.Baza}.";
                StringBuilder sqlSb = new StringBuilder();
                sqlSb.AppendLine("if exists(select* from " + baza + "norbeza.CtiKontrahentViesDane where KVD_Nip=@Nip)");
                sqlSb.AppendLine("begin");
                sqlSb.AppendLine("update " + baza + "norbeza.CtiKontrahentViesDane");
                sqlSb.AppendLine("set KVD_Nip=@Nip,KVD_IsoKraj=@KrajIso,KVD_Nazwa=@Nazwa");
                sqlSb.AppendLine(",KVD_Miejscowosc=@Miejscowosc,KVD_KodPocztowy=@KodPocztowy,KVD_Ulica=@Ulica");
                sqlSb.AppendLine(",KVD_NrNieruchomosci=@NrNieruchomosci,KVD_NrLokalu=@NrLokalu");
                sqlSb.AppendLine(",KVD_DataAktualizacjiDanych=@DataAktualizacjiDanych");
                sqlSb.AppendLine("where KVD_Nip=@Nip");
                sqlSb.AppendLine("end");
                sqlSb.AppendLine("else");
                sqlSb.AppendLine("begin");
                sqlSb.AppendLine("insert into " + baza + "norbeza.CtiKontrahentViesDane");
                sqlSb.AppendLine("VALUES (");
                // Here the country code comes before the number, unlike the GUS insert, to follow
                // this table's column order.
                sqlSb.AppendLine("@KrajIso,@Nip,@Nazwa,@Miejscowosc,@KodPocztowy,@Ulica");
                sqlSb.AppendLine(",@NrNieruchomosci,@NrLokalu,@DataAktualizacjiDanych");
                sqlSb.AppendLine(")");
                sqlSb.AppendLine("SELECT SCOPE_IDENTITY()");
                sqlSb.AppendLine("end");

                SQLHelper.DoExecute(sqlSb.ToString(), param);
            }
            catch (Exception ex)
            {
                Ustawienia.LogError($"DodajUaktualnijDaneLokalneViesKontrahenta - wystąpił błąd " + ex.Message);
                // Logged and rethrown, as in the GUS upsert, so the caller sees the failure.
                throw;
            }
        }
    }
}
