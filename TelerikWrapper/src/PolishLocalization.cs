using Telerik.WinControls;
using Telerik.WinForms.RichTextEditor;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Localization;
using Telerik.WinControls.UI.GanttView;
using Telerik.WinControls.Localization;

namespace TelerikWrapper
{
}
