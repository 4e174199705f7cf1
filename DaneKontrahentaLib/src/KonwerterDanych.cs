using System.Linq;

namespace DaneKontrahentaLib
{
    /// <summary>
    /// Character tests used when splitting a free-text address into its parts.
    /// </summary>
    internal static class KonwerterDanych
    {
        public static bool SprawdzCzyCiagSkladaSieZCyfr(string ciag) => !string.IsNullOrEmpty(ciag) && ciag.All(char.IsDigit);

        public static bool SprawdzCzyCiagZawieraCyfry(string ciag) => !string.IsNullOrEmpty(ciag) && ciag.Any(char.IsDigit);

        public static bool SprawdzCzyCiagSkladaSieZCyfrLubZnaku(string ciag, char znak) => !string.IsNullOrEmpty(ciag) && ciag.All(c => char.IsDigit(c) || c == znak);

        /// <summary>
        /// Digits followed by one letter, e.g. "12a".
        /// </summary>
        public static bool SprawdzCzyCiagSkladaSieZCyfrIOstatniejLitery(string ciag) =>
            ciag != null && ciag.Length > 1 && char.IsLetter(ciag[ciag.Length - 1]) && SprawdzCzyCiagSkladaSieZCyfr(ciag.Substring(0, ciag.Length - 1));
    }
}
