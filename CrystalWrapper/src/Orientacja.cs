/*
 * Orientation choices with fixed numbers; Default is zero, so an unset value equals Default.
 */
namespace CrystalWrapper
{
    public enum Orientacja
    {
        Default = 0,
        Landscape = 1,
        Portrait = 2
    }

}
