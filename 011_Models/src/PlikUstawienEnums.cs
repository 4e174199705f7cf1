namespace Models
{
    /// <summary>
    /// Action taken when the searched code already exists.
    /// </summary>
    public enum ZnalezionoPoszukiwanyKodDzialanieEnum
    {
        DodajNumerDoTworzonegoKodu,
        PrzypiszZamowienieDoZnalezionegoKontrahenta,
        AnulujTworzenieZamowienia
    }

    public enum PlikUstawienTypEnum
    {
        UstawieniaGlowne,
        UstawieniaGlowneKopia
    }
}
