using Telerik.WinControls.UI;

namespace TelerikHelper
{
    /// <summary>
    /// Row element put in place of the grid's data row element by TelerikWrapper's CreateRow handler.
    /// </summary>
    public class CustomRowElement : GridDataRowElement
    {
    }
}
