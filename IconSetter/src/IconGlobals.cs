/*
 * Holds the icon pack name and base location shared by the icon buttons.
 */
namespace IconSetter
{
    public static class IconGlobals
    {
        public static string IconPack;
        public static string IconBaseLocation;
    }
}
