using System.Drawing;

namespace CrystalWrapper.Properties
{
    /// <summary>
    /// Placeholder for the missing form resources: each entry is a new blank image; the buttons
    /// that use them get their icons from IconHelper.SetFormIcons.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap add_button { get { return new Bitmap(16, 16); } }
        internal static Bitmap cancel2 { get { return new Bitmap(16, 16); } }
        internal static Bitmap design { get { return new Bitmap(16, 16); } }
        internal static Bitmap document { get { return new Bitmap(16, 16); } }
        internal static Bitmap garbage { get { return new Bitmap(16, 16); } }
        internal static Bitmap gears { get { return new Bitmap(16, 16); } }
        internal static Bitmap save3 { get { return new Bitmap(16, 16); } }
    }
}
