using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.PdfViewer;
using OptimaWydrukiCommon;
using System.Drawing.Printing;
using CrystalDecisions.ReportAppServer.DataDefModel;
using System.Drawing.Imaging;
using CrystalDecisions.ReportAppServer.Controllers;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Telerik.WinControls.Data;
using WindowsHelper;
using CrystalDecisions.Windows.Forms;
namespace CrystalWrapper
{
    /// <summary>
    /// Explicit numbers keep each value fixed even if members are reordered; Default is 0, so an
    /// unassigned Orientacja field reads as Default.
    /// </summary>
    public enum Orientacja
    {
        Default = 0,
        Landscape = 1,
        Portrait = 2
    }

}
