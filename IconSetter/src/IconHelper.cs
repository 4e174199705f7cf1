/*
 * Holds the process-wide current icon pack and the image tools that work with it. LoadIconPack
 * resolves a name to a built-in pack, or by SaveMode to a folder pack or an MSSQL pack, and
 * records the name so a later call without reload can skip the work. If nothing was loaded, the
 * IconPack getter creates DefaultIconPack on first use. GetIcon looks images up in the pack's
 * dictionaries, and SetFormIcons applies them by reflection to fields marked with IconAttribute,
 * optionally adding an overlay icon or a caption. Each drawing helper returns a new Bitmap and
 * leaves its source unchanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IconSetter.IconPacks;

namespace IconSetter
{
    /// <summary>
    /// Icons for forms and buttons from the current icon pack: a built-in pack, a folder pack under
    /// <see cref="GetBaseIconPackDirectory"/> or a pack stored in MSSQL (by <see cref="SaveMode"/>).
    /// </summary>
    public static class IconHelper
    {
        /// <summary>
        /// AddText reads these names as text: a Top or Bottom prefix sets the vertical alignment, a
        /// Left or Right suffix sets the horizontal one, and the rest is centered.
        /// </summary>
        public enum TextPlacing { TopLeft, TopCenter, TopRight, MiddleCenter, BottomLeft, BottomCenter, BottomRight }

        /// <summary>Where packs made by the user are kept.</summary>
        public static SaveMode SaveMode = SaveMode.Folder;
        /// <summary>Connection string of the MSSQL packs.</summary>
        public static string ConnStr = "";
        /// <summary>Pack used when the chosen one is not available.</summary>
        public static string DefaultTo = "Default";

        /// <summary>
        /// Static and shared by every caller. The IconPack setter does not update iconPackName, so
        /// LoadIconPack with reload false may still skip a name matching the previous load.
        /// </summary>
        private static BaseIconPack iconPack;
        private static string iconPackName;

        /// <summary>The current pack; the default one until another is loaded.</summary>
        public static BaseIconPack IconPack
        {
            get { return iconPack ?? (iconPack = new DefaultIconPack()); }
            set { iconPack = value; }
        }

        /// <summary>
        /// Built-in names take precedence over saved packs with the same name. Lookup is
        /// case-sensitive, so "flat" is not treated as built-in, and each entry creates a new pack
        /// instance.
        /// </summary>
        private static readonly Dictionary<string, Func<BaseIconPack>> builtIn = new Dictionary<string, Func<BaseIconPack>>
        {
            { "Default", () => new DefaultIconPack() },
            { "Flat", () => new FlatIconPack() },
            { "FlatBlue", () => new FlatBlueIconPack() },
            { "FlatGreen", () => new FlatGreenIconPack() },
            { "FlatWhite", () => new FlatWhiteIconPack() },
            { "Drarelio", () => new DrarelioIconPack() },
            { "Produkcja", () => new ProdukcjaIconPack() },
        };

        public static List<string> GetDefaultIconPackNames() { return builtIn.Keys.ToList(); }

        /// <summary>Built-in packs, then the saved ones (folders or MSSQL rows).</summary>
        public static List<string> GetAvailableIconPacks()
        {
            var names = GetDefaultIconPackNames();
            // In Folder mode each subfolder's name is a pack name; otherwise the saved names come
            // from MSSQL.
            if (SaveMode == SaveMode.Folder)
                names.AddRange(Directory.GetDirectories(GetBaseIconPackDirectory()).Select(Path.GetFileName));
            else
                names.AddRange(MsSqlIconPack.GetSavedNames());
            return names;
        }

        /// <summary>Folder of the folder packs (created when missing).</summary>
        public static string GetBaseIconPackDirectory()
        {
            string dir = string.IsNullOrEmpty(IconGlobals.IconBaseLocation)
                ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IconPacks")
                : IconGlobals.IconBaseLocation;
            // CreateDirectory does nothing if the folder already exists, so the call is repeatable
            // and the folder listing never meets a missing folder.
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Makes the named pack current; an empty name loads <see cref="DefaultTo"/>. With reload
        /// false a pack that is already current is kept.
        /// </summary>
        public static void LoadIconPack(string name, bool reload = true, string baseDirectory = null)
        {
            if (string.IsNullOrEmpty(name)) name = DefaultTo;
            // This is set before the early return, so the base location changes even when the
            // current pack is kept.
            if (!string.IsNullOrEmpty(baseDirectory)) IconGlobals.IconBaseLocation = baseDirectory;
            // For example, LoadIconPack("Flat", false) called twice builds the pack once, while
            // the default reload true always builds it again.
            if (!reload && iconPack != null && iconPackName == name) return;

            Func<BaseIconPack> make;
            // Any other name is taken as a saved pack, with no existence check here.
            if (builtIn.TryGetValue(name, out make)) iconPack = make();
            else if (SaveMode == SaveMode.Folder) iconPack = new FolderIconPack(Path.Combine(GetBaseIconPackDirectory(), name));
            else iconPack = new MsSqlIconPack(name);
            iconPackName = name;
        }

        public static Image GetIcon(IconType? type)
        {
            Image image;
            // A null type, or an icon the pack lacks, gives null.
            return type.HasValue && IconPack.Icons.TryGetValue(type.Value, out image) ? image : null;
        }

        public static Image GetIcon(IconType type, int size)
        {
            var image = GetIcon(type);
            // The result is always size by size, even for a non-square source, so proportions can
            // change; ResizeImage keeps them.
            return image == null ? null : ResizeImageTo(image, size, size);
        }

        /// <summary>By name, upper-case as the packs key them.</summary>
        public static Image GetIcon(string name)
        {
            Image image;
            // The name is upper-cased before lookup, so callers may pass it in any case.
            return name != null && IconPack.Icons2.TryGetValue(name.ToUpper(), out image) ? image : null;
        }

        /// <summary>Sets the images of the form's fields marked with <see cref="IconAttribute"/>.</summary>
        public static void SetFormIcons(Form form)
        {
            // DeclaredOnly returns only each class's own fields, so the loop climbs from the
            // concrete form up to, but not including, Form to reach fields declared on bases such
            // as DialogForm.
            for (var type = form.GetType(); type != null && type != typeof(Form); type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var attr = field.GetCustomAttribute<IconAttribute>();
                    if (attr == null) continue;
                    // The enum type is used when present; otherwise the icon is looked up by name.
                    var image = attr.iconType != null ? GetIcon(attr.iconType) : GetIcon(attr.iconType2);
                    if (image == null) continue;
                    if (attr.iconType3 != null) image = AddIcon(image, attr.iconType3);
                    // The caption is drawn at the top center in the pack's text color, sized
                    // textSize pixels.
                    if (!string.IsNullOrEmpty(attr.iconText)) image = AddText(image, attr.iconText, attr.textSize, IconPack.TextColor, TextPlacing.TopCenter);

                    // The field must already hold its control, so this runs after the controls are
                    // created; a null or an unlisted control type is skipped.
                    var target = field.GetValue(form);
                    if (target is ButtonBase b) b.Image = image;
                    else if (target is PictureBox p) p.Image = image;
                    else if (target is ToolStripItem t) t.Image = image;
                    else if (target is Label l) l.Image = image;
                }
            }
        }

        /// <summary>
        /// Forwards to the non-generic overload.
        /// </summary>
        public static void SetFormIcons<T>(T form) where T : Form { SetFormIcons((Form)form); }

        /// <summary>The second icon drawn at half size in the bottom-right corner.</summary>
        public static Image AddIcon(Image image, IconType? type)
        {
            var overlay = GetIcon(type);
            if (image == null || overlay == null) return image;
            var result = new Bitmap(image);
            using (var g = Graphics.FromImage(result))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                // The overlay takes half of each side: on a 16x16 image it is drawn 8x8 at (8, 8).
                int w = result.Width / 2, h = result.Height / 2;
                g.DrawImage(overlay, new Rectangle(result.Width - w, result.Height - h, w, h));
            }
            return result;
        }

        /// <summary>
        /// Draws a caption on the image; bold and outline (in outlineColor, white when null) as given,
        /// fitToWidth shrinks the font until the text fits.
        /// </summary>
        public static Image AddText(Image image, string text, int size, Color color, TextPlacing placing,
            bool bold = false, bool outline = false, Color? outlineColor = null, bool fitToWidth = false, string fontName = null)
        {
            if (image == null || string.IsNullOrEmpty(text)) return image;
            var result = new Bitmap(image);
            using (var g = Graphics.FromImage(result))
            {
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                // The font size is in pixels because of GraphicsUnit.Pixel, not points.
                var font = new Font(fontName ?? SystemFonts.DefaultFont.FontFamily.Name, size, bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel);
                // With fitToWidth the font shrinks one pixel at a time while the text is wider
                // than the image, stopping at 4.
                while (fitToWidth && font.Size > 4 && g.MeasureString(text, font).Width > result.Width)
                    font = new Font(font.FontFamily, font.Size - 1, font.Style, GraphicsUnit.Pixel);
                var bounds = new RectangleF(0, 0, result.Width, result.Height);
                var format = new StringFormat
                {
                    Alignment = placing.ToString().EndsWith("Left") ? StringAlignment.Near : placing.ToString().EndsWith("Right") ? StringAlignment.Far : StringAlignment.Center,
                    LineAlignment = placing.ToString().StartsWith("Top") ? StringAlignment.Near : placing.ToString().StartsWith("Bottom") ? StringAlignment.Far : StringAlignment.Center,
                };
                // The outline is four copies offset by one pixel left, right, up and down, drawn
                // before the main text so that text sits on top.
                if (outline)
                    using (var back = new SolidBrush(outlineColor ?? Color.White))
                        foreach (var d in new[] { new PointF(-1, 0), new PointF(1, 0), new PointF(0, -1), new PointF(0, 1) })
                            g.DrawString(text, font, back, new RectangleF(bounds.X + d.X, bounds.Y + d.Y, bounds.Width, bounds.Height), format);
                using (var brush = new SolidBrush(color))
                    g.DrawString(text, font, brush, bounds, format);
                font.Dispose();
            }
            return result;
        }

        /// <summary>Scaled to fit the size, keeping the proportions.</summary>
        public static Image ResizeImage(Image image, Size size)
        {
            if (image == null || size.Width <= 0 || size.Height <= 0) return image;
            // The smaller ratio wins so both sides fit: 100x50 into 32x32 gives min(0.32, 0.64) =
            // 0.32, so 32x16.
            double scale = Math.Min((double)size.Width / image.Width, (double)size.Height / image.Height);
            // Math.Max keeps each side at least 1 pixel when truncation would give 0.
            return ResizeImageTo(image, Math.Max(1, (int)(image.Width * scale)), Math.Max(1, (int)(image.Height * scale)));
        }

        public static Image ResizeImageTo(Image image, int width, int height)
        {
            if (image == null) return null;
            var result = new Bitmap(width, height);
            using (var g = Graphics.FromImage(result))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, new Rectangle(0, 0, width, height));
            }
            return result;
        }

        /// <summary>Every visible pixel takes the color; transparency stays.</summary>
        public static Image ChangeColor(Image image, Color color)
        {
            // Alpha is kept, so edges and transparent areas keep their shape.
            return MapPixels(image, c => Color.FromArgb(c.A, color.R, color.G, color.B));
        }

        public static Image InvertImage(Image image)
        {
            // Alpha is kept and each channel is inverted: (10, 20, 30) becomes (245, 235, 225).
            return MapPixels(image, c => Color.FromArgb(c.A, 255 - c.R, 255 - c.G, 255 - c.B));
        }

        private static Image MapPixels(Image image, Func<Color, Color> map)
        {
            if (image == null) return null;
            // GetPixel and SetPixel run once per pixel on a copy, so the cost grows with width
            // times height.
            var result = new Bitmap(image);
            for (int x = 0; x < result.Width; x++)
                for (int y = 0; y < result.Height; y++)
                    result.SetPixel(x, y, map(result.GetPixel(x, y)));
            return result;
        }
    }
}
