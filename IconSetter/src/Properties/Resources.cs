using System.Drawing;

namespace IconSetter.Properties
{
    /// <summary>
    /// Placeholder for the missing form resources: every entry is the shared blank image.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap flat_add { get { return Blank.Image(); } }
        internal static Bitmap flat_delete1 { get { return Blank.Image(); } }
    }
}
