/*
 * Supplies Polish texts for RadGridView by overriding
 * RadGridLocalizationProvider.GetLocalizedString with one switch over string ids. Ids are either
 * GridStringId constants or literal texts such as "Condition" or "is greater than [Value1]", and
 * the switch compares both exactly and case-sensitively. The cases run through filter functions,
 * filter operators, the filter dialog and menu, context-menu items, conditional formatting, the
 * column chooser and grouping panel, the expression editor and the search row. Every unmatched id,
 * null included, reaches the default branch and the base provider. Three ids return an empty
 * string, which replaces the base text rather than falling back to it.
 */
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Localization;

namespace TelerikWrapper.Translations
{
    /// <summary>
    /// Provides a localized strings for the RadGridView.   
    /// </summary>
    internal class MyPolishRadGridLocalizationProvider : RadGridLocalizationProvider
    {
        /// <summary>
        /// This method returns the localized string for the specified string id.
        /// </summary>
        /// <param name="id">Specifies the localized string to be returned.</param>
        public override string GetLocalizedString(string id)
        {
            // Each case returns, so there is no fall-through to manage; null matches no label and
            // lands in default. A label whose value already appears, even under another name, is a
            // compile error.
            switch (id)
            {
                // Filter functions and the filter operators further down share most of their
                // wording, but they are separate ids, so a wording change has to be made in both
                // places to keep them consistent.
                case GridStringId.FilterFunctionsBetween:
                    return "Pomiędzy";
                case GridStringId.FilterFunctionContains:
                    return "Zawiera";
                case GridStringId.FilterFunctionDoesNotContain:
                    return "Nie zawiera";
                case GridStringId.FilterFunctionEndsWith:
                    return "Zakończone na";
                case GridStringId.FilterFunctionEqualTo:
                    return "Równa się";
                case GridStringId.FilterFunctionGreaterThan:
                    return "Większe niż";
                case GridStringId.FilterFunctionGreaterThanOrEqualTo:
                    return "Większe niż lub równe";
                // IsEmpty and IsNull are separate ids with separate texts, and so are their
                // negations below; keep the pairs apart when editing.
                case GridStringId.FilterFunctionIsEmpty:
                    return "Jest puste";
                case GridStringId.FilterFunctionIsNull:
                    return "Jest Null";
                case GridStringId.FilterFunctionLessThan:
                    return "Mniejsze niż";
                case GridStringId.FilterFunctionLessThanOrEqualTo:
                    return "Mniejsze niż lub równe";
                case GridStringId.FilterFunctionNoFilter:
                    return "Brak filtra";
                case GridStringId.FilterFunctionNotBetween:
                    return "Nie pomiędzy";
                case GridStringId.FilterFunctionNotEqualTo:
                    return "Nie równa się";
                case GridStringId.FilterFunctionNotIsEmpty:
                    return "Nie jest puste";
                case GridStringId.FilterFunctionNotIsNull:
                    return "Nie jest NULL";
                case GridStringId.FilterFunctionStartsWith:
                    return "Zaczyna się od";

                case GridStringId.FilterFunctionsCustom:
                    return "Niestandardowy";

                // Operator ids start here; besides the counterparts of the function set they
                // include IsLike, NotIsLike, IsContainedIn and NotIsContainedIn, which have no
                // function case in this switch.
                case GridStringId.FilterOperatorBetween:
                    return "Pomiędzy";
                case GridStringId.FilterOperatorContains:
                    return "Zawiera";
                case GridStringId.FilterOperatorDoesNotContain:
                    return "Nie zawiera";
                case GridStringId.FilterOperatorEndsWith:
                    return "Zakończone na";
                case GridStringId.FilterOperatorEqualTo:
                    return "Równa się";
                case GridStringId.FilterOperatorGreaterThan:
                    return "Większe niż";
                case GridStringId.FilterOperatorGreaterThanOrEqualTo:
                    return "Większe niż lub równe";
                case GridStringId.FilterOperatorIsEmpty:
                    return "Jest puste";
                case GridStringId.FilterOperatorIsNull:
                    return "Jest NULL";
                case GridStringId.FilterOperatorLessThan:
                    return "Mniejsze niż";
                case GridStringId.FilterOperatorLessThanOrEqualTo:
                    return "Mniejsze niż lub równe";
                case GridStringId.FilterOperatorNoFilter:
                    return "Brak filtra";
                case GridStringId.FilterOperatorNotBetween:
                    return "Nie pomiędzy";
                case GridStringId.FilterOperatorNotEqualTo:
                    return "Nie równ się";
                case GridStringId.FilterOperatorNotIsEmpty:
                    return "Nie puste";
                case GridStringId.FilterOperatorNotIsNull:
                    return "Nie Null";
                case GridStringId.FilterOperatorStartsWith:
                    return "Zaczyna się od";
                case GridStringId.FilterOperatorIsLike:
                    return "Podobne";
                case GridStringId.FilterOperatorNotIsLike:
                    return "Nie podobne";
                case GridStringId.FilterOperatorIsContainedIn:
                    return "Zawarte";
                case GridStringId.FilterOperatorNotIsContainedIn:
                    return "Nie zawarte";
                case GridStringId.FilterOperatorCustom:
                    return "Niestandardowe";

                // Shares its text with FilterOperatorCustom just above; the menu item and the
                // operator are still looked up separately.
                case GridStringId.CustomFilterMenuItem:
                    return "Niestandardowe";
                case GridStringId.CustomFilterDialogCaption:
                    // The caption keeps the {0} composite-format placeholder; if this text is
                    // passed to string.Format, a replacement must keep {0} and any literal braces
                    // doubled, or formatting throws FormatException.
                    return "RadGridView Filter Dialog [{0}]";
                case GridStringId.CustomFilterDialogLabel:
                    return "Pokaż rzędy:";
                case GridStringId.CustomFilterDialogRbAnd:
                    // Returns the same AND/OR text as FilterLogicalOperatorAnd and
                    // FilterLogicalOperatorOr further down; each id needs its own case to keep it
                    // from the base text.
                    return "AND";
                case GridStringId.CustomFilterDialogRbOr:
                    return "OR";
                // OK is returned as written here and for the filter menu, conditional formatting
                // and expression form buttons; each of those ids is matched on its own.
                case GridStringId.CustomFilterDialogBtnOk:
                    return "OK";
                case GridStringId.CustomFilterDialogBtnCancel:
                    return "Anuluj";
                case GridStringId.CustomFilterDialogCheckBoxNot:
                    return "Nie";
                case GridStringId.CustomFilterDialogTrue:
                    return "Prawda";
                case GridStringId.CustomFilterDialogFalse:
                    return "Fałsz";
                // Filter menu texts follow; they sit beside the dialog texts in the switch but use
                // their own FilterMenu ids.
                case GridStringId.FilterMenuAvailableFilters:
                    return "Dostępne Filtry";
                case GridStringId.FilterMenuSearchBoxText:
                    return "Szukaj...";
                case GridStringId.FilterMenuClearFilters:
                    return "Wyczyść filtr";
                case GridStringId.FilterMenuButtonOK:
                    return "OK";
                case GridStringId.FilterMenuButtonCancel:
                    return "Anuluj";
                case GridStringId.FilterMenuSelectionAll:
                    return "Wszystkie";
                case GridStringId.FilterMenuSelectionAllSearched:
                    return "Wyniki wyszukiwania";
                case GridStringId.FilterMenuSelectionNull:
                    // Null and Nie Null are ordinary strings returned for selection entries; no
                    // case in this switch returns a null reference.
                    return "Null";
                case GridStringId.FilterMenuSelectionNotNull:
                    return "Nie Null";
                // This id is the literal English label itself, colon included; it matches only if
                // the requested id is exactly this text, so any change of punctuation or case on
                // either side loses the match and the base text appears.
                case "Filter by specific dates:":
                    return "Filtruj wg dat:";
                case GridStringId.FilterFunctionToday:
                    return "Dzisiaj";
                case GridStringId.FilterFunctionYesterday:
                    return "Wczoraj";
                // Literal id with a lowercase d in days; because the comparison is ordinal, a
                // request spelled with a capital D would not reach this case.
                case "FilterFunctionDuringLast7days":
                    return "W ciągu ostatnich 7 dni";
                case GridStringId.FilterLogicalOperatorAnd:
                    return "AND";
                case GridStringId.FilterLogicalOperatorOr:
                    return "OR";
                case GridStringId.FilterCompositeNotOperator:
                    return "NOT";
                // Context-menu texts begin here; each id maps to one fixed string with no
                // placeholders.
                case GridStringId.DeleteRowMenuItem:
                    return "Usuń rząd";
                // Sorting, grouping, column, pinning and clipboard menu items follow, each a fixed
                // label.
                case GridStringId.SortAscendingMenuItem:
                    return "Sortuj rosnąco";
                case GridStringId.SortDescendingMenuItem:
                    return "Sortuj malejąco";
                case GridStringId.ClearSortingMenuItem:
                    return "Wyczyść sortowanie";
                case GridStringId.ConditionalFormattingMenuItem:
                    return "Formatowanie warunkowe";
                case GridStringId.GroupByThisColumnMenuItem:
                    return "Grupuj wg. tej kolumny";
                case GridStringId.UngroupThisColumn:
                    return "Wyłącz z grupowania";
                case GridStringId.ColumnChooserMenuItem:
                    return "Wybór kolumny";
                case GridStringId.HideMenuItem:
                    return "Ukryj kolumnę";
                case GridStringId.HideGroupMenuItem:
                    return "Ukryj grupę";
                case GridStringId.UnpinMenuItem:
                    return "Odepnij kolumnę";
                case GridStringId.UnpinRowMenuItem:
                    return "Odepnij rząd";
                case GridStringId.PinMenuItem:
                    return "Zamrażanie kolumn";
                // The four pin directions, left, right, bottom and top, each have their own id and
                // text; PinMenuItem above is a separate entry.
                case GridStringId.PinAtLeftMenuItem:
                    return "Przypnij z lewej";
                case GridStringId.PinAtRightMenuItem:
                    return "Przypnij z prawej";
                case GridStringId.PinAtBottomMenuItem:
                    return "Przypnij na dole";
                case GridStringId.PinAtTopMenuItem:
                    return "Przypnij u góry";
                case GridStringId.BestFitMenuItem:
                    return "Autodopasowanie";
                case GridStringId.PasteMenuItem:
                    return "Wklej";
                case GridStringId.EditMenuItem:
                    return "Edytuj";
                case GridStringId.ClearValueMenuItem:
                    return "Wyczyść wartość";
                case GridStringId.CopyMenuItem:
                    return "Kopiuj";
                case GridStringId.CutMenuItem:
                    return "Wytnij";
                case GridStringId.AddNewRowString:
                    return "Kliknij tutaj aby dodać nowy wiersz";
                case GridStringId.ConditionalFormattingSortAlphabetically:
                    return "Sortuj kolumny alfabetycznie";
                case GridStringId.ConditionalFormattingCaption:
                    return "Manager reguł formatowania warunkowego";
                case GridStringId.ConditionalFormattingLblColumn:
                    return "Formatuj tylko komórki zawierające";
                case GridStringId.ConditionalFormattingLblName:
                    return "Nazwa reguły";
                case GridStringId.ConditionalFormattingLblType:
                    return "Wartość komórki";
                case GridStringId.ConditionalFormattingLblValue1:
                    return "Wartość 1";
                case GridStringId.ConditionalFormattingLblValue2:
                    return "Wartość 2";
                case GridStringId.ConditionalFormattingGrpConditions:
                    return "Reguły";
                case GridStringId.ConditionalFormattingGrpProperties:
                    return "Właściwości reguł";
                case GridStringId.ConditionalFormattingChkApplyToRow:
                    return "Zastosuj formatowanie do całego rzędu";
                case GridStringId.ConditionalFormattingChkApplyOnSelectedRows:
                    return "Zastosuj formatowanie, jeśli rząd jest zaznaczony";
                case GridStringId.ConditionalFormattingBtnAdd:
                    return "Dodaj regułę";
                case GridStringId.ConditionalFormattingBtnRemove:
                    return "Usuń";
                case GridStringId.ConditionalFormattingBtnOK:
                    return "OK";
                case GridStringId.ConditionalFormattingBtnCancel:
                    return "Anuluj";
                case GridStringId.ConditionalFormattingBtnApply:
                    return "Zastosuj";
                // From here to the is-not-between case the ids are literal English phrases; each
                // must equal the requested id exactly, including the colon after on and the
                // bracketed [Value1] and [Value2] tokens.
                case "Rule applies on:":
                    return "Reguła dotyczy";
                case "Condition":
                    return "Warunek";
                case "Expression":
                    return "Wyrażenie";
                case "[Choose one]":
                    return "[Wybierz]";
                // The switch does no substitution: it returns the text with [Wartość 1] exactly as
                // written, like any other fixed string.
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
                case "is between [Value1] and [Value2]":
                    return "jest pomiędzy [Wartość 1] i [Wartość 2]";
                case "is not between [Value1] and [Value1]":
                    return "nie jest pomiędzy [Wartość 1] i [Wartość 1]";
                // Back to GridStringId constants for the rest of the conditional formatting texts.
                case GridStringId.ConditionalFormattingLblFormat:
                    return "Format";
                case GridStringId.ConditionalFormattingBtnExpression:
                    return "Edytor wyrażeń";
                // Wyrażenie is also returned for ExpressionMenuItem and the literal Expression id,
                // so three cases share one text.
                case GridStringId.ConditionalFormattingTextBoxExpression:
                    return "Wyrażenie";
                case GridStringId.ConditionalFormattingPropertyGridCaseSensitive:
                    return "Wielkość znaków";
                case GridStringId.ConditionalFormattingPropertyGridCellBackColor:
                    return "Kolor tła komórki";
                case GridStringId.ConditionalFormattingPropertyGridCellForeColor:
                    return "Kolor czcionki komórki";
                case GridStringId.ConditionalFormattingPropertyGridEnabled:
                    return "Włączony";
                case GridStringId.ConditionalFormattingPropertyGridRowBackColor:
                    return "Kolor tła rzędu";
                case GridStringId.ConditionalFormattingPropertyGridRowForeColor:
                    return "Kolor czcionki rzędu";
                case GridStringId.ConditionalFormattingPropertyGridRowTextAlignment:
                    return "Układ tekstu w rzędzie";
                case GridStringId.ConditionalFormattingPropertyGridTextAlignment:
                    return "Układ tekstu";
                // Shares its text with ColumnChooserMenuItem above; the form caption and the menu
                // item are separate ids.
                case GridStringId.ColumnChooserFormCaption:
                    return "Wybór kolumny";
                case GridStringId.ColumnChooserFormMessage:
                    return "Przeciągnij nagłówek kolumny z siatki tutaj aby usunąć go z widoku.";
                case GridStringId.GroupingPanelDefaultMessage:
                    return "Przeciągnij kolumnę tutaj aby grupować wg niej.";
                case GridStringId.GroupingPanelHeader:
                    return "Grupuj według:";
                case GridStringId.NoDataText:
                    return "Brak danych do wyświetlenia";
                case GridStringId.CompositeFilterFormErrorCaption:
                    return "Błąd filtra";
                case GridStringId.CompositeFilterFormInvalidFilter:
                    return "The composite filter descriptor is not valid.";
                case GridStringId.ExpressionMenuItem:
                    return "Wyrażenie";
                // Expression editor texts follow in this order: title, function categories,
                // sections, operator tooltips, then buttons.
                case GridStringId.ExpressionFormTitle:
                    return "Kreator wyrażeń";
                case GridStringId.ExpressionFormFunctions:
                    return "Funkcje";
                // Each function category id is looked up on its own, so removing one sends it to
                // the base text rather than to a neighbour's.
                case GridStringId.ExpressionFormFunctionsText:
                    return "Tekst";
                case GridStringId.ExpressionFormFunctionsAggregate:
                    return "Sumuj";
                case GridStringId.ExpressionFormFunctionsDateTime:
                    return "Data-Czas";
                case GridStringId.ExpressionFormFunctionsLogical:
                    return "Bramka logiczna";
                case GridStringId.ExpressionFormFunctionsMath:
                    return "Matematyka";
                case GridStringId.ExpressionFormFunctionsOther:
                    return "Inne";
                case GridStringId.ExpressionFormOperators:
                    return "Operatory";
                case GridStringId.ExpressionFormConstants:
                    return "Stałe";
                case GridStringId.ExpressionFormFields:
                    return "Pola";
                case GridStringId.ExpressionFormDescription:
                    return "Opis";
                case GridStringId.ExpressionFormResultPreview:
                    return "Podgląd wyniku";
                // Operator tooltips; Równa się and Nie równa się are reused here from the EqualTo
                // and NotEqualTo filter ids.
                case GridStringId.ExpressionFormTooltipPlus:
                    return "Plus";
                case GridStringId.ExpressionFormTooltipMinus:
                    return "Minus";
                case GridStringId.ExpressionFormTooltipMultiply:
                    return "Pomnóż";
                case GridStringId.ExpressionFormTooltipDivide:
                    return "Podziel";
                case GridStringId.ExpressionFormTooltipModulo:
                    return "Modulo";
                case GridStringId.ExpressionFormTooltipEqual:
                    return "Równa się";
                case GridStringId.ExpressionFormTooltipNotEqual:
                    return "Nie równa się";
                case GridStringId.ExpressionFormTooltipLess:
                    return "Mniejsze";
                case GridStringId.ExpressionFormTooltipLessOrEqual:
                    return "Mniejsze niż lub równe";
                case GridStringId.ExpressionFormTooltipGreaterOrEqual:
                    return "Większe niż lub równe";
                case GridStringId.ExpressionFormTooltipGreater:
                    return "Większe";
                case GridStringId.ExpressionFormTooltipAnd:
                    // The escaped quotes put literal double-quote characters around AND, OR and
                    // NOT in the returned text.
                    return "Logical \"AND\"";
                case GridStringId.ExpressionFormTooltipOr:
                    return "Logical \"OR\"";
                case GridStringId.ExpressionFormTooltipNot:
                    return "Logical \"NOT\"";
                case GridStringId.ExpressionFormAndButton:
                    // These three button ids return string.Empty rather than reaching default, so
                    // the base provider's text for them is never used.
                    return string.Empty;
                case GridStringId.ExpressionFormOrButton:
                    return string.Empty;
                case GridStringId.ExpressionFormNotButton:
                    return string.Empty;
                case GridStringId.ExpressionFormOKButton:
                    return "OK";
                case GridStringId.ExpressionFormCancelButton:
                    return "Anuluj";
                // Search row options are the last explicit cases before the fallback.
                case GridStringId.SearchRowMenuItemAllColumns:
                    return "Wszystkie kolumny";
                case GridStringId.SearchRowMatchCase:
                    return "Sprawdzaj wielkość liter";
                case GridStringId.SearchRowSearchFromCurrentPosition:
                    return "Szukaj od zaznaczonego wiersza";
                case GridStringId.SearchRowChooseColumns:
                    return "Wyszukaj w kolumnach";
                // Handles every id not listed above, null included, by returning whatever the base
                // provider gives.
                default:
                    return base.GetLocalizedString(id);
            }
        }
    }
}
