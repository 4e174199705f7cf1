using System;
using System.Collections.Generic;
using System.Linq;

namespace Utilities.ExtentionsMethods
{
    /// <summary>
    /// Extensions used by the shop layer on data coming from the shop API.
    /// </summary>
    public static class SklepExtensions
    {
        /// <summary>
        /// Local time of a Unix timestamp (seconds since 1970-01-01 UTC); the inverse of ToUnixTimeSeconds.
        /// </summary>
        public static DateTime UnixTimeStampToDateTime(this int sekundy)
        {
            return DateTimeOffset.FromUnixTimeSeconds(sekundy).LocalDateTime;
        }

        /// <summary>
        /// Splits a contractor name into exactly three segments between words: the first two at most
        /// maxIloscZnakow long, the rest whole in the third; unused segments are empty. A word longer
        /// than maxIloscZnakow is cut at the limit when it starts a segment.
        /// </summary>
        public static List<string> PodzielNazweKontrahenta(this string nazwa, int maxIloscZnakow = 50)
        {
            List<string> wynik = new List<string>();
            List<string> slowa = (nazwa ?? "").Split(' ').ToList();
            for (int segment = 0; segment < 2; segment++)
            {
                int ilosc = 0;
                while (ilosc < slowa.Count && string.Join(" ", slowa.Take(ilosc + 1)).Length <= maxIloscZnakow)
                    ilosc++;
                if (ilosc == 0 && slowa.Count > 0)
                {
                    slowa.Insert(1, slowa[0].Substring(maxIloscZnakow));
                    slowa[0] = slowa[0].Substring(0, maxIloscZnakow);
                    ilosc = 1;
                }
                wynik.Add(string.Join(" ", slowa.Take(ilosc)));
                slowa = slowa.Skip(ilosc).ToList();
            }
            wynik.Add(string.Join(" ", slowa));
            return wynik;
        }
    }
}
