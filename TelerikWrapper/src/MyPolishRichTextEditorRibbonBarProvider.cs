/*
 * Supplies Polish labels for the rich text editor's ribbon, backstage menu, context menu and some
 * dialogs by overriding GetLocalizedString of RichTextBoxLocalizationProvider. Each recognised id
 * returns a fixed string at once. Several different ids share one text, such as the clipboard
 * context-menu items and the matching ribbon buttons. Ids without a case, null included, are
 * handed to the base provider, so the editor shows these Polish strings alongside the base texts.
 */
using Telerik.WinForms.RichTextEditor;


namespace TelerikWrapper
{
    public class MyPolishRichTextEditorRibbonBarProvider:RichTextBoxLocalizationProvider
    {
        /// <summary>
        /// Compares id against LocalizationStrings constants by exact string equality. Because C#
        /// rejects duplicate case labels, each id value appears at most once in this switch.
        /// </summary>
        public override string GetLocalizedString(string id)
        {
            switch (id)
            {
                // Context-menu clipboard commands; the ribbon buttons further down return the same
                // three words, so both places read alike.
                case LocalizationStrings.Documents_ContextMenu_Clipboard_Copy:
                    return "Kopiuj";
                case LocalizationStrings.Documents_ContextMenu_Clipboard_Cut:
                    return "Wytnij";
                case LocalizationStrings.Documents_ContextMenu_Clipboard_Paste:
                    return "Wklej";
                case LocalizationStrings.RibbonUI_GroupClipboard:
                    return "Schowek";
                
                // Ribbon group captions and the style-change button.
                case LocalizationStrings.RibbonUI_GroupFont:
                    return "Czcionka";
                case LocalizationStrings.RibbonUI_GroupParagraph:
                    return "Akapit";
                case LocalizationStrings.RibbonUI_GroupEditingAndProofing:
                    return "Korekta";
                case LocalizationStrings.RibbonUI_ButtonChangeStyles:
                    return "Wygląd";
                case LocalizationStrings.RibbonUI_ButtonCut:
                    return "Wytnij";
                case LocalizationStrings.RibbonUI_ButtonCopy:
                    return "Kopiuj";
                case LocalizationStrings.RibbonUI_ButtonPaste:
                    return "Wklej";

                // Backstage commands: new, open, print, print preview, save, and the save-as tab.
                case LocalizationStrings.RibbonUI_BackStageButtonNew:
                    return "Nowy";
                case LocalizationStrings.RibbonUI_BackstageButtonOpen:
                    return "Otwórz";
                                case LocalizationStrings.RibbonUI_BackstageButtonPrint:
                    return "Wydruk";

                case LocalizationStrings.RibbonUI_BackstageButtonPrintPreview:
                    return "Podgląd wydruku";
                case LocalizationStrings.RibbonUI_BackstageButtonSave:
                    return "Zapisz";
                case LocalizationStrings.RibbonUI_BackstageTabItemSaveAs:
                    return "Zapisz jako";
                // Headers of the font list's full section and its recently used section.
                case LocalizationStrings.RibbonUI_AllFontsItemText:
                    return "Wszystkie czcionki";
                case LocalizationStrings.RibbonUI_RecentlyUsedItemText:
                    return "Ostatnio używane czcionki";

               
                // Context-menu entries that open property dialogs keep the trailing ellipsis.
                case LocalizationStrings.Documents_ContextMenu_Text_ShowFontPropertiesDialog:
                    return "Czcionka...";
                case LocalizationStrings.Documents_ContextMenu_Text_ShowParagraphPropertiesDialog:
                    return "Akapit...";
                case LocalizationStrings.Documents_ContextMenu_Hyperlink_ShowHyperlinkPropertiesDialog:
                    return "Hiperłącze...";

              
                // Caption of the ribbon's application button.
                case LocalizationStrings.RibbonUI_ApplicationButtonElementText:
                    return "Plik";
               
                // This case uses the literal "Page Break" instead of a constant, so it matches
                // only when the caller passes exactly that text. It returns the same Polish text
                // as RibbonUI_ButtonPageBreak below. No constant in this switch equals "Page
                // Break", since the compiler would reject the duplicate label.
                case "Page Break":
                    return "Nowa strona";
                // Insert-tab groups and buttons for pages, tables, illustrations, links, comments,
                // header and footer.
                case LocalizationStrings.RibbonUI_GroupPages:
                    return "Strony";
                case LocalizationStrings.RibbonUI_DropDownButtonInsertTables:
                    return "Tabela";
                case LocalizationStrings.RibbonUI_GroupTables:
                    return "Tabele";
                case LocalizationStrings.RibbonUI_ButtonInsertImage:
                    return "Zdjęcie";
                case LocalizationStrings.RibbonUI_GroupIllustrations:
                    return "Zdjęcia";
                case LocalizationStrings.RibbonUI_ButtonInsertHyperlink:
                    return "Hiperłącze";
                case LocalizationStrings.RibbonUI_ButtonManageBookmarks:
                    return "Zakładki";
                case LocalizationStrings.RibbonUI_ButtonInsertCrossReference:
                    return "Odnośnik";
                case LocalizationStrings.RibbonUI_ButtonInsertNewComment:
                    return "Nowy komentarz";
                case LocalizationStrings.RibbonUI_GroupNewComments:
                    return "Komentarze";
                case LocalizationStrings.RibbonUI_ButtonHeader:
                    return "Nagłówek";
                case LocalizationStrings.RibbonUI_ButtonFooter:
                    return "Stopka";
                case LocalizationStrings.RibbonUI_GroupHeaderAndFooter:
                    return "Nagłówek i stopka";
                case LocalizationStrings.RibbonUI_ButtonPageNumber:
                    return "Numer strony";
                case LocalizationStrings.RibbonUI_MenuItemInsertTable:
                    return "Wstaw tabelę...";
                // Title of the insert-table dialog, which is kept apart from the menu item above
                // that has an ellipsis.
                case LocalizationStrings.Documents_InsertTableDialog_Header:
                    return "Wstaw tabelę";
                // Documents_ReferenceTypes_Heading shares its text with RibbonUI_ButtonHeader, so
                // both show the same word.
                case LocalizationStrings.Documents_ReferenceTypes_Heading:
                    return "Nagłówek";
                case LocalizationStrings.RibbonUI_ButtonFormatPainter:
                    return "Formatuj";
                case LocalizationStrings.RibbonUI_GroupLinks:
                    return "Odnośniki";
                case LocalizationStrings.RibbonUI_GroupText:
                    return "Treść";
                case LocalizationStrings.RibbonUI_ButtonInsertSymbol:
                    return "Symbol";
                case LocalizationStrings.RibbonUI_GroupSymbols:
                    return "Symbole";
                case LocalizationStrings.RibbonUI_MenuHeaderItemPageBreaks:
                    return "Strony";
                case LocalizationStrings.Documents_Commands_InsertPageBreak_Name:
                    return "Wstaw nową stronę";
                case LocalizationStrings.RibbonUI_ButtonPageBreak:
                    return "Nowa strona";
                case LocalizationStrings.RibbonUI_ButtonDateAndTime:
                    return "Data i czas";
                case LocalizationStrings.RibbonUI_ButtonCode:
                    return "Kod";
                // The find/replace dialog title and its ribbon button return the same string.
                case LocalizationStrings.Documents_FindReplaceDialog_Header:
                    return "Znajdź / zamień";
                // Proofing buttons for switching spell checking on and moving to the next error.
                case LocalizationStrings.RibbonUI_ButtonEnableSpellCheck:
                    return "Sprawdzanie pisowni";
                case LocalizationStrings.RibbonUI_ButtonFindNextError:
                    return "Następny błąd...";
                case LocalizationStrings.RibbonUI_ButtonFindAndReplace:
                    return "Znajdź / zamień";
                // Save-as format choices; each one names the document type, e.g.
                // RibbonUI_ButtonSaveRich gives "Dokument RTF".
                case LocalizationStrings.RibbonUI_ButtonSaveWord:
                    return "Dokument Word";
                case LocalizationStrings.RibbonUI_ButtonSavePDF:
                    return "Dokument PDF";
                case LocalizationStrings.RibbonUI_ButtonSaveHTML:
                    return "Dokument HTML";
                case LocalizationStrings.RibbonUI_ButtonSaveRich:
                    return "Dokument RTF";
                case LocalizationStrings.RibbonUI_ButtonPlainText:
                    return "Dokument tekstowy";
                case LocalizationStrings.RibbonUI_ButtonXAML:
                    return "Dokument XAML";

                      

            }
            // Every id without a case ends here, so adding a translation means adding a case above
            // this line.
            return base.GetLocalizedString(id);
        }
    }
}
