/*
 * Either copies the source unchanged, when it is already within maksRozmiar, or decodes it once
 * and loops. Each pass draws the whole original into a new, smaller bitmap, writes it over
 * sciezkaDocelowa through zapisz and measures the written file. The next scale is then computed
 * from that last attempt. Every pass resamples from the original rather than from the previous
 * output, and only the last pass's file remains.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace Utilities
{
    /// <summary>
    /// Scales an image file down until the written file is no larger than the given number of
    /// bytes. The result keeps the source's format (JPEG is re-encoded at quality 90).
    /// </summary>
    public class ImageResizer
    {
        private readonly long maksRozmiar;
        private readonly string sciezkaZrodlowa;
        private readonly string sciezkaDocelowa;

        public ImageResizer(long maksRozmiar, string sciezkaZrodlowa, string sciezkaDocelowa)
        {
            this.maksRozmiar = maksRozmiar;
            this.sciezkaZrodlowa = sciezkaZrodlowa;
            this.sciezkaDocelowa = sciezkaDocelowa;
        }

        public void ScaleImage()
        {
            long rozmiar = new FileInfo(sciezkaZrodlowa).Length;
            if (rozmiar <= maksRozmiar)
            {
                File.Copy(sciezkaZrodlowa, sciezkaDocelowa, true);
                return;
            }

            using (var zrodlo = Image.FromFile(sciezkaZrodlowa))
            {
                // Only PNG, GIF and BMP keep their format; any other source format is written as
                // JPEG.
                ImageFormat format = zrodlo.RawFormat.Guid == ImageFormat.Png.Guid ? ImageFormat.Png
                    : zrodlo.RawFormat.Guid == ImageFormat.Gif.Guid ? ImageFormat.Gif
                    : zrodlo.RawFormat.Guid == ImageFormat.Bmp.Guid ? ImageFormat.Bmp
                    : ImageFormat.Jpeg;
                double skala = 1.0;
                while (true)
                {
                    // The file size follows the pixel count, so the side is scaled by the square
                    // root of the size ratio, with a margin.
                    skala *= Math.Min(0.9, Math.Sqrt((double)maksRozmiar / rozmiar) * 0.95);
                    // Example: limit 500000, source 2000000 bytes, 4000×3000 pixels. The factor is
                    // min(0.9, 0.5×0.95) = 0.475, giving 1900×1425. A 520000-byte result then
                    // gives 0.9315, capped to 0.9, so skala becomes 0.4275 and the image
                    // 1710×1282. The 0.9 cap forces at least a 10% shrink each pass, and Math.Max
                    // keeps each side at 1 pixel or more.
                    int szer = Math.Max(1, (int)(zrodlo.Width * skala));
                    int wys = Math.Max(1, (int)(zrodlo.Height * skala));
                    using (var obraz = new Bitmap(szer, wys))
                    {
                        using (var g = Graphics.FromImage(obraz))
                        {
                            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                            g.DrawImage(zrodlo, 0, 0, szer, wys);
                        }
                        zapisz(obraz, format);
                    }
                    rozmiar = new FileInfo(sciezkaDocelowa).Length;
                    // A 1×1 image ends the loop even when its file still exceeds the limit.
                    if (rozmiar <= maksRozmiar || (szer == 1 && wys == 1))
                        return;
                }
            }
        }

        private void zapisz(Bitmap obraz, ImageFormat format)
        {
            if (format.Guid != ImageFormat.Jpeg.Guid)
            {
                obraz.Save(sciezkaDocelowa, format);
                return;
            }
            var koder = ImageCodecInfo.GetImageEncoders().First(x => x.FormatID == ImageFormat.Jpeg.Guid);
            using (var parametry = new EncoderParameters(1))
            {
                // The L suffix selects the long overload, which is the value type the JPEG encoder
                // reads for Quality.
                parametry.Param[0] = new EncoderParameter(Encoder.Quality, 90L);
                obraz.Save(sciezkaDocelowa, koder, parametry);
            }
        }
    }
}
