/*
 * Translates the pivot grid's captions, aggregate and date-group names, context menus, filter and
 * sort dialogs, field chooser and print settings into Polish through one switch on literal English
 * ids. Many ids are mapped back to their own English text, and four drag hints are mapped to an
 * empty string. These still match a case, so the base PivotGridLocalizationProvider never supplies
 * their text. Only ids absent from the switch, null among them, reach the base provider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.WinControls.UI;

namespace TelerikWrapper
{
    /// <summary>
    /// Holds no fields; each call depends only on the id passed in, so one instance can serve every
    /// lookup.
    /// </summary>
    public class MyPolishPivotGridLocalizationProvider : PivotGridLocalizationProvider
    {
        /// <summary>
        /// The comparison is exact and case-sensitive, including spaces, ampersands and ellipses,
        /// so an id must equal a key character for character. For example, "sort" would not match
        /// "Sort" and would fall through to the base provider.
        /// </summary>
        public override string GetLocalizedString(string id)
        {
            switch (id)
            {
                // Captions for the grand total and the values header.
                case "GrandTotal":
                    return "Razem";
                case "Values":
                    return "Wartości";
                // Placeholders stay where they are: with {0} = "Q1", "Total {0}" gives "razem Q1",
                // while the "{0} Total" key further down gives "Q1 razem".
                case "Total {0}":
                    return "razem {0}";
                case "Product":
                    return "Produkt";
                // Aggregate function names. StdDevP and StdDev both return "Odch.std.", and VarP
                // is returned unchanged.
                case "StdDevP":
                    return "Odch.std.";
                case "Min":
                    return "Min.";
                case "Count":
                    return "Ilość";
                case "StdDev":
                    return "Odch.std.";
                case "Sum":
                    return "Suma";
                case "Average":
                    return "Średnia";
                case "Var":
                    return "Odch.";
                case "VarP":
                    return "VarP";
                // The two-slot pattern is returned as received; matching it here still keeps this
                // lookup from reaching the base provider.
                case "{0} {1}":
                    return "{0} {1}";
                // Date grouping units, from year down to second.
                case "Year":
                    return "Rok";
                case "Month":
                    return "Miesiąc";
                case "Quarter":
                    return "Kwartał";
                case "Week":
                    return "Tydzień";
                case "Day":
                    return "Dzień";
                case "Hour":
                    return "Godzina";
                case "Minute":
                    return "Minuta";
                case "Second":
                    return "Sekunda";

                case "{0} Total":
                    return "{0} razem";
                // Both slots survive translation: with {0} = "Sum" and {1} = "Amount", the text
                // reads "Sum z Amount".
                case "Pivot_AggregateP0ofP1":
                    return "{0} z {1}";
                // Context-menu commands for expanding, copying, hiding, sorting, sizing, reloading
                // and showing the field list.
                case "Expand":
                    return "Rozwiń";
                case "Collapse All":
                    return "Zwiń wszystkie";
                case "Expand All":
                    return "Rozwiń wszystkie";
                case "Copy":
                    return "Kopiuj";
                case "Hide":
                    return "Ukryj";
                case "Sort":
                    return "Sortuj";
                case "Best Fit":
                    return "Autodopasowanie";
                case "Reload Data":
                    return "Odśwież";
                case "Show Field List":
                    return "Pokaż listę pól";
                case "Sort A-Z":
                    return "Sortuj A-Z";
                case "Sort Z-A":
                    return "Sortuj Z-A";
                case "More Sort Options ...":
                    return "Więcej opcji sortowania ...";
                // Filter menu and condition dialog entries. Several keys contain ampersand
                // markers, which must also be in the id for a match, while none of the returned
                // Polish texts contains an ampersand.
                case "Clear Filter":
                    return "Wyczyść filtr";
                case "Label Filter":
                    return "Filtr etykiet";
                case "Value Filter":
                    return "Filtr wartości";
                // The select-all entry of the filter list becomes "(Wszystkie)", and its
                // search-result variant further down gets a longer Polish text.
                case "(Select All)":
                    return "(Wszystkie)";
                case "Equals...":
                    return "Równa się...";
                case "Does Not Equal...":
                    return "Nie równa się";
                case "BeginsWith":
                    return "Zaczyna się od...";
                case "Does Not Begin With...":
                    return "Nie zaczyna się od...";
                case "Ends Wi&th...":
                    return "Kończy się na...";
                case "Does Not End Wit&h...":
                    return "Nie kończy się na...";
                case "Cont&ains...":
                    return "Zawiera...";
                case "&Does Not Contain...":
                    return "Nie zawiera...";
                case "&Greater Than...":
                    return "Większe niż...";
                case "Greater Than &Or Equal To...":
                    return "Większe niż lub równe...";
                case "&Less Than...":
                    return "Mniejsze niż...";
                case "Less Than Or E&qual To...":
                    return "Mniejsze niż lub równe...";
                case "Bet&ween...":
                    return "Pomiędzy...";
                case "Not &Between...":
                    return "Nie pomiędzy...";
                case "&Top 10...":
                    return "Pierwsze 10...";
                case "(Select All Search Result)":
                    return "(Pokaż wszystkie wyniki wyszukiwania)";
                case "&Available Filters":
                    return "Dostępne filtry";
                case "Select Multiple Items":
                    return "Wybierz wiele pozycji";
                // Show-values-as calculation names. The grand, column and row total percentages
                // all return the same text, "% z sumy".
                case "No Calculation":
                    return "Bez obliczeń";
                case "(previous)":
                    return "(poprzedni)";
                case "(next)":
                    return "(następny)";
                case "% of Grand Total":
                    return "% z sumy";
                case "% of Column Total":
                    return "% z sumy";
                case "% of Row Total":
                    return "% z sumy";
                case "% Of":
                    return "% z";
                case "Difference From":
                    return "Różnica od";
                case "% Difference From":
                    return "% różnicy od";
                // The running-total keys are answered with their English text, which also keeps
                // the base provider from supplying its own.
                case "Running Total In":
                    return "Running Total In";
                case "% Running Total In":
                    return "% Running Total In";
                case "Rank Smallest to Largest":
                    return "Od najmniejszego do największego";
                case "Rank Largest to Smallest":
                    return "Od największego do najmniejszego";
                case "Index":
                    return "Indeks";
                case "Show value as ({0})":
                    return "Pokaż wartość jako ({0})";
                // Lower-case condition phrases, each with its own case separate from the
                // capitalised menu entries above.
                case "equals":
                    return "równe";
                case "does not equal":
                    return "nie jest równe";
                case "is greater than":
                    return "jest większe niż";
                case "is greater than or equal to":
                    return "jest większe niż lub równe";
                case "is less than":
                    return "mniejsze niż";
                case "is less than or equal to":
                    return "mniejsze niż lub równe";
                case "begins with":
                    return "zaczyna się od";
                case "does not begin with":
                    return "nie zaczyna się od";
                case "ends with":
                    return "kończy się na";
                case "does not end with":
                    return "nie kończy się na";
                case "contains":
                    return "zawiera";
                case "does not contain":
                    return "nie zawiera";
                case "is between":
                    return "jest pomiędzy";
                case "is not between":
                    return "nie jest pomiędzy";
                // From here down to ValueFilterOptionsDialog, every key is returned as its own
                // English text, so translating one of them only means replacing its return value.
                case "Label Filter ({0})":
                    return "Label Filter ({0})";
                case "Custom format":
                    return "Custom format";
                case "Fixed-point with 2 decimal digits":
                    return "Fixed-point with 2 decimal digits";
                case "$ prefixed currency with 2 decimal digits":
                    return "$ prefixed currency with 2 decimal digits";
                case "€ postfixed currency with 2 decimal digits":
                    return "€ postfixed currency with 2 decimal digits";
                case "°C postfixed temperature with 2 decimal digits":
                    return "°C postfixed temperature with 2 decimal digits";
                case "°F postfixed temperature with 2 decimal digits":
                    return "°F postfixed temperature with 2 decimal digits";
                case "Exponential (scientific)":
                    return "Exponential (scientific)";
                case "Format Options":
                    return "Format Options";
                case "Format Options ({0})":
                    return "Format Options ({0})";
                case "Sort Options ({0})":
                    return "Sort Options ({0})";
                // Top and Bottom, and Items and Percent, are also left in English.
                case "Top":
                    return "Top";
                case "Bottom":
                    return "Bottom";
                case "Items":
                    return "Items";
                case "Percent":
                    return "Percent";
                case "Top10 Filter ({0})":
                    return "Top10 Filter ({0})";
                case "Value Filter ({0})":
                    return "Value Filter ({0})";
                case "Summarize Values By":
                    return "Summarize Values By";
                case "Custom Name:":
                    return "Custom Name:";
                // A whole sentence serves as the id; any difference in punctuation or spacing in
                // the caller's id makes the lookup fall through to the base provider.
                case "Choose the type of calculation that you want to use to summarize data from the selected field.":
                    return "Choose the type of calculation that you want to use to summarize data from the selected field.";
                case "FieLabelld Name":
                    return "FieLabelld Name";
                case "Source Name:":
                    return "Source Name:";
                case "AggregateOptionsDialog":
                    return "AggregateOptionsDialog";
                case "Aggregate Options":
                    return "Aggregate Options";
                case "Cancel":
                    return "Cancel";
                case "OK":
                    return "OK";
                case "CalculationOptionsDialog":
                    return "CalculationOptionsDialog";
                case "Base Item:":
                    return "Base Item:";
                case "Base Field:":
                    return "Base Field:";
                case "Show Value As":
                    return "Show Value As";
                case "Show items for which the label":
                    return "Show items for which the label";
                case "LabelFilterOptionsDialog":
                    return "LabelFilterOptionsDialog";
                case "and":
                    return "and";
                case "Format":
                    return "Format";
                case "NumberFormatOptionsDialog":
                    return "NumberFormatOptionsDialog";
                case "General Format":
                    return "General Format";
                case "Sort Ascending (A-Z) by:":
                    return "Sort Ascending (A-Z) by:";
                case "Sort Descending (Z-A) by:":
                    return "Sort Descending (Z-A) by:";
                case "Sort options":
                    return "Sort options";
                case "SortOptionsDialog":
                    return "SortOptionsDialog";
                case "Show":
                    return "Show";
                case "by":
                    return "by";
                case "Top10FilterOptionsDialog":
                    return "Top10FilterOptionsDialog";
                case "Show items for which":
                    return "Show items for which";
                case "ValueFilterOptionsDialog":
                    return "ValueFilterOptionsDialog";


                // Four drag-area hints return an empty string instead of falling back, so the base
                // text for them is never used; the generic "Drag items here" keeps its English
                // text.
                case "Drag data items here":
                    return "";
                case "Drag column items here":
                    return "";
                case "Drag items here":
                    return "Drag items here";
                case "Drag filter items here":
                    return "";
                case "Drag row items here":
                    return "";

                // Message and key/value texts keep their English wording and their placeholders.
                case "Key: {0}; Aggregates: {1}":
                    return "Key: {0}; Aggregates: {1}";
                case "Error":
                    return "Error";
                case "Should have at least one KPI member defined (Goal, Status, Trend, Value)":
                    return "Should have at least one KPI member defined (Goal, Status, Trend, Value)";
                case "Required property is missing: {0}":
                    return "Required property is missing: {0}";
                case "Ordinal: {0} | Value: {1}":
                    return "Ordinal: {0} | Value: {1}";
                case "Aggregates":
                    return "Aggregates";
                case "Search...":
                    return "Search...";
                // Field chooser texts, given in Polish.
                case "Add to":
                    return "Dodaj do";
                case "Fields:":
                    return "Dostępne pola:";
                case "Field Chooser":
                    return "Wybór wyświetlanych pól";
                case "Column Area":
                    return "Kolumny";
                case "Data Area":
                    return "Dane";
                case "Filter Area":
                    return "Filtr";
                case "Row Area":
                    return "Wiersze";
               
                // Remaining field-list texts: a heading, the update button, the deferred-update
                // option and the instruction about moving fields between areas.
                case "Choose fields:":
                    return "Wybierz wyświetlane pola:";
                case "Update":
                    return "Zaktualizuj";
                case "Defer Layout Update":
                    return "Opóźnij aktualizację widoku";
                case "Drag fields between areas below:":
                    return "Przenoś pola pomiędzy sekcjami:";

                // Row Labels and Column Labels return the same texts as Row Area and Column Area
                // above.
                case "Row Labels":
                    return "Wiersze";
                case "Column Labels":
                    return "Kolumny";
                case "Report Filter":
                    return "Filtr analizy";

                // Print settings keys, left in English.
                case "None":
                    return "None";
                case "Fit width":
                    return "Fit width";
                case "Fit height":
                    return "Fit height";
                case "Compact":
                    return "Compact";
                case "Tabular":
                    return "Tabular";
                case "Fit all":
                    return "Fit all";
                case "Print order":
                    return "Print order";
                case "Down, then over":
                    return "Down, then over";
                case "Over, then down":
                    return "Over, then down";
                case "Fonts and colors":
                    return "Fonts and colors";
                case "Background":
                    return "Background";
                case "(none)":
                    return "(none)";
                case "Font":
                    return "Font";
                case "GrandTotal cells:":
                    return "GrandTotal cells:";
                // These keys end in "font:", but the returned texts leave out that word, e.g.
                // "Data cells font:" gives "Data cells:".
                case "Aggregate/group descriptors font:":
                    return "Aggregate/group descriptors:";
                case "SubTotal cells:":
                    return "SubTotal cells:";
                case "Column/row header cells font:":
                    return "Column/row header cells:";
                case "Data cells font:":
                    return "Data cells:";
                case "Grid lines color:":
                    return "Grid lines color:";
                case "Settings":
                    return "Settings";
                case "Layout Type:":
                    return "Layout Type:";
                case "Scale mode:":
                    return "Scale mode:";
                case "Print selection only":
                    return "Print selection only";
                case "Show grid lines":
                    return "Show grid lines";
                case "Collapse":
                    return "Collapse";
                case "Calculated Fields":
                    return "Calculated Fields";
                case "Max":
                    return "Max";
                // NullValue is the only key between None and Date that gets a Polish text.
                case "NullValue":
                    return "(brak)";
                // Pivot_MoreFields is an identifier-style key, like Pivot_AggregateP0ofP1, rather
                // than display text; it returns "More fields".
                case "Pivot_MoreFields":
                    return "More fields";
                case "Value":
                    return "Value";
                case "Row":
                    return "Row";
                case "Column":
                    return "Column";
                case "Sort from A to Z":
                    return "Sort from A to Z";
                case "Sort from Z to A":
                    return "Sort from Z to A";
                case "More Sorting Options ...":
                    return "More Sorting Options ...";
                case "Top10 Filter":
                    return "Top10 Filter";
                case "Number Format...":
                    return "Number Format...";
                case "Clear Calculations":
                    return "Clear Calculations";
                case "More Calculation Options...":
                    return "More Calculation Options...";
                case "% of GrandTotal":
                    return "% of GrandTotal";
                case "More Aggregate Options...":
                    return "More Aggregate Options...";
                // Date grouping menu items; each key is matched exactly as it is spelled here.
                case "Group by Year":
                    return "Group by Year";
                case "Group by Quater":
                    return "Group by Quater";
                case "Group by Month":
                    return "Group by Month";
                case "Group by Day":
                    return "Group by Day";
                case "Step":
                    return "Step";
                case "Date":
                    return "Date";

            }
            // Ids not listed above, null included, get the base provider's text.
            return base.GetLocalizedString(id);
        }
    }
}
