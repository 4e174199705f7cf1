// Placeholder for the missing ProdukcjaIcons icon resources: every entry is the shared blank image.
using System.Drawing;

namespace IconSetter.IconPacks
{
    /// <summary>
    /// Every member is a read-only static property with no backing field, so each read calls
    /// Blank.Image() again and this class keeps no image between reads; a caller that needs the
    /// same picture several times can read it once and hold the result.
    /// </summary>
    internal static class ProdukcjaIcons
    {
        /// <summary>
        /// Add and every Bitmap property after it have the same shape: the getter returns whatever
        /// Blank.Image() returns. As a result, two different names give no visible difference on a
        /// button or menu item that uses them.
        /// </summary>
        internal static Bitmap Add { get { return Blank.Image(); } }
        internal static Bitmap AddAltP { get { return Blank.Image(); } }
        internal static Bitmap CheckP { get { return Blank.Image(); } }
        internal static Bitmap Close { get { return Blank.Image(); } }
        internal static Bitmap Copy { get { return Blank.Image(); } }
        internal static Bitmap Documents { get { return Blank.Image(); } }
        internal static Bitmap Down2 { get { return Blank.Image(); } }
        internal static Bitmap DownloadP { get { return Blank.Image(); } }
        internal static Bitmap EditP { get { return Blank.Image(); } }
        /// <summary>
        /// EksportP is typed Icon rather than Bitmap. Its getter turns the blank bitmap into a
        /// Windows icon handle with GetHicon and wraps that handle with Icon.FromHandle, so code
        /// that needs an Icon, such as a form's Icon property, can use it directly. Each read
        /// repeats both steps and gets a new handle.
        /// </summary>
        internal static Icon EksportP { get { return Icon.FromHandle(Blank.Image().GetHicon()); } }
        internal static Bitmap ExcelP { get { return Blank.Image(); } }
        internal static Bitmap Folder { get { return Blank.Image(); } }
        internal static Bitmap Information { get { return Blank.Image(); } }
        internal static Bitmap KeyP { get { return Blank.Image(); } }
        internal static Bitmap ListEdit { get { return Blank.Image(); } }
        internal static Bitmap Login2 { get { return Blank.Image(); } }
        internal static Bitmap MailP { get { return Blank.Image(); } }
        internal static Bitmap PreviewP { get { return Blank.Image(); } }
        internal static Bitmap Print2 { get { return Blank.Image(); } }
        internal static Bitmap Problem_small { get { return Blank.Image(); } }
        internal static Bitmap Product_documentation { get { return Blank.Image(); } }
        internal static Bitmap RefreshP { get { return Blank.Image(); } }
        internal static Bitmap Save { get { return Blank.Image(); } }
        internal static Bitmap Settings { get { return Blank.Image(); } }
        internal static Bitmap TextDocument { get { return Blank.Image(); } }
        internal static Bitmap Up { get { return Blank.Image(); } }
        internal static Bitmap UploadP { get { return Blank.Image(); } }
        internal static Bitmap User3 { get { return Blank.Image(); } }
        internal static Bitmap actionP { get { return Blank.Image(); } }
        internal static Bitmap calendarP4 { get { return Blank.Image(); } }
        internal static Bitmap changeP { get { return Blank.Image(); } }
        internal static Bitmap delete1 { get { return Blank.Image(); } }
        internal static Bitmap designer { get { return Blank.Image(); } }
        internal static Bitmap features_p { get { return Blank.Image(); } }
        internal static Bitmap fileP { get { return Blank.Image(); } }
        internal static Bitmap filterP { get { return Blank.Image(); } }
        internal static Bitmap filter_delete { get { return Blank.Image(); } }
        internal static Bitmap finishP { get { return Blank.Image(); } }
        internal static Bitmap graph { get { return Blank.Image(); } }
        internal static Bitmap hammer32 { get { return Blank.Image(); } }
        internal static Bitmap iconfinder_rotate_45102 { get { return Blank.Image(); } }
        /// <summary>
        /// image and imageP are separate properties. C# matches member names exactly, including
        /// case, so a reference elsewhere must use the spelling shown here, odd suffixes included.
        /// </summary>
        internal static Bitmap image { get { return Blank.Image(); } }
        internal static Bitmap imageP { get { return Blank.Image(); } }
        internal static Bitmap infoAltP { get { return Blank.Image(); } }
        internal static Bitmap install { get { return Blank.Image(); } }
        internal static Bitmap invoiceP { get { return Blank.Image(); } }
        internal static Bitmap left1 { get { return Blank.Image(); } }
        internal static Bitmap leftAltP { get { return Blank.Image(); } }
        internal static Bitmap licznik4P { get { return Blank.Image(); } }
        /// <summary>
        /// listaBrakow is built the same way as EksportP; these two are the only Icon-typed entries
        /// here, so changing either type to Bitmap changes what every caller receives.
        /// </summary>
        internal static Icon listaBrakow { get { return Icon.FromHandle(Blank.Image().GetHicon()); } }
        internal static Bitmap lockP { get { return Blank.Image(); } }
        internal static Bitmap logoutP { get { return Blank.Image(); } }
        internal static Bitmap minus32_v4_ { get { return Blank.Image(); } }
        internal static Bitmap minus32_v4_double_ { get { return Blank.Image(); } }
        internal static Bitmap mobile2P { get { return Blank.Image(); } }
        internal static Bitmap mysqlP { get { return Blank.Image(); } }
        internal static Bitmap passwordP { get { return Blank.Image(); } }
        internal static Bitmap pdfP { get { return Blank.Image(); } }
        internal static Bitmap productP { get { return Blank.Image(); } }
        internal static Bitmap produkcja { get { return Blank.Image(); } }
        internal static Bitmap recepturaP { get { return Blank.Image(); } }
        internal static Bitmap right1 { get { return Blank.Image(); } }
        internal static Bitmap rightAltP { get { return Blank.Image(); } }
        internal static Bitmap schedulerP { get { return Blank.Image(); } }
        internal static Bitmap select_altP { get { return Blank.Image(); } }
        internal static Bitmap serverP { get { return Blank.Image(); } }
        internal static Bitmap signal32 { get { return Blank.Image(); } }
        internal static Bitmap tap2 { get { return Blank.Image(); } }
        internal static Bitmap technologia { get { return Blank.Image(); } }
        internal static Bitmap technologyP { get { return Blank.Image(); } }
        internal static Bitmap time { get { return Blank.Image(); } }
        internal static Bitmap truck { get { return Blank.Image(); } }
        internal static Bitmap uncheckP { get { return Blank.Image(); } }
        internal static Bitmap unlockP { get { return Blank.Image(); } }
        internal static Bitmap urlP { get { return Blank.Image(); } }
        internal static Bitmap usersP { get { return Blank.Image(); } }
        internal static Bitmap video_cameraP { get { return Blank.Image(); } }
        internal static Bitmap view_Icon { get { return Blank.Image(); } }
        /// <summary>
        /// warehouseP closes the list. A new entry follows the same one-line getter pattern: it
        /// returns Blank.Image() for a Bitmap, or wraps the bitmap's GetHicon handle for an Icon.
        /// </summary>
        internal static Bitmap warehouseP { get { return Blank.Image(); } }
    }
}
