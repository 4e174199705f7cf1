/*
 * Gives the Telerik chat control Polish text for its message prompt, overlay buttons and day
 * stamps by overriding GetLocalizedString. It returns a fixed string for nine ids, keeps the
 * flight-card labels in English, and passes every other id to the base provider. The class keeps
 * no state, so each result depends only on the id passed in.
 */
using Telerik.WinControls.Localization;

namespace TelerikWrapper
{
    public class MyPolishChatLocalizationProvider:ChatLocalizationProvider
    {
        public override string GetLocalizedString(string id)
        {
            switch (id)
            {
                case ChatLocalizationProvider.TypeAMessage:
                    {
                        return "Wpisz wiadomość";
                    }
                case ChatLocalizationProvider.OverlayOK:
                    {
                        return "OK";
                    }
                case ChatLocalizationProvider.OverlayCancel:
                    {
                        return "Anuluj";
                    }
                // The four flight-card ids return English text; because they match a case here,
                // the base provider is never asked for them.
                case ChatLocalizationProvider.FlightCardDeparture:
                    {
                        return "Departure";
                    }
                case ChatLocalizationProvider.FlightCardArrival:
                    {
                        return "Arrival";
                    }
                case ChatLocalizationProvider.FlightCardPassenger:
                    {
                        return "Passenger";
                    }
                case ChatLocalizationProvider.FlightCardTotal:
                    {
                        return "Total";
                    }
                // Day separator stamps are returned in upper case, e.g. TodayStamp gives DZISIAJ.
                case ChatLocalizationProvider.TodayStamp:
                    {
                        return "DZISIAJ";
                    }
                case ChatLocalizationProvider.YesterdayStamp:
                    {
                        return "WCZORAJ";
                    }
                default:
                    // A null id also lands here, because a switch on a string matches no constant
                    // case when the value is null.
                    return base.GetLocalizedString(id);
            }
        }
    }
}
