using Microsoft.Win32;

namespace RegistryHelper
{
    /// <summary>
    /// Settings of one application kept in the current user's registry, under Software\{application}[\{section}].
    /// </summary>
    public class SimpleRegistryHelper
    {
        private readonly string _klucz;

        public SimpleRegistryHelper(string aplikacja, string sekcja)
        {
            _klucz = @"Software\" + aplikacja + (string.IsNullOrEmpty(sekcja) ? "" : @"\" + sekcja);
        }

        /// <summary>
        /// The saved value, or the default when it is missing or not a number.
        /// </summary>
        public int LoadSettingInt(string nazwa, int domyslna)
        {
            using (var klucz = Registry.CurrentUser.OpenSubKey(_klucz))
                return int.TryParse(klucz?.GetValue(nazwa)?.ToString(), out int wartosc) ? wartosc : domyslna;
        }

        public void SaveSetting(string nazwa, int wartosc)
        {
            using (var klucz = Registry.CurrentUser.CreateSubKey(_klucz))
                klucz.SetValue(nazwa, wartosc, RegistryValueKind.DWord);
        }
    }
}
