/*
 * Two enums: the source of the field used to pair products, and the kind of product
 * synchronisation, whose last three names are aliases.
 */
namespace Models.Towar
{
    public enum TypPolaParowaniaEnum
    {
        TwrKartoteka,
        Atrybut
    }

    public enum RodzajAktualizacjiTabeliSynchronizacjiEnum
    {
        WysylanieTowarow,
        PobieranieTowarow,
        ParowanieTowarow,
        Przesylka = WysylanieTowarow,
        ZAPIS_Z_SHOPU = PobieranieTowarow,
        Aktualizacja = ParowanieTowarow
    }
}
