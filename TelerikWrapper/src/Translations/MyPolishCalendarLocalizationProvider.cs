/*
 * Supplies Polish texts for the calendar's clear and today buttons; every other id, null included,
 * falls through to the base provider unchanged.
 */
using Telerik.WinControls.UI;

namespace TelerikWrapper.Translations
{
    internal class MyPolishCalendarLocalizationProvider : CalendarLocalizationProvider
    {
        public override string GetLocalizedString(string id)
        {
            switch (id)
            {
                case CalendarStringId.CalendarClearButton:
                    return "Wyczyść";
                case CalendarStringId.CalendarTodayButton:
                    return "Dzisiaj";
            }

            return base.GetLocalizedString(id);
        }
    }
}
