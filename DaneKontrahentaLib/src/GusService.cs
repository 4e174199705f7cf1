using DaneKontrahentaLib.GusServiceReference;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Xml.Serialization;
using UstawieniaBiblioteki;

namespace DaneKontrahentaLib
{
    /// <summary>
    /// Static helpers that fetch register records by NIP, reuse rows stored locally within a
    /// validity window, and send only stale or missing NIPs to the service in batches.
    /// </summary>
    public class GusService
    {
        public static string KluczGus = "YOUR_GUS_API_KEY";

        /// <summary>
        /// Pobranie danych kontrahenta bezpośrednio z serwisu Gus (pobierane dane są zapisywane do bazy danych)
        /// <para> Jeżeli ustawiony jest parametr <paramref name="aktualizacjaDanychLokalnych"></paramref> to w sytuacji gdy odpowiednik z danymi do aktualizacji znajdzie się we wnętrzu <paramref name="nipList"></paramref>, wówczas 
        /// dane są zamieniane na nowe i zwracane przez metodę </para>
        /// </summary>
        /// <param name="nipList"></param>
        /// <param name="aktualizacjaDanychLokalnych"></param>
        /// <returns></returns>
        public static (List<KontrahentDane> listaKontrahentowDane, string errorMessage) PobierzDaneBezposrednioZSerwisuGus(List<string> nipList, bool aktualizacjaDanychLokalnych = false)
        {
            //serwis biletowy https://api.stat.gov.pl/Home/RegonApi
            var oEerror = "Nie udało się pobrać danych z serwisu GUS.";

            try
            {
                if (nipList == null || nipList.Count == 0)
                {
                    return (null, $"{oEerror} Nip jest pusty");
                }

                // One service call takes at most Ustawienia.IloscPrzetwarzanychNipowPrzezGus NIPs;
                // longer lists are rejected here, not split, so callers must batch first as
                // UaktualnijDaneLokalneGus does.
                if (nipList.Count > Ustawienia.IloscPrzetwarzanychNipowPrzezGus)
                {
                    return (null, $"{oEerror} Maksymalna liczba podawanych NIP-ów to {Ustawienia.IloscPrzetwarzanychNipowPrzezGus}.");
                }

                EndpointAddress address = new EndpointAddress(Ustawienia.AdresSerwisuGus);

                WSHttpBinding binding = new WSHttpBinding();
                // Transport security needs https; a plain http address (a local service) goes without it.
                binding.Security.Mode = address.Uri.Scheme == "https" ? SecurityMode.Transport : SecurityMode.None;
                binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
                binding.MessageEncoding = WSMessageEncoding.Mtom;

                UslugaBIRzewnPublClient client = new UslugaBIRzewnPublClient(binding, address);

                // The session id returned by Zaloguj must go out as the "sid" HTTP header on later
                // calls inside the operation scope below.
                string sid = client.Zaloguj(KluczGus);

                OperationContextScope scope = new OperationContextScope(client.InnerChannel);

                // The header is attached to OperationContext.Current, so DaneSzukajPodmioty has to
                // run inside this using block to carry the session id.
                using (scope)
                {
                    System.ServiceModel.Channels.HttpRequestMessageProperty httpRequestProperty = new System.ServiceModel.Channels.HttpRequestMessageProperty();
                    httpRequestProperty.Headers.Add("sid", sid.ToString());
                    OperationContext.Current.OutgoingMessageProperties.Add(System.ServiceModel.Channels.HttpRequestMessageProperty.Name, httpRequestProperty);

                    // NIPs are stripped of spaces and dashes and joined with commas, e.g. "123-456
                    // 78 90" becomes "1234567890".
                    ParametryWyszukiwania param = new ParametryWyszukiwania()
                    {
                        Nipy = String.Join(",", nipList.NormalizacjaKolekcjiNIP())
                    };

                    var serializer = new XmlSerializer(typeof(Root));
                    Root result = null;

                    using (TextReader reader = new StringReader(client.DaneSzukajPodmioty(param)))
                    {
                        result = (Root)serializer.Deserialize(reader);
                    }

                    // Logout runs only after a successful response; if the call or deserialisation
                    // throws, the catch below returns without logging out.
                    client.Wyloguj(sid.ToString());

                    if (result != null)
                    {
                        // A single entry with no Nip is treated as a failed lookup rather than as
                        // a found company.
                        if (result.KontrahentDaneGusList.Count == 1 && result.KontrahentDaneGusList[0].Nip == null)
                        {
                            return (null, $"{oEerror}");
                        }

                        var listaKontrahentowDane = result.KontrahentDaneGusList;

                        //jeżeli mamy ustawioną flagę aktualizacjiDanychLokalnych, 
                        //wówczas nasze dane zwracane przez metodę mają być utworzone na podstawie tego co się znajduje w polu listaKontrahentowDane.
                        //Pozostajemy w gałęzi aktualizacja danych lokalnych, zatem aktualizujemy nasz dane również w bazie danych.
                        if (aktualizacjaDanychLokalnych)
                            listaKontrahentowDane.ForEach(x => x.DodajUaktualnijDaneLokalneGusKontrahenta());

                        return (listaKontrahentowDane, "");
                    }
                    else
                    {
                        return (null, $"{oEerror}");
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure comes back as a message with a null list; nothing is thrown to the
                // caller.
                return (null, $"{oEerror} {ex.Message}");
            }
        }

        /// <summary>
        /// Pobranie danych Kontrahenta z serwisu Gus dla podanego <see cref="nip"></see>.
        /// <para>
        /// Podczas wykonania metody expert pobiera dane lokalne w pierwszej kolejności. Jeżeli dane lokalne są równe
        /// <see langword="null"/>. Wówczas expert próbuje pobrać dane bezpośrednio z serwisu GUS. Jeżeli pobrane dane z serwisu Gus są niepoprawne,
        /// wówczas za dane zwracane przez metodę <see langword="null"/>
        /// </para>
        /// </summary>
        /// <param name="nip"></param>
        /// <param name="iloscDniWaznosciDanych"></param>
        /// <returns></returns>
        public static (List<KontrahentDane> kontrahentDane, string errorMessage) PobierzDaneKontrahentaSerwisuGus(string nip, int iloscDniWaznosciDanych = 1)
        {
            //serwis biletowy https://api.stat.gov.pl/Home/RegonApi
            var oEerror = "Nie udało się pobrać danych z serwisu GUS.";

            try
            {
                if (String.IsNullOrEmpty(nip)) return (null, $"{oEerror} Nip jest pusty");

                //najpierw pobieramy lokalne dane kontrahenta gus
                List<KontrahentDane> kontrahentDane = KontrahentDane.PobierzLokalneDaneSerwisuGus(new List<String>() { nip }, iloscDniWaznosciDanych);

                //jeżeli dane lokalne historii są puste, wtedy dynamicznie
                //pobieramy dane kontrahenta z serwisu Gus, ustawiona jest flaga zapisu danych do tabeli lokalnej
                //co spowoduje, że przy następnym zapytaniu uzyskamy z tabeli lokalnej wartości na nie odpowiadające
                if (kontrahentDane != null && kontrahentDane.Count > 0) return (kontrahentDane, null);

                // Passing true stores the single returned record, so the next call within the
                // validity window is served from the table.
                var result = PobierzDaneBezposrednioZSerwisuGus(new List<string>() { nip }, true);

                if (result.listaKontrahentowDane != null && result.listaKontrahentowDane.Count > 0) return (result.listaKontrahentowDane, null);

                return (null, $"{oEerror}");
            }
            catch (Exception ex)
            {
                Ustawienia.LogError($"PobierzDaneKontrahentaSerwisuGus - wystąpił błąd " + ex.Message);
                return (null, $"{oEerror}. {ex.Message}");
            }
        }

        public static void UaktualnijDaneLokalneGus(List<string> nipList, int iloscDniWaznosciDanych = 1, int minIloscNipowDoAktualizacji = 5)
        {
            try
            {
                // Normalising here keeps the NIPs comparable with those stored in the table, which
                // were normalised before the service call.
                nipList = nipList.NormalizacjaKolekcjiNIP().ToList();
                //pobieramy z lokalnej bazy kontrahentów już aktualnych aktualne daneGus
                List<KontrahentDane> listaAktualnychDanychLokalnych = KontrahentDane.PobierzLokalneDaneSerwisuGus(nipList, iloscDniWaznosciDanych);

                List<string> nipAktualneDaneLokalneList = listaAktualnychDanychLokalnych.Select(x => x.Nip).ToList();

                List<string> nipDoAktualizacji = nipList.Where(x => !nipAktualneDaneLokalneList.Contains(x)).ToList();

                // Below the threshold nothing is fetched at all; with the default of 5, four stale
                // NIPs are left until more accumulate.
                if (nipDoAktualizacji.Count < minIloscNipowDoAktualizacji)
                {
                    Ustawienia.LogInfo($"UaktualnijDaneLokalneGus - liczna nipów do aktualizacji jest mniejsza " +
                        $"{nipDoAktualizacji.Count()} niż podana minimalna ilość {minIloscNipowDoAktualizacji}");

                    return;
                }

                // Split into chunks the service accepts, e.g. 23 NIPs with a limit of 10 become
                // batches of 10, 10 and 3.
                IEnumerable<List<string>> nipyDoAktualizacjiPaczkami = splitList(nipDoAktualizacji, Ustawienia.IloscPrzetwarzanychNipowPrzezGus);

                foreach (var nipy in nipyDoAktualizacjiPaczkami)
                {
                    try
                    {
                        //dla listy podanych nipów do aktualizacji wykonujemy pobranie nowych danych z serwisu Gus
                        var result = PobierzDaneBezposrednioZSerwisuGus(nipy, true);
                        // A failed batch is logged and the loop continues, so one error does not
                        // stop the remaining batches.
                        if (!String.IsNullOrEmpty(result.errorMessage)) throw new Exception(result.errorMessage);
                    }
                    catch (Exception ex)
                    {
                        Ustawienia.LogError($"UaktualnijDaneLokalneGus - podczas aktualizacji paczki wystąpił błąd " + ex.Message);
                    }
                }
            }
            catch(Exception ex)
            {
                Ustawienia.LogError($"UaktualnijDaneLokalneGus - wystąpił błąd " + ex.Message);
            }
        }

        /// <summary>
        /// Yields consecutive slices of up to nSize items, the last one shorter; nSize must be
        /// above zero or the loop never advances.
        /// </summary>
        private static IEnumerable<List<T>> splitList<T>(List<T> locations, int nSize)
        {
            for (int i = 0; i < locations.Count; i += nSize)
            {
                yield return locations.GetRange(i, Math.Min(nSize, locations.Count - i));
            }
        }
    }
}
