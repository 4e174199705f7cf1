/*
 * Translates the color dialog's caption, tab names, buttons and colour labels into Polish through
 * a switch on the dialog's string ids, and leaves every other id, null included, to the base
 * ColorDialogLocalizationProvider.
 */
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Localization;

namespace TelerikWrapper
{
    public class MyPolishColorDialogLocalizationProvider : ColorDialogLocalizationProvider 
    {
        public override string GetLocalizedString(string id)
        {
            switch (id)
            {
                // Each case returns at once, so no case falls through to another and the order of
                // the cases does not affect the result.
                case ColorDialogLocalizationStrings.ColorDialogProfessionalTab:
                    return "Zaawansowane";
                case ColorDialogLocalizationStrings.ColorDialogWebTab:
                    return "Kolory sieci WEB";
                case ColorDialogLocalizationStrings.ColorDialogSystemTab:
                    return "Systemowe";
                case ColorDialogLocalizationStrings.ColorDialogBasicTab:
                    return "Podstawowe";
                case ColorDialogLocalizationStrings.ColorDialogAddCustomColorButton:
                    return "Zapisz kolor";
                case ColorDialogLocalizationStrings.ColorDialogOKButton:
                    return "OK";
                case ColorDialogLocalizationStrings.ColorDialogCancelButton:
                    return "Anuluj";
                case ColorDialogLocalizationStrings.ColorDialogNewColorLabel:
                    return "Nowy";
                case ColorDialogLocalizationStrings.ColorDialogCurrentColorLabel:
                    return "Obecny";
                case ColorDialogLocalizationStrings.ColorDialogCaption:
                    return "Wybór koloru";
            }
            // Reached only when no case matched; the base class then supplies the text for the
            // remaining ids.
            return base.GetLocalizedString(id);
        }
    }
}
