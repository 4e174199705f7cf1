using Newtonsoft.Json.Linq;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using UstawieniaBiblioteki;

namespace DaneKontrahentaLib.VIES
{
    /// <summary>
    /// Checks an EU VAT number in the VIES service (its REST interface at Ustawienia.AdresSerwisuVies).
    /// </summary>
    public static class ViesService
    {
        /// <summary>
        /// Returns the company data when the number is active in VIES, null with an empty message when
        /// it is not, and null with a message when the service could not be asked. With
        /// <paramref name="aktualizacjaDanychLokalnych"/> the data found are stored in the local table.
        /// </summary>
        public static async Task<(KontrahentDane kontrahentDane, string errorMessage)> PobierzDaneBezposrednioZSerwisuVies(VatNumerVies vatNumerVies, bool aktualizacjaDanychLokalnych = false)
        {
            var oEerror = "Nie udało się pobrać danych z serwisu VIES.";

            try
            {
                if (vatNumerVies == null || string.IsNullOrEmpty(vatNumerVies.KrajIso) || string.IsNullOrEmpty(vatNumerVies.VatNumer))
                    return (null, $"{oEerror} Numer VAT jest pusty");

                string krajIso = vatNumerVies.KrajIso.ToUpper();
                string vatNumer = vatNumerVies.VatNumer.NormalizacjaNIP();
                string odpowiedz;

                using (HttpClient client = new HttpClient() { Timeout = TimeSpan.FromSeconds(10) })
                {
                    odpowiedz = await client.GetStringAsync($"{Ustawienia.AdresSerwisuVies.TrimEnd('/')}/ms/{Uri.EscapeDataString(krajIso)}/vat/{Uri.EscapeDataString(vatNumer)}").ConfigureAwait(false);
                }

                JObject wynik = JObject.Parse(odpowiedz);

                if (wynik.Value<bool?>("isValid") != true)
                    return (null, "");

                KontrahentDane kontrahentDane = new ViesFormatToOptimaFormatConverter(wynik.Value<string>("address") ?? "", krajIso).KonwertujDane();
                kontrahentDane.KrajIso = krajIso;
                kontrahentDane.Nip = vatNumer;
                kontrahentDane.Nazwa = wynik.Value<string>("name");
                kontrahentDane.DataAktualizacjiDanych = DateTime.Now;

                if (aktualizacjaDanychLokalnych)
                    kontrahentDane.DodajUaktualnijDaneLokalneViesKontrahenta();

                return (kontrahentDane, "");
            }
            catch (Exception ex)
            {
                Ustawienia.LogError("PobierzDaneBezposrednioZSerwisuVies - wystąpił błąd " + ex.Message);
                return (null, $"{oEerror} {ex.Message}");
            }
        }
    }
}
