// Placeholder for the missing DefaultIcons icon resources: every entry is the shared blank image.
using System.Drawing;

namespace IconSetter.IconPacks
{
    /// <summary>
    /// Each property creates a new 16x16 Bitmap through Blank.Image, so every read returns a
    /// distinct object that the caller owns. Two reads of one entry are different instances and
    /// compare unequal by reference. Every entry has the same size and the same empty content, so
    /// which property is read makes no visible difference.
    /// </summary>
    internal static class DefaultIcons
    {
        /// <summary>
        /// The leading underscore is needed because lock is a C# keyword and cannot name a
        /// property.
        /// </summary>
        internal static Bitmap _lock { get { return Blank.Image(); } }
        internal static Bitmap action { get { return Blank.Image(); } }
        internal static Bitmap addAlternateD { get { return Blank.Image(); } }
        internal static Bitmap add_button { get { return Blank.Image(); } }
        internal static Bitmap attach { get { return Blank.Image(); } }
        internal static Bitmap calendar { get { return Blank.Image(); } }
        /// <summary>
        /// cancel2, check, printer and save3 also appear in Dialogs.Properties.Resources, which
        /// creates its own blank bitmaps there rather than calling Blank.Image.
        /// </summary>
        internal static Bitmap cancel2 { get { return Blank.Image(); } }
        internal static Bitmap change { get { return Blank.Image(); } }
        internal static Bitmap check { get { return Blank.Image(); } }
        internal static Bitmap checklist { get { return Blank.Image(); } }
        internal static Bitmap clipboards { get { return Blank.Image(); } }
        internal static Bitmap clock { get { return Blank.Image(); } }
        internal static Bitmap color_palette { get { return Blank.Image(); } }
        internal static Bitmap computer { get { return Blank.Image(); } }
        internal static Bitmap copy_1_ { get { return Blank.Image(); } }
        internal static Bitmap cpu { get { return Blank.Image(); } }
        internal static Bitmap delivery { get { return Blank.Image(); } }
        internal static Bitmap description { get { return Blank.Image(); } }
        internal static Bitmap document2 { get { return Blank.Image(); } }
        internal static Bitmap down1 { get { return Blank.Image(); } }
        internal static Bitmap download1 { get { return Blank.Image(); } }
        internal static Bitmap edition { get { return Blank.Image(); } }
        internal static Bitmap excel { get { return Blank.Image(); } }
        internal static Bitmap exclamation { get { return Blank.Image(); } }
        internal static Bitmap export1 { get { return Blank.Image(); } }
        internal static Bitmap features2 { get { return Blank.Image(); } }
        internal static Bitmap file1 { get { return Blank.Image(); } }
        internal static Bitmap filter_active1 { get { return Blank.Image(); } }
        internal static Bitmap filter_inactive { get { return Blank.Image(); } }
        internal static Bitmap finish1 { get { return Blank.Image(); } }
        internal static Bitmap gears { get { return Blank.Image(); } }
        internal static Bitmap ico { get { return Blank.Image(); } }
        internal static Bitmap image1 { get { return Blank.Image(); } }
        internal static Bitmap info { get { return Blank.Image(); } }
        internal static Bitmap infoAlt { get { return Blank.Image(); } }
        internal static Bitmap invoice { get { return Blank.Image(); } }
        internal static Bitmap key { get { return Blank.Image(); } }
        internal static Bitmap keyboard { get { return Blank.Image(); } }
        internal static Bitmap left_arrow { get { return Blank.Image(); } }
        internal static Bitmap licznik3 { get { return Blank.Image(); } }
        internal static Bitmap login { get { return Blank.Image(); } }
        internal static Bitmap logout { get { return Blank.Image(); } }
        internal static Bitmap loupe { get { return Blank.Image(); } }
        internal static Bitmap machine { get { return Blank.Image(); } }
        internal static Bitmap mail { get { return Blank.Image(); } }
        internal static Bitmap mysql { get { return Blank.Image(); } }
        internal static Bitmap optima_logo_nowe { get { return Blank.Image(); } }
        internal static Bitmap optima_logo_nowe1 { get { return Blank.Image(); } }
        internal static Bitmap orientation { get { return Blank.Image(); } }
        internal static Bitmap password { get { return Blank.Image(); } }
        internal static Bitmap pdf { get { return Blank.Image(); } }
        internal static Bitmap person { get { return Blank.Image(); } }
        internal static Bitmap plus1 { get { return Blank.Image(); } }
        internal static Bitmap power2 { get { return Blank.Image(); } }
        internal static Bitmap price { get { return Blank.Image(); } }
        /// <summary>
        /// A Bitmap holds a GDI+ handle. One read only for a moment and never disposed waits for
        /// the finalizer to release it.
        /// </summary>
        internal static Bitmap printer { get { return Blank.Image(); } }
        internal static Bitmap product1 { get { return Blank.Image(); } }
        internal static Bitmap receptura { get { return Blank.Image(); } }
        internal static Bitmap refresh { get { return Blank.Image(); } }
        internal static Bitmap right_arrow { get { return Blank.Image(); } }
        internal static Bitmap save3 { get { return Blank.Image(); } }
        internal static Bitmap select { get { return Blank.Image(); } }
        internal static Bitmap select_alt2 { get { return Blank.Image(); } }
        internal static Bitmap server { get { return Blank.Image(); } }
        internal static Bitmap smartphone { get { return Blank.Image(); } }
        internal static Bitmap star_empty3 { get { return Blank.Image(); } }
        internal static Bitmap star_filled { get { return Blank.Image(); } }
        internal static Bitmap statistics1 { get { return Blank.Image(); } }
        internal static Bitmap stop { get { return Blank.Image(); } }
        internal static Bitmap task_list { get { return Blank.Image(); } }
        internal static Bitmap trash { get { return Blank.Image(); } }
        internal static Bitmap uncheck { get { return Blank.Image(); } }
        internal static Bitmap unlock { get { return Blank.Image(); } }
        internal static Bitmap up1 { get { return Blank.Image(); } }
        internal static Bitmap upload { get { return Blank.Image(); } }
        internal static Bitmap users { get { return Blank.Image(); } }
        internal static Bitmap video_camera { get { return Blank.Image(); } }
        internal static Bitmap warehouse3 { get { return Blank.Image(); } }
        internal static Bitmap wifi_signal__1_ { get { return Blank.Image(); } }
        internal static Bitmap www { get { return Blank.Image(); } }
        internal static Bitmap zasob { get { return Blank.Image(); } }
        internal static Bitmap zlecenie { get { return Blank.Image(); } }
    }
}
