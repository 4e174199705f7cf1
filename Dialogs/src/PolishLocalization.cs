/*
 * Supplies Polish display text for the Telerik print dialogs and for RadGridView by overriding
 * each library localization provider's GetLocalizedString, which receives a string id and returns
 * the text to show. Both classes work the same way: one switch maps each known id to a fixed
 * Polish literal, and any id without a matching case, null included, falls through to
 * string.Empty. The print provider names its ids through internal constants whose values equal
 * their own names, while the grid provider matches string literals written inline. Neither class
 * keeps any state, so calls may come in any order and repeat with the same result.
 */
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Localization;

namespace Dialogs
{
    /// <summary>
    /// Answers the ids of the print preview, watermark, page setup, scheduler print and grid print
    /// dialogs. The override never calls into the base implementation, so an id missing from the
    /// switch below yields string.Empty, which would show as a blank caption or label. To cover a
    /// new dialog text, add a constant in the matching group and a case returning its translation.
    /// </summary>
    class MyPolishPrintDialogsLocalizationProvider : PrintDialogsLocalizationProvider
    {

        #region Localization keys

        /// <summary>
        /// Ids for the print preview window: its title, menu and toolbar commands, zoom entries and
        /// strip captions. Each value matches its constant name character for character. The switch
        /// compares ids exactly and case-sensitively, so changing a value without the library
        /// sending that same id would make the entry fall through to string.Empty.
        /// </summary>
        internal const string PreviewDialogTitle = "PreviewDialogTitle";
        internal const string PreviewDialogPrint = "PreviewDialogPrint";
        internal const string PreviewDialogPrintSettings = "PreviewDialogPrintSettings";
        internal const string PreviewDialogWatermark = "PreviewDialogWatermark";
        internal const string PreviewDialogPreviousPage = "PreviewDialogPreviousPage";
        internal const string PreviewDialogNextPage = "PreviewDialogNextPage";
        internal const string PreviewDialogZoomIn = "PreviewDialogZoomIn";
        internal const string PreviewDialogZoomOut = "PreviewDialogZoomOut";
        internal const string PreviewDialogZoom = "PreviewDialogZoom";
        internal const string PreviewDialogAuto = "PreviewDialogAuto";
        internal const string PreviewDialogLayout = "PreviewDialogLayout";
        internal const string PreviewDialogFile = "PreviewDialogFile";
        internal const string PreviewDialogView = "PreviewDialogView";
        internal const string PreviewDialogTools = "PreviewDialogTools";
        internal const string PreviewDialogExit = "PreviewDialogExit";
        internal const string PreviewDialogToolsStrip = "PreviewDialogToolsStrip";
        internal const string PreviewDialogNavigationStrip = "PreviewDialogNavigationStrip";

        /// <summary>
        /// Ids for the watermark settings dialog: buttons, position and page-range choices, text
        /// and picture tabs, and the offset, rotation, font, size, colour, opacity, image and
        /// tiling labels. They must stay const rather than static readonly, because C# case labels
        /// require compile-time constants.
        /// </summary>
        internal const string WatermarkDialogTitle = "WatermarkDialogTitle";
        internal const string WatermarkDialogButtonOK = "WatermarkDialogButtonOK";
        internal const string WatermarkDialogButtonCancel = "WatermarkDialogButtonCancel";
        internal const string WatermarkDialogLabelPreview = "WatermarkDialogLabelPreview";
        internal const string WatermarkDialogButtonRemove = "WatermarkDialogButtonRemove";
        internal const string WatermarkDialogLabelPosition = "WatermarkDialogLabelPosition";
        internal const string WatermarkDialogRadioInFront = "WatermarkDialogRadioInFront";
        internal const string WatermarkDialogRadioBehind = "WatermarkDialogRadioBehind";
        internal const string WatermarkDialogLabelPageRange = "WatermarkDialogLabelPageRange";
        internal const string WatermarkDialogRadioAll = "WatermarkDialogRadioAll";
        internal const string WatermarkDialogRadioPages = "WatermarkDialogRadioPages";
        internal const string WatermarkDialogLabelPagesDescription = "WatermarkDialogLabelPagesDescription";
        internal const string WatermarkDialogTabText = "WatermarkDialogTabText";
        internal const string WatermarkDialogTabPicture = "WatermarkDialogTabPicture";
        internal const string WatermarkDialogLabelText = "WatermarkDialogLabelText";
        internal const string WatermarkDialogWatermarkText = "WatermarkDialogWatermarkText";
        internal const string WatermarkDialogLabelHOffset = "WatermarkDialogLabelHOffset";
        internal const string WatermarkDialogLabelVOffset = "WatermarkDialogLabelVOffset";
        internal const string WatermarkDialogLabelRotation = "WatermarkDialogLabelRotation";
        internal const string WatermarkDialogLabelFont = "WatermarkDialogLabelFont";
        internal const string WatermarkDialogLabelSize = "WatermarkDialogLabelSize";
        internal const string WatermarkDialogLabelColor = "WatermarkDialogLabelColor";
        internal const string WatermarkDialogLabelOpacity = "WatermarkDialogLabelOpacity";
        internal const string WatermarkDialogLabelLoadImage = "WatermarkDialogLabelLoadImage";
        internal const string WatermarkDialogCheckboxTiling = "WatermarkDialogCheckboxTiling";

        /// <summary>
        /// Ids for the page setup dialog: its buttons, the format, paper and header/footer pages,
        /// the header and footer insert buttons, and the margin and orientation labels. No two
        /// constants in this class may share a value, since two case labels with the same constant
        /// string are a compile error.
        /// </summary>
        internal const string SettingDialogTitle = "SettingDialogTitle";
        internal const string SettingDialogButtonPrint = "SettingDialogButtonPrint";
        internal const string SettingDialogButtonPreview = "SettingDialogButtonPreview";
        internal const string SettingDialogButtonCancel = "SettingDialogButtonCancel";
        internal const string SettingDialogButtonOK = "SettingDialogButtonOK";
        internal const string SettingDialogPageFormat = "SettingDialogPageFormat";
        internal const string SettingDialogPagePaper = "SettingDialogPagePaper";
        internal const string SettingDialogPageHeaderFooter = "SettingDialogPageHeaderFooter";
        internal const string SettingDialogButtonPageNumber = "SettingDialogButtonPageNumber";
        internal const string SettingDialogButtonTotalPages = "SettingDialogButtonTotalPages";
        internal const string SettingDialogButtonCurrentDate = "SettingDialogButtonCurrentDate";
        internal const string SettingDialogButtonCurrentTime = "SettingDialogButtonCurrentTime";
        internal const string SettingDialogButtonUserName = "SettingDialogButtonUserName";
        internal const string SettingDialogLabelHeader = "SettingDialogLabelHeader";
        internal const string SettingDialogLabelFooter = "SettingDialogLabelFooter";
        internal const string SettingDialogCheckboxReverse = "SettingDialogCheckboxReverse";
        internal const string SettingDialogLabelPage = "SettingDialogLabelPage";
        internal const string SettingDialogLabelType = "SettingDialogLabelType";
        internal const string SettingDialogLabelPageSource = "SettingDialogLabelPageSource";
        internal const string SettingDialogLabelMargins = "SettingDialogLabelMargins";
        internal const string SettingDialogLabelOrientation = "SettingDialogLabelOrientation";
        internal const string SettingDialogLabelTop = "SettingDialogLabelTop";
        internal const string SettingDialogLabelBottom = "SettingDialogLabelBottom";
        internal const string SettingDialogLabelLeft = "SettingDialogLabelLeft";
        internal const string SettingDialogLabelRight = "SettingDialogLabelRight";
        internal const string SettingDialogRadioPortrait = "SettingDialogRadioPortrait";
        internal const string SettingDialogRadioLandscape = "SettingDialogRadioLandscape";

        /// <summary>
        /// Ids for the scheduler print settings: print style choices, start and end date and time
        /// labels, font labels, layout toggles, weeks-per-page and new-page options, unit words
        /// such as day, week and month, and group-by choices. Visibility is internal, so code
        /// elsewhere in the same assembly can name these ids instead of retyping the string.
        /// </summary>
        internal const string SchedulerSettingsLabelPrintStyle = "SchedulerSettingsLabelPrintStyle";
        internal const string SchedulerSettingsDailyStyle = "SchedulerSettingsDailyStyle";
        internal const string SchedulerSettingsWeeklyStyle = "SchedulerSettingsWeeklyStyle";
        internal const string SchedulerSettingsMonthlyStyle = "SchedulerSettingsMonthlyStyle";
        internal const string SchedulerSettingsDetailStyle = "SchedulerSettingsDetailStyle";
        internal const string SchedulerSettingsButtonWatermark = "SchedulerSettingsButtonWatermark";
        internal const string SchedulerSettingsLabelPrintRange = "SchedulerSettingsLabelPrintRange";
        internal const string SchedulerSettingsLabelStyleSettings = "SchedulerSettingsLabelStyleSettings";
        internal const string SchedulerSettingsLabelPrintSettings = "SchedulerSettingsLabelPrintSettings";
        internal const string SchedulerSettingsLabelStartDate = "SchedulerSettingsLabelStartDate";
        internal const string SchedulerSettingsLabelEndDate = "SchedulerSettingsLabelEndDate";
        internal const string SchedulerSettingsLabelStartTime = "SchedulerSettingsLabelStartTime";
        internal const string SchedulerSettingsLabelEndTime = "SchedulerSettingsLabelEndTime";
        internal const string SchedulerSettingsLabelDateFont = "SchedulerSettingsLabelDateFont";
        internal const string SchedulerSettingsLabelAppointmentFont = "SchedulerSettingsLabelAppointmentFont";
        internal const string SchedulerSettingsLabelLayout = "SchedulerSettingsLabelLayout";
        internal const string SchedulerSettingsPrintPageTitle = "SchedulerSettingsPrintPageTitle";
        internal const string SchedulerSettingsPrintCalendar = "SchedulerSettingsPrintCalendar";
        internal const string SchedulerSettingsPrintTimezone = "SchedulerSettingsPrintTimezone";
        internal const string SchedulerSettingsPrintNotesBlank = "SchedulerSettingsPrintNotesBlank";
        internal const string SchedulerSettingsPrintNotesLined = "SchedulerSettingsPrintNotesLined";
        internal const string SchedulerSettingsNonworkingDays = "SchedulerSettingsNonworkingDays";
        internal const string SchedulerSettingsExactlyOneMonth = "SchedulerSettingsExactlyOneMonth";
        internal const string SchedulerSettingsLabelWeeksPerPage = "SchedulerSettingsLabelWeeksPerPage";
        internal const string SchedulerSettingsNewPageEach = "SchedulerSettingsNewPageEach";
        internal const string SchedulerSettingsStringDay = "SchedulerSettingsStringDay";
        internal const string SchedulerSettingsStringMonth = "SchedulerSettingsStringMonth";
        internal const string SchedulerSettingsStringWeek = "SchedulerSettingsStringWeek";
        internal const string SchedulerSettingsStringPage = "SchedulerSettingsStringPage";
        internal const string SchedulerSettingsStringPages = "SchedulerSettingsStringPages";
        internal const string SchedulerSettingsLabelGroupBy = "SchedulerSettingsLabelGroupBy";
        internal const string SchedulerSettingsGroupByNone = "SchedulerSettingsGroupByNone";
        internal const string SchedulerSettingsGroupByResource = "SchedulerSettingsGroupByResource";
        internal const string SchedulerSettingsGroupByDate = "SchedulerSettingsGroupByDate";

        /// <summary>
        /// Ids for the grid print settings: preview and style labels, fit-mode choices, cell-type
        /// and colour labels, padding, and toggles for grouping, summaries, hidden rows and
        /// columns, and headers on each page. This is the last key group the switch handles.
        /// </summary>
        internal const string GridSettingsLabelPreview = "GridSettingsLabelPreview";
        internal const string GridSettingsLabelStyleSettings = "GridSettingsLabelStyleSettings";
        internal const string GridSettingsLabelFitMode = "GridSettingsLabelFitMode";
        internal const string GridSettingsLabelHeaderCells = "GridSettingsLabelHeaderCells";
        internal const string GridSettingsLabelGroupCells = "GridSettingsLabelGroupCells";
        internal const string GridSettingsLabelDateCells = "GridSettingsLabelDateCells";
        internal const string GridSettingsLabelSummaryCells = "GridSettingsLabelSummaryCells";
        internal const string GridSettingsLabelBackground = "GridSettingsLabelBackground";
        internal const string GridSettingsLabelBorderColor = "GridSettingsLabelBorderColor";
        internal const string GridSettingsLabelAlternatingRowColor = "GridSettingsLabelAlternatingRowColor";
        internal const string GridSettingsLabelPadding = "GridSettingsLabelPadding";
        internal const string GridSettingsPrintGrouping = "GridSettingsPrintGrouping";
        internal const string GridSettingsPrintSummaries = "GridSettingsPrintSummaries";
        internal const string GridSettingsPrintHiddenRows = "GridSettingsPrintHiddenRows";
        internal const string GridSettingsPrintHiddenColumns = "GridSettingsPrintHiddenColumns";
        internal const string GridSettingsPrintHeader = "GridSettingsPrintHeader";
        internal const string GridSettingsButtonWatermark = "GridSettingsButtonWatermark";
        internal const string GridSettingsFitPageWidth = "GridSettingsFitPageWidth";
        internal const string GridSettingsNoFit = "GridSettingsNoFit";
        internal const string GridSettingsNoFitCentered = "GridSettingsNoFitCentered";
        internal const string GridSettingsLabelPrint = "GridSettingsLabelPrint";

        #endregion

        /// <summary>
        /// Looks the id up in one switch and returns the Polish literal of the first matching case.
        /// For example, "PreviewDialogZoomIn" returns "Przybliż" and "SchedulerSettingsStringWeek"
        /// returns "Tydzień". No case matches null or an unknown id, so both reach the final return
        /// and yield string.Empty instead of throwing.
        /// </summary>
        public override string GetLocalizedString(string id)
        {
            // A string switch uses ordinal, case-sensitive equality, so "previewdialogtitle" or an
            // id with a trailing space matches no case. Every case returns directly, so no case
            // falls through into the next.
            switch (id)
            {
                // Preview window texts follow. The print, print settings and watermark entries
                // keep a trailing "..." as part of the returned text, so that suffix shows on
                // screen as written.
                case PreviewDialogTitle:
                    return "Podgląd wydruku";
                case PreviewDialogPrint:
                    return "Drukuj...";
                case PreviewDialogPrintSettings:
                    return "Ustawienia wydruku...";
                case PreviewDialogWatermark:
                    return "Znak wodny...";
                case PreviewDialogPreviousPage:
                    return "Poprzednia strona";
                case PreviewDialogNextPage:
                    return "Następna strona";
                case PreviewDialogZoomIn:
                    return "Przybliż";
                case PreviewDialogZoomOut:
                    return "Oddal";
                case PreviewDialogZoom:
                    return "Zbliżenie";
                case PreviewDialogAuto:
                    return "Automatyczne";
                case PreviewDialogLayout:
                    return "Układ";
                case PreviewDialogFile:
                    return "Plik";
                case PreviewDialogView:
                    return "Widok";
                case PreviewDialogTools:
                    return "Narzędzia";
                case PreviewDialogExit:
                    return "Wyjście";
                // The tools strip id returns the same word as the tools menu id above. Separate
                // ids may share a translation, but each still needs its own case, or that id gets
                // string.Empty.
                case PreviewDialogToolsStrip:
                    return "Narzędzia";
                case PreviewDialogNavigationStrip:
                    return "Nawigacja";
                // Watermark dialog texts start here. The OK and Cancel ids are answered here on
                // their own, apart from the identical texts returned for the page setup and grid
                // dialogs.
                case WatermarkDialogTitle:
                    return "Ustawienia znaku wodnego";
                case WatermarkDialogButtonOK:
                    return "OK";
                case WatermarkDialogButtonCancel:
                    return "Anuluj";
                case WatermarkDialogLabelPreview:
                    return "Podgląd";
                case WatermarkDialogButtonRemove:
                    return "Usuń znak wodny";
                case WatermarkDialogLabelPosition:
                    return "Położenie";
                case WatermarkDialogRadioInFront:
                    return "Przed";
                case WatermarkDialogRadioBehind:
                    return "Za";
                case WatermarkDialogLabelPageRange:
                    return "Wybór strony";
                case WatermarkDialogRadioAll:
                    return "Wszystko";
                case WatermarkDialogRadioPages:
                    return "Strony";
                // Returns a sample of the page-list syntax the pages field shows next to it:
                // commas separate single pages and a hyphen marks a closed range, so "1,3,5-12"
                // stands for pages 1, 3 and 5 through 12.
                case WatermarkDialogLabelPagesDescription:
                    return "(e.g. 1,3,5-12)";
                // The text tab and the text label ids both return "Tekst". Editing one leaves the
                // other unchanged.
                case WatermarkDialogTabText:
                    return "Tekst";
                case WatermarkDialogTabPicture:
                    return "Obraz";
                case WatermarkDialogLabelText:
                    return "Tekst";
                case WatermarkDialogWatermarkText:
                    return "Tekst znaku wodnego";
                case WatermarkDialogLabelHOffset:
                    return "Przesunięcie w poziomie";
                case WatermarkDialogLabelVOffset:
                    return "Przesunięcie w pionie";
                case WatermarkDialogLabelRotation:
                    return "Rotacja";
                // Labels meant to sit before an input field end with a colon inside the returned
                // text, so the colon comes from this string and not from the dialog layout.
                case WatermarkDialogLabelFont:
                    return "Czcionka:";
                case WatermarkDialogLabelSize:
                    return "Rozmiar:";
                case WatermarkDialogLabelColor:
                    return "Kolor:";
                case WatermarkDialogLabelOpacity:
                    return "Nieprzezroczystość:";
                case WatermarkDialogLabelLoadImage:
                    return "Wczytaj/załaduj obraz:";
                case WatermarkDialogCheckboxTiling:
                    return "Ustaw sąsiadujaco";
                // Page setup texts start here. The title id returns the same caption as the
                // preview window title, so both windows show the same heading.
                case SettingDialogTitle:
                    return "Podgląd wydruku";
                case SettingDialogButtonPrint:
                    return "Drukuj";
                case SettingDialogButtonPreview:
                    return "Podgląd";
                case SettingDialogButtonCancel:
                    return "Anuluj";
                case SettingDialogButtonOK:
                    return "OK";
                case SettingDialogPageFormat:
                    return "Formatuj";
                case SettingDialogPagePaper:
                    return "Papier";
                case SettingDialogPageHeaderFooter:
                    return "Nagłówek/Stopka";
                // Texts for the buttons that insert page, date, time or user fields into the
                // header or footer. These change only the button captions, not the values the
                // buttons insert.
                case SettingDialogButtonPageNumber:
                    return "Numer strony";
                case SettingDialogButtonTotalPages:
                    return "Cała strona";
                case SettingDialogButtonCurrentDate:
                    return "Aktualna data";
                case SettingDialogButtonCurrentTime:
                    return "Aktualny czas/godzina";
                case SettingDialogButtonUserName:
                    return "Nazwa użytkownika";
                case SettingDialogLabelHeader:
                    return "Nagłówek";
                case SettingDialogLabelFooter:
                    return "Stopka";
                case SettingDialogCheckboxReverse:
                    return "Odwróć na parzystych";
                case SettingDialogLabelPage:
                    return "Strona";
                case SettingDialogLabelType:
                    return "Typ";
                case SettingDialogLabelPageSource:
                    return "Żródło strony";
                case SettingDialogLabelMargins:
                    return "Marginesy";
                case SettingDialogLabelOrientation:
                    return "Orientacja";
                // Margin labels for the four page sides, each ending in a colon because it sits
                // before a numeric field.
                case SettingDialogLabelTop:
                    return "Góra/Szczyt:";
                case SettingDialogLabelBottom:
                    return "Dół:";
                case SettingDialogLabelLeft:
                    return "Lewo:";
                case SettingDialogLabelRight:
                    return "Prawo:";
                case SettingDialogRadioPortrait:
                    return "Portret";
                case SettingDialogRadioLandscape:
                    return "Pejzaż/Krajobraz";
                // Scheduler print settings start here. The watermark button repeats the preview
                // window's "Znak wodny..." text under its own id.
                case SchedulerSettingsLabelPrintStyle:
                    return "Styl wydruku";
                case SchedulerSettingsDailyStyle:
                    return "Codzienny wygląd";
                case SchedulerSettingsWeeklyStyle:
                    return "Tygodniowy wygląd";
                case SchedulerSettingsMonthlyStyle:
                    return "Miesięczny wygląd";
                case SchedulerSettingsDetailStyle:
                    return "Szczegóły wyglądu";
                case SchedulerSettingsButtonWatermark:
                    return "Znak wodny...";
                case SchedulerSettingsLabelPrintRange:
                    return "Wybór wydruku";
                case SchedulerSettingsLabelStyleSettings:
                    return "Ustawienie wyglądu";
                case SchedulerSettingsLabelPrintSettings:
                    return "Ustawienie wydruku";
                // Start and end labels for the printed range. The date pair and the time pair are
                // separate ids, so each of the four needs its own case.
                case SchedulerSettingsLabelStartDate:
                    return "Data rozpoczęcia";
                case SchedulerSettingsLabelEndDate:
                    return "Data zakończenia";
                case SchedulerSettingsLabelStartTime:
                    return "Czas rozpoczęcia";
                case SchedulerSettingsLabelEndTime:
                    return "Czas zakończenia";
                case SchedulerSettingsLabelDateFont:
                    return "Czcionka nagłówkowa";
                case SchedulerSettingsLabelAppointmentFont:
                    return "Czcionka wyznaczona";
                case SchedulerSettingsLabelLayout:
                    return "Układ";
                case SchedulerSettingsPrintPageTitle:
                    return "Drukuj stronę tytułową";
                case SchedulerSettingsPrintCalendar:
                    return "Załącz/Wprowadź kalendarz w tytule";
                case SchedulerSettingsPrintTimezone:
                    return "Drukuj wybraną strefę czasową";
                case SchedulerSettingsPrintNotesBlank:
                    return "Pole uwag (pusty)";
                case SchedulerSettingsPrintNotesLined:
                    return "Pole uwag (liniowy)";
                case SchedulerSettingsNonworkingDays:
                    return "Wyklucz dni niepracujące";
                case SchedulerSettingsExactlyOneMonth:
                    return "Drukuj dokładnie jeden miesiąc";
                case SchedulerSettingsLabelWeeksPerPage:
                    return "Tygodniowo za stronę";
                case SchedulerSettingsNewPageEach:
                    return "Rozpocznij każdorazowo nową stroną";
                // Unit words that may be joined with numbers elsewhere. Singular and plural page
                // have separate ids, "SchedulerSettingsStringPage" and
                // "SchedulerSettingsStringPages", returning "Strona" and "Strony".
                case SchedulerSettingsStringDay:
                    return "Dzień";
                case SchedulerSettingsStringMonth:
                    return "Miesiąc";
                case SchedulerSettingsStringWeek:
                    return "Tydzień";
                case SchedulerSettingsStringPage:
                    return "Strona";
                case SchedulerSettingsStringPages:
                    return "Strony";
                // Group-by label and its three choices. The label carries its own trailing colon,
                // while the choices carry none.
                case SchedulerSettingsLabelGroupBy:
                    return "Grupuj do:";
                case SchedulerSettingsGroupByNone:
                    return "Żaden";
                case SchedulerSettingsGroupByResource:
                    return "Zasoby";
                case SchedulerSettingsGroupByDate:
                    return "Data";
                // Grid print settings start here. Preview and style-settings labels reuse the same
                // words as other dialogs under their own grid ids.
                case GridSettingsLabelPreview:
                    return "Podgląd";
                case GridSettingsLabelStyleSettings:
                    return "Ustawienie wyglądu";
                case GridSettingsLabelFitMode:
                    return "Strona dopasowana do stylu:";
                case GridSettingsLabelHeaderCells:
                    return "Nagłówek komórki";
                case GridSettingsLabelGroupCells:
                    return "Grupuj komórki";
                case GridSettingsLabelDateCells:
                    return "Dane komórki";
                case GridSettingsLabelSummaryCells:
                    return "Suma komórek";
                case GridSettingsLabelBackground:
                    return "Tło";
                case GridSettingsLabelBorderColor:
                    return "Kolor graniczny";
                case GridSettingsLabelAlternatingRowColor:
                    return "Cieniuj co drugi wiersz";
                case GridSettingsLabelPadding:
                    return "Podkład";
                // Toggle texts for what the grid printout includes, followed by the watermark
                // button and the three fit-mode choices.
                case GridSettingsPrintGrouping:
                    return "Grupowanie druku";
                case GridSettingsPrintSummaries:
                    return "Charakterystyka druku";
                case GridSettingsPrintHiddenRows:
                    return "Ukryj szeregi wydruku";
                case GridSettingsPrintHiddenColumns:
                    return "Ukryj szeregi kolumn";
                case GridSettingsPrintHeader:
                    return "Drukuj każdorazowo nagłówek strony";
                case GridSettingsButtonWatermark:
                    return "Znak wodny...";
                case GridSettingsFitPageWidth:
                    return "Umieść stronę na szerokość/szerokość strony zdatna";
                case GridSettingsNoFit:
                    return "Niezdatna";
                case GridSettingsNoFitCentered:
                    return "Dośrodkowana Niezdatna";
                case GridSettingsLabelPrint:
                    return "Drukuj";
            }

            // Reached for null, unknown, or differently cased ids. An empty string, not null,
            // keeps callers that use the result as a caption from meeting a null.
            return string.Empty;
        }
    }

    /// <summary>
    /// Answers RadGridView ids for filter functions and operators, the custom and composite filter
    /// dialogs, the filter menu, context menu commands, conditional formatting, the column chooser,
    /// the grouping panel and the expression editor. Unlike the print provider, it writes its ids
    /// inline as string literals, so a typo in a case label compiles but leaves that id unanswered.
    /// </summary>
    class MyPolishRadGridLocalizationProvider : RadGridLocalizationProvider
    {


        /// <summary>
        /// Same lookup scheme as the print provider: one switch, a literal per known id, and
        /// string.Empty for anything else. For example, "SortAscendingMenuItem" returns "Sortuj
        /// rosnąco" and "NoDataText" returns "Brak danych do wyświetlenia".
        /// </summary>
        public override string GetLocalizedString(string id)
        {
            // Matching is exact and case-sensitive, so each literal below has to equal the id text
            // the grid passes, including spaces, punctuation and brackets.
            switch (id)
            {

                // Style filtrowania ---------------------------------

                case "FilterFunctionsBetween": return "Pomiędzy";
                // Filter function ids carry the "FilterFunction" prefix and are matched separately
                // from the "FilterOperator" ids below, even where both return the same word. A
                // change to one text does not carry over to its twin.
                case "FilterFunctionContains": return "Zawiera";
                case "FilterFunctionDoesNotContain": return "Nie zawiera";
                case "FilterFunctionEndsWith": return "Zakończone na";
                case "FilterFunctionEqualTo": return "Równa się";
                case "FilterFunctionGreaterThan": return "Większe niż";
                case "FilterFunctionGreaterThanOrEqualTo": return "Większe niż lub równe";
                case "FilterFunctionIsEmpty": return "Jest puste";
                case "FilterFunctionIsNull": return "Jest Null";
                case "FilterFunctionLessThan": return "Mniejsze niż";
                case "FilterFunctionLessThanOrEqualTo": return "Mniejsze niż lub równe";
                case "FilterFunctionNoFilter": return "Brak filtra";
                case "FilterFunctionNotBetween": return "Nie pomiędzy";
                case "FilterFunctionNotEqualTo": return "Nie równa się";
                case "FilterFunctionNotIsEmpty": return "Nie jest puste";
                case "FilterFunctionNotIsNull": return "Nie jest NULL";
                case "FilterFunctionStartsWith": return "Zaczyna się od";
                case "FilterFunctionsCustom": return "Niestandardowy";

                // Style operatorów ---------------------------------

                case "FilterOperatorBetween": return "Pomiędzy";
                case "FilterOperatorContains": return "Zawiera";
                case "FilterOperatorDoesNotContain": return "Nie zawiera";
                case "FilterOperatorEndsWith": return "Zakończone na";
                case "FilterOperatorEqualTo": return "Równa się";
                case "FilterOperatorGreaterThan": return "Większe niż";
                case "FilterOperatorGreaterThanOrEqualTo": return "Większe niż lub równe";
                case "FilterOperatorIsEmpty": return "Jest puste";
                case "FilterOperatorIsNull": return "Jest NULL";
                case "FilterOperatorLessThan": return "Mniejsze niż";
                case "FilterOperatorLessThanOrEqualTo": return "Mniejsze niż lub równe";
                case "FilterOperatorNoFilter": return "Brak filtra";
                case "FilterOperatorNotBetween": return "Nie pomiędzy";
                case "FilterOperatorNotEqualTo": return "Nie równ się";
                case "FilterOperatorNotIsEmpty": return "Nie puste";
                case "FilterOperatorNotIsNull": return "Nie Null";
                case "FilterOperatorStartsWith": return "Zaczyna się od";
                // Like and contained-in operators, each with a negated form. The negated texts
                // start with "Nie".
                case "FilterOperatorIsLike": return "Podobne";
                case "FilterOperatorNotIsLike": return "Nie podobne";
                case "FilterOperatorIsContainedIn": return "Zawarte";
                case "FilterOperatorNotIsContainedIn": return "Nie zawarte";
                case "FilterOperatorCustom": return "Niestandardowe";

                // Styl "Niestandardowy filtr" - filter
                case "CustomFilterMenuItem": return "Niestandardowe";
                // Keeps the "{0}" format item inside the returned caption so it can still be
                // filled in as a composite format string. Removing the braces would drop whatever
                // value is placed there.
                case "CustomFilterDialogCaption": return "RadGridView Filter Dialog [{0}]";
                case "CustomFilterDialogLabel": return "Pokaż rzędy:";
                // The AND and OR radio texts are returned unchanged as those two words. The
                // composite filter ids further down return the same words under their own keys.
                case "CustomFilterDialogRbAnd": return "AND";
                case "CustomFilterDialogRbOr": return "OR";
                case "CustomFilterDialogBtnOk": return "OK";
                case "CustomFilterDialogBtnCancel": return "Anuluj";
                case "CustomFilterDialogCheckBoxNot": return "Nie";
                // Texts for the boolean values offered in the custom filter dialog.
                case "CustomFilterDialogTrue": return "Prawda";
                case "CustomFilterDialogFalse": return "Fałsz";

                // Filter menu --------------------------------
                case "FilterMenuAvailableFilters": return "Dostępne filtry";
                case "FilterMenuSearchBoxText": return "Szukaj...";
                case "FilterMenuClearFilters": return "Wyczyść filtr";
                case "FilterMenuButtonOK": return "OK";
                case "FilterMenuButtonCancel": return "Anuluj";
                case "FilterMenuSelectionAll": return "Wszystkie";
                case "FilterMenuSelectionAllSearched": return "Wyniki wyszukiwania";
                case "FilterMenuSelectionNull": return "Null";
                case "FilterMenuSelectionNotNull": return "Nie Null";

                // This id is an English phrase ending in a colon. The whole phrase, colon
                // included, must arrive exactly as written for the case to match.
                case "Filter by specific dates:":
                    return "Filtruj wg dat:";

                // Relative date filter choices. The seven-day id keeps the count in its name, and
                // the returned text states the same count of days.
                case "FilterFunctionToday":
                    return "Dzisiaj";
                case "FilterFunctionYesterday":
                    return "Wczoraj";
                case "FilterFunctionDuringLast7days":
                    return "W ciągu ostatnich 7 dni";

                //Composite filter
                case "FilterLogicalOperatorAnd":
                    return "AND";
                case "FilterLogicalOperatorOr":
                    return "OR";
                case "FilterCompositeNotOperator":
                    return "NOT";

                // The delete-row command appears on its own before the sorting group. Case order
                // does not affect which text is returned.
                case "DeleteRowMenuItem":
                    return "Usuń rząd";
                // Sorting -----------------------------------

                case "SortAscendingMenuItem":
                    return "Sortuj rosnąco";
                case "SortDescendingMenuItem":
                    return "Sortuj malejąco";
                case "ClearSortingMenuItem":
                    return "Wyczyść sortowanie";
                case "ConditionalFormattingMenuItem":
                    return "Formatowanie warunkowe";

                // Grouping ----------------------------------

                case "GroupByThisColumnMenuItem":
                    return "Grupuj wg. tej kolumny";
                case "UngroupThisColumn":
                    return "Wyłącz z grupowania";

                // Column chooser ----------------------------

                case "ColumnChooserMenuItem":
                    return "Wybór kolumny";

                // Hide --------------------------------------

                case "HideMenuItem":
                    return "Ukryj kolumnę";
                case "HideGroupMenuItem":
                    return "Ukryj grupę";

                // Pin\Freeze --------------------------------

                case "UnpinMenuItem":
                    return "Odepnij kolumnę";
                case "UnpinRowMenuItem":
                    return "Odepnij rząd";
                case "PinMenuItem":
                    return "Zamrażanie kolumn";
                case "PinAtLeftMenuItem":
                    return "Przypnij z lewej";
                case "PinAtRightMenuItem":
                    return "Przypnij z prawej";
                case "PinAtBottomMenuItem":
                    return "Przypnij na dole";
                case "PinAtTopMenuItem":
                    return "Przypnij u góry";

                // Best-fit column command, followed by clipboard and cell editing commands.
                case "BestFitMenuItem":
                    return "Autodopasowanie";

                case "PasteMenuItem":
                    return "Wklej";
                case "EditMenuItem":
                    return "Edytuj";
                case "ClearValueMenuItem":
                    return "Wyczyść wartość";
                case "CopyMenuItem":
                    return "Kopiuj";
                case "CutMenuItem":
                    return "Wytnij";

                // --------------------------------------------------------------------
                // Pozostałe
                // --------------------------------------------------------------------

                case "AddNewRowString":
                    return "Kliknij tutaj aby dodać nowy rząd";

                // Conditional formatting dialog texts start here, with keys named by the
                // "ConditionalFormatting" prefix.
                case "ConditionalFormattingSortAlphabetically":
                    return "Sortuj kolumny alfabetycznie";
                case "ConditionalFormattingCaption":
                    return "Manager reguł formatowania warunkowego";
                case "ConditionalFormattingLblColumn":
                    return "Formatuj tylko komórki zawierające";
                case "ConditionalFormattingLblName":
                    return "Nazwa reguły";
                case "ConditionalFormattingLblType":
                    return "Wartość komórki";
                case "ConditionalFormattingLblValue1":
                    return "Wartość 1";
                case "ConditionalFormattingLblValue2":
                    return "Wartość 2";
                case "ConditionalFormattingGrpConditions":
                    return "Reguły";
                case "ConditionalFormattingGrpProperties":
                    return "Właściwości reguł";
                case "ConditionalFormattingChkApplyToRow":
                    return "Zastosuj formatowanie do całego rzędu";
                case "ConditionalFormattingChkApplyOnSelectedRows":
                    return "Zastosuj formatowanie, jeśli rząd jest zaznaczony";
                // Button texts for the rules dialog. OK and Cancel return the same words as in the
                // other dialogs, under ids of their own.
                case "ConditionalFormattingBtnAdd":
                    return "Dodaj regułę";
                case "ConditionalFormattingBtnRemove":
                    return "Usuń";
                case "ConditionalFormattingBtnOK":
                    return "OK";
                case "ConditionalFormattingBtnCancel":
                    return "Anuluj";
                case "ConditionalFormattingBtnApply":
                    return "Zastosuj";
                // From here the ids are English phrases, not prefixed names, so each case label is
                // the full phrase the grid passes and must match it verbatim.
                case "Rule applies on:":
                    return "Reguła dotyczy";
                case "Condition":
                    return "Warunek";
                case "Expression":
                    return "Wyrażenie";
                // Placeholder entry of the condition list, returned with its square brackets.
                case "[Choose one]":
                    return "[Wybierz]";
                // Condition descriptions keep bracketed value tokens such as "[Value1]", returned
                // as "[Wartość 1]" and "[Wartość 2]". Each key must keep its English token, since
                // the token is part of the exact phrase being matched.
                case "equals to [Value1]":
                    return "Równa się [Wartość 1]";
                case "is not equal to [Value1]":
                    return "Nie równa się [Wartość 1]";
                case "starts with [Value1]":
                    return "Zaczyna się od [Wartość 1]";
                case "ends with [Value1]":
                    return "Kończy się na [Wartość 1]";
                case "contains [Value1]":
                    return "zawiera [Wartość 1]";
                case "does not contain [Value1]":
                    return "nie zawiera [Wartość 1]";
                case "is greater than [Value1]":
                    return "jest większe niż [Wartość 1]";
                case "is greater than or equal [Value1]":
                    return "jest większe niż lub równe [Wartość 1]";
                case "is less than [Value1]":
                    return "jest mniejsze niż [Wartość 1]";
                case "is less than or equal to [Value1]":
                    return "jest mniejsze niż lub równe [Wartość 1]";
                // Range conditions name two value tokens in both the key and the returned text.
                case "is between [Value1] and [Value2]":
                    return "jest pomiędzy [Wartość 1] i [Wartość 2]";
                case "is not between [Value1] and [Value1]":
                    return "nie jest pomiędzy [Wartość 1] i [Wartość 1]";

                // Format label, expression editor button and expression box texts for a rule.
                case "ConditionalFormattingLblFormat":
                    return "Format";
                case "ConditionalFormattingBtnExpression":
                    return "Edytor wyrażeń";
                case "ConditionalFormattingTextBoxExpression":
                    return "Wyrażenie";

                // Property names shown in the rule properties grid: case sensitivity, enabled
                // state, cell and row colours, and text alignment.
                case "ConditionalFormattingPropertyGridCaseSensitive":
                    return "Wielkość znaków";
                case "ConditionalFormattingPropertyGridCellBackColor":
                    return "Kolor tła komórki";
                case "ConditionalFormattingPropertyGridCellForeColor":
                    return "Kolor czcionki komórki";
                case "ConditionalFormattingPropertyGridEnabled":
                    return "Włączony";
                case "ConditionalFormattingPropertyGridRowBackColor":
                    return "Kolor tła rzędu";
                case "ConditionalFormattingPropertyGridRowForeColor":
                    return "Kolor czcionki rzędu";
                case "ConditionalFormattingPropertyGridRowTextAlignment":
                    return "Układ tekstu w rzędzie";
                case "ConditionalFormattingPropertyGridTextAlignment":
                    return "Układ tekstu";

                // Column chooser form caption and its drag hint, then the grouping panel's empty
                // hint and header.
                case "ColumnChooserFormCaption":
                    return "Wybór kolumny";
                case "ColumnChooserFormMessage":
                    return "Przeciągnij nagłówek kolumny z siatki tutaj aby usunąć go z widoku.";
                case "GroupingPanelDefaultMessage":
                    return "Przeciągnij kolumnę tutaj aby grupować wg niej.";
                case "GroupingPanelHeader":
                    return "Grupuj według:";
                // Text shown when the grid has no rows to display.
                case "NoDataText":
                    return "Brak danych do wyświetlenia";
                // Caption and message for the composite filter error box.
                case "CompositeFilterFormErrorCaption":
                    return "Błąd filtra";
                case "CompositeFilterFormInvalidFilter":
                    return "The composite filter descriptor is not valid.";
                // Expression editor texts start here: the menu entry, the window title, and the
                // function categories that follow.
                case "ExpressionMenuItem":
                    return "Wyrażenie";
                case "ExpressionFormTitle":
                    return "Kreator wyrażeń";
                case "ExpressionFormFunctions":
                    return "Funkcje";
                case "ExpressionFormFunctionsText":
                    return "Tekst";
                case "ExpressionFormFunctionsAggregate":
                    return "Sumuj";
                case "ExpressionFormFunctionsDateTime":
                    return "Data-Czas";
                case "ExpressionFormFunctionsLogical":
                    return "Bramka logiczna";
                case "ExpressionFormFunctionsMath":
                    return "Matematyka";
                case "ExpressionFormFunctionsOther":
                    return "Inne";
                // Section captions for operators, constants, fields, description and the result
                // preview.
                case "ExpressionFormOperators":
                    return "Operatory";
                case "ExpressionFormConstants":
                    return "Stałe";
                case "ExpressionFormFields":
                    return "Pola";
                case "ExpressionFormDescription":
                    return "Opis";
                case "ExpressionFormResultPreview":
                    return "Podgląd wyniku";
                // Tooltips for the operator buttons. Each id returns a word describing its
                // operator, such as "Plus" or "Podziel".
                case "ExpressionFormTooltipPlus":
                    return "Plus";
                case "ExpressionFormTooltipMinus":
                    return "Minus";
                case "ExpressionFormTooltipMultiply":
                    return "Pomnóż";
                case "ExpressionFormTooltipDivide":
                    return "Podziel";
                case "ExpressionFormTooltipModulo":
                    return "Modulo";
                case "ExpressionFormTooltipEqual":
                    return "Równa się";
                case "ExpressionFormTooltipNotEqual":
                    return "Nie równa się";
                case "ExpressionFormTooltipLess":
                    return "Mniejsze";
                case "ExpressionFormTooltipLessOrEqual":
                    return "Mniejsze niż lub równe";
                case "ExpressionFormTooltipGreaterOrEqual":
                    return "Większe niż lub równe";
                case "ExpressionFormTooltipGreater":
                    return "Większe";
                case "ExpressionFormTooltipAnd":
                    // The escaped quotes in these literals put quote marks around the operator
                    // word in the text returned.
                    return "Logical \"AND\"";
                case "ExpressionFormTooltipOr":
                    return "Logical \"OR\"";
                case "ExpressionFormTooltipNot":
                    return "Logical \"NOT\"";
                // Captions of the logical operator buttons, returned as the symbols "&&", "||" and
                // "!" rather than words.
                case "ExpressionFormAndButton":
                    return "&&";
                case "ExpressionFormOrButton":
                    return "||";
                case "ExpressionFormNotButton":
                    return "!";
                // OK and Cancel buttons of the expression editor close the switch.
                case "ExpressionFormOKButton":
                    return "OK";
                case "ExpressionFormCancelButton":
                    return "Anuluj";
            }

            // Fallback for every id the switch does not list, null included. The result is always
            // a non-null string, empty when nothing matched.
            return string.Empty;
        }
    }


}
