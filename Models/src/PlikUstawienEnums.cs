/*
 * Declares two settings enums: the action to take when a searched code already exists, and the
 * type of a settings file.
 */
namespace Models
{
    /// <summary>
    /// Action taken when the searched code already exists.
    /// </summary>
    public enum ZnalezionoPoszukiwanyKodDzialanieEnum
    {
        DodajNumerDoTworzonegoKodu,
        PrzypiszZamowienieDoZnalezionegoKontrahenta,
        AnulujTworzenieZamowienia,
        /// <summary>
        /// Each alias shares its target's value, so either name parses and compares equal.
        /// </summary>
        DodajNumerKolejny = DodajNumerDoTworzonegoKodu,
        UtworzZamowienieNaIstniejacymObiekcie = PrzypiszZamowienieDoZnalezionegoKontrahenta,
        Polacz = PrzypiszZamowienieDoZnalezionegoKontrahenta,
        Anuluj = AnulujTworzenieZamowienia
    }

    public enum PlikUstawienTypEnum
    {
        /// <summary>
        /// UstawieniaGlowne is 0, so it is the default.
        /// </summary>
        UstawieniaGlowne,
        UstawieniaGlowneKopia
    }
}
