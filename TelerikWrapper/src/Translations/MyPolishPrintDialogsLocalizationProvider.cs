/*
 * Maps print-dialog string ids to Polish texts by overriding
 * PrintDialogsLocalizationProvider.GetLocalizedString with one switch. The cases fall into four
 * groups: preview and watermark dialogs, the print settings dialog, scheduler print settings, and
 * grid print settings. The first two groups match plain string literals, while the scheduler and
 * grid groups match PrintDialogsStringId constants, apart from one literal at the end. Both kinds
 * compare by exact, case-sensitive text. An id that no case matches, null included, goes to the
 * base provider. The method reads no fields, so the same id gives the same answer on every call.
 */
using Telerik.WinControls.UI;

namespace TelerikWrapper.Translations
{
    /// <summary>
    /// Internal, so only code in this assembly can create it; it keeps all of
    /// PrintDialogsLocalizationProvider's behaviour except the one override below.
    /// </summary>
    internal class MyPolishPrintDialogsLocalizationProvider : PrintDialogsLocalizationProvider
    {
        /// <summary>
        /// Returns the Polish text for a listed id, or the base provider's text for any other;
        /// since nothing here depends on instance state, the result for a given id does not change
        /// between calls.
        /// </summary>
        public override string GetLocalizedString(string id)
        {
            // A C# switch on string compares ordinally and case-sensitively; a null id matches no
            // case and reaches the base call instead of throwing. Two labels with the same value,
            // whether written as a literal or as a constant, will not compile, so look for an
            // existing label before adding one.
            switch (id)
            {
                // A literal id like this one must equal the requested id character for character;
                // a misspelt or differently cased literal still compiles but never matches, and
                // that id quietly gets the base text instead.
                case "PreviewDialogTitle":
                    return "Podgląd wydruku";
                case "PreviewDialogPrint":
                    return "Drukuj...";
                case "PreviewDialogPrintSettings":
                    return "Ustawienia wydruku...";
                case "PreviewDialogWatermark":
                    return "Znak wodny...";
                case "PreviewDialogPreviousPage":
                    return "Poprzednia strona";
                case "PreviewDialogNextPage":
                    return "Następna strona";
                case "PreviewDialogZoomIn":
                    return "Przybliż";
                case "PreviewDialogZoomOut":
                    return "Oddal";
                case "PreviewDialogZoom":
                    return "Zbliżenie";
                case "PreviewDialogAuto":
                    return "Automatyczne";
                case "PreviewDialogLayout":
                    return "Układ";
                case "PreviewDialogFile":
                    return "Plik";
                case "PreviewDialogView":
                    return "Widok";
                case "PreviewDialogTools":
                    return "Narzędzia";
                case "PreviewDialogExit":
                    return "Wyjście";
                // Returns the same text as PreviewDialogTools; separate ids may share a text, only
                // the case labels themselves must differ.
                case "PreviewDialogToolsStrip":
                    return "Narzędzia";
                case "PreviewDialogNavigationStrip":
                    return "Nawigacja";
                case "WatermarkDialogTitle":
                    return "Ustawienia znaku wodnego";
                // OK is returned as written, but listing it still keeps this id from reaching the
                // base provider.
                case "WatermarkDialogButtonOK":
                    return "OK";
                case "WatermarkDialogButtonCancel":
                    return "Anuluj";
                case "WatermarkDialogLabelPreview":
                    return "Podgląd";
                case "WatermarkDialogButtonRemove":
                    return "Usuń znak wodny";
                case "WatermarkDialogLabelPosition":
                    return "Położenie";
                case "WatermarkDialogRadioInFront":
                    return "Przed";
                case "WatermarkDialogRadioBehind":
                    return "Za";
                case "WatermarkDialogLabelPageRange":
                    return "Wybór strony";
                case "WatermarkDialogRadioAll":
                    return "Wszystko";
                case "WatermarkDialogRadioPages":
                    return "Strony";
                // Returned verbatim, parentheses and the sample list 1,3,5-12 included; no part of
                // it is a format placeholder.
                case "WatermarkDialogLabelPagesDescription":
                    return "(e.g. 1,3,5-12)";
                case "WatermarkDialogTabText":
                    return "Tekst";
                case "WatermarkDialogTabPicture":
                    return "Obraz";
                // Same text as WatermarkDialogTabText; the tab and the label are separate ids, so
                // each needs its own case.
                case "WatermarkDialogLabelText":
                    return "Tekst";
                case "WatermarkDialogWatermarkText":
                    return "Tekst znaku wodnego";
                case "WatermarkDialogLabelHOffset":
                    return "Przesunięcie w poziomie";
                case "WatermarkDialogLabelVOffset":
                    return "Przesunięcie w pionie";
                case "WatermarkDialogLabelRotation":
                    return "Rotacja";
                case "WatermarkDialogLabelFont":
                    return "Czcionka:";
                case "WatermarkDialogLabelSize":
                    return "Rozmiar:";
                case "WatermarkDialogLabelColor":
                    return "Kolor:";
                case "WatermarkDialogLabelOpacity":
                    return "Nieprzezroczystość:";
                case "WatermarkDialogLabelLoadImage":
                    return "Wczytaj/załaduj obraz:";
                case "WatermarkDialogCheckboxTiling":
                    return "Ustaw sąsiadujaco";

                /* Report dialog begin */
                case "SettingDialogTitle":
                    // Returns the same text as PreviewDialogTitle; the two ids are resolved
                    // independently, so changing one leaves the other as it is.
                    return "Podgląd wydruku";
                case "SettingDialogButtonPrint":
                    return "Drukuj";
                case "SettingDialogButtonPreview":
                    return "Podgląd";
                case "SettingDialogButtonCancel":
                    return "Anuluj";
                case "SettingDialogButtonOK":
                    return "OK";
                case "SettingDialogPageFormat":
                    return "Formatuj";
                case "SettingDialogPagePaper":
                    return "Papier";
                case "SettingDialogPageHeaderFooter":
                    return "Nagłówek/Stopka";
                case "SettingDialogButtonPageNumber":
                    return "Numer strony";
                case "SettingDialogButtonTotalPages":
                    return "Cała strona";
                case "SettingDialogButtonCurrentDate":
                    return "Aktualna data";
                case "SettingDialogButtonCurrentTime":
                    return "Aktualny czas/godzina";
                case "SettingDialogButtonUserName":
                    return "Nazwa użytkownika";
                case "SettingDialogLabelHeader":
                    return "Nagłówek";
                case "SettingDialogLabelFooter":
                    return "Stopka";
                case "SettingDialogCheckboxReverse":
                    return "Odwróć na parzystych";
                case "SettingDialogLabelPage":
                    return "Strona";
                case "SettingDialogLabelType":
                    return "Typ";
                case "SettingDialogLabelPageSource":
                    return "Żródło strony";
                case "SettingDialogLabelMargins":
                    return "Marginesy";
                case "SettingDialogLabelOrientation":
                    return "Orientacja";
                case "SettingDialogLabelTop":
                    return "Góra/Szczyt:";
                case "SettingDialogLabelBottom":
                    return "Dół:";
                case "SettingDialogLabelLeft":
                    return "Lewo:";
                case "SettingDialogLabelRight":
                    return "Prawo:";
                case "SettingDialogRadioPortrait":
                    return "Portret";
                case "SettingDialogRadioLandscape":
                    return "Pejzaż/Krajobraz";
                /* Report dialog end */

                /* Scheduler dialog begin */
                case PrintDialogsStringId.SchedulerSettingsLabelPrintStyle:
                    // The scheduler group is keyed by PrintDialogsStringId constants; they can
                    // serve as case labels only because their values are fixed at compile time.
                    return "Styl wydruku";
                case PrintDialogsStringId.SchedulerSettingsDailyStyle:
                    return "Codzienny wygląd";
                case PrintDialogsStringId.SchedulerSettingsWeeklyStyle:
                    return "Tygodniowy wygląd";
                case PrintDialogsStringId.SchedulerSettingsMonthlyStyle:
                    return "Miesięczny wygląd";
                case PrintDialogsStringId.SchedulerSettingsDetailStyle:
                    return "Szczegóły wyglądu";
                case PrintDialogsStringId.SchedulerSettingsButtonWatermark:
                    // Same text as PreviewDialogWatermark, under a separate id, so this watermark
                    // button gets its text even if the preview case is changed or removed.
                    return "Znak wodny...";
                case PrintDialogsStringId.SchedulerSettingsLabelPrintRange:
                    return "Wybór wydruku";
                case PrintDialogsStringId.SchedulerSettingsLabelStyleSettings:
                    return "Ustawienie wyglądu";
                case PrintDialogsStringId.SchedulerSettingsLabelPrintSettings:
                    return "Ustawienie wydruku";
                case PrintDialogsStringId.SchedulerSettingsLabelStartDate:
                    return "Data rozpoczęcia";
                case PrintDialogsStringId.SchedulerSettingsLabelEndDate:
                    return "Data zakończenia";
                case PrintDialogsStringId.SchedulerSettingsLabelStartTime:
                    return "Czas rozpoczęcia";
                case PrintDialogsStringId.SchedulerSettingsLabelEndTime:
                    return "Czas zakończenia";
                case PrintDialogsStringId.SchedulerSettingsLabelDateFont:
                    return "Czcionka nagłówkowa";
                case PrintDialogsStringId.SchedulerSettingsLabelAppointmentFont:
                    return "Czcionka wyznaczona";
                case PrintDialogsStringId.SchedulerSettingsLabelLayout:
                    return "Układ";
                case PrintDialogsStringId.SchedulerSettingsPrintPageTitle:
                    return "Drukuj stronę tytułową";
                case PrintDialogsStringId.SchedulerSettingsPrintCalendar:
                    return "Załącz/Wprowadź kalendarz w tytule";
                case PrintDialogsStringId.SchedulerSettingsPrintTimezone:
                    return "Drukuj wybraną strefę czasową";
                case PrintDialogsStringId.SchedulerSettingsPrintNotesBlank:
                    return "Pole uwag (pusty)";
                case PrintDialogsStringId.SchedulerSettingsPrintNotesLined:
                    return "Pole uwag (liniowy)";
                case PrintDialogsStringId.SchedulerSettingsNonworkingDays:
                    return "Wyklucz dni niepracujące";
                case PrintDialogsStringId.SchedulerSettingsExactlyOneMonth:
                    return "Drukuj dokładnie jeden miesiąc";
                case PrintDialogsStringId.SchedulerSettingsLabelWeeksPerPage:
                    return "Tygodniowo za stronę";
                case PrintDialogsStringId.SchedulerSettingsNewPageEach:
                    return "Rozpocznij każdorazowo nową stroną";
                case PrintDialogsStringId.SchedulerSettingsStringDay:
                    // These five unit words for day, month, week, page and pages contain no
                    // placeholders or punctuation.
                    return "Dzień";
                case PrintDialogsStringId.SchedulerSettingsStringMonth:
                    return "Miesiąc";
                case PrintDialogsStringId.SchedulerSettingsStringWeek:
                    return "Tydzień";
                case PrintDialogsStringId.SchedulerSettingsStringPage:
                    return "Strona";
                case PrintDialogsStringId.SchedulerSettingsStringPages:
                    return "Strony";
                case PrintDialogsStringId.SchedulerSettingsLabelGroupBy:
                    return "Grupuj do:";
                case PrintDialogsStringId.SchedulerSettingsGroupByNone:
                    return "Żaden";
                case PrintDialogsStringId.SchedulerSettingsGroupByResource:
                    return "Zasoby";
                case PrintDialogsStringId.SchedulerSettingsGroupByDate:
                    // Last scheduler case; no break statements are needed anywhere in this switch
                    // because every case ends in a return.
                    return "Data";
                /* Scheduler dialog end */


                /* Grid dialog begin */
                case PrintDialogsStringId.GridSettingsLabelPreview:
                    // Grid print settings start here, again keyed by constants;
                    // GridSettingsLabelStyleSettings below shares its text with the scheduler's
                    // style-settings label.
                    return "Podgląd";
                case PrintDialogsStringId.GridSettingsLabelStyleSettings:
                    return "Ustawienie wyglądu";
                case PrintDialogsStringId.GridSettingsLabelFitMode:
                    return "Strona dopasowana do stylu:";
                case PrintDialogsStringId.GridSettingsLabelHeaderCells:
                    return "Nagłówek komórki";
                case PrintDialogsStringId.GridSettingsLabelGroupCells:
                    return "Grupuj komórki";
                case PrintDialogsStringId.GridSettingsLabelDateCells:
                    return "Dane komórki";
                case PrintDialogsStringId.GridSettingsLabelSummaryCells:
                    return "Suma komórek";
                case PrintDialogsStringId.GridSettingsLabelBackground:
                    return "Tło";
                case PrintDialogsStringId.GridSettingsLabelBorderColor:
                    return "Kolor graniczny";
                case PrintDialogsStringId.GridSettingsLabelAlternatingRowColor:
                    return "Cieniuj co drugi wiersz";
                case PrintDialogsStringId.GridSettingsLabelPadding:
                    return "Podkład";
                case PrintDialogsStringId.GridSettingsPrintGrouping:
                    return "Grupowanie druku";
                case PrintDialogsStringId.GridSettingsPrintSummaries:
                    return "Charakterystyka druku";
                case PrintDialogsStringId.GridSettingsPrintHiddenRows:
                    return "Ukryj szeregi wydruku";
                case PrintDialogsStringId.GridSettingsPrintHiddenColumns:
                    return "Ukryj szeregi kolumn";
                case PrintDialogsStringId.GridSettingsPrintHeader:
                    return "Drukuj każdorazowo nagłówek strony";
                case PrintDialogsStringId.GridSettingsButtonWatermark:
                    // A third id mapped to the watermark button text, after the preview and
                    // scheduler ones; each is looked up on its own.
                    return "Znak wodny...";
                case PrintDialogsStringId.GridSettingsFitPageWidth:
                    return "Umieść stronę na szerokość/szerokość strony zdatna";
                case PrintDialogsStringId.GridSettingsNoFit:
                    return "Niezdatna";
                case PrintDialogsStringId.GridSettingsNoFitCentered:
                    return "Dośrodkowana Niezdatna";
                // Unlike its neighbours this id is a literal, so the compiler cannot check it
                // against the library's ids; if the exact text is never requested, this case
                // simply never runs.
                case "GridSettingsLabelPrint":
                    return "Drukuj";
                /* Grid dialog end */
            }
            // Reached for every id the switch did not match, null included; the base provider
            // decides the fallback text.
            return base.GetLocalizedString(id);
        }
    }
}
