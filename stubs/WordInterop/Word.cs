// Stand-in for Microsoft Word (Microsoft.Office.Interop.Word): a plain replacement that opens a .docx
// (its paragraphs' text) or a text file and saves it as a simple HTML page. Only the called members.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Word
{
    public enum WdSaveFormat { wdFormatDocument = 0, wdFormatText = 2, wdFormatHTML = 8 }

    public class ApplicationClass
    {
        public Documents Documents { get; } = new Documents();
        /// <summary>
        /// Empty here; Word's Quit closes Word.
        /// </summary>
        public void Quit(ref object saveChanges, ref object originalFormat, ref object routeDocument) { }
    }

    public class Documents
    {
        /// <summary>
        /// Only fileName is used; Word also honours the other arguments, such as the passwords.
        /// </summary>
        public Document Open(ref object fileName, ref object confirmConversions, ref object readOnly, ref object addToRecentFiles,
            ref object passwordDocument, ref object passwordTemplate, ref object revert, ref object writePasswordDocument,
            ref object writePasswordTemplate, ref object format, ref object encoding, ref object visible, ref object openAndRepair,
            ref object documentDirection, ref object noEncodingDialog, ref object xmlTransform)
        {
            byte[] data = File.ReadAllBytes((string)fileName);
            string text;
            if (data.Length > 1 && data[0] == 'P' && data[1] == 'K')
            {
                XNamespace w = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
                using (var zip = new ZipArchive(new MemoryStream(data)))
                using (var s = zip.GetEntry("word/document.xml").Open())
                    text = string.Join("\n", XDocument.Load(s).Descendants(w + "p").Select(p => string.Concat(p.Descendants(w + "t").Select(t => t.Value))));
            }
            else text = Encoding.UTF8.GetString(data);
            return new Document { Text = text };
        }
    }

    public class Document
    {
        internal string Text;

        public void SaveAs(ref object fileName, ref object fileFormat, ref object lockComments, ref object password,
            ref object addToRecentFiles, ref object writePassword, ref object readOnlyRecommended, ref object embedTrueTypeFonts,
            ref object saveNativePictureFormat, ref object saveFormsData, ref object saveAsAOCELetter, ref object encoding,
            ref object insertLineBreaks, ref object allowSubstitutions, ref object lineEnding, ref object addBiDiMarks)
        {
            // Any other format, wdFormatDocument included, saves the bare text, where Word writes
            // a file in that format.
            string content = fileFormat is WdSaveFormat f && f == WdSaveFormat.wdFormatHTML
                ? "<html><head><meta charset=\"utf-8\"></head><body><pre>" + WebUtility.HtmlEncode(Text) + "</pre></body></html>"
                : Text;
            File.WriteAllText((string)fileName, content, Encoding.UTF8);
        }
    }
}
