using Telerik.WinControls.UI;

namespace TelerikWrapper.Translations
{
    /// <summary>
    /// Scheduler texts; every id keeps the suite's default text.
    /// </summary>
    internal class MyPolishSchedulerLocalizationProvider : RadSchedulerLocalizationProvider
    {
    }

    /// <summary>
    /// Scheduler navigator texts; every id keeps the suite's default text.
    /// </summary>
    internal class MyPolishSchedulerNavigatorLocalizationProvider : SchedulerNavigatorLocalizationProvider
    {
    }
}
