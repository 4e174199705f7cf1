/*
 * A dialog for choosing an icon pack and an application theme. It previews every icon type as a
 * grid of buttons and lets the user create packs, delete packs or replace single icons. Selection
 * changes take effect at once through the caller's setter delegates, IconHelper and
 * ThemeResolutionService. The starting pack and theme are kept, and FormClosed restores them
 * unless the form closes with DialogResult.OK. Packs live either as folders of image files or
 * through MsSqlIconPack, and IconHelper.SaveMode picks the store in every create, delete and
 * replace path.
 */
using IconSetter.Components;
using IconSetter.IconPacks;
using IconSetter.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace IconSetter.Components
{
    public class IconPacksForm : RadForm
    {
        #region Fields

        /// <summary>
        /// Called from FormClosing when the form closes without OK and the selection differs from
        /// the starting values; a Yes answer saves through saveButton.
        /// </summary>
        private Func<string, DialogResult> _AskYesNo = null;
        private Action<string> _SetIconPackName = null;
        private Action<string> _SetThemeName = null;
        /// <summary>
        /// Optional callback, invoked after every pack switch, after an icon replacement and after
        /// the revert in FormClosed.
        /// </summary>
        private Action _OnIconPackChange = null;
        /// <summary>
        /// Values at open time. FormClosing compares the current selection against them, and
        /// FormClosed restores them unless the result is OK.
        /// </summary>
        private string _OldIconPack = "";
        private string _OldTheme = "";

        #endregion Fields

        #region Constructors

        /// <summary>
        /// SetIconPackName is always called, so it must not be null. A null SetThemeName hides the
        /// theme controls and is skipped when the form closes without OK.
        /// OnIconPackChange is optional.
        /// </summary>
        public IconPacksForm(List<string> telerikThemeNames, Func<string, DialogResult> askYesNo, string IconPackName, Action<string> SetIconPackName, string ThemeName, Action<string> SetThemeName, Action OnIconPackChange = null)
        {
            // The designer code subscribes both drop-down TextChanged handlers, so every later
            // programmatic fill below must detach them first.
            InitializeComponent();
            _AskYesNo = askYesNo;
            _OldIconPack = IconPackName;
            _OldTheme = ThemeName;

            _SetIconPackName = SetIconPackName;
            _SetThemeName = SetThemeName;
            _OnIconPackChange = OnIconPackChange;

            IconHelper.SetFormIcons<IconPacksForm>(this);

            RenderButtons();
            // ReloadIconPackNames sets the text with the handler detached, so opening the form
            // does not call SetIconPackName or reload the pack.
            ReloadIconPackNames(IconPackName);

            if (SetThemeName != null)
            {
                // Detached while filling, because setting Text with the handler attached would
                // call _SetThemeName and apply the theme during construction.
                dropDownTheme.TextChanged -= dropDownTheme_TextChanged;
                dropDownTheme.Items.AddRange(telerikThemeNames);

                // An unknown theme name falls back to the first listed theme; First() throws
                // InvalidOperationException if telerikThemeNames is empty.
                if (!telerikThemeNames.Contains(ThemeName))
                    dropDownTheme.Text = telerikThemeNames.First();
                else
                    dropDownTheme.Text = ThemeName;

                dropDownTheme.TextChanged += dropDownTheme_TextChanged;
            }
            else
            {
                // With no theme setter the theme controls are hidden, so their text never changes
                // and dropDownTheme_TextChanged is never raised by the user.
                labelTheme.Visible = false;
                dropDownTheme.Visible = false;
            }
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Rebuilds the pack list from IconHelper and selects IconPackName if it exists, otherwise
        /// IconHelper.DefaultTo. The change handler stays detached throughout, so callers who need
        /// the pack actually applied must invoke dropDownPaczkaIkon_TextChanged themselves, as
        /// removeButton_Click does.
        /// </summary>
        private void ReloadIconPackNames(string IconPackName)
        {
            dropDownPaczkaIkon.TextChanged -= dropDownPaczkaIkon_TextChanged;
            dropDownPaczkaIkon.Items.Clear();
            dropDownPaczkaIkon.Items.AddRange(IconHelper.GetAvailableIconPacks());

            if (!IconHelper.GetAvailableIconPacks().Contains(IconPackName))
                dropDownPaczkaIkon.Text = IconHelper.DefaultTo;
            else
                dropDownPaczkaIkon.Text = IconPackName;

            dropDownPaczkaIkon.TextChanged += dropDownPaczkaIkon_TextChanged;
        }

        /// <summary>
        /// Applies the selected pack live in this order: report the name to the caller, load it
        /// into IconHelper, refresh this form's own icons, redraw every preview button, then
        /// notify. The preview buttons must redraw after LoadIconPack so they pick up the new
        /// images.
        /// </summary>
        private void dropDownPaczkaIkon_TextChanged(object sender, EventArgs e)
        {
            _SetIconPackName.Invoke(dropDownPaczkaIkon.Text);
            IconHelper.LoadIconPack(dropDownPaczkaIkon.Text);
            IconHelper.SetFormIcons<IconPacksForm>(this);
            foreach (var iconButton in iconButtons)
                iconButton.ReloadImage();
            _OnIconPackChange?.Invoke();
        }

        private void dropDownTheme_TextChanged(object sender, EventArgs e)
        {
            _SetThemeName.Invoke(dropDownTheme.Text);
            // Spaces are stripped before the name is applied, e.g. "Dark Blue" becomes "DarkBlue".
            ThemeResolutionService.ApplicationThemeName = dropDownTheme.Text.Replace(" ", "");
        }

        /// <summary>
        /// Closing with OK returns early and keeps the changes. Otherwise, if either selection
        /// moved, the user is asked. A Yes answer clicks saveButton, which sets DialogResult to OK,
        /// so FormClosed then keeps the changes instead of reverting them.
        /// </summary>
        private void IconPacksForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
                return;

            if (dropDownTheme.Text != _OldTheme || dropDownPaczkaIkon.Text != _OldIconPack)
            {
                var result = _AskYesNo("Czy chcesz zapisać zmiany?");
                if (result == DialogResult.Yes)
                    saveButton.PerformClick();
            }
        }

        private void IconPacksForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Revert path: restores the starting pack in the caller and in IconHelper, notifies
            // listeners, and restores the theme. A null _OldTheme becomes an empty string before
            // Replace.
            if (DialogResult != DialogResult.OK)
            {
                _SetIconPackName.Invoke(_OldIconPack);
                IconHelper.LoadIconPack(_OldIconPack);
                _OnIconPackChange?.Invoke();

                _SetThemeName?.Invoke(_OldTheme);
                ThemeResolutionService.ApplicationThemeName = (_OldTheme ?? string.Empty).Replace(" ", "");
            }

            // Detaches the click handlers, clears the list and drops the caller's delegates, so
            // the closed form holds no references to them.
            foreach (var iconButton in iconButtons)
            {
                iconButton.Click -= iconButton_Click;
            }
            iconButtons.Clear();

            _SetIconPackName = null;
            _SetThemeName = null;
            _OnIconPackChange = null;
            _AskYesNo = null;
        }

        /// <summary>
        /// Has two branches. If the current pack is a default pack, it offers to clone the loaded
        /// pack under a new name and switches to it. Otherwise it replaces the clicked icon with an
        /// image file the user picks. Any exception, including the duplicate-name one thrown on
        /// purpose, is shown in an IconErrorForm.
        /// </summary>
        private void iconButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (IconHelper.GetDefaultIconPackNames().Contains(dropDownPaczkaIkon.Text))
                {
                    using (var dialog = new IconYesNoForm("Nie można zmienić ikony w domyślnym zbiorze ikon.\r\nCzy chciałbyś wygenerować nowy zbiór ikon na podstawie domyślnego: " + dropDownPaczkaIkon.Text + "?"))
                    {
                        dialog.StartPosition = FormStartPosition.CenterParent;
                        var dr = dialog.ShowDialog();
                        if (dr == DialogResult.Yes)
                        {
                            string newPackName = "";
                            using (var dialog2 = new IconEnterTextForm("Wskaż nazwę nowego zbioru ikon"))
                            {
                                dialog2.StartPosition = FormStartPosition.CenterParent;
                                var dr2 = dialog2.ShowDialog();
                                if (dr2 == DialogResult.OK)
                                    newPackName = dialog2.ResultText;
                                else
                                    return;
                            }

                            var existingPacks = IconHelper.GetAvailableIconPacks();
                            // The name check ignores case, e.g. "Mine" is rejected when "MINE"
                            // exists.
                            if (existingPacks.Any(o => o.ToUpper() == newPackName.ToUpper()))
                                throw new Exception("Zbiór ikon o takiej nazwie już istnieje.");

                            if (IconHelper.SaveMode == SaveMode.Folder)
                            {
                                var baseFolder = IconHelper.GetBaseIconPackDirectory();
                                var newIconPackFolder = Path.Combine(baseFolder, newPackName);
                                Directory.CreateDirectory(newIconPackFolder);

                                // Copies every icon of the pack currently loaded in IconHelper,
                                // which is the default pack selected in the drop-down, naming each
                                // entry by its key. In folder mode each icon is written as
                                // KEY.png.
                                foreach (var icon in IconHelper.IconPack.Icons)
                                {
                                    var fileName = Path.Combine(newIconPackFolder, icon.Key.ToString() + ".png");
                                    icon.Value.Save(fileName);
                                }
                            }
                            else
                            {
                                MsSqlIconPack.CreatePack(newPackName);

                                foreach (var icon in IconHelper.IconPack.Icons)
                                {
                                    var fileName = icon.Key.ToString();
                                    MsSqlIconPack.SaveIcon(newPackName, fileName, icon.Value);
                                }
                            }

                            // Setting Text with the handler attached fires
                            // dropDownPaczkaIkon_TextChanged, which selects and loads the new
                            // pack. The item list is refreshed from IconHelper the next time the
                            // drop-down gets focus.
                            dropDownPaczkaIkon.Text = newPackName;
                        }
                        else
                            return;
                    }
                }
                else
                {
                    OpenFileDialog dlg = new OpenFileDialog();
                    dlg.RestoreDirectory = true;
                    dlg.Title = "Wybierz ikonę: " + (sender as RadIconButton).Text;
                    dlg.Filter = "Pliki ikon|*.png;*.bmp;*.jpg;*.jpeg";
                    DialogResult result = dlg.ShowDialog();
                    if (result == DialogResult.OK && !string.IsNullOrEmpty(dlg.FileName) && File.Exists(dlg.FileName))
                    {
                        // The button text is always the base IconType name, so clicking a combined
                        // preview such as Documents plus Add replaces the Documents icon.
                        var iconName = (sender as RadIconButton).Text.ToUpper();

                        if (IconHelper.SaveMode == SaveMode.Folder)
                        {
                            var baseFolder = IconHelper.GetBaseIconPackDirectory();
                            var iconPackFolder = Path.Combine(baseFolder, dropDownPaczkaIkon.Text);
                            string[] Files = Directory.GetFiles(iconPackFolder);
                            // Removes every file with the same base name regardless of extension,
                            // so a JPG replacing a PNG does not leave two candidates. Delete
                            // failures are ignored.
                            foreach (string file in Files)
                            {
                                if (Path.GetFileNameWithoutExtension(file).ToUpper() == iconName)
                                {
                                    try
                                    {
                                        File.Delete(file);
                                    }
                                    catch
                                    { }
                                }
                            }
                            var extension = Path.GetExtension(dlg.FileName);

                            // Keeps the picked file's extension, e.g. "photo.jpg" for the Save
                            // button becomes "SAVE.jpg", and overwrites any file of that exact
                            // name.
                            var newFileName = iconName + "." + extension.TrimStart('.');
                            var newFileNameWithPath = Path.Combine(iconPackFolder, newFileName);
                            File.Copy(dlg.FileName, newFileNameWithPath, true);
                        }
                        else
                        {
                            MsSqlIconPack.SaveIcon(dropDownPaczkaIkon.Text, iconName, dlg.FileName);
                        }

                        // Reloads the same pack so the new image is used. Only the clicked button
                        // is redrawn here, not the whole grid.
                        IconHelper.LoadIconPack(dropDownPaczkaIkon.Text);
                        IconHelper.SetFormIcons<IconPacksForm>(this);
                        (sender as RadIconButton).ReloadImage();
                        _OnIconPackChange?.Invoke();
                    }
                }
            }
            catch (Exception ex)
            {
                using (var dialog = new IconErrorForm(ex))
                {
                    dialog.StartPosition = FormStartPosition.CenterParent;
                    dialog.ShowDialog();
                }
            }
        }

        #region RenderButtons

        /// <summary>
        /// Lista dotychczasowych kontrolek z obrazkami
        /// </summary>
        private List<RadIconButton> iconButtons = new List<RadIconButton>();

        /// <summary>
        /// Rebuilds the preview grid with icon types sorted by name and Empty skipped. After
        /// Documents, five extra variants are added (a "PW" text overlay and four second-icon
        /// overlays); after Filter, two overlay variants are added. The selected radio button sets
        /// the sizes inside RenderButton.
        /// </summary>
        private void RenderButtons()
        {
            radScrollablePanel1.Controls.Clear();
            var level = 0;
            var i = 0;
            var iconTypes = (IconType[])Enum.GetValues(typeof(IconType));
            foreach (var iconType in iconTypes.OrderBy(o => o.ToString()))
            {
                if (iconType == IconType.Empty)
                    continue;

                RenderButton(iconType, ref i, ref level);

                if (iconType == IconType.Documents)
                {
                    RenderButton(iconType, ref i, ref level, "PW");
                    RenderButton(iconType, ref i, ref level, "", IconType.Add);
                    RenderButton(iconType, ref i, ref level, "", IconType.Delete);
                    RenderButton(iconType, ref i, ref level, "", IconType.Minus);
                    RenderButton(iconType, ref i, ref level, "", IconType.Show);
                }

                if (iconType == IconType.Filter)
                {
                    RenderButton(iconType, ref i, ref level, "", IconType.Add);
                    RenderButton(iconType, ref i, ref level, "", IconType.Plus);
                }
            }
        }

        private int lastTop = 0;

        /// <summary>
        /// Places one button in a grid six wide, advancing the column i and row level passed by
        /// reference. In large mode, with h=56, w=170 and odstep=5, column 2 of row 1 gets Left =
        /// 2*5 + 2*170 + 5 = 355 and Top = 1*5 + 1*56 + 5 = 66. Small mode halves h to 28 and
        /// padding to 5 and uses font size 8.
        /// </summary>
        private void RenderButton(IconType iconType, ref int i, ref int level, string text = "", IconType? iconType2 = null)
        {
            var h = 56;
            var padding = 10;
            var fontSize = 14;
            if (radRadioButton2.IsChecked)
            {
                h = h / 2;
                padding = padding / 2;
                fontSize = 8;
            }

            var w = 170;
            var odstep = 5;

            var button = new RadIconButton();
            button.Width = w;
            button.Height = h;
            button.Parent = radScrollablePanel1;
            // Only buttons without overlay text get a click handler, so the "PW" variant cannot be
            // used to replace an icon.
            if (string.IsNullOrEmpty(text))
                button.Click += iconButton_Click;
            radScrollablePanel1.Controls.Add(button);
            button.Padding = new Padding(padding, 0, padding, 0);
            button.ImageAlignment = ContentAlignment.MiddleLeft;
            button.TextAlignment = ContentAlignment.MiddleRight;
            button.TextImageRelation = TextImageRelation.ImageBeforeText;
            button.Left = i * odstep + i * w + odstep;
            button.Top = level * odstep + level * h + odstep;
            button.Text = iconType.ToString();

            lastTop = button.Top;

            button.IconType = iconType;
            button.IconType2 = iconType2;
            button.IconText = text;
            button.IconTextSize = fontSize;

            iconButtons.Add(button);

            i++;
            // After the sixth button of a row, i returns to 0 and the next row starts.
            if (i % 6 == 0)
            {
                i = 0;
                level++;
            }
        }

        #endregion RenderButtons

        #region EventHandlers

        /// <summary>
        /// Refreshes the pack list on focus so packs created or deleted elsewhere appear. The
        /// current text is kept and the handler is detached, so no pack is reloaded.
        /// </summary>
        private void dropDownPaczkaIkon_Enter(object sender, EventArgs e)
        {
            var selecteIconPack = dropDownPaczkaIkon.Text;

            var currentIconPacks = IconHelper.GetAvailableIconPacks();
            dropDownPaczkaIkon.TextChanged -= dropDownPaczkaIkon_TextChanged;
            dropDownPaczkaIkon.Items.Clear();
            dropDownPaczkaIkon.Items.AddRange(currentIconPacks);
            dropDownPaczkaIkon.Text = selecteIconPack;
            dropDownPaczkaIkon.TextChanged += dropDownPaczkaIkon_TextChanged;
        }

        /// <summary>
        /// Creates an empty pack, as a folder or a database pack, after rejecting a name that
        /// matches an existing one ignoring case. Selecting it through Text fires the change
        /// handler and makes it the active pack.
        /// </summary>
        private void addButton_Click(object sender, EventArgs e)
        {
            try
            {
                string newPackName = "";
                using (var dialog = new IconEnterTextForm("Wskaż nazwę nowego zbioru ikon"))
                {
                    dialog.StartPosition = FormStartPosition.CenterParent;
                    var dr = dialog.ShowDialog();
                    if (dr == DialogResult.OK)
                        newPackName = dialog.ResultText;
                    else
                        return;
                }

                var existingPacks = IconHelper.GetAvailableIconPacks();
                if (existingPacks.Any(o => o.ToUpper() == newPackName.ToUpper()))
                    throw new Exception("Zbiór ikon o takiej nazwie już istnieje.");

                if (IconHelper.SaveMode == SaveMode.Folder)
                {
                    var baseFolder = IconHelper.GetBaseIconPackDirectory();
                    var newIconPackFolder = Path.Combine(baseFolder, newPackName);
                    Directory.CreateDirectory(newIconPackFolder);
                }
                else
                {
                    MsSqlIconPack.CreatePack(newPackName);
                }

                dropDownPaczkaIkon.Text = newPackName;
            }
            catch (Exception ex)
            {
                using (var dialog = new IconErrorForm(ex))
                {
                    dialog.StartPosition = FormStartPosition.CenterParent;
                    dialog.ShowDialog();
                }
            }
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // Setting OK before Close makes FormClosing skip its prompt and FormClosed skip the
            // revert.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Default packs cannot be removed; the exception is shown through IconErrorForm,
                // like every other error raised in this method.
                var defaultPackNames = IconHelper.GetDefaultIconPackNames();
                if (defaultPackNames.Contains(dropDownPaczkaIkon.Text))
                    throw new Exception("Nie można usunąć domyślnego zbioru ikon.");

                using (var dialog = new IconYesNoForm("Czy na pewno usunąć zbiór ikon: '" + dropDownPaczkaIkon.Text + "'?"))
                {
                    dialog.StartPosition = FormStartPosition.CenterParent;
                    var dr = dialog.ShowDialog();
                    if (dr != DialogResult.Yes)
                        return;
                }

                if (IconHelper.SaveMode == SaveMode.Folder)
                {
                    var baseFolder = IconHelper.GetBaseIconPackDirectory();
                    var iconPackFolder = Path.Combine(baseFolder, dropDownPaczkaIkon.Text);
                    // Directory.Delete without the recursive flag requires an empty directory, so
                    // clearFolder empties it first.
                    clearFolder(iconPackFolder);
                    Directory.Delete(iconPackFolder);
                }
                else
                {
                    MsSqlIconPack.DeletePack(dropDownPaczkaIkon.Text);
                }

                // The list reload keeps the handler detached, so the next line calls the handler
                // directly to actually switch to the fallback pack. "Domyślny" falls back to
                // IconHelper.DefaultTo if no pack has that name.
                ReloadIconPackNames("Domyślny");
                dropDownPaczkaIkon_TextChanged(dropDownPaczkaIkon, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                using (var dialog = new IconErrorForm(ex))
                {
                    dialog.StartPosition = FormStartPosition.CenterParent;
                    dialog.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Empties the folder depth-first: it deletes the files, then recurses into each subfolder
        /// and deletes it once it is empty. The folder itself is left in place.
        /// </summary>
        private void clearFolder(string FolderName)
        {
            DirectoryInfo dir = new DirectoryInfo(FolderName);

            foreach (FileInfo fi in dir.GetFiles())
            {
                fi.Delete();
            }

            foreach (DirectoryInfo di in dir.GetDirectories())
            {
                clearFolder(di.FullName);
                di.Delete();
            }
        }

        /// <summary>
        /// A toggle raises events on both radio buttons; the IsChecked guard makes only the newly
        /// checked one rebuild the grid.
        /// </summary>
        private void radRadioButton1_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if ((sender as RadRadioButton).IsChecked)
                RenderButtons();
        }

        private void radRadioButton2_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if ((sender as RadRadioButton).IsChecked)
                RenderButtons();
        }

        #endregion EventHandlers

        #endregion Methods

        #region Designer Code

        #region Prywatne metody

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// radRadioButton1 starts checked, so the constructor's first RenderButtons uses the large
        /// sizes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IconPacksForm));
            radScrollablePanel1 = new Telerik.WinControls.UI.RadScrollablePanel();
            radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            labelTheme = new Telerik.WinControls.UI.RadLabel();
            dropDownTheme = new Telerik.WinControls.UI.RadDropDownList();
            labelIkony = new Telerik.WinControls.UI.RadLabel();
            removeButton = new Telerik.WinControls.UI.RadButton();
            addButton = new Telerik.WinControls.UI.RadButton();
            dropDownPaczkaIkon = new Telerik.WinControls.UI.RadDropDownList();
            saveButton = new Telerik.WinControls.UI.RadButton();
            radRadioButton1 = new Telerik.WinControls.UI.RadRadioButton();
            radRadioButton2 = new Telerik.WinControls.UI.RadRadioButton();
            radLabel1 = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)radScrollablePanel1).BeginInit();
            radScrollablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)radGroupBox1).BeginInit();
            radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)labelTheme).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dropDownTheme).BeginInit();
            ((System.ComponentModel.ISupportInitialize)labelIkony).BeginInit();
            ((System.ComponentModel.ISupportInitialize)removeButton).BeginInit();
            ((System.ComponentModel.ISupportInitialize)addButton).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dropDownPaczkaIkon).BeginInit();
            ((System.ComponentModel.ISupportInitialize)saveButton).BeginInit();
            ((System.ComponentModel.ISupportInitialize)radRadioButton1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)radRadioButton2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)radLabel1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            SuspendLayout();
            // 
            // radScrollablePanel1
            // 
            radScrollablePanel1.Dock = DockStyle.Fill;
            radScrollablePanel1.Location = new System.Drawing.Point(0, 82);
            radScrollablePanel1.Name = "radScrollablePanel1";
            // 
            // radScrollablePanel1.PanelContainer
            // 
            radScrollablePanel1.PanelContainer.Size = new System.Drawing.Size(1077, 701);
            radScrollablePanel1.Size = new System.Drawing.Size(1079, 703);
            radScrollablePanel1.TabIndex = 0;
            // 
            // radGroupBox1
            // 
            radGroupBox1.AccessibleRole = AccessibleRole.Grouping;
            radGroupBox1.Controls.Add(radLabel1);
            radGroupBox1.Controls.Add(radRadioButton2);
            radGroupBox1.Controls.Add(radRadioButton1);
            radGroupBox1.Controls.Add(labelTheme);
            radGroupBox1.Controls.Add(dropDownTheme);
            radGroupBox1.Controls.Add(labelIkony);
            radGroupBox1.Controls.Add(removeButton);
            radGroupBox1.Controls.Add(addButton);
            radGroupBox1.Controls.Add(dropDownPaczkaIkon);
            radGroupBox1.Controls.Add(saveButton);
            radGroupBox1.Dock = DockStyle.Top;
            radGroupBox1.HeaderText = "";
            radGroupBox1.Location = new System.Drawing.Point(0, 0);
            radGroupBox1.Name = "radGroupBox1";
            radGroupBox1.Size = new System.Drawing.Size(1079, 82);
            radGroupBox1.TabIndex = 1;
            // 
            // labelTheme
            // 
            labelTheme.Font = new System.Drawing.Font("Segoe UI", 10F);
            labelTheme.Location = new System.Drawing.Point(12, 44);
            labelTheme.Name = "labelTheme";
            labelTheme.Size = new System.Drawing.Size(51, 21);
            labelTheme.TabIndex = 11;
            labelTheme.Text = "Skórka:";
            // 
            // dropDownTheme
            // 
            dropDownTheme.DropDownAnimationEnabled = true;
            dropDownTheme.DropDownStyle = RadDropDownStyle.DropDownList;
            dropDownTheme.Font = new System.Drawing.Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, 238);
            dropDownTheme.Location = new System.Drawing.Point(104, 44);
            dropDownTheme.Name = "dropDownTheme";
            dropDownTheme.Size = new System.Drawing.Size(432, 23);
            dropDownTheme.TabIndex = 10;
            dropDownTheme.TextChanged += dropDownTheme_TextChanged;
            // 
            // labelIkony
            // 
            labelIkony.Font = new System.Drawing.Font("Segoe UI", 10F);
            labelIkony.Location = new System.Drawing.Point(12, 15);
            labelIkony.Name = "labelIkony";
            labelIkony.Size = new System.Drawing.Size(43, 21);
            labelIkony.TabIndex = 9;
            labelIkony.Text = "Ikony:";
            // 
            // removeButton
            // 
            removeButton.Image = Resources.flat_delete1;
            removeButton.Location = new System.Drawing.Point(569, 15);
            removeButton.Name = "removeButton";
            removeButton.Padding = new Padding(2);
            removeButton.Size = new System.Drawing.Size(23, 23);
            removeButton.TabIndex = 8;
            removeButton.TextAlignment = ContentAlignment.MiddleRight;
            removeButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            removeButton.Click += removeButton_Click;
            // 
            // addButton
            // 
            addButton.Font = new System.Drawing.Font("Segoe UI", 25.25F);
            addButton.Image = Resources.flat_add;
            addButton.Location = new System.Drawing.Point(542, 15);
            addButton.Name = "addButton";
            addButton.Padding = new Padding(2);
            addButton.Size = new System.Drawing.Size(23, 23);
            addButton.TabIndex = 7;
            addButton.TextAlignment = ContentAlignment.MiddleRight;
            addButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            addButton.Click += addButton_Click;
            // 
            // dropDownPaczkaIkon
            // 
            dropDownPaczkaIkon.DropDownAnimationEnabled = true;
            dropDownPaczkaIkon.DropDownStyle = RadDropDownStyle.DropDownList;
            dropDownPaczkaIkon.Font = new System.Drawing.Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, 238);
            dropDownPaczkaIkon.Location = new System.Drawing.Point(104, 15);
            dropDownPaczkaIkon.Name = "dropDownPaczkaIkon";
            dropDownPaczkaIkon.Size = new System.Drawing.Size(432, 23);
            dropDownPaczkaIkon.TabIndex = 6;
            dropDownPaczkaIkon.TextChanged += dropDownPaczkaIkon_TextChanged;
            dropDownPaczkaIkon.Enter += dropDownPaczkaIkon_Enter;
            // 
            // saveButton
            // 
            saveButton.Location = new System.Drawing.Point(921, 15);
            saveButton.Name = "saveButton";
            saveButton.Padding = new Padding(10, 0, 10, 0);
            saveButton.Size = new System.Drawing.Size(146, 52);
            saveButton.TabIndex = 5;
            saveButton.Text = "Zapisz";
            saveButton.TextAlignment = ContentAlignment.MiddleRight;
            saveButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            saveButton.Click += saveButton_Click;
            // 
            // radRadioButton1
            // 
            radRadioButton1.CheckState = CheckState.Checked;
            radRadioButton1.Location = new System.Drawing.Point(668, 32);
            radRadioButton1.Name = "radRadioButton1";
            radRadioButton1.Size = new System.Drawing.Size(115, 18);
            radRadioButton1.TabIndex = 12;
            radRadioButton1.Text = "Duże ikony (32x32)";
            radRadioButton1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            radRadioButton1.ToggleStateChanged += radRadioButton1_ToggleStateChanged;
            // 
            // radRadioButton2
            // 
            radRadioButton2.Location = new System.Drawing.Point(668, 50);
            radRadioButton2.Name = "radRadioButton2";
            radRadioButton2.Size = new System.Drawing.Size(115, 18);
            radRadioButton2.TabIndex = 13;
            radRadioButton2.TabStop = false;
            radRadioButton2.Text = "Małe ikony (16x16)";
            radRadioButton2.ToggleStateChanged += radRadioButton2_ToggleStateChanged;
            // 
            // radLabel1
            // 
            radLabel1.Location = new System.Drawing.Point(666, 13);
            radLabel1.Name = "radLabel1";
            radLabel1.Size = new System.Drawing.Size(50, 18);
            radLabel1.TabIndex = 14;
            radLabel1.Text = "Podgląd:";
            // 
            // IconPacksForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1079, 785);
            Controls.Add(radScrollablePanel1);
            Controls.Add(radGroupBox1);
            Font = new System.Drawing.Font("Segoe UI", 10F);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "IconPacksForm";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            Text = "Wybór ikon";
            FormClosing += IconPacksForm_FormClosing;
            FormClosed += IconPacksForm_FormClosed;
            ((System.ComponentModel.ISupportInitialize)radScrollablePanel1).EndInit();
            radScrollablePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)radGroupBox1).EndInit();
            radGroupBox1.ResumeLayout(false);
            radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)labelTheme).EndInit();
            ((System.ComponentModel.ISupportInitialize)dropDownTheme).EndInit();
            ((System.ComponentModel.ISupportInitialize)labelIkony).EndInit();
            ((System.ComponentModel.ISupportInitialize)removeButton).EndInit();
            ((System.ComponentModel.ISupportInitialize)addButton).EndInit();
            ((System.ComponentModel.ISupportInitialize)dropDownPaczkaIkon).EndInit();
            ((System.ComponentModel.ISupportInitialize)saveButton).EndInit();
            ((System.ComponentModel.ISupportInitialize)radRadioButton1).EndInit();
            ((System.ComponentModel.ISupportInitialize)radRadioButton2).EndInit();
            ((System.ComponentModel.ISupportInitialize)radLabel1).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            ResumeLayout(false);
        }

        #region Pola prywatne

        /// <summary>
        /// Kontener robocy do zarzdzania komponentami formularza
        /// </summary>
        private IContainer components = null;

        private RadScrollablePanel radScrollablePanel1;
        private RadGroupBox radGroupBox1;

        [IconAttribute(IconType.Save, "", 12)]
        private RadButton saveButton;

        private RadDropDownList dropDownPaczkaIkon;

        [IconAttribute(IconType.Add, "", 12)]
        private RadButton addButton;

        [IconAttribute(IconType.Delete, "", 12)]
        private RadButton removeButton;

        private RadLabel labelIkony;

        private RadLabel labelTheme;
        private RadDropDownList dropDownTheme;
        /// <summary>
        /// RenderButton reads radRadioButton2 to choose the small sizes; radRadioButton1 only
        /// triggers the redraw.
        /// </summary>
        private RadRadioButton radRadioButton2;
        private RadRadioButton radRadioButton1;
        private RadLabel radLabel1;

        #endregion Pola prywatne
        #endregion Prywatne metody
        #endregion Designer Code
    }
}
