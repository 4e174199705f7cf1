/*
 * Helper methods for Telerik WinForms screens cover PDF password encryption, focus and tab order,
 * validation-error icons, waiting spinners, themes, Polish localization, checked drop-down lists
 * and saving or restoring grid layouts. Validation results go from the list-valued ValidateFields
 * into the single-control ValidateFields and then MakeValidator, which stores each icon in the
 * control's Tag so later calls update it instead of building a new one. SaveGridLayout and
 * LoadGridLayout both build their path through GetGridFilePath, so a layout saved for a grid is
 * found again when it loads. The only shared state is the _ThemesUnpacked flag, which keeps theme
 * deserialization to one successful run per process.
 */
using FluentValidation.Results;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Localization;
using Telerik.WinControls.Enumerations;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf;
using TelerikHelper;

namespace TelerikWrapper
{
	public class TelerikWrapper
	{
		/// <summary>
		/// Set to true only after every theme in UnpackThemes deserializes without throwing. If one
		/// fails, it stays false and the next SetApplicationTheme call retries the whole list.
		/// </summary>
		private static bool _ThemesUnpacked = false;


		/// <summary>
		/// Imports the PDF, re-exports it with user and owner passwords, and returns the path
		/// written. An empty resultFilePath overwrites the source file. An empty userPassword
		/// returns early without writing anything, so the returned path may not hold an encrypted
		/// file.
		/// </summary>
		public static string ZaszyfrujPDF(string plikPDF, string userPassword, string ownerPassword, string resultFilePath = "")
		{
			if (String.IsNullOrEmpty(resultFilePath)) resultFilePath = plikPDF;
			if (String.IsNullOrEmpty(userPassword)) return resultFilePath;

			PdfFormatProvider provider = new PdfFormatProvider();
			byte[] renderedBytes = null;
			PdfExportSettings settings = new PdfExportSettings();
			settings.IsEncrypted = true;
			settings.OwnerPassword = ownerPassword;
			settings.UserPassword = userPassword;
			settings.ImageQuality = ImageQuality.High;
			settings.ComplianceLevel = PdfComplianceLevel.None;

			using (FileStream fs = File.OpenRead(plikPDF))
			{
				RadFixedDocument document = provider.Import(fs);
				// The settings must be assigned before Export, otherwise the document is exported
				// without encryption.
				provider.ExportSettings = settings;
				renderedBytes = provider.Export(document);
			}

			// The write happens after the using block has closed the read stream, which is what
			// lets resultFilePath equal plikPDF and overwrite the source.
			File.WriteAllBytes(resultFilePath, renderedBytes);

			return resultFilePath;
		}

		public static void FocusTextBox(RadTextBox box)
		{
			// Selects the native text box hosted inside the Telerik element, so the caret lands in
			// the editable part rather than on the wrapper control.
			box.TextBoxElement.TextBoxItem.HostedControl.Select();
		}

		/// <summary>
		/// TabIndex follows argument order: 0, 1, 2 and so on. Only the first control of one of the
		/// listed Telerik input types gets focus. For example, (label, textBox, button) gives
		/// indexes 0, 1, 2, and textBox is focused. AcceptsTab is turned off on text boxes so Tab
		/// moves focus instead of inserting a tab character.
		/// </summary>
		public static void SetTabOrder(params Control[] controls)
		{
			int order = 0;
			bool focus = false;
			foreach (Control c in controls)
			{
				c.TabIndex = order;
				order++;

				if (!focus)
				{
					if (c is RadButton || c is RadTextBox || c is RadCheckBox || c is RadSpinEditor || c is RadDropDownList || c is RadMultiColumnComboBox)
					{
						c.Select();
						c.Focus();
						focus = true;
					}
				}
				if (c is RadTextBox rtb) rtb.AcceptsTab = false;
			}
		}
		/// <summary>
		/// Returns the chosen folder path. If the dialog is cancelled or returns an empty name, it
		/// throws an Exception with a Polish message, so callers must catch it to handle
		/// cancellation.
		/// </summary>
		public static string SelectFolder(string old)
		{
			RadOpenFolderDialog odialog = new RadOpenFolderDialog();
			DialogResult result = odialog.ShowDialog();
			if (result == System.Windows.Forms.DialogResult.OK && !string.IsNullOrEmpty(odialog.FileName)) return odialog.FileName;
			else throw new Exception("Nie wskazano folderu.");
		}
		/// <summary>
		/// Returns true when the grid is disabled, or when editing is blocked by grid ReadOnly,
		/// AllowEditRow being false, or column ReadOnly. Returns false for an editable cell or a
		/// row that is not a data row. defaultValue is returned when the arguments, the sender cell
		/// or its grid are missing. Example: an enabled grid with ReadOnly false, AllowEditRow true
		/// and a writable column returns false.
		/// </summary>
		public static bool IsCellValid(object sender, GridViewCellEventArgs e, bool defaultValue = false)
		{
			if (e is null) return defaultValue;
			if (!IsRowValid(e.Row)) return false;
			if (e.Column is null) return defaultValue;

			var cell = sender as GridDataCellElement;
			if (cell is null) return defaultValue;

			// Sprawdź read-only na poziomie kontrolki i ustawień
			var grid = cell.GridControl;
			if (grid is null) return defaultValue;

			// The condition is true only when every editability check passes, which is the one
			// case that returns false here.
			if (grid.Enabled && !(grid.ReadOnly || !grid.AllowEditRow || e.Column.ReadOnly)) return false;

			else return true;
		}

		/// <summary>
		/// A row counts as valid only when it is non-null and is rendered as a plain data row
		/// element. Any other row kind, such as a filtering row, returns false.
		/// </summary>
		public static bool IsRowValid(GridViewRowInfo row)
		{
			if (row is null || row.RowElementType != typeof(GridDataRowElement)) return false;
			return true;
		}

		/// <summary>
		/// Expands each key's list of controls into one-entry dictionaries and passes the key
		/// itself as changedField. Because a key always matches itself, every listed control gets
		/// refreshed; the outer changedField is only logged. Example: {"Name": [txtA, txtB]} makes
		/// two single-control calls.
		/// </summary>
		public static void ValidateFields(Dictionary<string, List<System.Windows.Forms.Control>> bindings, ValidationResult results, string changedField = "", System.Drawing.Image icon = null)
		{

			System.Console.WriteLine("ValidateFields " + changedField);
			foreach (var binding in bindings)
			{
				foreach (var control in binding.Value)
				{
					Dictionary<string, Control> singleBinding = new Dictionary<string, Control>() { { binding.Key, control } };
					ValidateFields(singleBinding, results, binding.Key, icon);
				}
			}
		}

		public static PictureBox MakeValidator(Control parentControl, List<string> messages, Image icon)
		{
			// Each message becomes a "- message" line. An empty list yields an empty string, which
			// hides the icon.
			string errorMessage = string.Join("\r\n", messages.Select(o => "- " + o));
			return MakeValidator(parentControl, errorMessage, icon);
		}

		/// <summary>
		/// Shows or hides an error icon for parentControl, with its message kept in the icon's Tag.
		/// If parentControl.Tag already holds a PictureBox, that icon is only updated. Otherwise a
		/// 28-pixel-wide icon is created, placed according to the control type, and stored in
		/// parentControl.Tag, overwriting any other Tag value.
		/// </summary>
		public static PictureBox MakeValidator(Control parentControl, string errorMessage, Image icon)
		{
			// reused is true when an existing validator was reused; nothing new is built in that
			// case.
			bool reused = false;
			PictureBox validator = null;
			// Only a PictureBox in Tag counts as an existing icon. Any other Tag content leads to
			// a new icon being built.
			if (parentControl.Tag != null)
			{
				if (parentControl.Tag is PictureBox)
				{
					reused = true;
					validator = parentControl.Tag as PictureBox;
					if (!string.IsNullOrEmpty(errorMessage))
					{
						validator.Visible = true;
						validator.Tag = errorMessage;
					}
					else
					{
						validator.Visible = false;
						validator.Tag = "";
					}
				}
			}
			if (!reused)
			{
				// A first call with an empty message still creates the icon, hidden, so later
				// calls only need to toggle it.
				validator = new System.Windows.Forms.PictureBox();
				validator.Dock = System.Windows.Forms.DockStyle.Right;
				validator.BackgroundImage = icon;

				validator.BackgroundImageLayout = ImageLayout.Center;
				int pictureBoxW = 28;
				validator.BackColor = System.Drawing.Color.Transparent;
				validator.BorderStyle = BorderStyle.None;
				validator.Size = new Size(pictureBoxW, 20);

				if (!string.IsNullOrEmpty(errorMessage))
				{
					validator.Visible = true;
					validator.Tag = errorMessage;
				}
				else
				{
					validator.Visible = false;
					validator.Tag = "";
				}

				// The tooltip text is read from Tag on every hover, so messages updated through
				// the reuse path show without rebuilding the tooltip.
				ToolTip tt = new ToolTip();
				validator.MouseHover += (e, s) =>
				{
					tt.SetToolTip(validator, validator.Tag.ToString());
				};

				// Storing the icon here is what makes the next call for this control take the
				// reuse path.
				parentControl.Tag = validator;


				// Single-line text boxes that are not docked Fill get the icon outside on the
				// left, like combo and picker controls. Multi-line or Fill-docked text boxes get
				// it inside at the top-right.
				bool anchorRequired = false;
				if (parentControl is RadTextBox)
				{
					var txt = parentControl as RadTextBox;
					if (txt.Multiline) anchorRequired = false;
					else if (txt.Dock == DockStyle.Fill) anchorRequired = false;
					else anchorRequired = true;
				}
				// The icon goes into the parent container, just left of the control. Example: a
				// control at Left 120, Top 40 with Height 24 gives an icon at (92, 40) sized
				// 28×24. parentControl.Parent must be non-null here.
				if (parentControl is RadDropDownList || parentControl is RadMultiColumnComboBox || parentControl is RadDateTimePicker || parentControl is RadSpinEditor || parentControl is RadTimePicker || anchorRequired)
				{
					validator.Dock = DockStyle.None;
					validator.Size = new Size(pictureBoxW, parentControl.Height);
					validator.Location = new Point(parentControl.Left - pictureBoxW, parentControl.Top);
					parentControl.Parent.Controls.Add(validator);
				}
				else if (parentControl is RadTextBox)
				{
					// The icon becomes a child of the text box at its right edge and is
					// repositioned on every resize. Example: Width 200 puts it at x 172, y 0.
					RadTextBox txt = parentControl as RadTextBox;
					validator.Dock = DockStyle.None;
					validator.Anchor = AnchorStyles.Top | AnchorStyles.Right;
					validator.Location = new Point(txt.Width - validator.Width, 0);
					txt.Resize += (s, e) =>
					{
						validator.Location = new Point(txt.Width - validator.Width, 0);
					};
					parentControl.Controls.Add(validator);
				}
				else if (parentControl is RadRichTextEditor)
				{
					RadRichTextEditor txt = parentControl as RadRichTextEditor;
					// The vertical scroll bar is forced visible. The icon sits at x = Width − (28
					// + 16), y = 10; for example, Width 300 gives (256, 10).
					txt.VerticalScrollBarVisibility = Telerik.WinControls.RichTextEditor.UI.ScrollBarVisibility.Visible;
					validator.Dock = DockStyle.None;
					validator.Anchor = AnchorStyles.Top | AnchorStyles.Right;
					validator.Location = new Point(txt.Width - (validator.Width + 16), 10);
					txt.Resize += (s, e) =>
					{
						validator.Location = new Point(txt.Width - (validator.Width + 16), 10);
					};
					parentControl.Controls.Add(validator);
				}
				else
				{
					// Any other control type uses the same outside-left placement, which also
					// needs a non-null Parent.
					validator.Dock = DockStyle.None;
					validator.Size = new Size(pictureBoxW, parentControl.Height);
					validator.Location = new Point(parentControl.Left - pictureBoxW, parentControl.Top);
					parentControl.Parent.Controls.Add(validator);
				}
				// Brought to the front of the z-order so sibling controls do not cover the icon.
				validator.BringToFront();
			}
			return validator;
		}

		/// <summary>
		/// Refreshes the icon of each bound control from the errors whose message starts with the
		/// key or contains it, ignoring case. A non-empty changedField limits the work to keys that
		/// contain it or are contained in it, ignoring case. For example, "Name" matches the keys
		/// "Name" and "FirstName". Keys with no matching errors get an empty message, which hides
		/// their icon.
		/// </summary>
		public static void ValidateFields(Dictionary<string, System.Windows.Forms.Control> bindings, FluentValidation.Results.ValidationResult results, string changedField = "", System.Drawing.Image icon = null)
		{
			foreach (var binding in bindings)
			{
				if (!string.IsNullOrEmpty(changedField))
				{
					if (binding.Key.ToUpper().Contains(changedField.ToUpper())) { }
					else if (changedField.ToUpper().Contains(binding.Key.ToUpper())) { }
					else continue;
				}
				// Matching relies on the error text containing the key. If messages do not mention
				// the property name, no icon is shown.
				var values = results.Errors.Where(x => x.ErrorMessage.StartsWith(binding.Key) || x.ErrorMessage.ToUpper().Contains(binding.Key.ToUpper()));

				Control control = binding.Value;
				string errorMessage = string.Join("\r\n", values.Select(x => "- " + x.ErrorMessage));

				MakeValidator(control, errorMessage, icon);
			}

		}

		/// <summary>
		/// Create custom colors file only first time
		/// </summary>
		private static void InitializeCustomColors()
		{
			try
			{
				// The Local folder comes from the parent of ApplicationData: "...\AppData\Roaming"
				// becomes "...\AppData\Local\custom_colors.cfg". An existing file is never
				// overwritten, and any I/O failure is silently ignored.
				string folderAppdata = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
				string folderRoaming = Path.GetFullPath(Path.Combine(folderAppdata, ".."));
				string folderLocal = Path.Combine(folderRoaming, "Local");
				string file = Path.Combine(folderLocal, "custom_colors.cfg");
				if (!File.Exists(file))
				{
					File.WriteAllText(file, @"<?xml version=""1.0"" encoding=""utf-8""?>
<Colors>
  <Color>-7617206</Color>
  <Color>-16120</Color>
  <Color>-16536844</Color>
  <Color>-1499292</Color>
  <Color>-1</Color>
  <Color>-1</Color>
  <Color>-1</Color>
  <Color>-1</Color>
  <Color>-1</Color>
  <Color>-1</Color>
</Colors>");
				}
			}
			catch { }

		}

		/// <summary>
		/// Add a clear-filters button to the filtering row cell of the given column
		/// </summary>
		/// <param name="grid"></param>
		public static void AddClearFilter(RadGridView grid, string columnName, Image image)
		{
			// Each call adds new handlers, so calling it twice for one grid runs the formatting
			// and click logic twice. On every format of the chosen filter cell, the children are
			// cleared, and a button is added only while the grid has a non-empty filter
			// expression.
			grid.ViewCellFormatting += (s, e) =>
			{
				if (e.Row is GridViewFilteringRowInfo)
				{
					if (e.Column.Name == columnName)
					{
						bool isFilter = !string.IsNullOrEmpty(grid.FilterDescriptors.Expression);

						e.CellElement.Padding = new Padding(2);
						e.CellElement.Children.Clear();

						if (isFilter)
						{
							RadButtonElement bt = new RadButtonElement();
							bt.ToolTipText = "Wyczyść filtry";
							bt.Image = image;
							bt.ImageAlignment = ContentAlignment.MiddleCenter;
							bt.AutoSize = true;
							bt.AutoSizeMode = RadAutoSizeMode.WrapAroundChildren;
							bt.FitToSizeMode = RadFitToSizeMode.FitToParentPadding;
							bt.ShowBorder = true;

							e.CellElement.Children.Add(bt);
						}
					}
				}
			};
			// A click anywhere in that filtering cell clears every filter on the grid, not just
			// this column's, whether or not the button is showing.
			grid.CellClick += (s, e) =>
			{
				if (e.Row is GridViewFilteringRowInfo)
				{
					if (e.Column.Name == columnName)
					{
						grid.FilterDescriptors.Clear();
					}
				}
			};
		}

		public static void EnableAutosizeRowHeight(RadGridView grid)
		{
			// Uses a minimum row and header height of 30, with no header font change and no
			// maximum height.
			AutoSizeRowHeight(grid, 30, null, null);
		}
		/// <summary>
		/// Sets minimum heights for header, search and data rows and pins the filtering row to
		/// exactly 24. The limits are applied again in RowFormatting each time a row is formatted.
		/// The handlers are added on each call, so repeated calls stack them. When headerFont is
		/// set, header cells get a new font of that size in the same family.
		/// </summary>
		public static void AutoSizeRowHeight(RadGridView grid, int minHeight, int? headerFont = null, int? maxHeight = null)
		{
			grid.AutoSizeRows = true;
			grid.TableElement.TableHeaderHeight = minHeight;
			grid.MasterView.TableHeaderRow.MinHeight = minHeight;
			grid.MasterView.TableFilteringRow.MinHeight = 24;
			grid.MasterView.TableFilteringRow.MaxHeight = 24;
			grid.MasterView.TableSearchRow.MinHeight = minHeight;

			grid.RowFormatting += (s, e) =>
			{
				if (e.RowElement.RowInfo is GridViewFilteringRowInfo) return;

				if (e.RowElement.RowInfo != null) e.RowElement.RowInfo.MinHeight = minHeight;
				if (e.RowElement.RowInfo != null && maxHeight != null) e.RowElement.RowInfo.MaxHeight = (int)maxHeight;
				e.RowElement.Padding = new Padding(3);
			};
			grid.ViewCellFormatting += (s, e) =>
			{
				if (e.Row is GridViewFilteringRowInfo) return;

				if (headerFont.HasValue && e.CellElement != null && e.CellElement is GridHeaderCellElement) e.CellElement.Font = new Font(e.CellElement.Font.FontFamily, (float)headerFont);
				e.CellElement.Padding = new Padding(3);
			};
		}

		public static void InitializeColorDialog(RadColorDialog ColorDialog, Icon icon, ColorPickerActiveMode mode = ColorPickerActiveMode.Basic)
		{
			// Makes sure the custom colors file exists before the dialog is configured with color
			// saving enabled.
			InitializeCustomColors();

			ColorDialog.Icon = icon;
			ColorDialog.ColorDialogForm.ActiveMode = mode;

			// Tab and label headings are set to Polish texts; the old-color label is left blank.
			ColorDialog.ColorDialogForm.BasicTabHeading = "Podstawowe";
			ColorDialog.ColorDialogForm.OldColorLabelHeading = "";
			ColorDialog.ColorDialogForm.ProfessionalTabHeading = "Zaawansowane";
			ColorDialog.ColorDialogForm.SelectedColorLabelHeading = "Wybrany";
			ColorDialog.ColorDialogForm.SystemTabHeading = "Systemowe";
			ColorDialog.ColorDialogForm.WebTabHeading = "Kolory sieci WEB";
			ColorDialog.ColorDialogForm.AllowColorSaving = true;
		}

		/// <summary>
		///  Find first parent form and concat name with grid name
		/// </summary>
		/// <param name="grid"></param>
		/// <returns></returns>
		public static string GetGridName(Control grid)
		{
			// Returns the form name, an underscore and the control name, e.g. "MainForm_grid1".
			// When FindForm returns null, the resulting exception is caught and the bare control
			// name is returned.
			string name = grid.Name;
			try
			{
				name = grid.FindForm().Name + "_" + name;
			}
			catch { }
			return name;
		}

		/// <summary>
		/// Add grid loading animation, or show the given waitBar if it is already defined
		/// </summary>
		/// <param name="grid"></param>
		/// <param name="bringToFront"></param>
		public static RadWaitingBar AddWaitingAnimation(Control grid, RadWaitingBar waitBar, bool bringToFront = false, Action<string> LogTrace = null)
		{
			// When a bar is passed in, it is only shown again on its UI thread and returned; no
			// new bar is created and StartWaiting is not called again. Otherwise a Fill-docked
			// dots spinner is created, added to grid and started. Callers should keep the returned
			// bar and pass it back to later calls and to HideWaitingAnimation.
			LogTrace?.Invoke("AddWaitingAnimation START");
			string name = GetGridName(grid);
			if (waitBar != null)
			{
				if (waitBar.InvokeRequired)
				{
					waitBar.Invoke(new Action(() =>
					{
						waitBar.Show();
					}));
				}
				else
				{
					waitBar.Show();
				}
				return waitBar;
			}

			waitBar = new RadWaitingBar();
			waitBar.WaitingStyle = WaitingBarStyles.DotsSpinner;
			waitBar.WaitingDirection = ProgressOrientation.Right;
			waitBar.Dock = DockStyle.Fill;
			waitBar.WaitingIndicatorSize = new Size(200, 200);
			// Control changes are marshalled with Invoke when called from a worker thread, because
			// WinForms controls must be changed on the thread that created them.
			if (grid.InvokeRequired)
			{
				grid.Invoke(new Action(() =>
				{
					grid.Controls.Add(waitBar);
					if (bringToFront)
					{
						waitBar.BringToFront();
					}
				}));
			}
			else
			{
				grid.Controls.Add(waitBar);
				if (bringToFront) waitBar.BringToFront();
			}
			if (waitBar.InvokeRequired)
			{
				waitBar.Invoke(new Action(() =>
				{
					waitBar.StartWaiting();
				}));
			}
			else
			{
				waitBar.StartWaiting();
			}
			LogTrace?.Invoke("AddWaitingAnimation END");
			return waitBar;
		}
		/// <summary>
		/// Stop grid animation
		/// </summary>
		/// <param name="grid"></param>
		/// <param name="bar"></param>
		public static void HideWaitingAnimation(Control grid, RadWaitingBar bar, Action<string> LogTrace = null)
		{
			try
			{
				LogTrace?.Invoke("HideWaitingAnimation START");
				if (bar is null) return;
				if (bar.InvokeRequired)
				{
					bar.Invoke(new Action(() =>
					{
						bar.Hide();
					}));
				}
				else
				{
					bar.Hide();
				}
				LogTrace?.Invoke("HideWaitingAnimation END");

			}
			catch (Exception ex)
			{
				LogTrace?.Invoke("HideWaitingAnimation ERROR: " + ex.Message);

			}
		}

		public static List<string> GetThemeNames()
		{
			// Display names for a theme picker. SetApplicationTheme strips spaces, so "Office 2019
			// Dark" is applied as "Office2019Dark".
			return new List<string>() { "Domyślny","Breeze","Crystal","Crystal Dark","Fluent","Fluent Dark","Office 2007 Black","Office 2007 Silver","Office 2010 Black","Office 2010 Blue","Office 2010 Silver","Office 2013 Dark","Office 2013 Light","Office 2019 Dark","Office 2019 Gray","Office 2019 Light","Visual Studio 2012 Dark","Visual Studio 2012 Light","Visual Studio 2022 Light","Windows 7","Windows 8"};
		}
		/// <summary>
		/// Deserialize themes from DLL resources
		/// </summary>
		private static void UnpackThemes()
		{
			// Any exception stops deserialization at that theme, is swallowed, and leaves the flag
			// false, so the next call starts the whole list again.
			if (_ThemesUnpacked) return;
			try
			{
				new Telerik.WinControls.Themes.AquaTheme().DeserializeTheme();
				new Telerik.WinControls.Themes.BreezeTheme().DeserializeTheme();
				new Telerik.WinControls.Themes.DesertTheme().DeserializeTheme();
				new Telerik.WinControls.Themes.FluentTheme().DeserializeTheme();
				new Telerik.WinControls.Themes.FluentDarkTheme().DeserializeTheme();
				new Telerik.WinControls.Themes.HighContrastBlackTheme().DeserializeTheme();
				new Telerik.WinControls.Themes.MaterialTheme().DeserializeTheme();
				new Telerik.WinControls.Themes.MaterialBlueGreyTheme().DeserializeTheme();
				new Telerik.WinControls.Themes.MaterialPinkTheme().DeserializeTheme();
				new Telerik.WinControls.Themes.MaterialTealTheme().DeserializeTheme();
				new Telerik.WinControls.Themes.Office2007BlackTheme().DeserializeTheme();
				new Telerik.WinControls.Themes.Office2007SilverTheme().DeserializeTheme();
				new Telerik.WinControls.Themes.Office2010BlackTheme().DeserializeTheme();
				new Telerik.WinControls.Themes.Office2010BlueTheme().DeserializeTheme();
				new Telerik.WinControls.Themes.Office2010SilverTheme().DeserializeTheme();
				new Telerik.WinControls.Themes.Office2013DarkTheme().DeserializeTheme();
				new Telerik.WinControls.Themes.Office2013LightTheme().DeserializeTheme();
				new Telerik.WinControls.Themes.TelerikMetroTheme().DeserializeTheme();
				new Telerik.WinControls.Themes.TelerikMetroBlueTheme().DeserializeTheme();
				new Telerik.WinControls.Themes.TelerikMetroTouchTheme().DeserializeTheme();
				new Telerik.WinControls.Themes.VisualStudio2012DarkTheme().DeserializeTheme();
				new Telerik.WinControls.Themes.VisualStudio2012LightTheme().DeserializeTheme();
				new Telerik.WinControls.Themes.Windows7Theme().DeserializeTheme();
				new Telerik.WinControls.Themes.Windows8Theme().DeserializeTheme();

				new Telerik.WinControls.Themes.VisualStudio2022LightTheme().DeserializeTheme();
				new Telerik.WinControls.Themes.Office2019DarkTheme().DeserializeTheme();
				new Telerik.WinControls.Themes.Office2019GrayTheme().DeserializeTheme();
				new Telerik.WinControls.Themes.Office2019LightTheme().DeserializeTheme();
				new Telerik.WinControls.Themes.CrystalTheme().DeserializeTheme();
				new Telerik.WinControls.Themes.CrystalDarkTheme().DeserializeTheme();
				_ThemesUnpacked = true;
			}
			catch { }
		}
		/// <summary>
		/// Apply named telerik UI color theme on app
		/// </summary>
		/// <param name="name"></param>
		public static void SetApplicationTheme(string name)
		{
			// UnpackThemes runs before the name is applied so the theme is loaded first. Errors,
			// including a null name, are swallowed and the current theme stays.
			try
			{
				UnpackThemes();
				ThemeResolutionService.ApplicationThemeName = name.Replace(" ", "");
			}
			catch { }
		}


		public static void SetPolishLanguage()
		{
			// Replaces the process-wide current localization provider for each listed control
			// family with a Polish one.
			Telerik.WinControls.Localization.LocalizationProvider<RadGridLocalizationProvider>.CurrentProvider = new Translations.MyPolishRadGridLocalizationProvider();
			Telerik.WinControls.Localization.LocalizationProvider<PrintDialogsLocalizationProvider>.CurrentProvider = new Translations.MyPolishPrintDialogsLocalizationProvider();
			Telerik.WinControls.Localization.LocalizationProvider<RadTimePickerLocalizationProvider>.CurrentProvider = new Translations.MyPolishRadTimePickerLocalizationProvider();
			Telerik.WinControls.Localization.LocalizationProvider<RadSchedulerLocalizationProvider>.CurrentProvider = new Translations.MyPolishSchedulerLocalizationProvider();
			Telerik.WinControls.Localization.LocalizationProvider<SchedulerNavigatorLocalizationProvider>.CurrentProvider = new Translations.MyPolishSchedulerNavigatorLocalizationProvider();
			Telerik.WinControls.Localization.LocalizationProvider<CalendarLocalizationProvider>.CurrentProvider = new Translations.MyPolishCalendarLocalizationProvider();
			Telerik.WinControls.Localization.LocalizationProvider<ColorDialogLocalizationProvider>.CurrentProvider = new MyPolishColorDialogLocalizationProvider();
			Telerik.WinControls.Localization.LocalizationProvider<RadTimeSpanPickerLocalizationProvider>.CurrentProvider = new MyPolishRadTimeSpanPickerLocalizationProvider();
			Telerik.WinControls.Localization.LocalizationProvider<RadDockLocalizationProvider>.CurrentProvider = new MyPolishRadDockLocalizationProvider();
			Telerik.WinControls.Localization.LocalizationProvider<GanttViewLocalizationProvider>.CurrentProvider = new MyPolishGanttViewLocalizationProvider();
			Telerik.WinForms.RichTextEditor.RichTextBoxLocalizationProvider.CurrentProvider = new MyPolishRichTextEditorRibbonBarProvider();
			Telerik.WinControls.Localization.LocalizationProvider<Telerik.WinControls.Localization.ChatLocalizationProvider>.CurrentProvider = new MyPolishChatLocalizationProvider();
			Telerik.WinControls.Localization.LocalizationProvider<PivotGridLocalizationProvider>.CurrentProvider = new MyPolishPivotGridLocalizationProvider();
		}

		/// <summary>
		/// The view element is cast with "as", so a page view not in strip mode causes a
		/// NullReferenceException here. It turns off per-tab close buttons and sets the strip
		/// buttons to the given style.
		/// </summary>
		public static void SetPageViewButtons(RadPageView pview, StripViewButtons style = StripViewButtons.ItemList)
		{
			(pview.ViewElement as RadPageViewStripElement).ShowItemCloseButton = false;

			(pview.ViewElement as RadPageViewStripElement).StripButtons = style;
		}


		public static void AddMultiListItem(RadCheckedDropDownList list, string item, bool isChecked)
		{
			list.Items.Add(item, isChecked);
		}
		/// <summary>
		/// Replaces all items with the dictionary values, checking those whose key is in
		/// checkedItems. Keys are not stored on the items.
		/// </summary>
		public static void LoadMultiList(RadCheckedDropDownList list, Dictionary<int, string> items, List<int> checkedItems)
		{
			list.Items.Clear();
			foreach (var item in items) list.Items.Add(item.Value, checkedItems.Contains(item.Key));
		}
		/// <summary>
		/// Replaces all items, checking each one that appears in checkedItems by exact text.
		/// </summary>
		public static void LoadMultiList(RadCheckedDropDownList list, List<string> items, List<string> checkedItems)
		{
			list.Items.Clear();
			foreach (var item in items) list.Items.Add(item, checkedItems.Contains(item));
		}
		/// <summary>
		/// Keeps previous checks by item text across a reload. Example: previously checked {"A"}
		/// and items [A, B, C] give only A checked, unless defaultChecked is true, which checks all
		/// three.
		/// </summary>
		public static void LoadMultiList(RadCheckedDropDownList list, List<string> items, bool defaultChecked = false)
		{
			List<string> checkedNames = new List<string>();
			foreach (var item in list.CheckedItems)
			{
				if (item.Checked) checkedNames.Add(item.Text);
			}

			list.Items.Clear();
			foreach (string item in items)
			{
				list.Items.Add(item, defaultChecked || checkedNames.Contains(item));
			}
		}

		/// <summary>
		/// Returns the texts of the checked items, in the order the list reports them.
		/// </summary>
		public static List<string> GetMultiListSelections(RadCheckedDropDownList list)
		{
			List<string> checkedNames = new List<string>();
			foreach (var item in list.CheckedItems)
			{
				if (item.Checked) checkedNames.Add(item.Text);
			}
			return checkedNames;
		}


		/// <summary>
		/// Rebuilds the current items in the same order and checks each one whose text maps,
		/// through the first matching dictionary value, to an id in selections. A text missing from
		/// wholeList makes First throw, and that item is re-added unchecked.
		/// </summary>
		public static void LoadMultiListSelections(RadCheckedDropDownList list, List<int> selections, Dictionary<int, string> wholeList)
		{
			List<string> oldItems = new List<string>();
			foreach (RadListDataItem item in list.Items)
			{
				oldItems.Add(item.Text);

			}
			list.Items.Clear();
			foreach (var oldItem in oldItems)
			{
				try
				{
					int num = wholeList.First(o => o.Value == oldItem).Key;
					list.Items.Add(oldItem, selections.Contains(num));
				}
				catch
				{
					list.Items.Add(oldItem, false);
				}
			}
		}

		/// <summary>
		/// Same view-element cast as SetPageViewButtons, so it also needs a strip view. It turns
		/// off per-tab close buttons.
		/// </summary>
		public static void HidePageViewButtons(RadPageView radPageView1)
		{
			(radPageView1.ViewElement as RadPageViewStripElement).ShowItemCloseButton = false;

			(radPageView1.ViewElement as RadPageViewStripElement).StripButtons =
				~StripViewButtons.None;

		}
		/// <summary>
		/// Re-checks existing items by exact text. With addSelectionsIfNotExist, any selection not
		/// already in the list is appended at the end as checked.
		/// </summary>
		public static void LoadMultiListSelections(RadCheckedDropDownList list, List<string> selections, bool addSelectionsIfNotExist = false)
		{
			List<string> oldItems = new List<string>();
			foreach (RadListDataItem item in list.Items)
			{
				oldItems.Add(item.Text);

			}
			list.Items.Clear();
			foreach (var oldItem in oldItems)
			{
				list.Items.Add(oldItem, selections.Contains(oldItem));
			}


			if (addSelectionsIfNotExist)
			{
				foreach (var item in selections)
				{
					if (!oldItems.Contains(item)) list.Items.Add(item, true);
				}
			}
		}

		/// <summary>
		/// Load drop down list - old selection preservation
		/// </summary>
		/// <param name="list"></param>
		/// <param name="items"></param>
		/// <param name="loadTop1IfEmpty"></param>
		public static void LoadDropDownList(RadDropDownList list, List<string> items, bool loadTop1IfEmpty = false, bool loadEmptyIfNoItems = false, bool resetOldValue = false)
		{
			// The text is captured before Items.Clear so it can be restored afterwards.
			string oldText = list.Text;
			if (!items.Contains(oldText) & resetOldValue) oldText = string.Empty;

			list.Items.Clear();
			foreach (string item in items) list.Items.Add(item);

			if (!string.IsNullOrEmpty(oldText) && items.Contains(oldText)) list.Text = oldText;


			if (string.IsNullOrEmpty(oldText) & loadTop1IfEmpty && items.Any()) list.Text = items.First();
			if (!items.Any() & loadEmptyIfNoItems) list.Text = string.Empty;
		}

		/// <summary>
		/// Reads the id and display name from the row, asks for confirmation, then calls delete,
		/// onDelete and ShowMessage in that order. An exception from delete skips the other two. A
		/// null id cell converts to 0, and a null name cell throws NullReferenceException.
		/// </summary>
		public static void AskAndDelete(GridViewRowInfo row, string idColumn, string nameColumn, string coUsunac, Action<int> delete, Func<string, DialogResult> AskYesNo, Action<string> ShowMessage, Action onDelete = null)
		{
			if (!IsRowValid(row)) return;

			int wiazaneId = Convert.ToInt32(row.Cells[idColumn].Value);
			string wiazaneNazwa = (row.Cells[nameColumn].Value).ToString();
			var result = AskYesNo("Czy na pewno usunąć " + coUsunac + ": " + wiazaneNazwa);
			if (result == DialogResult.Yes)
			{
				delete(wiazaneId);
				onDelete?.Invoke();
				ShowMessage("Usunięto: " + coUsunac + ": " + wiazaneNazwa + ".");
			}
		}

		/// <summary>
		/// Create the program's layout directory next to the temp folder
		/// </summary>
		/// <returns></returns>
		/// <exception cref="Exception"></exception>
		public static string GetLayoutDirectory(string ProgramName)
		{
			try
			{
				ProgramName += "Layout";

				string folderTemp = Path.GetTempPath();
				string folderLocal = Path.GetFullPath(Path.Combine(folderTemp, ".."));
				string customFolder = Path.Combine(folderLocal, ProgramName);
				if (!Directory.Exists(customFolder)) Directory.CreateDirectory(customFolder);
				return customFolder;
			}
			catch (Exception ex)
			{
				throw new Exception("Błąd funkcji GetLayoutDirectory: " + ex.Message);
			}
		}

		/// <summary>
		/// When attached to a grid's CreateRow event, swaps plain data row elements for
		/// CustomRowElement and leaves other row types unchanged.
		/// </summary>
		private static void grid_CreateRow(object sender, GridViewCreateRowEventArgs e)
		{
			if (e.RowType == typeof(GridDataRowElement))
			{
				e.RowType = typeof(CustomRowElement);
			}
		}
		/// <summary>
		/// Grid name based on its parent form and grid name
		/// </summary>
		/// <param name="grid"></param>
		/// <returns></returns>
		/// <exception cref="Exception"></exception>
		public static string GetGridFileName(RadGridView grid, string CustomName = "", bool formRequired = true)
		{
			try
			{
				Form f = null;
				try
				{
					f = grid.FindForm();
				}
				catch { }

				string formName = "";

				if (f == null & formRequired) return string.Empty;
				if (f != null) formName = f.Name;

				if (string.IsNullOrEmpty(CustomName)) return formName + grid.Name + "Layout.xml";
				else return formName + CustomName + "Layout.xml";
			}
			catch (Exception ex)
			{
				throw new Exception("Błąd funkcji GetGridFileName: " + ex.Message);
			}
		}

		/// <summary>
		/// GetLayoutDirectory - folder
		/// GetGridFileName - file
		/// </summary>
		/// <param name="grid"></param>
		/// <returns></returns>
		private static string GetGridFilePath(RadGridView grid, string ProgramName, string CustomName = "", bool formRequired = true)
		{
			string folderPath = GetLayoutDirectory(ProgramName);
			string fileName = GetGridFileName(grid, CustomName, formRequired);
			if (string.IsNullOrEmpty(fileName)) return string.Empty;
			else return folderPath + "\\" + fileName;
		}

		/// <summary>
		/// A missing column, or one that is not a combo box column, is silently ignored.
		/// </summary>
		public static void LoadGridViewComboBox(RadGridView grid, string ColumnName, List<string> Values)
		{
			try
			{
				(grid.Columns[ColumnName] as GridViewComboBoxColumn).DataSource = Values;

			}
			catch
			{

			}
		}
		/// <summary>
		/// GetLayoutDirectory + GetGridFileName
		/// </summary>
		/// <param name="grid"></param>
		/// <exception cref="Exception"></exception>
		public static void LoadGridLayout(RadGridView grid, string ProgramName, string CustomName = "", bool formRequired = true, bool fullLayoutLoad = false)
		{
			try
			{
				string path = GetGridFilePath(grid, ProgramName, CustomName, formRequired);
				if (string.IsNullOrEmpty(path)) return;

				if (!File.Exists(path)) return;

				if (fullLayoutLoad)
				{
					grid.LoadLayout(path);
					return;
				}
				using (RadGridView tempGrid = new RadGridView())
				{
					// The column count is recorded before any moves, so reordering only uses
					// indexes that exist among the grid's current columns.
					int howManyBaseColumns = grid.Columns.Count;
					tempGrid.EnableFiltering = true;
					tempGrid.LoadLayout(path);

					foreach (var column in grid.Columns)
					{
						var oldColumn = tempGrid.Columns.FirstOrDefault(o => o.Name == column.Name);
						if (oldColumn is null) continue;
						column.Width = oldColumn.Width;
						column.IsVisible = oldColumn.IsVisible;

						if (oldColumn.FilterDescriptor != null)
						{
							try
							{
								// A saved filter on a date column whose value is not a DateTime is
								// rejected, and the catch clears that column's filter.
								if (column.GetType() == typeof(GridViewDateTimeColumn))
								{
									if (oldColumn.FilterDescriptor.Value.GetType() != typeof(DateTime)) throw new Exception("Nieprawidłowy format zapisanego filtra.");
								}
								// The four descriptor fields are copied into a fresh descriptor
								// instead of assigning the temporary grid's descriptor object.
								column.FilterDescriptor = new FilterDescriptor();
								column.FilterDescriptor.IsFilterEditor = oldColumn.FilterDescriptor.IsFilterEditor;
								column.FilterDescriptor.Operator = oldColumn.FilterDescriptor.Operator;
								column.FilterDescriptor.PropertyName = oldColumn.FilterDescriptor.PropertyName;
								column.FilterDescriptor.Value = oldColumn.FilterDescriptor.Value;
							}
							catch (Exception e)
							{

								Console.WriteLine("Błąd LoadGridLayout: filter: " + e.Message);
								column.FilterDescriptor = null;
							}
						}

						// Columns hidden from the column chooser are forced invisible, whatever
						// the saved state says.
						if (!column.VisibleInColumnChooser) column.IsVisible = false;

						if (oldColumn.ConditionalFormattingObjectList != null)
						{
							// Saved formatting objects are appended to the existing list, so
							// loading the layout again adds them a second time.
							foreach (var condObj in oldColumn.ConditionalFormattingObjectList) column.ConditionalFormattingObjectList.Add(condObj);
						}
						// A saved None sort leaves the column's current sort as it is.
						if (oldColumn.SortOrder != RadSortOrder.None) column.SortOrder = oldColumn.SortOrder;

					}


					// Reorder columns 
					foreach (var oldColumn in tempGrid.Columns)
					{
						int oldIndex = oldColumn.Index;

						var currentColumnWithSameName = grid.Columns.FirstOrDefault(o => o.Name == oldColumn.Name);
						if (currentColumnWithSameName is null) continue;
						int newIndex = currentColumnWithSameName.Index;
						try
						{
							if (newIndex < howManyBaseColumns && oldIndex < howManyBaseColumns) grid.Columns.Move(newIndex, oldIndex);
						}
						catch { }
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine("Błąd LoadGridLayout: " + ex.Message + " " + ex.StackTrace);
			}
		}

		public static void SetPercentageFormat(RadGridView grid, string column, int decimalPlaces = 2)
		{
			try
			{
				// A missing column is skipped. The value is not multiplied by 100: with two
				// places, 12.345 shows as 12.35% using the current culture's separators.
				if (!grid.Columns.Contains(column)) return;

				grid.Columns[column].FormatString = "{0:N" + decimalPlaces + "}%";
			}
			catch { }
		}

		public static void SetNumberFormat(RadGridView grid, string column, int decimalPlaces = 2, bool addSummary = false)
		{
			try
			{
				if (!grid.Columns.Contains(column)) return;

				// N format adds group separators, e.g. 1234.5 with two places shows as 1,234.50 in
				// a culture using commas.
				grid.Columns[column].FormatString = "{0:N" + decimalPlaces + "}";

				if (addSummary)
				{
					AddSummaryRowBottom(grid, column);
				}
			}
			catch { }
		}

		/// <summary>
		/// Adds a Sum item to the first bottom summary row, so such a row must already exist; any
		/// exception is swallowed. Each call adds another item, even for the same column.
		/// </summary>
		public static void AddSummaryRowBottom(RadGridView grid, string column)
		{
			try
			{
				if (grid.Columns.Contains(column))
				{
					GridViewSummaryItem item = new GridViewSummaryItem();
					item.Name = column;
					item.Aggregate = GridAggregateFunction.Sum;
					grid.SummaryRowsBottom[0].Add(item);
				}
			}
			catch { }
		}

		/// <summary>
		/// In grid date editors, automatically move to the next date part (day, month, year)
		/// </summary>
		/// <param name="grid"></param>
		public static void SetDateAutoSelectNextPart(RadGridView grid)
		{
			// Subscribes the shared static handler. Calling it twice on one grid subscribes it
			// twice.
			grid.CellEditorInitialized += grid_CellEditorInitialized;
		}

		private static void grid_CellEditorInitialized(object sender, GridViewCellEventArgs e)
		{
			// Non-date editors give null here and are left untouched, as are date editors without
			// a mask provider.
			RadDateTimeEditor dateTimeEditor = e.ActiveEditor as RadDateTimeEditor;

			if (dateTimeEditor != null)
			{
				RadDateTimeEditorElement radDateTimeEditorElement = (RadDateTimeEditorElement)dateTimeEditor.EditorElement;
				MaskDateTimeProvider maskProvider = radDateTimeEditorElement.TextBoxElement.Provider as MaskDateTimeProvider;

				if (maskProvider != null)
				{
					maskProvider.AutoSelectNextPart = true;
				}
			}
		}


		public static void SetDateFilter(RadGridView grid, string column)
		{
			try
			{
				if (!grid.Columns.Contains(column))
					return;
				(grid.Columns[column] as GridViewDateTimeColumn).FilteringMode = GridViewTimeFilteringMode.DateTime;
			}
			catch { }
		}

		public static void SetDateFormat(RadGridView grid, string column, string format = "dd.MM.yyyy")
		{
			try
			{
				if (!grid.Columns.Contains(column))
					return;
				// The same pattern drives both the cell display ("{0:dd.MM.yyyy}") and the
				// editor's custom format, so shown and edited dates look alike.
				GridViewDateTimeColumn col = (grid.Columns[column] as GridViewDateTimeColumn);
				col.FormatString = "{0:" + format + "}";
				col.Format = DateTimePickerFormat.Custom;
				col.CustomFormat = format;

			}
			catch { }
		}

		public static DataTable GetDataTableFromRadGridView(RadGridView grid)
		{
			DataTable dt = new DataTable();
			foreach (GridViewColumn column in grid.Columns)
			{
				// Columns are created by name only, with DataColumn's default data type. Cell
				// values are copied row by row in grid column order.
				DataColumn Col = new DataColumn(column.Name);
				dt.Columns.Add(Col);
			}

			foreach (GridViewRowInfo rowInfo in grid.Rows)//add the items
			{
				DataRow dRow = dt.NewRow();
				foreach (GridViewColumn column in grid.Columns)
					dRow[column.Name] = rowInfo.Cells[column.Name].Value;
				dt.Rows.Add(dRow);
			}

			return dt;
		}

		public static void SetFiltry(RadGridView grid, StylFiltra styl)
		{
			// Ikona and Excel get identical settings here. Values not listed leave the grid
			// unchanged.
			switch (styl)
			{
				case StylFiltra.TekstOrazIkona:
					grid.ShowHeaderCellButtons = true;
					grid.MasterTemplate.ShowFilterCellOperatorText = true;
					break;

				case StylFiltra.Tekst:
					grid.ShowHeaderCellButtons = false;
					grid.MasterTemplate.ShowFilterCellOperatorText = true;
					break;

				case StylFiltra.Ikona:
				case StylFiltra.Excel:
					grid.ShowHeaderCellButtons = true;
					grid.MasterTemplate.ShowFilterCellOperatorText = false;
					break;

				case StylFiltra.Nic:
					grid.ShowHeaderCellButtons = false;
					grid.MasterTemplate.ShowFilterCellOperatorText = false;
					break;
			}
		}
		/// <summary>
		/// GetLayoutDirectory + GetGridFileName
		/// </summary>
		/// <param name="grid"></param>
		/// <exception cref="Exception"></exception>
		public static void SaveGridLayout(RadGridView grid, string ProgramName, string CustomName = "", bool formRequired = true)
		{
			try
			{
				// Any active cell edit is cancelled, discarding its uncommitted value, before the
				// layout is written.
				grid.CancelEdit();
			}
			catch { }

			try
			{
				// Uses the same path builder as LoadGridLayout. An empty path skips saving, and
				// save errors are swallowed.
				string path = GetGridFilePath(grid, ProgramName, CustomName, formRequired);
				if (string.IsNullOrEmpty(path)) return;
				grid.SaveLayout(path);
			}
			catch { }
		}
		/// <summary>
		/// Navigate user to filter 
		/// </summary>
		/// <param name="grid"></param>
		/// <param name="filterColName"></param>
		public static void SetFilteringColumn(RadGridView grid, string filterColName)
		{
			// Makes the filtering row current, selects the named column and opens its filter cell
			// editor. The column name must exist in the grid.
			grid.CurrentRow = grid.MasterView.TableFilteringRow;
			grid.CurrentColumn = grid.Columns[filterColName];
			grid.MasterView.TableFilteringRow.Cells[filterColName].BeginEdit();
		}
	}
}
