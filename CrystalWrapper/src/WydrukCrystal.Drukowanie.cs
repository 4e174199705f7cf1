using System;

namespace CrystalWrapper
{
    public partial class WydrukCrystal
    {
        /// <summary>
        /// Prints the PDF the viewer has loaded, _kopie times, on the default printer.
        /// </summary>
        private static void RViewer_DocumentLoaded(object sender, EventArgs e)
        {
            var viewer = (Telerik.WinControls.UI.RadPdfViewer)sender;
            for (int i = 0; i < _kopie; i++)
            {
                var doc = new Telerik.WinControls.UI.RadPrintDocument { AssociatedObject = viewer.PdfViewerElement };
                doc.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
                doc.Print();
            }
        }
    }
}
