/*
 * Edits one print parameter (ParametrWydruku) in a Telerik dialog. The constructor fills the name
 * drop-down from parametry, a map of allowed names to type IDs, and resolves the type name through
 * the table from GetParametrTypes. It then sets the check boxes and fills the macro menu for the
 * given document type. After that, each control's change handler writes its value straight into
 * _param, and the name handlers re-resolve TypID and TypNazwa. Zapisz passes _param with the
 * configurator to SaveData and closes; picking a macro copies its name to the clipboard so it can
 * be pasted into the value text.
 */
namespace CrystalWrapper.Forms {
    using Dialogs;
    using System;
    using System.Collections.Generic;
    using Telerik.WinControls.UI;
    using System.Windows.Forms;
    using System.Linq;
    using IconSetter;

    public class ParametrForm : RadForm {

        /// <summary>
        /// The parameter being edited; every change handler writes into it as the user edits,
        /// before anything is saved.
        /// </summary>
        private ParametrWydruku _param;
        /// <summary>
        /// Supplies the macro lists and is handed to SaveData when saving.
        /// </summary>
        private BaseWydrukiConfigurator _config;
        /// <summary>
        /// Type ID to type name, looked up with IDs taken from _parametry; an ID missing here
        /// throws.
        /// </summary>
        private Dictionary<int, string> _typy;
        /// <summary>
        /// Key into the dictionary returned by GetDocumentMacrosDictionary.
        /// </summary>
        private int _typDokumentu;
        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;

        /// <summary>
        /// Allowed parameter names mapped to their type IDs; also the source of the name drop-down.
        /// </summary>
        private Dictionary<string, int> _parametry;

        [Icon(IconType.Cross)]
        private RadButton buttonZamknij;

        [Icon(IconType.Save)]
        private RadButton buttonZapisz;
        private RadLabel radLabel1;
        private RadLabel radLabel2;
        private RadDropDownList comboTypParametru;
        private RadCheckBox checkPytaj;
        private RadCheckBox checkSQL;
        private RadGroupBox groupDefinicja;
        private RadDropDownButton radDropDownButton1;
        private System.Windows.Forms.RichTextBox textDefinicja;
        private RadDropDownList dropNazwyParametrow;
        private RadCheckBox check_StosujCheckBox;

        public ParametrForm(ParametrWydruku param, BaseWydrukiConfigurator config, int typDokumentu, Dictionary<string, int> parametry) {
            InitializeComponent();
            IconHelper.SetFormIcons(this);
            _param = param;
            _config = config;
            _typy = ParametrWydruku.GetParametrTypes();
            _typDokumentu = typDokumentu;
            _parametry = parametry;
            LoadNames(parametry);

            // Runs after LoadNames, so the check boxes reflect _param once its name and type have
            // been resolved.
            LoadBooleans();
            LoadMacros();

        }

        private void macroButton_Click(object sender, EventArgs e) {
            try {
                // A sender that is not a RadMenuItem, or an item whose Tag is null, throws here
                // and ends in the error form.
                string name = (sender as RadMenuItem).Tag.ToString();
                string displayName = (sender as RadMenuItem).Text;
                // Clipboard.SetText throws on an empty string and needs an STA thread; both
                // failures end in the error form.
                Clipboard.SetText(name);
                DialogHelper.ShowMessage("Makro '" + displayName + "' zostało skopiowane do schowka.");
            } catch(Exception ex) {
                DialogHelper.ShowErrorForm(ex);
            }
        }

        private void LoadMacros() {
            try {
                radDropDownButton1.Items.Clear();
                // Throws KeyNotFoundException when no macros are defined for this document type;
                // the error is shown and the menu stays empty.
                List<Macro> macros = _config.GetDocumentMacrosDictionary()[_typDokumentu];
                foreach(var macro in macros) {
                    // The menu item's Tag holds the macro Name, which is what gets copied; its
                    // Text is only the display name.
                    RadMenuItem rb = new RadMenuItem(macro.DisplayName, macro.Name);
                    rb.Click += macroButton_Click;
                    radDropDownButton1.Items.Add(rb);
                }
            } catch(Exception ex) {
                DialogHelper.ShowErrorForm(ex);
            }
        }

        private void LoadNames(Dictionary<string, int> parametry) {
            // This assignment raises textDefinicja_TextChanged, which writes the same text back
            // into Wartosc.
            textDefinicja.Text = _param.Wartosc;
            // Keys are matched after upper-casing, so a stored "data" selects "DATA"; keys in
            // parametry that are not upper case will never match here.
            string name = _param.Nazwa.ToUpper();
            // Keys are shown sorted by default string comparison, e.g. {"NR", "DATA"} appears as
            // DATA then NR.
            dropNazwyParametrow.DataSource = parametry.Keys.ToList().OrderBy(o => o);
            if(parametry.ContainsKey(name))
                dropNazwyParametrow.Text = name;
            else if(parametry.Any())
                dropNazwyParametrow.Text = parametry.First().Key;

            // Whatever the drop-down shows after the selection above becomes the stored name, so a
            // saved name missing from parametry is replaced by the first key in insertion order.
            // If parametry is empty the text stays blank and the lookup below throws
            // KeyNotFoundException out of the constructor.
            _param.Nazwa = dropNazwyParametrow.Text;
            int typID = _parametry[_param.Nazwa];
            // A type ID from _parametry with no entry in _typy also throws out of the constructor
            // here.
            string typNazwa = _typy[typID];
            _param.TypID = typID;
            _param.TypNazwa = typNazwa;
            comboTypParametru.Text = typNazwa;
            // The checkbox option is offered only for type IDs 1 and 2; for any other type it is
            // hidden but StosujCheckBox keeps its loaded value.
            check_StosujCheckBox.Visible = (typID == 1 || typID==2);
        }

        private void LoadBooleans() {
            // Any ToggleStateChanged raised by these assignments writes the same value back into
            // _param.
            checkSQL.Checked = _param.SQL;
            checkPytaj.Checked = _param.PytajOWartosc;
            check_StosujCheckBox.Checked = _param.StosujCheckBox;

        }

        private void buttonZapisz_Click(object sender, EventArgs e) {
            try {

                // The edits are already written into _param by the change handlers, so saving only
                // persists it. The form closes only when saving succeeds, and Zamknij closes
                // without saving but leaves those edits in _param.
                _param.SaveData(_config);
                Close();
            } catch(Exception ex) {
                DialogHelper.ShowErrorForm(ex);
            }
        }

        private void checkPytaj_ToggleStateChanged(object sender, StateChangedEventArgs args) {
            _param.PytajOWartosc = checkPytaj.Checked;
        }

        private void ParametrForm_Load(object sender, EventArgs e) {

        }

        private void checkSQL_ToggleStateChanged(object sender, StateChangedEventArgs args) {
            _param.SQL = checkSQL.Checked;
        }

        private void textDefinicja_TextChanged(object sender, EventArgs e) {
            // Runs on every change to the box, so Wartosc always matches the text shown.
            _param.Wartosc = textDefinicja.Text;
        }

        private void buttonZamknij_Click(object sender, EventArgs e) {
            Close();
        }

        private void dropNazwyParametrow_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e) {
            // The name is stored before the lookup, so if the lookup fails Nazwa holds the new
            // text while TypID and TypNazwa keep the previous type.
            _param.Nazwa = dropNazwyParametrow.Text;

            try {
                int typID = _parametry[_param.Nazwa];
                string typNazwa = _typy[typID];
                _param.TypID = typID;
                _param.TypNazwa = typNazwa;
                comboTypParametru.Text = typNazwa;
                check_StosujCheckBox.Visible = (typID == 1 || typID == 2);
            } catch {
            }
        }

        /// <summary>
        /// Shares its body with the SelectedIndexChanged handler; either event may arrive first,
        /// and both must keep TypID, TypNazwa and the checkbox visibility in step with the name.
        /// </summary>
        private void dropNazwyParametrow_TextChanged(object sender, EventArgs e) {
            _param.Nazwa = dropNazwyParametrow.Text;

            // Swallowing errors lets the transient text seen while the list is being bound or
            // typed pass without a message; the previous type values are then left unchanged.
            try {
                int typID = _parametry[_param.Nazwa];
                string typNazwa = _typy[typID];
                _param.TypID = typID;
                _param.TypNazwa = typNazwa;
                comboTypParametru.Text = typNazwa;
                check_StosujCheckBox.Visible = (typID == 1 || typID == 2);
            } catch {
            }
        }

        private void comboTypParametru_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e) {
            
        }

        private void check_StosujCheckBox_ToggleStateChanged(object sender, StateChangedEventArgs args) {
            // The sender is check_StosujCheckBox, the only control wired to this handler.
            _param.StosujCheckBox = (sender as RadCheckBox).Checked;
        }

        protected override void Dispose(bool disposing) {
            // Components are disposed only when disposing is true, that is from Dispose() rather
            // than a finalizer; the base call then disposes the child controls.
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the layout and wires every handler above. The name list uses DropDownList style,
        /// so the user can only pick existing names, and the type box is read-only and changed only
        /// from code.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParametrForm));
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.buttonZapisz = new Telerik.WinControls.UI.RadButton();
            this.buttonZamknij = new Telerik.WinControls.UI.RadButton();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.comboTypParametru = new Telerik.WinControls.UI.RadDropDownList();
            this.checkPytaj = new Telerik.WinControls.UI.RadCheckBox();
            this.checkSQL = new Telerik.WinControls.UI.RadCheckBox();
            this.groupDefinicja = new Telerik.WinControls.UI.RadGroupBox();
            this.textDefinicja = new System.Windows.Forms.RichTextBox();
            this.radDropDownButton1 = new Telerik.WinControls.UI.RadDropDownButton();
            this.dropNazwyParametrow = new Telerik.WinControls.UI.RadDropDownList();
            this.check_StosujCheckBox = new Telerik.WinControls.UI.RadCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonZapisz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonZamknij)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboTypParametru)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkPytaj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSQL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupDefinicja)).BeginInit();
            this.groupDefinicja.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropNazwyParametrow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_StosujCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.buttonZapisz);
            this.radGroupBox1.Controls.Add(this.buttonZamknij);
            this.radGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radGroupBox1.HeaderText = "";
            this.radGroupBox1.Location = new System.Drawing.Point(0, 331);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Padding = new System.Windows.Forms.Padding(0);
            this.radGroupBox1.Size = new System.Drawing.Size(497, 56);
            this.radGroupBox1.TabIndex = 10;
            // 
            // buttonZapisz
            // 
            this.buttonZapisz.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonZapisz.Image = global::CrystalWrapper.Properties.Resources.save3;
            this.buttonZapisz.Location = new System.Drawing.Point(277, 0);
            this.buttonZapisz.Name = "buttonZapisz";
            this.buttonZapisz.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.buttonZapisz.Size = new System.Drawing.Size(110, 56);
            this.buttonZapisz.TabIndex = 5;
            this.buttonZapisz.Text = "Zapisz";
            this.buttonZapisz.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonZapisz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonZapisz.Click += new System.EventHandler(this.buttonZapisz_Click);
            // 
            // buttonZamknij
            // 
            this.buttonZamknij.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonZamknij.Image = global::CrystalWrapper.Properties.Resources.cancel2;
            this.buttonZamknij.Location = new System.Drawing.Point(387, 0);
            this.buttonZamknij.Name = "buttonZamknij";
            this.buttonZamknij.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.buttonZamknij.Size = new System.Drawing.Size(110, 56);
            this.buttonZamknij.TabIndex = 1;
            this.buttonZamknij.Text = "Zamknij";
            this.buttonZamknij.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonZamknij.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonZamknij.Click += new System.EventHandler(this.buttonZamknij_Click);
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(12, 13);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(97, 18);
            this.radLabel1.TabIndex = 12;
            this.radLabel1.Text = "Nazwa parametru:";
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(12, 39);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(82, 18);
            this.radLabel2.TabIndex = 15;
            this.radLabel2.Text = "Typ parametru:";
            // 
            // comboTypParametru
            // 
            this.comboTypParametru.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.comboTypParametru.Location = new System.Drawing.Point(129, 38);
            this.comboTypParametru.Name = "comboTypParametru";
            this.comboTypParametru.ReadOnly = true;
            this.comboTypParametru.Size = new System.Drawing.Size(356, 20);
            this.comboTypParametru.TabIndex = 14;
            this.comboTypParametru.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.comboTypParametru_SelectedIndexChanged);
            // 
            // checkPytaj
            // 
            this.checkPytaj.Location = new System.Drawing.Point(12, 101);
            this.checkPytaj.Name = "checkPytaj";
            this.checkPytaj.Size = new System.Drawing.Size(238, 18);
            this.checkPytaj.TabIndex = 16;
            this.checkPytaj.Text = "Pytaj o wartość przed wywołaniem wydruku";
            this.checkPytaj.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.checkPytaj_ToggleStateChanged);
            // 
            // checkSQL
            // 
            this.checkSQL.Location = new System.Drawing.Point(12, 125);
            this.checkSQL.Name = "checkSQL";
            this.checkSQL.Size = new System.Drawing.Size(88, 18);
            this.checkSQL.TabIndex = 17;
            this.checkSQL.Text = "Parametr SQL";
            this.checkSQL.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.checkSQL_ToggleStateChanged);
            // 
            // groupDefinicja
            // 
            this.groupDefinicja.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupDefinicja.Controls.Add(this.textDefinicja);
            this.groupDefinicja.HeaderText = "Wartość parametru:";
            this.groupDefinicja.Location = new System.Drawing.Point(12, 161);
            this.groupDefinicja.Name = "groupDefinicja";
            this.groupDefinicja.Size = new System.Drawing.Size(472, 154);
            this.groupDefinicja.TabIndex = 18;
            this.groupDefinicja.Text = "Wartość parametru:";
            // 
            // textDefinicja
            // 
            this.textDefinicja.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textDefinicja.Location = new System.Drawing.Point(2, 18);
            this.textDefinicja.Name = "textDefinicja";
            this.textDefinicja.Size = new System.Drawing.Size(468, 134);
            this.textDefinicja.TabIndex = 0;
            this.textDefinicja.Text = "";
            this.textDefinicja.TextChanged += new System.EventHandler(this.textDefinicja_TextChanged);
            // 
            // radDropDownButton1
            // 
            this.radDropDownButton1.Location = new System.Drawing.Point(344, 131);
            this.radDropDownButton1.Name = "radDropDownButton1";
            this.radDropDownButton1.Size = new System.Drawing.Size(140, 24);
            this.radDropDownButton1.TabIndex = 19;
            this.radDropDownButton1.Text = "Dodaj makro";
            // 
            // dropNazwyParametrow
            // 
            this.dropNazwyParametrow.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.dropNazwyParametrow.Location = new System.Drawing.Point(129, 13);
            this.dropNazwyParametrow.Name = "dropNazwyParametrow";
            this.dropNazwyParametrow.Size = new System.Drawing.Size(356, 20);
            this.dropNazwyParametrow.TabIndex = 20;
            this.dropNazwyParametrow.TextChanged += new System.EventHandler(this.dropNazwyParametrow_TextChanged);
            this.dropNazwyParametrow.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.dropNazwyParametrow_SelectedIndexChanged);
            // 
            // check_StosujCheckBox
            // 
            this.check_StosujCheckBox.Location = new System.Drawing.Point(12, 77);
            this.check_StosujCheckBox.Name = "check_StosujCheckBox";
            this.check_StosujCheckBox.Size = new System.Drawing.Size(147, 18);
            this.check_StosujCheckBox.TabIndex = 21;
            this.check_StosujCheckBox.Text = "Wyświetlaj jako checkbox";
            this.check_StosujCheckBox.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.check_StosujCheckBox_ToggleStateChanged);
            // 
            // ParametrForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(497, 387);
            this.Controls.Add(this.check_StosujCheckBox);
            this.Controls.Add(this.dropNazwyParametrow);
            this.Controls.Add(this.radDropDownButton1);
            this.Controls.Add(this.groupDefinicja);
            this.Controls.Add(this.checkSQL);
            this.Controls.Add(this.checkPytaj);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.comboTypParametru);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.radGroupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ParametrForm";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "Parametr wydruku";
            this.Load += new System.EventHandler(this.ParametrForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonZapisz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonZamknij)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboTypParametru)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkPytaj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSQL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupDefinicja)).EndInit();
            this.groupDefinicja.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropNazwyParametrow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_StosujCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
