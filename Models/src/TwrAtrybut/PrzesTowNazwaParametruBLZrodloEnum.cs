/*
 * The source of a parameter name, AtrKod or AtrNazwa, with KOD and NAZWA as aliases.
 */
namespace Models.TwrAtrybut
{
    public enum PrzesTowNazwaParametruBLZrodloEnum
    {
        AtrKod,
        AtrNazwa,
        KOD = AtrKod,
        NAZWA = AtrNazwa
    }
}
