/*
 * Gives the Gantt view Polish texts for its context-menu commands and for the week timeline unit,
 * and defers every other GanttViewStringId value to the base provider.
 */
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.GanttView;

namespace TelerikWrapper
{
    public class MyPolishGanttViewLocalizationProvider : GanttViewLocalizationProvider
    {
        public override string GetLocalizedString(string id)
        {
            switch (id)
            {
                // The ampersand comes before the access-key letter of the menu item, e.g. &Usuń
                // makes U the key.
                case GanttViewStringId.ContextMenuAdd:
                    return "&Dodaj";

                case GanttViewStringId.ContextMenuAddChild:
                    return "Dodaj &podległy";

                case GanttViewStringId.ContextMenuAddSibling:
                    return "Dodaj &nowy";

                case GanttViewStringId.ContextMenuDelete:
                    return "&Usuń";

                case GanttViewStringId.ContextMenuProgress:
                    return "&Postęp";
                case GanttViewStringId.TimelineWeek:
                    return "Tydzień";
            }
            // Any id without a case, null included, gets the base text.
            return base.GetLocalizedString(id);
        }
    }
}
