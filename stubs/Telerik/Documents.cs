// Stand-in for Telerik UI for WinForms and Telerik Document Processing: PDF viewer (a plain stand-in, no renderer),
// rich text editor over a RichTextBox, DOCX/RTF import, PDF format provider.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Telerik.WinForms.Documents.Model
{
    /// <summary>A document: RTF or plain text.</summary>
    public class RadDocument
    {
        public string Rtf { get; set; }
        public string Text { get; set; }
    }
}

namespace Telerik.WinForms.Documents.FormatProviders.Rtf
{
    public class RtfFormatProvider
    {
        /// <summary>
        /// This keeps the raw bytes decoded as text with Encoding.Default and parses no RTF, unlike
        /// Telerik, whose import builds a document model. RadRichTextEditor then gets the string as
        /// its Rtf.
        /// </summary>
        public Model.RadDocument Import(byte[] input) { return new Model.RadDocument { Rtf = Encoding.Default.GetString(input) }; }
    }
}

namespace Telerik.WinForms.Documents.FormatProviders.OpenXml.Docx
{
    /// <summary>Reads the paragraphs' text of a .docx package.</summary>
    public class DocxFormatProvider
    {
        public Model.RadDocument Import(byte[] input)
        {
            XNamespace w = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
            using (var zip = new ZipArchive(new MemoryStream(input), ZipArchiveMode.Read))
            using (var s = zip.GetEntry("word/document.xml").Open())
            {
                var body = XDocument.Load(s);
                var text = string.Join(Environment.NewLine, body.Descendants(w + "p").Select(p => string.Concat(p.Descendants(w + "t").Select(t => t.Value))));
                return new Model.RadDocument { Text = text };
            }
        }
    }
}

namespace Telerik.WinControls.RichTextEditor.UI
{
    public enum ScrollBarVisibility { Auto, Disabled, Hidden, Visible }
}

namespace Telerik.Windows.Documents.Fixed.Model
{
    public class RadFixedDocument
    {
        internal byte[] Data;
    }
}

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export
{
    public enum ImageQuality { Low, Medium, High }
    public enum PdfComplianceLevel { None, PdfA1B, PdfA2B, PdfA3B }
    public class PdfExportSettings
    {
        public bool IsEncrypted { get; set; }
        public string OwnerPassword { get; set; }
        public string UserPassword { get; set; }
        public ImageQuality ImageQuality { get; set; }
        public PdfComplianceLevel ComplianceLevel { get; set; }
    }
}

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf
{
    using Telerik.Windows.Documents.Fixed.Model;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;

    public class PdfFormatProvider
    {
        public PdfExportSettings ExportSettings { get; set; } = new PdfExportSettings();
        public RadFixedDocument Import(Stream input)
        {
            var ms = new MemoryStream();
            input.CopyTo(ms);
            return new RadFixedDocument { Data = ms.ToArray() };
        }
        /// <summary>Writes the document back; encryption is not available in this stand-in.</summary>
        public byte[] Export(RadFixedDocument document)
        {
            if (ExportSettings != null && ExportSettings.IsEncrypted) throw new NotSupportedException("Szyfrowanie PDF nie jest dostępne.");
            // This returns the imported bytes as they are, ignoring image quality and compliance
            // level. Telerik writes a new PDF that applies these settings.
            return document.Data;
        }
    }
}

namespace Telerik.WinControls.UI
{
    using Telerik.WinForms.Documents.Model;

    /// <summary>Rich text box showing an imported document.</summary>
    public class RadRichTextEditor : RichTextBox, System.ComponentModel.ISupportInitialize
    {
        private RadDocument document;
        /// <summary>
        /// The editor starts read-only, unlike Telerik's RadRichTextEditor, which is editable by
        /// default.
        /// </summary>
        public RadRichTextEditor() { ReadOnly = true; BackColor = SystemColors.Window; }
        public Color BorderColor { get; set; }
        public Color SelectionFill { get; set; }
        public RichTextEditor.UI.ScrollBarVisibility VerticalScrollBarVisibility
        {
            get { return ScrollBars == RichTextBoxScrollBars.ForcedVertical ? RichTextEditor.UI.ScrollBarVisibility.Visible : RichTextEditor.UI.ScrollBarVisibility.Auto; }
            set { ScrollBars = value == RichTextEditor.UI.ScrollBarVisibility.Visible ? RichTextBoxScrollBars.ForcedVertical : RichTextBoxScrollBars.Vertical; }
        }
        public RadDocument Document
        {
            get { return document; }
            set { document = value; if (value?.Rtf != null) Rtf = value.Rtf; else Text = value?.Text ?? ""; }
        }

        /// <summary>Prints the text, page by page.</summary>
        public void Print(bool showDialog)
        {
            // Only the plain Text is printed, in the control's font, so formatting is lost.
            // Telerik prints the laid-out document.
            using (var pd = new PrintDocument())
            {
                string rest = Text;
                pd.PrintPage += (s, e) =>
                {
                    int chars, lines;
                    e.Graphics.MeasureString(rest, Font, e.MarginBounds.Size, StringFormat.GenericTypographic, out chars, out lines);
                    e.Graphics.DrawString(rest.Substring(0, chars), Font, Brushes.Black, e.MarginBounds, StringFormat.GenericTypographic);
                    rest = rest.Substring(chars);
                    e.HasMorePages = rest.Length > 0;
                };
                if (showDialog)
                    using (var d = new PrintDialog { Document = pd })
                        if (d.ShowDialog() != DialogResult.OK) return;
                pd.Print();
            }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadPdfViewerElement : RadElement
    {
        internal byte[] Data;
    }

    /// <summary>PDF viewer stand-in: no renderer; it shows what was loaded.</summary>
    public class RadPdfViewer : Label, System.ComponentModel.ISupportInitialize
    {
        public RadPdfViewer() { TextAlign = ContentAlignment.MiddleCenter; BackColor = SystemColors.ControlDark; }
        public RadPdfViewerElement PdfViewerElement { get; } = new RadPdfViewerElement();
        public float ThumbnailsScaleFactor { get; set; }
        public event EventHandler DocumentLoaded;
        public void LoadDocument(Stream stream)
        {
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            PdfViewerElement.Data = ms.ToArray();
            string head = Encoding.ASCII.GetString(PdfViewerElement.Data, 0, Math.Min(8, PdfViewerElement.Data.Length));
            if (!head.StartsWith("%PDF")) throw new InvalidDataException("To nie jest plik PDF.");
            Text = "Dokument PDF (" + head.Substring(1).Trim() + ", " + PdfViewerElement.Data.Length + " B)";
            DocumentLoaded?.Invoke(this, EventArgs.Empty);
        }
        public void LoadDocument(string fileName) { using (var f = File.OpenRead(fileName)) LoadDocument(f); }
        public void LoadElementTree() { }
        /// <summary>
        /// This does nothing here; in Telerik it opens the thumbnails pane beside the pages.
        /// </summary>
        public void ShowThumbnails() { }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadPdfViewerNavigator : ToolStrip, System.ComponentModel.ISupportInitialize
    {
        /// <summary>
        /// The navigator has only an Open button with no handler, and AssociatedViewer is just
        /// stored. So it neither opens files nor pages the viewer, unlike Telerik's navigator.
        /// </summary>
        public RadPdfViewerNavigator() { Items.Add(OpenButton); }
        public RadPdfViewer AssociatedViewer { get; set; }
        public NavigatorButton OpenButton { get; } = new NavigatorButton { Text = "Otwórz" };
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class NavigatorButton : ToolStripButton
    {
        public bool VisibleInStrip { get { return Visible; } set { Visible = value; } }
        public bool VisibleInOverflowMenu { get; set; }
    }

    /// <summary>Print document of a viewer element; with no renderer, it prints nothing of the PDF.</summary>
    public class RadPrintDocument : PrintDocument
    {
        public object AssociatedObject { get; set; }
    }

    public class RadButtonElement : RadElement
    {
        public Image Image { get; set; }
        public ContentAlignment ImageAlignment { get; set; }
        public RadFitToSizeMode FitToSizeMode { get; set; }
        public bool ShowBorder { get; set; }
        public string ToolTipText { get; set; }
    }

    public class MaskDateTimeProvider { public bool AutoSelectNextPart { get; set; } }
    public class RadMaskedEditBoxElement : RadElement { public object Provider { get; } = new MaskDateTimeProvider(); }
    public class RadDateTimeEditorElement : RadElement { public RadMaskedEditBoxElement TextBoxElement { get; } = new RadMaskedEditBoxElement(); }
    public class RadDateTimeEditor { public RadElement EditorElement { get; } = new RadDateTimeEditorElement(); }
}
