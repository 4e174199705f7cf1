/*
 * Returns Polish texts for the hours and minutes headers and the close button of the time picker;
 * any other id, null included, falls through to the base provider.
 */
using Telerik.WinControls.UI;

namespace TelerikWrapper.Translations
{
    internal class MyPolishRadTimePickerLocalizationProvider : RadTimePickerLocalizationProvider
    {
        public override string GetLocalizedString(string id)
        {
            switch (id)
            {
                case TimePickerStringId.HourHeaderText:
                    return "Godziny";
                case TimePickerStringId.MinutesHeaderText:
                    return "Minuty";
                case TimePickerStringId.CloseButtonText:
                    return "Zamknij";
            }

            return base.GetLocalizedString(id);
        }
    }
}
