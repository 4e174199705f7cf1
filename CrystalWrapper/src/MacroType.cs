/*
 * Enumerates five value kinds: text, number, date with time, date only, and boolean.
 */
namespace CrystalWrapper
{
    public enum MacroType
    {
        Text,
        Number,
        DateTime,
        Date,
        Bool
    }
}
