/*
 * Shows options in a grid with a check column, one row per option, using one of four constructors.
 * Each constructor turns its own kind of preselection into a tick on each row. Ticks can be set by
 * the user, by the check-all button, or by Ctrl/Alt+A and Ctrl/Alt+O, which set the checkAll flag
 * and then click that button. Each of these paths updates the count label through RefreshCount.
 * Closing with either button rebuilds both result lists from the ticked rows and sets
 * DialogResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Telerik.WinControls.UI;

using IconSetter;
using TelerikWrapper;
using WindowsHelper;

namespace Dialogs {


  /// <summary>
  /// Grid dialog that returns ticked codes and IDs in two parallel lists, same row order; callers
  /// tell save from cancel by DialogResult.
  /// </summary>
  public class ChooseItemsForm : RadForm {
    /// <summary>
    /// Null until Save or Zamknij is clicked, so closing from the title bar leaves both lists null.
    /// </summary>
    public List<string> SelectedCodes;
    public List<int> SelectedIDS;

    private RadGridView radGridView1;
    private RadGroupBox radGroupBox1;

    [Icon(IconType.Save, "", 12)]
    private RadButton buttonSave;

    [Icon(IconType.Cancel, "", 12)]
    private RadButton buttonZamknij;

    [Icon(IconType.Check, "", 12)]
    private RadButton buttonCheckAll;

    private RadLabel countLabel;


    /// <summary>
    /// Must run after InitializeComponent, because it configures the grid that InitializeComponent
    /// creates.
    /// </summary>
    private void SetupForm() {
      IconHelper.SetFormIcons(this);


      radGridView1.EnableFiltering = true;
      radGridView1.SetFiltry(StylFiltra.Excel);
      radGridView1.EnableAutosizeRowHeight();
      radGridView1.AddClearFilter("Wybierz", IconHelper.GetIcon(IconType.Filter_clear, 16));

    }

    /// <summary>
    /// Value the next check-all click writes into the rows; it flips after each click.
    /// </summary>
    bool checkAll = true;
    private IContainer components = null;

    /// <summary>
    /// A key found in selectedOptions wins over unselectedOptions. For example, with
    /// defaultSelected true, key 5 listed only in unselectedOptions starts unticked, but it starts
    /// ticked if it is also in selectedOptions.
    /// </summary>
    public ChooseItemsForm(string title, Dictionary<int, string> possibleOptions, List<int> selectedOptions, string idColumName = "ID", string codeColumnName = "Kod", bool defaultSelected = false, List<int> unselectedOptions = null) {
      InitializeComponent();
      SetupForm();
      Text = title;
      // The columns are looked up by the Names set in InitializeComponent, so only the visible
      // header text changes here.
      radGridView1.Columns["ID"].HeaderText = idColumName;
      radGridView1.Columns["Kod"].HeaderText = codeColumnName;
      foreach (var i in possibleOptions) {
        var s = defaultSelected;
        if (selectedOptions != null && selectedOptions.Contains(i.Key)) s = true;
        else if (unselectedOptions != null && unselectedOptions.Contains(i.Key)) s = false;
        radGridView1.Rows.Add(s, i.Key, i.Value);
      }
      checkAll = !defaultSelected;
      // The label starts as "Wybrano: 0", so without this call preselected rows would not be
      // counted until the first tick.
      RefreshCount();
    }

    /// <summary>
    /// A key missing from selectedOptions falls back to defaultSelected. For example,
    /// defaultSelected true with {3: false} leaves row 3 unticked and every other row ticked.
    /// </summary>
    public ChooseItemsForm(string title, Dictionary<int, string> possibleOptions, Dictionary<int, bool> selectedOptions, 
      string idColumName = "ID", string codeColumnName = "Kod", bool defaultSelected = false) {
      InitializeComponent();
      SetupForm();
      Text = title;
      radGridView1.Columns["ID"].HeaderText = idColumName;
      radGridView1.Columns["Kod"].HeaderText = codeColumnName;
      foreach (var i in possibleOptions) {
        var s = defaultSelected;
        // An explicit false in the dictionary overrides defaultSelected.
        if (selectedOptions != null && selectedOptions.ContainsKey(i.Key)) s = selectedOptions[i.Key];

        radGridView1.Rows.Add(s, i.Key, i.Value);
      }
      checkAll = !defaultSelected;
      RefreshCount();
    }

    /// <summary>
    /// If two keys share the same text and that text is listed, both rows start ticked.
    /// </summary>
    public ChooseItemsForm(string title, Dictionary<int, string> possibleOptions, List<string> selectedOptions, string idColumName = "ID", string codeColumnName = "Kod", bool defaultSelected = false) {
      InitializeComponent();
      SetupForm();
      Text = title;
      radGridView1.Columns["ID"].HeaderText = idColumName;
      radGridView1.Columns["Kod"].HeaderText = codeColumnName;
      foreach (var i in possibleOptions) {
        var s = defaultSelected;
        // Matches on the code text, not the key.
        if (selectedOptions != null && selectedOptions.Contains(i.Value)) s = true;
        radGridView1.Rows.Add(s, i.Key, i.Value);
      }
      checkAll = !defaultSelected;
      RefreshCount();
    }

    public ChooseItemsForm(string title, List<string> possibleOptions, List<string> selectedOptions, string codeColumnName = "Kod", bool defaultSelected = false) {
      InitializeComponent();
      SetupForm();
      Text = title;
      // Rows get ID 0, so SelectedIDS holds only zeros for this overload.
      radGridView1.Columns["ID"].IsVisible = false;
      radGridView1.Columns["Kod"].HeaderText = codeColumnName;
      // Each list entry becomes its own row, so duplicate strings give duplicate rows.
      foreach (var i in possibleOptions) {
        var s = defaultSelected;
        if (selectedOptions != null && selectedOptions.Contains(i)) s = true;
        radGridView1.Rows.Add(s, 0, i);
      }
      // First check-all click does the opposite of the default, e.g. clears when everything
      // started ticked.
      checkAll = !defaultSelected;
      RefreshCount();
    }



    /// <summary>
    /// The lists are replaced on every click, so results from an earlier click never carry over.
    /// </summary>
    private void buttonSave_Click(object sender, EventArgs e) {
      SelectedCodes = new List<string>();
      SelectedIDS = new List<int>();
      // Walks all rows, so ticked rows hidden by a filter are still returned.
      foreach (var i in radGridView1.Rows) {
        bool s = Convert.ToBoolean(i.Cells["Wybierz"].Value);
        if (!s) continue;
        SelectedCodes.Add(i.Cells["Kod"].Value.ToString());
        SelectedIDS.Add(Convert.ToInt32(i.Cells["ID"].Value));
      }
      DialogResult = DialogResult.OK;
      Close();
    }

    private void ButtonZamknij_Click(object sender, EventArgs e) {
      // Lists are filled on cancel too, so a null check cannot tell cancel from save.
      SelectedCodes = new List<string>();
      SelectedIDS = new List<int>();
      foreach (var i in radGridView1.Rows) {
        bool s = Convert.ToBoolean(i.Cells["Wybierz"].Value);
        if (!s) continue;
        SelectedCodes.Add(i.Cells["Kod"].Value.ToString());
        SelectedIDS.Add(Convert.ToInt32(i.Cells["ID"].Value));
      }
      DialogResult = DialogResult.Cancel;
      Close();
    }

    /// <summary>
    /// Sets the cells to the current flag value, then flips the flag, so plain clicks alternate
    /// between selecting and clearing the filtered rows.
    /// </summary>
    private void buttonCheckAll_Click(object sender, EventArgs e) {
      // ChildRows holds only rows passing the filter; hidden rows keep their state.
      foreach (GridViewRowInfo i in radGridView1.ChildRows) {
        i.Cells["Wybierz"].Value = checkAll;
      }
      checkAll = !checkAll;
      RefreshCount();
    }

    private void ChooseItemsForm_KeyUp(object sender, KeyEventArgs e) {
      if ((e.Control || e.Alt) && e.KeyCode == Keys.A) {
        // Forcing the flag first makes Ctrl/Alt+A always select and Ctrl/Alt+O always clear,
        // whatever the toggle state.
        checkAll = true;
        // PerformClick flips the flag afterwards, so after Ctrl/Alt+A the next plain button click
        // clears.
        buttonCheckAll.PerformClick();
      }

      if ((e.Control || e.Alt) && e.KeyCode == Keys.O) {
        checkAll = false;
        buttonCheckAll.PerformClick();
      }
    }

    /// <summary>
    /// Does the same as ChooseItemsForm_KeyUp, for key presses raised while the grid has focus.
    /// </summary>
    private void radGridView1_KeyUp(object sender, KeyEventArgs e) {
      if ((e.Control || e.Alt) && e.KeyCode == Keys.A) {
        checkAll = true;
        buttonCheckAll.PerformClick();
      }

      if ((e.Control || e.Alt) && e.KeyCode == Keys.O) {
        checkAll = false;
        buttonCheckAll.PerformClick();
      }
    }

    /// <summary>
    /// Convert.ToBoolean returns false for a null cell value, so rows without a value count as
    /// unticked.
    /// </summary>
    private void RefreshCount()
    {
      // Counts filtered-out rows too; a null cell counts as unticked.
      var count = radGridView1.Rows.Count(x => Convert.ToBoolean(x.Cells["Wybierz"].Value));
      countLabel.Text = "Wybrano: " + count;
    }

    private void radGridView1_CellValueChanged(object sender, GridViewCellEventArgs e)
    {
      // The check column uses EditMode.OnValueChange, so this runs on every tick, not when the
      // cell is left.
      if (e.Column.Name == "Wybierz")
        RefreshCount();
    }

    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the columns named "Wybierz", "ID" and "Kod", which every cell lookup in this class
    /// uses by string, so renaming a column breaks those lookups. AcceptButton makes Enter run
    /// Save. CancelButton makes Esc click Zamknij, which returns Cancel.
    /// </summary>
    private void InitializeComponent() {
      var checkColumn = new GridViewCheckBoxColumn();
      var idColumn = new GridViewTextBoxColumn();
      var codeColumn = new GridViewTextBoxColumn();
      var tableViewDefinition = new TableViewDefinition();
      var resources = new ComponentResourceManager(typeof(ChooseItemsForm));
      radGridView1 = new RadGridView();
      radGroupBox1 = new RadGroupBox();
      buttonCheckAll = new RadButton();
      buttonSave = new RadButton();
      buttonZamknij = new RadButton();
      countLabel = new RadLabel();
      ((ISupportInitialize)radGridView1).BeginInit();
      ((ISupportInitialize)radGridView1.MasterTemplate).BeginInit();
      ((ISupportInitialize)radGroupBox1).BeginInit();
      radGroupBox1.SuspendLayout();
      ((ISupportInitialize)buttonCheckAll).BeginInit();
      ((ISupportInitialize)buttonSave).BeginInit();
      ((ISupportInitialize)buttonZamknij).BeginInit();
      ((ISupportInitialize)countLabel).BeginInit();
      ((ISupportInitialize)this).BeginInit();
      SuspendLayout();

      // radGridView1
      radGridView1.Dock = DockStyle.Fill;
      radGridView1.Location = new Point(0, 0);
      radGridView1.MasterTemplate.AllowAddNewRow = false;
      radGridView1.MasterTemplate.AllowColumnChooser = false;
      radGridView1.MasterTemplate.AllowColumnReorder = false;
      radGridView1.MasterTemplate.AllowDeleteRow = false;
      checkColumn.EditMode = EditMode.OnValueChange;
      checkColumn.FieldName = "Wybierz";
      checkColumn.HeaderText = "Wybierz";
      checkColumn.Name = "Wybierz";
      checkColumn.Width = 80;
      idColumn.FieldName = "ID";
      idColumn.HeaderText = "ID";
      idColumn.Name = "ID";
      idColumn.ReadOnly = true;
      idColumn.Width = 100;
      codeColumn.FieldName = "Kod";
      codeColumn.HeaderText = "Kod";
      codeColumn.Name = "Kod";
      codeColumn.ReadOnly = true;
      codeColumn.Width = 450;
      radGridView1.MasterTemplate.Columns.AddRange(new GridViewDataColumn[] { checkColumn, idColumn, codeColumn });
      radGridView1.MasterTemplate.EnableGrouping = false;
      radGridView1.MasterTemplate.ShowRowHeaderColumn = false;
      radGridView1.MasterTemplate.VerticalScrollState = ScrollState.AlwaysShow;
      radGridView1.MasterTemplate.ViewDefinition = tableViewDefinition;
      radGridView1.Name = "radGridView1";
      radGridView1.ShowGroupPanel = false;
      radGridView1.ShowGroupPanelScrollbars = false;
      radGridView1.Size = new Size(647, 264);
      radGridView1.TabIndex = 0;
      radGridView1.CellValueChanged += radGridView1_CellValueChanged;
      radGridView1.KeyUp += radGridView1_KeyUp;

      // radGroupBox1
      radGroupBox1.AccessibleRole = AccessibleRole.Grouping;
      radGroupBox1.Controls.Add(countLabel);
      radGroupBox1.Controls.Add(buttonCheckAll);
      radGroupBox1.Controls.Add(buttonSave);
      radGroupBox1.Controls.Add(buttonZamknij);
      radGroupBox1.Dock = DockStyle.Bottom;
      radGroupBox1.HeaderText = "";
      radGroupBox1.Location = new Point(0, 264);
      radGroupBox1.Name = "radGroupBox1";
      radGroupBox1.Padding = new Padding(0);
      radGroupBox1.Size = new Size(647, 56);
      radGroupBox1.TabIndex = 7;

      // buttonCheckAll
      buttonCheckAll.Dock = DockStyle.Left;
      buttonCheckAll.Image = Properties.Resources.check;
      buttonCheckAll.Location = new Point(0, 0);
      buttonCheckAll.Name = "buttonCheckAll";
      buttonCheckAll.Padding = new Padding(10, 0, 10, 0);
      buttonCheckAll.Size = new Size(163, 56);
      buttonCheckAll.TabIndex = 3;
      buttonCheckAll.Text = "Zaznacz wszystkie";
      buttonCheckAll.TextAlignment = ContentAlignment.MiddleRight;
      buttonCheckAll.TextImageRelation = TextImageRelation.ImageBeforeText;
      buttonCheckAll.Click += buttonCheckAll_Click;

      // buttonSave
      buttonSave.Dock = DockStyle.Right;
      buttonSave.Image = Properties.Resources.save3;
      buttonSave.Location = new Point(427, 0);
      buttonSave.Name = "buttonSave";
      buttonSave.Padding = new Padding(10, 0, 10, 0);
      buttonSave.Size = new Size(110, 56);
      buttonSave.TabIndex = 2;
      buttonSave.Text = "Zapisz";
      buttonSave.TextAlignment = ContentAlignment.MiddleRight;
      buttonSave.TextImageRelation = TextImageRelation.ImageBeforeText;
      buttonSave.Click += buttonSave_Click;

      // buttonZamknij
      buttonZamknij.DialogResult = DialogResult.Cancel;
      buttonZamknij.Dock = DockStyle.Right;
      buttonZamknij.Image = Properties.Resources.cancel2;
      buttonZamknij.Location = new Point(537, 0);
      buttonZamknij.Name = "buttonZamknij";
      buttonZamknij.Padding = new Padding(10, 0, 10, 0);
      buttonZamknij.Size = new Size(110, 56);
      buttonZamknij.TabIndex = 1;
      buttonZamknij.Text = "Zamknij";
      buttonZamknij.TextAlignment = ContentAlignment.MiddleRight;
      buttonZamknij.TextImageRelation = TextImageRelation.ImageBeforeText;
      buttonZamknij.Click += ButtonZamknij_Click;

      // countLabel
      countLabel.Location = new Point(182, 19);
      countLabel.Name = "countLabel";
      countLabel.Size = new Size(63, 18);
      countLabel.TabIndex = 4;
      countLabel.Text = "Wybrano: 0";

      // ChooseItemsForm
      AcceptButton = buttonSave;
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      CancelButton = buttonZamknij;
      ClientSize = new Size(647, 320);
      Controls.Add(radGridView1);
      Controls.Add(radGroupBox1);
      Icon = (Icon)resources.GetObject("$this.Icon");
      Name = "ChooseItemsForm";
      RootElement.ApplyShapeToControl = true;
      Text = "ChooseItemsForm";
      KeyUp += ChooseItemsForm_KeyUp;
      ((ISupportInitialize)radGridView1.MasterTemplate).EndInit();
      ((ISupportInitialize)radGridView1).EndInit();
      ((ISupportInitialize)radGroupBox1).EndInit();
      radGroupBox1.ResumeLayout(false);
      radGroupBox1.PerformLayout();
      ((ISupportInitialize)buttonCheckAll).EndInit();
      ((ISupportInitialize)buttonSave).EndInit();
      ((ISupportInitialize)buttonZamknij).EndInit();
      ((ISupportInitialize)countLabel).EndInit();
      ((ISupportInitialize)this).EndInit();
      ResumeLayout(false);
    }
  }
}
