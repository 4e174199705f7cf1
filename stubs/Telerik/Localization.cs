// Stand-in for Telerik UI for WinForms: localization providers (base classes) and the string ids the code names; an id's value is its name.
namespace Telerik.WinControls.Localization
{
    /// <summary>Process-wide provider of texts by id; the base gives the id itself.</summary>
    public class LocalizationProvider<T> where T : LocalizationProvider<T>
    {
        /// <summary>
        /// CurrentProvider is a plain auto-property in this stub, so it reads null until code
        /// assigns it. In Telerik, the getter creates the default provider the first time it is
        /// read.
        /// </summary>
        public static T CurrentProvider { get; set; }
        /// <summary>
        /// This stub returns the id unchanged, and no provider class here overrides it. A derived
        /// provider that falls back to base.GetLocalizedString(GridStringId.AddNewRowString)
        /// therefore gets "AddNewRowString". Telerik's own providers, such as the grid one, return
        /// built-in English text for ids they know.
        /// </summary>
        public virtual string GetLocalizedString(string id) { return id; }
    }

    public class ChatLocalizationProvider : LocalizationProvider<ChatLocalizationProvider>
    {
        public const string FlightCardArrival = "FlightCardArrival", FlightCardDeparture = "FlightCardDeparture", FlightCardPassenger = "FlightCardPassenger";
        public const string FlightCardTotal = "FlightCardTotal", OverlayCancel = "OverlayCancel", OverlayOK = "OverlayOK";
        public const string TodayStamp = "TodayStamp", TypeAMessage = "TypeAMessage", YesterdayStamp = "YesterdayStamp";
    }
}

namespace Telerik.WinControls.UI.Localization
{
    using Telerik.WinControls.Localization;
    public class RadGridLocalizationProvider : LocalizationProvider<RadGridLocalizationProvider> { }
    public class RadDockLocalizationProvider : LocalizationProvider<RadDockLocalizationProvider> { }
    public static class DockLocalizationStrings
    {
        public const string ContextMenuClose = "ContextMenuClose", ContextMenuCloseAll = "ContextMenuCloseAll", ContextMenuCloseAllButThis = "ContextMenuCloseAllButThis";
        public const string ContextMenuHide = "ContextMenuHide", DocumentTabStripCloseButton = "DocumentTabStripCloseButton", DocumentTabStripListButton = "DocumentTabStripListButton";
    }
}

namespace Telerik.WinControls.UI.GanttView
{
    public static class GanttViewStringId
    {
        public const string ContextMenuAdd = "ContextMenuAdd", ContextMenuAddChild = "ContextMenuAddChild", ContextMenuAddSibling = "ContextMenuAddSibling";
        public const string ContextMenuDelete = "ContextMenuDelete", ContextMenuProgress = "ContextMenuProgress", TimelineWeek = "TimelineWeek";
    }
}

namespace Telerik.WinForms.RichTextEditor
{
    public class RichTextBoxLocalizationProvider : Telerik.WinControls.Localization.LocalizationProvider<RichTextBoxLocalizationProvider> { }
    public static class LocalizationStrings
    {
        public const string Documents_Commands_InsertPageBreak_Name = "Documents_Commands_InsertPageBreak_Name", Documents_ContextMenu_Clipboard_Copy = "Documents_ContextMenu_Clipboard_Copy", Documents_ContextMenu_Clipboard_Cut = "Documents_ContextMenu_Clipboard_Cut";
        public const string Documents_ContextMenu_Clipboard_Paste = "Documents_ContextMenu_Clipboard_Paste", Documents_ContextMenu_Hyperlink_ShowHyperlinkPropertiesDialog = "Documents_ContextMenu_Hyperlink_ShowHyperlinkPropertiesDialog", Documents_ContextMenu_Text_ShowFontPropertiesDialog = "Documents_ContextMenu_Text_ShowFontPropertiesDialog";
        public const string Documents_ContextMenu_Text_ShowParagraphPropertiesDialog = "Documents_ContextMenu_Text_ShowParagraphPropertiesDialog", Documents_FindReplaceDialog_Header = "Documents_FindReplaceDialog_Header", Documents_InsertTableDialog_Header = "Documents_InsertTableDialog_Header";
        public const string Documents_ReferenceTypes_Heading = "Documents_ReferenceTypes_Heading", RibbonUI_AllFontsItemText = "RibbonUI_AllFontsItemText", RibbonUI_ApplicationButtonElementText = "RibbonUI_ApplicationButtonElementText";
        public const string RibbonUI_BackStageButtonNew = "RibbonUI_BackStageButtonNew", RibbonUI_BackstageButtonOpen = "RibbonUI_BackstageButtonOpen", RibbonUI_BackstageButtonPrint = "RibbonUI_BackstageButtonPrint";
        public const string RibbonUI_BackstageButtonPrintPreview = "RibbonUI_BackstageButtonPrintPreview", RibbonUI_BackstageButtonSave = "RibbonUI_BackstageButtonSave", RibbonUI_BackstageTabItemSaveAs = "RibbonUI_BackstageTabItemSaveAs";
        public const string RibbonUI_ButtonChangeStyles = "RibbonUI_ButtonChangeStyles", RibbonUI_ButtonCode = "RibbonUI_ButtonCode", RibbonUI_ButtonCopy = "RibbonUI_ButtonCopy";
        public const string RibbonUI_ButtonCut = "RibbonUI_ButtonCut", RibbonUI_ButtonDateAndTime = "RibbonUI_ButtonDateAndTime", RibbonUI_ButtonEnableSpellCheck = "RibbonUI_ButtonEnableSpellCheck";
        public const string RibbonUI_ButtonFindAndReplace = "RibbonUI_ButtonFindAndReplace", RibbonUI_ButtonFindNextError = "RibbonUI_ButtonFindNextError", RibbonUI_ButtonFooter = "RibbonUI_ButtonFooter";
        public const string RibbonUI_ButtonFormatPainter = "RibbonUI_ButtonFormatPainter", RibbonUI_ButtonHeader = "RibbonUI_ButtonHeader", RibbonUI_ButtonInsertCrossReference = "RibbonUI_ButtonInsertCrossReference";
        public const string RibbonUI_ButtonInsertHyperlink = "RibbonUI_ButtonInsertHyperlink", RibbonUI_ButtonInsertImage = "RibbonUI_ButtonInsertImage", RibbonUI_ButtonInsertNewComment = "RibbonUI_ButtonInsertNewComment";
        public const string RibbonUI_ButtonInsertSymbol = "RibbonUI_ButtonInsertSymbol", RibbonUI_ButtonManageBookmarks = "RibbonUI_ButtonManageBookmarks", RibbonUI_ButtonPageBreak = "RibbonUI_ButtonPageBreak";
        public const string RibbonUI_ButtonPageNumber = "RibbonUI_ButtonPageNumber", RibbonUI_ButtonPaste = "RibbonUI_ButtonPaste", RibbonUI_ButtonPlainText = "RibbonUI_ButtonPlainText";
        public const string RibbonUI_ButtonSaveHTML = "RibbonUI_ButtonSaveHTML", RibbonUI_ButtonSavePDF = "RibbonUI_ButtonSavePDF", RibbonUI_ButtonSaveRich = "RibbonUI_ButtonSaveRich";
        public const string RibbonUI_ButtonSaveWord = "RibbonUI_ButtonSaveWord", RibbonUI_ButtonXAML = "RibbonUI_ButtonXAML", RibbonUI_DropDownButtonInsertTables = "RibbonUI_DropDownButtonInsertTables";
        public const string RibbonUI_GroupClipboard = "RibbonUI_GroupClipboard", RibbonUI_GroupEditingAndProofing = "RibbonUI_GroupEditingAndProofing", RibbonUI_GroupFont = "RibbonUI_GroupFont";
        public const string RibbonUI_GroupHeaderAndFooter = "RibbonUI_GroupHeaderAndFooter", RibbonUI_GroupIllustrations = "RibbonUI_GroupIllustrations", RibbonUI_GroupLinks = "RibbonUI_GroupLinks";
        public const string RibbonUI_GroupNewComments = "RibbonUI_GroupNewComments", RibbonUI_GroupPages = "RibbonUI_GroupPages", RibbonUI_GroupParagraph = "RibbonUI_GroupParagraph";
        public const string RibbonUI_GroupSymbols = "RibbonUI_GroupSymbols", RibbonUI_GroupTables = "RibbonUI_GroupTables", RibbonUI_GroupText = "RibbonUI_GroupText";
        public const string RibbonUI_MenuHeaderItemPageBreaks = "RibbonUI_MenuHeaderItemPageBreaks", RibbonUI_MenuItemInsertTable = "RibbonUI_MenuItemInsertTable", RibbonUI_RecentlyUsedItemText = "RibbonUI_RecentlyUsedItemText";
    }
}

namespace Telerik.WinControls.UI
{
    using Telerik.WinControls.Localization;
    public class PrintDialogsLocalizationProvider : LocalizationProvider<PrintDialogsLocalizationProvider> { }
    public class RadTimePickerLocalizationProvider : LocalizationProvider<RadTimePickerLocalizationProvider> { }
    public class CalendarLocalizationProvider : LocalizationProvider<CalendarLocalizationProvider> { }
    public class ColorDialogLocalizationProvider : LocalizationProvider<ColorDialogLocalizationProvider> { }
    public class RadTimeSpanPickerLocalizationProvider : LocalizationProvider<RadTimeSpanPickerLocalizationProvider> { }
    public class GanttViewLocalizationProvider : LocalizationProvider<GanttViewLocalizationProvider> { }
    public class PivotGridLocalizationProvider : LocalizationProvider<PivotGridLocalizationProvider> { }
    public class RadSchedulerLocalizationProvider : LocalizationProvider<RadSchedulerLocalizationProvider> { }
    public class SchedulerNavigatorLocalizationProvider : LocalizationProvider<SchedulerNavigatorLocalizationProvider> { }
    public static class GridStringId
    {
        public const string AddNewRowString = "AddNewRowString", BestFitMenuItem = "BestFitMenuItem", ClearSortingMenuItem = "ClearSortingMenuItem";
        public const string ClearValueMenuItem = "ClearValueMenuItem", ColumnChooserFormCaption = "ColumnChooserFormCaption", ColumnChooserFormMessage = "ColumnChooserFormMessage";
        public const string ColumnChooserMenuItem = "ColumnChooserMenuItem", CompositeFilterFormErrorCaption = "CompositeFilterFormErrorCaption", CompositeFilterFormInvalidFilter = "CompositeFilterFormInvalidFilter";
        public const string ConditionalFormattingBtnAdd = "ConditionalFormattingBtnAdd", ConditionalFormattingBtnApply = "ConditionalFormattingBtnApply", ConditionalFormattingBtnCancel = "ConditionalFormattingBtnCancel";
        public const string ConditionalFormattingBtnExpression = "ConditionalFormattingBtnExpression", ConditionalFormattingBtnOK = "ConditionalFormattingBtnOK", ConditionalFormattingBtnRemove = "ConditionalFormattingBtnRemove";
        public const string ConditionalFormattingCaption = "ConditionalFormattingCaption", ConditionalFormattingChkApplyOnSelectedRows = "ConditionalFormattingChkApplyOnSelectedRows", ConditionalFormattingChkApplyToRow = "ConditionalFormattingChkApplyToRow";
        public const string ConditionalFormattingGrpConditions = "ConditionalFormattingGrpConditions", ConditionalFormattingGrpProperties = "ConditionalFormattingGrpProperties", ConditionalFormattingLblColumn = "ConditionalFormattingLblColumn";
        public const string ConditionalFormattingLblFormat = "ConditionalFormattingLblFormat", ConditionalFormattingLblName = "ConditionalFormattingLblName", ConditionalFormattingLblType = "ConditionalFormattingLblType";
        public const string ConditionalFormattingLblValue1 = "ConditionalFormattingLblValue1", ConditionalFormattingLblValue2 = "ConditionalFormattingLblValue2", ConditionalFormattingMenuItem = "ConditionalFormattingMenuItem";
        public const string ConditionalFormattingPropertyGridCaseSensitive = "ConditionalFormattingPropertyGridCaseSensitive", ConditionalFormattingPropertyGridCellBackColor = "ConditionalFormattingPropertyGridCellBackColor", ConditionalFormattingPropertyGridCellForeColor = "ConditionalFormattingPropertyGridCellForeColor";
        public const string ConditionalFormattingPropertyGridEnabled = "ConditionalFormattingPropertyGridEnabled", ConditionalFormattingPropertyGridRowBackColor = "ConditionalFormattingPropertyGridRowBackColor", ConditionalFormattingPropertyGridRowForeColor = "ConditionalFormattingPropertyGridRowForeColor";
        public const string ConditionalFormattingPropertyGridRowTextAlignment = "ConditionalFormattingPropertyGridRowTextAlignment", ConditionalFormattingPropertyGridTextAlignment = "ConditionalFormattingPropertyGridTextAlignment", ConditionalFormattingSortAlphabetically = "ConditionalFormattingSortAlphabetically";
        public const string ConditionalFormattingTextBoxExpression = "ConditionalFormattingTextBoxExpression", CopyMenuItem = "CopyMenuItem", CustomFilterDialogBtnCancel = "CustomFilterDialogBtnCancel";
        public const string CustomFilterDialogBtnOk = "CustomFilterDialogBtnOk", CustomFilterDialogCaption = "CustomFilterDialogCaption", CustomFilterDialogCheckBoxNot = "CustomFilterDialogCheckBoxNot";
        public const string CustomFilterDialogFalse = "CustomFilterDialogFalse", CustomFilterDialogLabel = "CustomFilterDialogLabel", CustomFilterDialogRbAnd = "CustomFilterDialogRbAnd";
        public const string CustomFilterDialogRbOr = "CustomFilterDialogRbOr", CustomFilterDialogTrue = "CustomFilterDialogTrue", CustomFilterMenuItem = "CustomFilterMenuItem";
        public const string CutMenuItem = "CutMenuItem", DeleteRowMenuItem = "DeleteRowMenuItem", EditMenuItem = "EditMenuItem";
        public const string ExpressionFormAndButton = "ExpressionFormAndButton", ExpressionFormCancelButton = "ExpressionFormCancelButton", ExpressionFormConstants = "ExpressionFormConstants";
        public const string ExpressionFormDescription = "ExpressionFormDescription", ExpressionFormFields = "ExpressionFormFields", ExpressionFormFunctions = "ExpressionFormFunctions";
        public const string ExpressionFormFunctionsAggregate = "ExpressionFormFunctionsAggregate", ExpressionFormFunctionsDateTime = "ExpressionFormFunctionsDateTime", ExpressionFormFunctionsLogical = "ExpressionFormFunctionsLogical";
        public const string ExpressionFormFunctionsMath = "ExpressionFormFunctionsMath", ExpressionFormFunctionsOther = "ExpressionFormFunctionsOther", ExpressionFormFunctionsText = "ExpressionFormFunctionsText";
        public const string ExpressionFormNotButton = "ExpressionFormNotButton", ExpressionFormOKButton = "ExpressionFormOKButton", ExpressionFormOperators = "ExpressionFormOperators";
        public const string ExpressionFormOrButton = "ExpressionFormOrButton", ExpressionFormResultPreview = "ExpressionFormResultPreview", ExpressionFormTitle = "ExpressionFormTitle";
        public const string ExpressionFormTooltipAnd = "ExpressionFormTooltipAnd", ExpressionFormTooltipDivide = "ExpressionFormTooltipDivide", ExpressionFormTooltipEqual = "ExpressionFormTooltipEqual";
        public const string ExpressionFormTooltipGreater = "ExpressionFormTooltipGreater", ExpressionFormTooltipGreaterOrEqual = "ExpressionFormTooltipGreaterOrEqual", ExpressionFormTooltipLess = "ExpressionFormTooltipLess";
        public const string ExpressionFormTooltipLessOrEqual = "ExpressionFormTooltipLessOrEqual", ExpressionFormTooltipMinus = "ExpressionFormTooltipMinus", ExpressionFormTooltipModulo = "ExpressionFormTooltipModulo";
        public const string ExpressionFormTooltipMultiply = "ExpressionFormTooltipMultiply", ExpressionFormTooltipNot = "ExpressionFormTooltipNot", ExpressionFormTooltipNotEqual = "ExpressionFormTooltipNotEqual";
        public const string ExpressionFormTooltipOr = "ExpressionFormTooltipOr", ExpressionFormTooltipPlus = "ExpressionFormTooltipPlus", ExpressionMenuItem = "ExpressionMenuItem";
        public const string FilterCompositeNotOperator = "FilterCompositeNotOperator", FilterFunctionContains = "FilterFunctionContains", FilterFunctionDoesNotContain = "FilterFunctionDoesNotContain";
        public const string FilterFunctionEndsWith = "FilterFunctionEndsWith", FilterFunctionEqualTo = "FilterFunctionEqualTo", FilterFunctionGreaterThan = "FilterFunctionGreaterThan";
        public const string FilterFunctionGreaterThanOrEqualTo = "FilterFunctionGreaterThanOrEqualTo", FilterFunctionIsEmpty = "FilterFunctionIsEmpty", FilterFunctionIsNull = "FilterFunctionIsNull";
        public const string FilterFunctionLessThan = "FilterFunctionLessThan", FilterFunctionLessThanOrEqualTo = "FilterFunctionLessThanOrEqualTo", FilterFunctionNoFilter = "FilterFunctionNoFilter";
        public const string FilterFunctionNotBetween = "FilterFunctionNotBetween", FilterFunctionNotEqualTo = "FilterFunctionNotEqualTo", FilterFunctionNotIsEmpty = "FilterFunctionNotIsEmpty";
        public const string FilterFunctionNotIsNull = "FilterFunctionNotIsNull", FilterFunctionStartsWith = "FilterFunctionStartsWith", FilterFunctionToday = "FilterFunctionToday";
        public const string FilterFunctionYesterday = "FilterFunctionYesterday", FilterFunctionsBetween = "FilterFunctionsBetween", FilterFunctionsCustom = "FilterFunctionsCustom";
        public const string FilterLogicalOperatorAnd = "FilterLogicalOperatorAnd", FilterLogicalOperatorOr = "FilterLogicalOperatorOr", FilterMenuAvailableFilters = "FilterMenuAvailableFilters";
        public const string FilterMenuButtonCancel = "FilterMenuButtonCancel", FilterMenuButtonOK = "FilterMenuButtonOK", FilterMenuClearFilters = "FilterMenuClearFilters";
        public const string FilterMenuSearchBoxText = "FilterMenuSearchBoxText", FilterMenuSelectionAll = "FilterMenuSelectionAll", FilterMenuSelectionAllSearched = "FilterMenuSelectionAllSearched";
        public const string FilterMenuSelectionNotNull = "FilterMenuSelectionNotNull", FilterMenuSelectionNull = "FilterMenuSelectionNull", FilterOperatorBetween = "FilterOperatorBetween";
        public const string FilterOperatorContains = "FilterOperatorContains", FilterOperatorCustom = "FilterOperatorCustom", FilterOperatorDoesNotContain = "FilterOperatorDoesNotContain";
        public const string FilterOperatorEndsWith = "FilterOperatorEndsWith", FilterOperatorEqualTo = "FilterOperatorEqualTo", FilterOperatorGreaterThan = "FilterOperatorGreaterThan";
        public const string FilterOperatorGreaterThanOrEqualTo = "FilterOperatorGreaterThanOrEqualTo", FilterOperatorIsContainedIn = "FilterOperatorIsContainedIn", FilterOperatorIsEmpty = "FilterOperatorIsEmpty";
        public const string FilterOperatorIsLike = "FilterOperatorIsLike", FilterOperatorIsNull = "FilterOperatorIsNull", FilterOperatorLessThan = "FilterOperatorLessThan";
        public const string FilterOperatorLessThanOrEqualTo = "FilterOperatorLessThanOrEqualTo", FilterOperatorNoFilter = "FilterOperatorNoFilter", FilterOperatorNotBetween = "FilterOperatorNotBetween";
        public const string FilterOperatorNotEqualTo = "FilterOperatorNotEqualTo", FilterOperatorNotIsContainedIn = "FilterOperatorNotIsContainedIn", FilterOperatorNotIsEmpty = "FilterOperatorNotIsEmpty";
        public const string FilterOperatorNotIsLike = "FilterOperatorNotIsLike", FilterOperatorNotIsNull = "FilterOperatorNotIsNull", FilterOperatorStartsWith = "FilterOperatorStartsWith";
        public const string GroupByThisColumnMenuItem = "GroupByThisColumnMenuItem", GroupingPanelDefaultMessage = "GroupingPanelDefaultMessage", GroupingPanelHeader = "GroupingPanelHeader";
        public const string HideGroupMenuItem = "HideGroupMenuItem", HideMenuItem = "HideMenuItem", NoDataText = "NoDataText";
        public const string PasteMenuItem = "PasteMenuItem", PinAtBottomMenuItem = "PinAtBottomMenuItem", PinAtLeftMenuItem = "PinAtLeftMenuItem";
        public const string PinAtRightMenuItem = "PinAtRightMenuItem", PinAtTopMenuItem = "PinAtTopMenuItem", PinMenuItem = "PinMenuItem";
        public const string SearchRowChooseColumns = "SearchRowChooseColumns", SearchRowMatchCase = "SearchRowMatchCase", SearchRowMenuItemAllColumns = "SearchRowMenuItemAllColumns";
        public const string SearchRowSearchFromCurrentPosition = "SearchRowSearchFromCurrentPosition", SortAscendingMenuItem = "SortAscendingMenuItem", SortDescendingMenuItem = "SortDescendingMenuItem";
        public const string UngroupThisColumn = "UngroupThisColumn", UnpinMenuItem = "UnpinMenuItem", UnpinRowMenuItem = "UnpinRowMenuItem";
    }
    public static class PrintDialogsStringId
    {
        public const string GridSettingsButtonWatermark = "GridSettingsButtonWatermark", GridSettingsFitPageWidth = "GridSettingsFitPageWidth", GridSettingsLabelAlternatingRowColor = "GridSettingsLabelAlternatingRowColor";
        public const string GridSettingsLabelBackground = "GridSettingsLabelBackground", GridSettingsLabelBorderColor = "GridSettingsLabelBorderColor", GridSettingsLabelDateCells = "GridSettingsLabelDateCells";
        public const string GridSettingsLabelFitMode = "GridSettingsLabelFitMode", GridSettingsLabelGroupCells = "GridSettingsLabelGroupCells", GridSettingsLabelHeaderCells = "GridSettingsLabelHeaderCells";
        public const string GridSettingsLabelPadding = "GridSettingsLabelPadding", GridSettingsLabelPreview = "GridSettingsLabelPreview", GridSettingsLabelStyleSettings = "GridSettingsLabelStyleSettings";
        public const string GridSettingsLabelSummaryCells = "GridSettingsLabelSummaryCells", GridSettingsNoFit = "GridSettingsNoFit", GridSettingsNoFitCentered = "GridSettingsNoFitCentered";
        public const string GridSettingsPrintGrouping = "GridSettingsPrintGrouping", GridSettingsPrintHeader = "GridSettingsPrintHeader", GridSettingsPrintHiddenColumns = "GridSettingsPrintHiddenColumns";
        public const string GridSettingsPrintHiddenRows = "GridSettingsPrintHiddenRows", GridSettingsPrintSummaries = "GridSettingsPrintSummaries", SchedulerSettingsButtonWatermark = "SchedulerSettingsButtonWatermark";
        public const string SchedulerSettingsDailyStyle = "SchedulerSettingsDailyStyle", SchedulerSettingsDetailStyle = "SchedulerSettingsDetailStyle", SchedulerSettingsExactlyOneMonth = "SchedulerSettingsExactlyOneMonth";
        public const string SchedulerSettingsGroupByDate = "SchedulerSettingsGroupByDate", SchedulerSettingsGroupByNone = "SchedulerSettingsGroupByNone", SchedulerSettingsGroupByResource = "SchedulerSettingsGroupByResource";
        public const string SchedulerSettingsLabelAppointmentFont = "SchedulerSettingsLabelAppointmentFont", SchedulerSettingsLabelDateFont = "SchedulerSettingsLabelDateFont", SchedulerSettingsLabelEndDate = "SchedulerSettingsLabelEndDate";
        public const string SchedulerSettingsLabelEndTime = "SchedulerSettingsLabelEndTime", SchedulerSettingsLabelGroupBy = "SchedulerSettingsLabelGroupBy", SchedulerSettingsLabelLayout = "SchedulerSettingsLabelLayout";
        public const string SchedulerSettingsLabelPrintRange = "SchedulerSettingsLabelPrintRange", SchedulerSettingsLabelPrintSettings = "SchedulerSettingsLabelPrintSettings", SchedulerSettingsLabelPrintStyle = "SchedulerSettingsLabelPrintStyle";
        public const string SchedulerSettingsLabelStartDate = "SchedulerSettingsLabelStartDate", SchedulerSettingsLabelStartTime = "SchedulerSettingsLabelStartTime", SchedulerSettingsLabelStyleSettings = "SchedulerSettingsLabelStyleSettings";
        public const string SchedulerSettingsLabelWeeksPerPage = "SchedulerSettingsLabelWeeksPerPage", SchedulerSettingsMonthlyStyle = "SchedulerSettingsMonthlyStyle", SchedulerSettingsNewPageEach = "SchedulerSettingsNewPageEach";
        public const string SchedulerSettingsNonworkingDays = "SchedulerSettingsNonworkingDays", SchedulerSettingsPrintCalendar = "SchedulerSettingsPrintCalendar", SchedulerSettingsPrintNotesBlank = "SchedulerSettingsPrintNotesBlank";
        public const string SchedulerSettingsPrintNotesLined = "SchedulerSettingsPrintNotesLined", SchedulerSettingsPrintPageTitle = "SchedulerSettingsPrintPageTitle", SchedulerSettingsPrintTimezone = "SchedulerSettingsPrintTimezone";
        public const string SchedulerSettingsStringDay = "SchedulerSettingsStringDay", SchedulerSettingsStringMonth = "SchedulerSettingsStringMonth", SchedulerSettingsStringPage = "SchedulerSettingsStringPage";
        public const string SchedulerSettingsStringPages = "SchedulerSettingsStringPages", SchedulerSettingsStringWeek = "SchedulerSettingsStringWeek", SchedulerSettingsWeeklyStyle = "SchedulerSettingsWeeklyStyle";
    }
    public static class ColorDialogLocalizationStrings
    {
        public const string ColorDialogAddCustomColorButton = "ColorDialogAddCustomColorButton", ColorDialogBasicTab = "ColorDialogBasicTab", ColorDialogCancelButton = "ColorDialogCancelButton";
        public const string ColorDialogCaption = "ColorDialogCaption", ColorDialogCurrentColorLabel = "ColorDialogCurrentColorLabel", ColorDialogNewColorLabel = "ColorDialogNewColorLabel";
        public const string ColorDialogOKButton = "ColorDialogOKButton", ColorDialogProfessionalTab = "ColorDialogProfessionalTab", ColorDialogSystemTab = "ColorDialogSystemTab";
        public const string ColorDialogWebTab = "ColorDialogWebTab";
    }
    public static class RadTimeSpanPickerLocalizationStrings
    {
        public const string CloseButtonText = "CloseButtonText", DaysText = "DaysText", HoursText = "HoursText";
        public const string MillisecondsText = "MillisecondsText", MinutesText = "MinutesText", NullText = "NullText";
        public const string SecondsText = "SecondsText";
    }
    public static class TimePickerStringId
    {
        public const string CloseButtonText = "CloseButtonText", HourHeaderText = "HourHeaderText", MinutesHeaderText = "MinutesHeaderText";
    }
    public static class CalendarStringId
    {
        public const string CalendarClearButton = "CalendarClearButton", CalendarTodayButton = "CalendarTodayButton";
    }
}
