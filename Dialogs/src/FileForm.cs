/*
 * Previews one attachment, given as a file path or as base64 data, and lets the user print it or
 * save it. The constructor reads the bytes from the path when no base64 is given, upper-cases the
 * extension and picks a viewer by checking the extension lists in a fixed order, setting PrintType
 * along the way. printButton_Click then prints according to PrintType. Every display method
 * reports failures through OnError, which either throws or shows errorLabel, depending on
 * throwErrors. Word-type files are first loaded into the Telerik editor, and if that throws they
 * are converted to HTML through Word automation and shown in the web browser.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using Telerik.WinControls.UI.Localization;
using Telerik.WinControls.UI;
using System.Collections.Generic;
using Microsoft.Office.Interop.Word;
using Telerik.WinControls;
using IconSetter;

namespace Dialogs
{
    public partial class FileForm : RadForm
    {
        /// <summary>
        /// Entries must be upper-case and without a dot, because the constructor compares them
        /// against the upper-cased, dot-free extension with an exact Contains.
        /// </summary>
        public static List<string> imageExtensions = new List<string>() { "BMP", "PNG", "JPG", "JPEG", "GIF" };
        public static List<string> pdfExtensions = new List<string>() { "PDF" };
        public static List<string> wordExtensions = new List<string>() { "DOC", "DOCX", "RTF", "TXT", "CSV" };
        public static List<string> excelExtensions = new List<string>() { "XLS", "XLSX" };
        public static List<string> otherExtensions = new List<string>() { "XML" };
        public string FileName = "";
        public string Extension = "";
        public string Base64 = "";
        /// <summary>
        /// Beyond the values listed, 4 means the Telerik rich text editor and -1 means an error
        /// label is shown; printButton_Click ignores 0, -1 and any other value.
        /// </summary>
        public int PrintType = 0; // 1 - image, 2 - pdf, 3 - word.
        /// <summary>
        /// When true, OnError throws instead of showing the message, so a failure escapes the
        /// constructor.
        /// </summary>
        private bool _throwErrors = false;

        public class Zalacznik
        {
            public string NazwaPliku;
            public string Rozszerzenie;
            public string Base64;
            public string Sciezka;

            /// <summary>
            /// Base64 stays null here, so the form constructor loads the file itself. For
            /// "C:\a\raport.final.pdf" the name is "raport.final" and the extension is "pdf"; a
            /// path without an extension yields an empty extension, which ends in the
            /// unsupported-format label.
            /// </summary>
            public Zalacznik(string filePath)
            {
                this.Sciezka = filePath;
                this.NazwaPliku = Path.GetFileNameWithoutExtension(filePath);
                this.Rozszerzenie = Path.GetExtension(filePath).Replace(".","");
            }

            /// <summary>
            /// The extension may arrive with or without a leading dot: ".PDF" becomes "PDF".
            /// Sciezka stays null, so empty base64 here cannot be recovered from disk.
            /// </summary>
            public Zalacznik(string nazwa, string base64, string rozszerzenie)
            {
                this.NazwaPliku = nazwa;
                this.Base64 = base64;
                this.Rozszerzenie = rozszerzenie.Replace(".", "");
            }


        }

        /// <summary>
        /// Wczytuje dane pliku za podanej sciezki i podpowiada rozszerzenie.
        /// </summary>
        /// <param name="filePath"></param>
        public FileForm(string filePath) : this(new Zalacznik(filePath))
        {
        }

        /// <summary>
        /// Konstruktor pobierający obiekt Załącznik.
        /// </summary>
        /// <param name="zalacznik"></param>
        public FileForm(Zalacznik zalacznik, bool showClose = true, bool showBottomPanel = true,  bool throwErrors = false)
        {
            // Must run first, because every following step touches the designer-created controls.
            InitializeComponent();
            IconHelper.SetFormIcons(this);

            SetPolishLanguage();


            _throwErrors = throwErrors;

            this.FileName = zalacznik.NazwaPliku;
            this.Extension = zalacznik.Rozszerzenie;
            this.Base64 = zalacznik.Base64;
            this.Text = "Podgląd pliku " + this.FileName + "." + this.Extension;
            buttonZamknij.Visible = showClose;
            bottomPanel.Visible = showBottomPanel;


            // Base64 takes precedence over the path. If both are empty and errors are not thrown,
            // the constructor carries on, and the chosen display method may overwrite the label
            // with its own error text.
            if (string.IsNullOrEmpty(this.Base64))
            {
                if (!string.IsNullOrEmpty(zalacznik.Sciezka))
                    this.Base64 = Convert.ToBase64String(File.ReadAllBytes(zalacznik.Sciezka));
                else
                    OnError("Puste dane binarne oraz ścieżka.");
            }

            // Only _ext is normalised, for example "docx" or ".DOCX" both become "DOCX"; Extension
            // keeps its original form for temp file names and the save dialog.
            _ext = this.Extension.Replace(".","").ToUpper();

            // The first list that matches wins. XML goes to the web browser and shares PrintType 3
            // with the HTML route, and an unknown extension only shows the label and hides the
            // print button.
            if (imageExtensions.Contains(_ext))
            {
                PrintType = 1;
                DisplayImage();
            }
            else if (pdfExtensions.Contains(_ext))
            {
                PrintType = 2;
                DisplayPdf();
            }
            else if(wordExtensions.Contains(_ext))
            {
                PrintType = 3;
                DisplayWord();
            }
            else if (otherExtensions.Contains(_ext))
            {
                PrintType = 3;
                DisplayOther();
            }
            else
            {
                DisplayErrorLabel("Nieobsługiwany format pliku: ." + _ext.ToLower());
            }
        }

        //Fix dla polskiego tłumaczenia filtrów en lieu of PolskieMenu.cs
        public void SetPolishLanguage()
        {
            // Both providers are static, so this changes the localisation for every grid and print
            // dialog created afterwards in the process, not just for this form.
            RadGridLocalizationProvider.CurrentProvider = new MyPolishRadGridLocalizationProvider();
            PrintDialogsLocalizationProvider.CurrentProvider = new MyPolishPrintDialogsLocalizationProvider();
        }

        private string tempFileNameSource = String.Empty;
        private string tempFileNameDestination = String.Empty;



        /// <summary>
        /// Printing is disabled by PrintType -1 and by the hidden button, while the download button
        /// stays usable, so the raw bytes can still be saved.
        /// </summary>
        private void DisplayErrorLabel(string errorMessage)
        {
            PrintType = -1;
            this.printButton.Visible = false;
            this.errorLabel.Visible = true;
            this.errorLabel.Text = errorMessage;
        }

        private void OnError(string errorMessage)
        {
            if (_throwErrors)
                throw new Exception(errorMessage);
            else
                DisplayErrorLabel(errorMessage);
        }

        /// <summary>
        /// Docking to Fill and bringing the viewer to front place it over the other hidden viewers.
        /// The navigator's Open button is removed from both the strip and the overflow menu.
        /// </summary>
        private  void DisplayPdf()
        {
            try
            {
                byte[] byteArray = Convert.FromBase64String(this.Base64);
                MemoryStream memoryStream = new MemoryStream(byteArray, 0, byteArray.Length);
                radPdfViewer1.LoadDocument(memoryStream);
                radPdfViewer1.Visible = true;
                radPdfViewer1.Dock = DockStyle.Fill;
                radPdfViewer1.ShowThumbnails();
                radPdfViewer1.BringToFront();
                radPdfViewerNavigator1.Visible = true;
                radPdfViewerNavigator1.OpenButton.VisibleInOverflowMenu = false;
                radPdfViewerNavigator1.OpenButton.VisibleInStrip = false;
            }
            catch (Exception ex)
            {
                OnError("Błąd wyświetlania załącznika: " + ex.Message);
            }
        }

        private void DisplayImage()
        {
            try
            {
                PictureBoxFromBase64(Base64, pictureBox1,true);
                pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
                pictureBox1.Visible = true;
                pictureBox1.Dock = DockStyle.Fill;
                pictureBox1.BringToFront();
            }
            catch(Exception ex)
            {
                OnError("Błąd wyświetlania załącznika: " + ex.Message);
            }
        }

        /// <summary>
        /// With empty data this either throws or leaves the PictureBox unchanged; otherwise it
        /// decodes the base64 and replaces the image, and invalid data throws from the decoding or
        /// the image loading.
        /// </summary>
        public static void PictureBoxFromBase64(string base64, PictureBox pb, bool throwOnNoData = false)
        {
            if (string.IsNullOrEmpty(base64))
            {
                if (throwOnNoData)
                    throw new System.Exception("Nie przekazano danych binarnych.");
            }
            else
            {
                var byteArray = Convert.FromBase64String(base64);
                MemoryStream memoryStream = new MemoryStream(byteArray, 0, byteArray.Length);
                Image image = Image.FromStream(memoryStream, true);
                pb.Image = image;
            }
        }

        /// <summary>
        /// Produces day.month.year hour.minute.second.millisecond with no extension, so two calls
        /// within the same millisecond give the same name.
        /// </summary>
        private String MakeFileName()
        {
            return System.DateTime.Now.ToString("dd.MM.yyyy HH.mm.ss.fff");
        }

        /// <summary>
        /// The bytes are written to a temp file whose name gets no extension, and the web browser
        /// is pointed at that file.
        /// </summary>
        private void DisplayOther()
        {
            try
            {
                string fileName = Path.Combine(Path.GetTempPath(), MakeFileName());
                File.WriteAllBytes(fileName, Convert.FromBase64String(this.Base64));

                webBrowser1.Navigate(fileName);
                webBrowser1.Visible = true;
                webBrowser1.Dock = DockStyle.Fill;
                webBrowser1.BringToFront();
            }
            catch(Exception ex)
            {
                OnError("Błąd wyświetlania załącznika: " + ex.Message);
            }
        }

        /// <summary>
        /// Writes the bytes to a temp file with the original extension, opens it through Word
        /// automation, saves it as HTML to a second temp file and shows that file in the browser.
        /// Exceptions propagate to DisplayWord's outer catch, and the finally block quits Word
        /// whether or not the conversion succeeded.
        /// </summary>
        private void DisplayWordHTML()
        {
            ApplicationClass word = null;
            tempFileNameSource = GetTempFile();
            // GetTempFile is called twice so that the source and the HTML output get different
            // random names.
            tempFileNameDestination = Path.ChangeExtension(GetTempFile(), "html");

            object missing = Type.Missing;
            // The same false value serves as ReadOnly when opening and as SaveChanges when
            // quitting Word.
            object readOnly = false;
            object fileNameSource = tempFileNameSource;

            try
            {
                //Zapisz base64 do pliku
                var bytes = Convert.FromBase64String(this.Base64);
                File.WriteAllBytes(tempFileNameSource, bytes);

                // Create a new instance of word
                word = new ApplicationClass();

                // Open a document
                Microsoft.Office.Interop.Word.Document document = word.Documents.Open(ref fileNameSource, ref missing, ref readOnly,
                        ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
                        ref missing, ref missing, ref missing, ref missing, ref missing);


                // Save the document in HTML format
                object fileNameDest = tempFileNameDestination;
                object format = WdSaveFormat.wdFormatHTML;
                document.SaveAs(ref fileNameDest, ref format, ref missing, ref missing, ref missing, ref missing,
                    ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
                    ref missing, ref missing);

                webBrowser1.Navigate(tempFileNameDestination);
                webBrowser1.Visible = true;
                webBrowser1.Dock = DockStyle.Fill;
                webBrowser1.BringToFront();
                this.PrintType = 3;
            }
            finally
            {
                if (word != null)
                    word.Quit(ref readOnly, ref missing, ref missing);
            }
        }

        /// <summary>
        /// DOC and DOCX both go through the DOCX provider, and RTF through the RTF provider. TXT
        /// and CSV deliberately throw, and any import failure also makes DisplayWord fall back to
        /// the Word-to-HTML route.
        /// </summary>
        private  void DisplayWordTelerik()
        {

            if (_ext == "DOC" || _ext == "DOCX")
            {
                Telerik.WinForms.Documents.FormatProviders.OpenXml.Docx.DocxFormatProvider fp = new Telerik.WinForms.Documents.FormatProviders.OpenXml.Docx.DocxFormatProvider();
                byte[] source = Convert.FromBase64String(Base64);
                wordEditor.Document = fp.Import(source);
            }
            else if (_ext == "RTF")
            {
                Telerik.WinForms.Documents.FormatProviders.Rtf.RtfFormatProvider fp = new Telerik.WinForms.Documents.FormatProviders.Rtf.RtfFormatProvider();
                byte[] source = Convert.FromBase64String(Base64);
                wordEditor.Document = fp.Import(source);
            }
            else if(_ext == "TXT" || _ext == "CSV")
            {
                throw new NotSupportedException();
            }
            wordEditor.Visible = true;
            wordEditor.Dock = DockStyle.Fill;
            wordEditor.BringToFront();
            // Set only after a successful import, so the editor's print path is chosen only when
            // the editor holds the document.
            PrintType = 4;

        }

        /// <summary>
        /// The inner catch swallows any Telerik failure and tries Word; only a failure of that
        /// second attempt reaches OnError.
        /// </summary>
        private void DisplayWord()
        {
            try
            {
                try
                {
                    DisplayWordTelerik();
                }
                catch
                {
                    DisplayWordHTML();
                }

            }
            catch(Exception ex)
            {
                OnError("Błąd wyświetlania załącznika: " + ex.Message);
            }
        }

        /// <summary>
        /// Keeps the random part of the name and replaces its extension with this.Extension:
        /// "abcd1234.xyz" with "docx" becomes "abcd1234.docx".
        /// </summary>
        private string GetTempFile()
        {
            return System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.ChangeExtension(System.IO.Path.GetRandomFileName(), this.Extension));
        }

        /// <summary>
        /// Draws the image once at its native size from the top-left corner; HasMorePages is left
        /// false, so this prints exactly one page.
        /// </summary>
        private void printImage(object sender, PrintPageEventArgs e)
        {
            e.Graphics.DrawImage(this.pictureBox1.Image, 0, 0);
        }

        private void buttonZamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        [Icon(IconType.Print)]
        public Telerik.WinControls.UI.RadButton printButton;
        [Icon(IconType.Download)]
        public Telerik.WinControls.UI.RadButton downloadButton;

        private string _ext;

        /// <summary>
        /// Strips a trailing copy of the extension from the suggested name: FileName "raport.pdf"
        /// with Extension "pdf" becomes "raport", which gives "raport.pdf". The EndsWith check is
        /// case-sensitive, and an empty extension leaves a trailing dot.
        /// </summary>
        private void downloadButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(this.Base64))
                    return;
                SaveFileDialog savefile = new SaveFileDialog();
                savefile.RestoreDirectory = true;
                savefile.Filter = "All files (*.*)|*.*";
                savefile.FilterIndex = 1;
                savefile.Title = "Wybierz plik docelowy.";
                string fileName = this.FileName.TrimEnd('.');
                if (!string.IsNullOrEmpty(this.Extension) && fileName.EndsWith(this.Extension))
                    fileName = fileName.Substring(0, fileName.Length - this.Extension.Length).TrimEnd('.');
                savefile.FileName = fileName + "." + Extension.TrimStart('.');
                DialogResult res = savefile.ShowDialog();

                if (res != DialogResult.OK)
                    return;

                //Zapisz plik
                File.WriteAllBytes(savefile.FileName, Convert.FromBase64String(this.Base64));

            }
            catch (Exception ex)
            {
                DialogHelper.ShowErrorForm(ex);
            }
        }

        /// <summary>
        /// PDFs are written to a timestamped temp file and sent to the external helper; if it
        /// throws, the viewer's document is printed through Telerik with zero margins instead.
        /// Types 3 and 4 print the browser or editor content. Any error is shown in an error form
        /// rather than thrown.
        /// </summary>
        private void printButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.PrintType == 1)
                {
                    PrintDocument pd = new PrintDocument();
                    pd.PrintPage += new PrintPageEventHandler(printImage);
                    pd.Print();
                }
                else if (this.PrintType == 2)
                {
                    var fileName = Path.Combine(Path.GetTempPath(), MakeFileName() + ".pdf");
                    File.WriteAllBytes(fileName, Convert.FromBase64String(this.Base64));

                    try
                    {
                        WindowsHelper.WindowsHelper.PrintPDF(fileName, "");
                    }
                    catch
                    {
                        RadPrintDocument doc = new RadPrintDocument();
                        doc.AssociatedObject = radPdfViewer1.PdfViewerElement;
                        doc.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
                        doc.Print();
                    }

                }
                else if (this.PrintType == 3)
                {
                    webBrowser1.Print();
                }
                else if (this.PrintType == 4)
                {
                    wordEditor.Print(true);
                }
            }
            catch (Exception ex)
            {
                DialogHelper.ShowErrorForm(ex);
            }
        }
    }
}
