using System.Drawing;

namespace IconSetter
{
    /// <summary>
    /// Placeholder for the missing image resources: a new transparent 16x16 image per call.
    /// </summary>
    internal static class Blank
    {
        public static Bitmap Image() { return new Bitmap(16, 16); }
    }
}
