using System.Collections.Generic;
using System.Linq;

namespace DaneKontrahentaLib
{
    public static class StringExtensionMethods
    {
        /// <summary>
        /// Na podstawie stringa zwraca znormalizowany nip, tzn. nie zawierający spacji i kresek
        /// </summary>
        public static string NormalizacjaNIP(this string nip)
        {
            // A null nip throws here; NIPs must be non-null before normalising.
            return nip.Replace(" ", "").Replace("-", "");
        }

        /// <summary>
        /// Na podstawie stringa zwraca znormalizowaną kolekcję nipów, tzn. wszystkie nip-y w kolekcji nie zawierają spacji i kresek.
        /// </summary>
        public static IEnumerable<string> NormalizacjaKolekcjiNIP(this IEnumerable<string> nipy)
        {
            // Lazy: the normalising runs only when the result is enumerated.
            return nipy.Select(x => x.NormalizacjaNIP());
        }
    }
}
