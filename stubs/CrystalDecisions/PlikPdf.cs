// Part of the print stand-ins (Crystal Reports, Optima's Common.Logic, XL's cdn_api): writes a
// one-page PDF whose text lines list what a print was asked for. No layout is rendered.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace PdfStandIn
{
    public static class PlikPdf
    {
        /// <summary>
        /// Helvetica without embedded fonts: letters with diacritics are written without them.
        /// </summary>
        private static string Ascii(string s)
        {
            var bez = new string((s ?? "").Replace('ł', 'l').Replace('Ł', 'L').Normalize(NormalizationForm.FormD)
                .Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark && c < 128).ToArray());
            return bez.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
        }

        public static void Zapisz(string sciezka, IEnumerable<string> linie)
        {
            var tresc = "BT /F1 10 Tf 14 TL 40 800 Td " + string.Concat(linie.Select(l => "(" + Ascii(l) + ") Tj T* ")) + "ET";
            var obiekty = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                $"<< /Length {tresc.Length} >>\nstream\n{tresc}\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var xref = new List<int>();
            for (int i = 0; i < obiekty.Length; i++)
            {
                xref.Add(pdf.Length);
                pdf.Append($"{i + 1} 0 obj\n{obiekty[i]}\nendobj\n");
            }
            int start = pdf.Length;
            pdf.Append($"xref\n0 {obiekty.Length + 1}\n0000000000 65535 f \n");
            foreach (var x in xref) pdf.Append(x.ToString("D10") + " 00000 n \n");
            pdf.Append($"trailer\n<< /Size {obiekty.Length + 1} /Root 1 0 R >>\nstartxref\n{start}\n%%EOF\n");
            File.WriteAllText(sciezka, pdf.ToString(), Encoding.ASCII);
        }
    }
}
