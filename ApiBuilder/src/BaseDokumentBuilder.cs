using ApiBuilder.Results;
using ApiNORBEZA.Slowniki;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ApiBuilder.Builders
{
    /// <summary>
    /// Base of the fluent document builder. Setters return this so calls can be chained, and the
    /// concrete subclass supplies the document, item, address and attribute objects behind the
    /// abstract properties.
    /// </summary>
    public abstract class BaseDokumentBuilder : BaseBuilder
    {
        #region pola
        /// <summary>
        /// Exposed as Object so each subclass can keep its own document type while this base stays
        /// independent of it.
        /// </summary>
        public abstract Object _Dokument { get; }
        public abstract Object _Pozycja { get; }
        public abstract Object _AdresKontrahenta { get; }
        public abstract Object _AdresOdbiorcy { get; }
        public abstract Object _Atrybut { get; }
        #endregion
        #region konstruktor
        protected BaseDokumentBuilder(BaseLogowanieBuilder logowanie) : base(logowanie)
        {
        }
        #endregion
        #region metody DOKUMENTU

        public abstract BaseDokumentBuilder WykreujNowyDokument();
        public abstract BaseDokumentBuilder WykreujNowyDokument(int? typDokumentu, string KntKod);

        /// <summary>
        /// A new document must be created first, because UstawTypDokumentu works on the document
        /// that WykreujNowyDokument has just created.
        /// </summary>
        public BaseDokumentBuilder DodajNowyDokument(int typDokumentu)
        {
            WykreujNowyDokument();
            UstawTypDokumentu(typDokumentu);
            return this;
        }
        /// <summary>
        /// Does the same steps as DodajNowyDokument.
        /// </summary>
        public BaseDokumentBuilder DodajNowa(int typDokumentu)
        {
            WykreujNowyDokument();
            UstawTypDokumentu(typDokumentu);
            return this;
        }
        /// <summary>
        /// The correction settings are applied to the freshly created document, so creation has to
        /// come first.
        /// </summary>
        public BaseDokumentBuilder DodajNowaKorekte(int? typDokumentu, int? typKorekty, int? dokPowId, int? dokPowTyp = null)
        {
            WykreujNowyDokument();
            UstawieniaKorekty(typDokumentu, typKorekty, dokPowId, dokPowTyp);
            return this;
        }
        public abstract BaseDokumentBuilder ZapiszNaglowekDokumentu();
        /// <summary>
        /// The default does nothing and returns this, so subclasses without payer or contractor
        /// address support still fit into a chain.
        /// </summary>
        public virtual BaseDokumentBuilder UstawAdresKontrahenta(int? id)
        {
            return this;
        }
        public virtual BaseDokumentBuilder UstawAdresPlatnika(int? id)
        {
            return this;
        }
        public virtual BaseDokumentBuilder ZamowienieWewnetrzne(bool? wewnetrzne)
        {
            return this;
        }

        public abstract BaseDokumentBuilder TypPrzetwarzanegoDokumentu(DokXlTyp dokXlTyp);
        public abstract BaseDokumentBuilder TypPrzetwarzanegoDokumentu(int typ);
        /// <param name="id">ID dokumentu do przekształcenia</param>
        /// <param name="typ">Typ dokumentu do przekształcenia</param>
        /// <param name="newDokMagId">ID magazynu nowego tworzonego dokumentu</param>
        /// <param name="newDokTyp">Typ nowego tworzonego dokumentu</param>
        public abstract DokumentResult PrzeksztalcDokument(int? id, int? typ, int? newDokMagId, int? newDokTyp);
        /// <summary>
        /// Ustaw typ dokumentu
        /// </summary>
        public abstract BaseDokumentBuilder UstawTypDokumentu(int? typ);
        public abstract BaseDokumentBuilder UstawTypDokumentu(DokTyp typ);
        /// <summary>
        /// Ustaw korektę dokumentu
        /// </summary>
        /// <param name="typKorekty">Typ korekty dokumentu</param>
        /// <param name="dokPowId">ID dok powiązanego</param>
        /// <param name="dokPowTyp">Typ dok powiązanego</param>
        public abstract BaseDokumentBuilder UstawieniaKorekty(int? typDokumentu, int? typKorekty, int? dokPowId, int? dokPowTyp = null);
        public abstract BaseDokumentBuilder UstawRodzajDokumentu(int? typDokumentu, int? rodzajDokumentu = 0);
        /// <param name="bufor">Wartość true ustawia dokument jako bufor, Wartość false ustawia dok jako otwarty w systemie, domyślnie bufor</param>
        public abstract BaseDokumentBuilder UstawBufor(bool bufor);
        public abstract BaseDokumentBuilder UstawNumerObcy(string numerObcy);
        public abstract BaseDokumentBuilder UstawWalute(string waluta);
        public abstract BaseDokumentBuilder UstawMagazynZrodlowy(int? magZid);
        public abstract BaseDokumentBuilder UstawMagazynDocelowy(int? magDid);
        public abstract BaseDokumentBuilder UstawMagazynZrodlowy (string magZkod);
        public abstract BaseDokumentBuilder UstawMagazynDocelowy (string magDkod);
        public abstract BaseDokumentBuilder UstawUwagi(string uwagi);
        public abstract BaseDokumentBuilder UstawOpis(string opis);
        public abstract BaseDokumentBuilder UstawRabat(decimal procent);
        public abstract BaseDokumentBuilder UstawDateWystawienia(DateTime? dataWystawienia);
        public abstract BaseDokumentBuilder UstawDateZakupuSprzedazy(DateTime? dataZakupuSprzedazy);
        public abstract BaseDokumentBuilder UstawDatePrzyjeciaWydania(DateTime? dataPrzyjeciaWydania);
        public abstract BaseDokumentBuilder UstawDateWplywu(DateTime? dataWplywu);
        public abstract BaseDokumentBuilder UstawTerminPlatnosci(DateTime? terminPlatnosci);
        public abstract BaseDokumentBuilder UstawSerie(string seria);
        public abstract BaseDokumentBuilder UstawPodmiotNazwa(string nazwa);
        public abstract BaseDokumentBuilder UstawOdbiorcaNazwa(string nazwa);
        public abstract BaseDokumentBuilder UstawOdbiorcaEmail(string email);
        public abstract BaseDokumentBuilder UstawNipOdbiorcy(string nip);
        public abstract BaseDokumentBuilder UstawNipPodmiotu(string nip);
        public abstract BaseDokumentBuilder UstawFormePlatnosci(string nazwa);
        /// <param name="id">
        /// ID
        /// </param>
        public abstract BaseDokumentBuilder UstawFormePlatnosci(int id);  
        public abstract BaseDokumentBuilder UstawSposobDostawy(string nazwa);
        public abstract BaseDokumentBuilder UstawSymbol(string symbol); 
        public abstract BaseDokumentBuilder UstawKodRodzajuTransportu(string kodRodzajuTransportu);
        public abstract BaseDokumentBuilder UstawKodRodzajuTransakcji(string kodRodzajuTransakcji);

        public abstract BaseDokumentBuilder UstawDokLiczonyOdBrutto(bool? czyBrutto);

        /// <summary>
        /// Ustawia wyliczenia w dokumencie wg schematu: 1- netto- rekalkulacja brutto,2- netto- rekalkulacja kwota vat, 3- brutto- rekalkulacja netto, 4- brutto- rekalkulacja kwota vat, 5- kwota vat- rekalkulacja netto (bez stawki vat!), 6- kwota vat- rekalkulacja brutto (bez stawki vat!)        
        /// </summary>
        /// <param name="typ">Tryb wyliczania dokumentu</param>
        public abstract BaseDokumentBuilder UstawTypNettoBrutto(int typ);

        public abstract BaseDokumentBuilder UstawKtoOdebral(string odebral);
        public abstract BaseDokumentBuilder UstawWysylke(string nrListuPrzewozowego, string Kuriera);
        public abstract BaseDokumentBuilder UstawNrListuPrzewozowego(string nrListuPrzewozowego);
        public abstract BaseDokumentBuilder UstawWlasciciela(int? FRSID);
        public abstract BaseDokumentBuilder UstawAdresDostawy(int? id);
        public abstract BaseDokumentBuilder UstawRodzajTransakcji(int? rodzaj);
        public abstract BaseDokumentBuilder PotwierdzenieCalkowitejWplatyGotowki();

        #region nieopisane w instrukcji ale jakieś sa w schemacie
        public abstract BaseDokumentBuilder UstawFiskalizujDokument(bool? fiskalizuj);
        public abstract BaseDokumentBuilder UstawGenerujWZ(bool? generujWZ);
        public abstract BaseDokumentBuilder UstawNumerDokumentu(int? numer);
        public abstract BaseDokumentBuilder UstawKategorie(string kod);
        public abstract BaseDokumentBuilder UstawDateRealizacji(DateTime? dataRealizacji);
        public abstract BaseDokumentBuilder UstawDateAktywacjiRealizacji(DateTime? dataAktywacji);
        public abstract BaseDokumentBuilder UstawDateWaznosci(DateTime? dataWaznosci);
        public abstract BaseDokumentBuilder UstawKrajPrzeznaczeniaWysylki(string kraj);
        public abstract BaseDokumentBuilder UstawOpiekuna(string opiekunKod);
        public abstract BaseDokumentBuilder UstawIloscDniNaPlatnosc(int? iloscDni);
        public abstract BaseDokumentBuilder UstawDokPow(int? dokId, int? dokTyp);
        public abstract BaseDokumentBuilder UstawKontrahenta(int? kntID);
        public abstract BaseDokumentBuilder UstawKontrahenta(string kntKod);
        public abstract BaseDokumentBuilder UstawOdbiorce(int? kntID);
        /// <param name="kntID">
        /// ID płatnika
        /// </param>
        public abstract BaseDokumentBuilder UstawPlatnika(int? kntID);
        public abstract BaseDokumentBuilder UstawOdbiorce(string kntKod);
        #endregion
        #endregion

        #region metody ADRESU KONTRAHENTA
        public abstract BaseDokumentKntAdresBuilder DodajAdresKontrahenta();
        #endregion

        #region metody ADRESU ODBIORCY
        public abstract BaseDokumentOdbAdresBuilder DodajAdresOdbiorcy();
        #endregion

        #region metody POZYCJI
        public abstract BaseDokumentuPozycjaBuilder DodajPozycjeDokumentu();
        public abstract BaseDokumentuPozycjaBuilder DodajPozycjeDokumentu(decimal ilosc, string kodTowaru);
        /// <summary>
        /// Saves the current item when the caller has no use for its Lp, which is dropped.
        /// </summary>
        public BaseDokumentBuilder ZapiszPozycjeDokumentu() => ZapiszPozycjeDokumentu(out int lp);
        /// <summary>
        /// Returns through lp the number given to the saved item, so it can later be passed to
        /// ModyfikujPozycjeDok or UstawPozycjeDoKorekty.
        /// </summary>
        public abstract BaseDokumentBuilder ZapiszPozycjeDokumentu(out int lp);
        /// <summary>
        /// Modyfikuje pozycję dokumentu.
        /// </summary>
        /// <param name="lp">numer Lp pozycji dokumentu</param>
        /// <param name="waluta">Symbol waluty np. PLN, EUR itp. jeżeli null pozostaje bez zmian</param>
        /// <param name="vat">Symbol stawki VAT, jeżeli null pozostaje bez zmian</param>
        /// <param name="ilosc">liczba pozycji, cena, wartość, rabat oraz stawka podatku, jeżeli null pozostaje bez zmian</param>
        /// <param name="cena">liczba pozycji, cena, wartość, rabat oraz stawka podatku, jeżeli null pozostaje bez zmian</param>
        /// <param name="wartosc">liczba pozycji, cena, wartość, rabat oraz stawka podatku, jeżeli null pozostaje bez zmian</param>
        /// <param name="rabat">liczba pozycji, cena, wartość, rabat oraz stawka podatku, jeżeli null pozostaje bez zmian</param>
        /// <param name="stawkaPod">liczba pozycji, cena, wartość, rabat oraz stawka podatku, jeżeli null pozostaje bez zmian</param>
        /// <param name="flagaVAT">null- stawka pozostaje bez zmian, 0- brak zwolnienia VAT, 1- różnica VAT, 2- eksport VAT</param>
        public abstract BaseDokumentBuilder ModyfikujPozycjeDok(int? lp, string waluta, string vat, decimal? ilosc, decimal? cena, decimal? wartosc, int? rabat, int? stawkaPod, int? flagaVAT);
        public abstract BaseDokumentuPozycjaBuilder ModyfikujPozycjeDok(int? elemId,int? elemLp);
        public abstract BaseDokumentBuilder UsunPozycjeDok(int? elemId);
        public abstract BaseDokumentBuilder UsunPozycjeDokZWykluczeniem(List<int> ids = null, List<int> lps = null);
        /// <param name="dokPowId">ID dokumentu powiązanego</param>
        /// <param name="dokPowLp">LP pozycji dokumentu powiązanego</param>
        /// <param name="typKorekty">Korekta: null- brak, 1- ilościowo, 2- wartościowo, 3- ilościowo-wartościowo</param>
        public abstract BaseDokumentuPozycjaBuilder UstawPozycjeDoKorekty(int? typKorekty, int? dokPowLp, int? dokPowId = null);
        #endregion

        #region metody ATRYBUTU
        public abstract BaseDokumentAtrybutBuilder DodajAtrybut();
        #endregion

        #region metody ZAPISU
        public abstract DokumentResult ZapiszDokument();
        public abstract DokumentResult ZapiszOtwartyDokument();

        /// <summary>
        /// DokId and DokTyp default to 0 and may be null.
        /// </summary>
        public abstract BaseDokumentBuilder ZatwierdzDokument(int? DokId = 0, int? DokTyp = 0);
        public abstract BaseDokumentBuilder UsunDokument(int? DokId = 0, int? DokTyp = 0);
        public abstract BaseDokumentBuilder AnulujDokument(int? DokId = 0, int? DokTyp = 0);
        public abstract BaseDokumentBuilder OtworzDokument(int? DokId = 0, int? DokTyp = 0);
        #endregion

        /// <summary>
        /// Metoda do podziału nazwy kontrahenta, ze względu na możliwość zapisania nazwyy 108 znakowej wielosegmentowej
        /// </summary>
        /// <returns>
        /// Lista nazw podzielona na trzy segmenty. Czysta nazwa kontrahenta nie przekraczająca jego długości w bazie i dwa segmenty dodatkowe.
        /// </returns>
        protected List<string> PodzielNazweKontrahenta(string nazwa, int maxIloscZnakow)
        {
            // Always returns exactly three entries in order seg1, seg2, seg3. Unused segments are
            // empty strings, never null.
            List<string> wynik = new List<string>();
            string nazwaSeg1 = "";
            string nazwaSeg2 = "";
            string nazwaSeg3 = "";

            // A name that fits within maxIloscZnakow is kept whole in segment 1. A longer name
            // gets this prefix only for now, and the word-based split below replaces it.
            nazwaSeg1 = nazwa.Substring(0, Math.Min(maxIloscZnakow, nazwa.Length));

            // A name of exactly maxIloscZnakow characters does not enter the split.
            if (nazwa.Length > maxIloscZnakow)
            {
                // The split is done on single spaces so that segments break between words.
                // Consecutive spaces give empty parts, and Join puts them back unchanged.
                var nazwaPartsList = nazwa.Split(' ').ToList();
                // Example with max 10 and "Alfa Beta Gamma Delta": "Alfa Beta" is 9 characters and
                // adding "Gamma" makes 15, so 2 words go to segment 1.
                int lastTakenPart = wyznaczIndexSegmentuNazwyDoPobrania(nazwaPartsList, maxIloscZnakow);

                nazwaSeg1 = string.Join(" ", nazwaPartsList.Take(lastTakenPart));
                // The words already used are removed, so segment 2 starts with the first word that
                // did not fit.
                nazwaPartsList = nazwaPartsList.Skip(lastTakenPart).ToList();
                // For now segment 2 holds the whole remainder. It is cut below only if it is
                // longer than the limit.
                nazwaSeg2 = string.Join(" ", nazwaPartsList);

                // Segment 2 is split with the same rule as segment 1. Whatever is left over goes
                // into segment 3 as a whole, with no length cut.
                if (nazwaSeg2.Length > maxIloscZnakow)
                {
                    lastTakenPart = wyznaczIndexSegmentuNazwyDoPobrania(nazwaPartsList, maxIloscZnakow);
                    nazwaSeg2 = string.Join(" ", nazwaPartsList.Take(lastTakenPart));
                    nazwaPartsList = nazwaPartsList.Skip(lastTakenPart).ToList();
                    // This check leaves segment 3 empty when segment 2 took every remaining word.
                    if (nazwaPartsList.Count > 0)
                        nazwaSeg3 = string.Join(" ", nazwaPartsList);
                }
            }
            wynik.Add(nazwaSeg1);
            wynik.Add(nazwaSeg2);
            wynik.Add(nazwaSeg3);
            return wynik;
        }

        /// <summary>
        /// Returns how many leading words, joined by single spaces, still fit in maxIloscZnakow.
        /// A first word longer than the limit is first cut at the limit, its rest becoming the
        /// next word, so at least that cut word is taken.
        /// </summary>
        private static int wyznaczIndexSegmentuNazwyDoPobrania(List<string> nazwaPartsList, int maxIloscZnakow)
        {
            if (nazwaPartsList.Count > 0 && nazwaPartsList[0].Length > maxIloscZnakow)
            {
                nazwaPartsList.Insert(1, nazwaPartsList[0].Substring(maxIloscZnakow));
                nazwaPartsList[0] = nazwaPartsList[0].Substring(0, maxIloscZnakow);
            }
            // Starts at 1 because Take(0) is always empty, so the first join to test is the
            // one-word join.
            int i = 1;
            for (; i < nazwaPartsList.Count + 1; i++)
            {
                // The join is rebuilt for each i so that the single-space separators count toward
                // the length. For example, "Alfa Beta" is 4 + 1 + 4 = 9.
                if (string.Join(" ", nazwaPartsList.Take(i)).Length > maxIloscZnakow)
                    return i - 1;
            }
            // Reached only when all words fit. i is then Count + 1, which is one more than there
            // are words, and Take/Skip treat that count the same as taking all of them.
            return i;
        }
    }
}
