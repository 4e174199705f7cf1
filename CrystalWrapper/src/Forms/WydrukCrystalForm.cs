/*
 * Edits one WydrukCrystal print definition in place. Each control's change handler writes its
 * value straight into _wydruk, so the object follows the form as the user types. The constructor
 * fills the controls from _wydruk and from the document types and macros supplied by _config.
 * Choosing a report file reads it into _wydruk.Base64. Save, parameters and preview all call
 * SaveData with _config before doing anything else, so they work on stored data.
 */
using Dialogs;
using IconSetter;
using OptimaWydrukiCommon;
using Telerik.WinControls.UI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI.Data;

namespace CrystalWrapper.Forms
{
  public partial class WydrukCrystalForm : Telerik.WinControls.UI.RadForm
  {
    WydrukCrystal _wydruk;
    BaseWydrukiConfigurator _config;
    /// <summary>
    /// Maps document type ID to display name. The combo shows only the names, so the handlers map a
    /// chosen name back to the first key whose value matches; if two IDs share a name, the first
    /// one wins.
    /// </summary>
    Dictionary<int, string> _typyWydrukow;

    public WydrukCrystalForm(WydrukCrystal wydruk, BaseWydrukiConfigurator config)
    {
      InitializeComponent();
      IconHelper.SetFormIcons(this);

      // _typyWydrukow must be filled before the Load calls, and LoadMacros runs last so it uses
      // the type ID that LoadTypDokumentu may already have replaced.
      this._wydruk = wydruk;
      this._config = config;
      this._typyWydrukow = config.GetDocumentTypes();

      this.LoadNames();
      this.LoadTypDokumentu();
      this.LoadDataPliku();
      this.LoadMacros();
    }

    private void LoadNames()
    {
      // An ID above zero is treated as an existing record; otherwise the title reads as a new
      // print.
      this.Text = _wydruk.ID > 0 ? "Edycja wydruku " + _wydruk.Nazwa : "Nowy wydruk użytkownika";
      this.textNazwaWydruku.Text = _wydruk.Nazwa;
      this.textNazwaPliku.Text = _wydruk.NazwaPliku;
      this.textFiltrSQL.Text = _wydruk.FiltrSQL;
      this.textEksportNazwa.Text = _wydruk.EksportNazwa;
      this.checkKopia.Checked = _wydruk.GenerujKopie;
    }

    private void LoadTypDokumentu()
    {
      var nazwaTypu = string.Empty;

      // An unknown type ID falls back to the first configured type. First() throws if the
      // configuration returns no types at all.
      if (_typyWydrukow.ContainsKey(_wydruk.TypDokumentuID))
        nazwaTypu = _typyWydrukow[_wydruk.TypDokumentuID];
      else
        nazwaTypu = _typyWydrukow.First().Value;

      //lista typów dokumentów
      comboTypDokumentu.DataSource = _typyWydrukow.Values.ToList();
      // Setting Text can raise comboTypDokumentu_TextChanged, which copies the shown name and its
      // ID back into _wydruk.
      comboTypDokumentu.Text = nazwaTypu;

      //ukrywanie jeżeli jest tylko 1 typ dokumentu w konfiguracji
      comboTypDokumentu.Visible = _typyWydrukow.Count > 1;
      // With a single configured type there is nothing to choose, so both the list and its label
      // are hidden.
      labelTypDokumentu.Visible = _typyWydrukow.Count > 1;
      
    }

    private void LoadDataPliku()
    {
      var opisDaty = string.Empty;
      // With no date the label is left empty.
      if (_wydruk.DataPliku.HasValue)
        opisDaty = "Data wgrania pliku:   " + _wydruk.DataPliku.Value.ToString("yyyy.MM.dd HH:mm:ss");
      this.labelDataPliku.Text = opisDaty;
    }

    private void textNazwaWydruku_TextChanged(object sender, EventArgs e)
    {
      this._wydruk.Nazwa = (sender as RadTextBox).Text;
    }

    private void comboTypDokumentu_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
    {
      this._wydruk.TypDokumentuNazwa = (sender as RadDropDownList).Text;
      // First() throws if no configured name matches the selected text.
      this._wydruk.TypDokumentuID = this._typyWydrukow.First(o => o.Value == this._wydruk.TypDokumentuNazwa).Key;
      // Available macros depend on the document type, so the menu is rebuilt after every type
      // change.
      this.LoadMacros();
    }

    private void LoadMacros()
    {
      try
      {
        radDropDownButton1.Items.Clear();
        
        // The indexer throws when the current type has no macro entry. The menu was already
        // cleared, so it stays empty and the error is shown.
        var tmpMacros = this._config.GetDocumentMacrosDictionary()[_wydruk.TypDokumentuID];

        foreach (var macro in tmpMacros)
        {
          // The item shows DisplayName and keeps Name as its Tag; macroButton_Click copies the
          // Tag, not the shown text.
          RadMenuItem pozycjaMenu = new RadMenuItem(macro.DisplayName, macro.Name);
          pozycjaMenu.Click += this.macroButton_Click;
          radDropDownButton1.Items.Add(pozycjaMenu);
        }
      }
      catch (Exception ex)
      {
        DialogHelper.ShowErrorForm(ex);
      }
    }

    private void macroButton_Click(object sender, EventArgs e)
    {
      try
      {
        var tmpMacro = ((sender as RadMenuItem).Tag).ToString();
        var tmpMacroName = (sender as RadMenuItem).Text;
        // Clipboard.SetText throws on a null or empty string; the catch below reports that.
        Clipboard.SetText(tmpMacro);
        DialogHelper.ShowMessage("Makro '" + tmpMacroName + "' zostało skopiowane do schowka.");
      }
      catch (Exception ex)
      {
        DialogHelper.ShowErrorForm(ex);
      }
    }

    private void buttonZamknij_Click(object sender, EventArgs e)
    {
      try
      {
        var dialogResult = DialogHelper.AskYesNo("Czy na pewno zamknąć konfigurację wydruku?");

        if (dialogResult != DialogResult.Yes)
          return;

        this.Close();
      }
      catch (Exception ex)
      {
        DialogHelper.ShowErrorForm(ex);
      }
    }

    private void buttonZapisz_Click(object sender, EventArgs e)
    {
      try
      {
        // If SaveData throws, Close is skipped and the form stays open with its edits.
        this._wydruk.SaveData(this._config);
        this.Close();
      }
      catch (Exception ex)
      {
        DialogHelper.ShowErrorForm(ex);
      }
    }

    private void radButton1_Click(object sender, EventArgs e)
    {
      try
      {
        var tmpPath = WindowsHelper.WindowsHelper.SelectFile("Wskaż plik raportu Crystal Reports", WindowsHelper.WindowsHelper.FileType.CrystalReports);
        this._wydruk.Base64 = WindowsHelper.WindowsHelper.GetBase64(tmpPath);
        this._wydruk.NazwaPliku = Path.GetFileName(tmpPath);
        // The stored date is the moment the file was picked, not the file's own timestamp.
        this._wydruk.DataPliku = DateTime.Now;

        // LoadNames refreshes the file name box, which is read-only and has no handler of its own.
        this.LoadNames();
        this.LoadDataPliku();
      }
      catch (Exception ex)
      {
        DialogHelper.ShowErrorForm(ex);
      }
    }

    private void radButton2_Click(object sender, EventArgs e)
    {
      try
      {
        // With no report loaded there is nothing to save to disk, so the click does nothing.
        if (string.IsNullOrEmpty(this._wydruk.Base64))
          return;

        var result = WindowsHelper.WindowsHelper.SaveBase64File(this._wydruk.Base64, this._wydruk.NazwaPliku, "Zapis pliku Crystal Reports", WindowsHelper.WindowsHelper.FileType.CrystalReports);

        if (result)
          DialogHelper.ShowMessage("Plik został zapisany.");
      }
      catch (Exception ex)
      {
        DialogHelper.ShowErrorForm(ex);
      }
    }

    private void buttonParametry_Click(object sender, EventArgs e)
    {
      try
      {
        // Saving comes before the file check, so edits are stored even when the missing-file error
        // is shown.
        this._wydruk.SaveData(this._config);

        if (string.IsNullOrEmpty(this._wydruk.Base64))
          throw new Exception("Przed konfiguracją parametrów należy zdefiniować źródło (plik .rpt) wydruku.");

        using (var frm = new ListaParametrowForm(this._config, this._wydruk))
        {
          frm.StartPosition = FormStartPosition.CenterParent;
          frm.ShowDialog();
        }
      }
      catch (Exception ex)
      {
        DialogHelper.ShowErrorForm(ex);
      }
    }

    private void buttonPodglad_Click(object sender, EventArgs e)
    {
      try
      {
        this._wydruk.SaveData(this._config);
        Dictionary<string, string> makraPodgladu = null;

        try
        {
          // Any failure here leaves the macros null, and the preview still runs.
          makraPodgladu = this._config.GetPreviewMacros();
        }
        catch { }

        // The preview is requested by ID alone, which is why the record was saved above.
        this._config.WykonajWydruk(this._wydruk.ID, TrybWydruku.PodgladWydruku, makraPodgladu);
      }
      catch (Exception ex)
      {
        DialogHelper.ShowErrorForm(ex);
      }
    }

    private void comboTypDokumentu_TextChanged(object sender, EventArgs e)
    {
      this._wydruk.TypDokumentuNazwa = (sender as RadDropDownList).Text;
      // Unlike the selection handler, this keeps the type in sync without reloading the macro
      // menu.
      this._wydruk.TypDokumentuID = this._typyWydrukow.First(o => o.Value == this._wydruk.TypDokumentuNazwa).Key;
    }

    private void helpButton_Click(object sender, EventArgs e)
    {
      DialogHelper.ShowMessage("Do prawidłowego działania niektórych wydruków wymagane jest przekazanie Filtra SQL.\r\n" +
        "Przykładowy filtr:\r\n" +
        "{TraNag.TrN_GIDNumer} = <GIDNumer>\r\n" +
        "Dostępne są makra:\r\n" +
        "<GIDNumer>\r\n<GIDTyp>\r\n<NumerPelny>\r\n" +
        "Makr można używać również przy konfiguracji nazwy pliku.\r\n" +
        "W przypadku zaznaczenia parametru 'Generuj kopię' program utworzy 2 wydruki:\r\n" +
        "nazwa.pdf - z formułą CDN_NrKopii = 0\r\n" +
        "nazwa - kopia.pdf - z formułą CDN_NrKopii = 1");
    }

    private void textFiltrSQL_TextChanged(object sender, EventArgs e)
    {
      this._wydruk.FiltrSQL = (sender as RadTextBox).Text;
    }

    private void textEksportNazwa_TextChanged(object sender, EventArgs e)
    {
      this._wydruk.EksportNazwa = (sender as RadTextBox).Text;
    }

    private void checkKopia_ToggleStateChanged(object sender, StateChangedEventArgs args)
    {
      this._wydruk.GenerujKopie = (sender as RadCheckBox).Checked;
    }
  }
}
