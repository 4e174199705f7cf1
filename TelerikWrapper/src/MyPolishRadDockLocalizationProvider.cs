/*
 * Replaces the RadDock context-menu commands and the document tab strip's close and list button
 * texts with Polish strings. For any other DockLocalizationStrings id, it returns the base
 * provider's text.
 */
using Telerik.WinControls.UI.Localization;

namespace TelerikWrapper
{
    public class MyPolishRadDockLocalizationProvider : RadDockLocalizationProvider
    {
        public override string GetLocalizedString(string id)
        {
            switch (id)
            {
                case DockLocalizationStrings.ContextMenuHide:
                    return "Ukryj";
                case DockLocalizationStrings.ContextMenuClose:
                    return "Zamknij";
                case DockLocalizationStrings.ContextMenuCloseAll:
                    return "Zamknij wszystkie";
                // The close-all-but-this command gets the longest text of the six cases.
                case DockLocalizationStrings.ContextMenuCloseAllButThis:
                    return "Zamknij wszystkie oprócz tego";
                case DockLocalizationStrings.DocumentTabStripCloseButton:
                    return "Zamknij okno";
                case DockLocalizationStrings.DocumentTabStripListButton:
                    return "Aktywne okna";
                
            }
            // Fallback for every id outside the six cases above, null included.
            return base.GetLocalizedString(id);
        }
    }
}
