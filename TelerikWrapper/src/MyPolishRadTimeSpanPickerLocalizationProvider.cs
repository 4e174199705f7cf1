/*
 * Localises RadTimeSpanPicker into Polish. The empty-value text, the unit captions from days to
 * milliseconds and the close button get fixed texts, and every other id goes to the base provider.
 */
using Telerik.WinControls.UI;

namespace TelerikWrapper
{
    public class MyPolishRadTimeSpanPickerLocalizationProvider :RadTimeSpanPickerLocalizationProvider
    {
        public override string GetLocalizedString(string id)
        {
            switch (id)
            {

                // NullText gets a prompt asking the user to choose a time span.
                case RadTimeSpanPickerLocalizationStrings.NullText:
                    return "Wybierz przedział czasowy";
                case RadTimeSpanPickerLocalizationStrings.DaysText:
                    return "Dni";
                case RadTimeSpanPickerLocalizationStrings.HoursText:
                    return "Godziny";
                case RadTimeSpanPickerLocalizationStrings.MinutesText:
                    return "Minuty";
                case RadTimeSpanPickerLocalizationStrings.SecondsText:
                    return "Sekundy";
                case RadTimeSpanPickerLocalizationStrings.MillisecondsText:
                    return "Milisekundy";
                case RadTimeSpanPickerLocalizationStrings.CloseButtonText:
                    return "Zamknij";
               
                    
            }
            // Any id not matched above, null included, is answered by the base class.
            return base.GetLocalizedString(id);
        }
    }
}
