using System.Drawing;

namespace Dialogs.Properties
{
    /// <summary>
    /// Placeholder for the missing form resources: each entry is a new blank image; the buttons
    /// that use them get their icons from IconHelper.SetFormIcons.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap cancel2 { get { return new Bitmap(16, 16); } }
        internal static Bitmap check { get { return new Bitmap(16, 16); } }
        internal static Bitmap printer { get { return new Bitmap(16, 16); } }
        internal static Bitmap save3 { get { return new Bitmap(16, 16); } }
    }
}
