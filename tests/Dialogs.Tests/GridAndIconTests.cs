/*
 * Tests the icon helper and the grid extension methods of the wrapper library on real Telerik
 * controls. A colour pack fills each icon with one solid colour, so a button's image can be
 * identified by sampling its centre pixel. Grid builds a named grid inside a named form with the
 * given columns. Click calls the grid's CellClick handlers through reflection, so filter-row
 * clicks can be tested without showing the grid. The icon test sets the static IconHelper.IconPack
 * and puts null back in finally, so forms built by later tests do not get this pack.
 */
using IconSetter;
using IconSetter.Components;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using TelerikWrapper;
using Xunit;
using Wrapper = TelerikWrapper.TelerikWrapper;

namespace Dialogs.Tests
{
    /// <summary>IconHelper on the project's forms and the TelerikWrapper grid helpers on a real grid.</summary>
    public class GridAndIconTests
    {
        /// <summary>A pack with one colour per icon, so each button shows which icon it got.</summary>
        private class ColourPack : BaseIconPack
        {
            /// <summary>
            /// Only Yes, No and Check get an image here; the message test relies on Cancel having
            /// no entry in this pack.
            /// </summary>
            public ColourPack()
            {
                Icons[IconType.Yes] = Filled(Color.Green);
                Icons[IconType.No] = Filled(Color.Red);
                Icons[IconType.Check] = Filled(Color.Blue);
            }
            private static Image Filled(Color c)
            {
                var b = new Bitmap(8, 8);
                // The Graphics is disposed at once, but the bitmap is kept because it becomes the
                // icon itself.
                using (var g = Graphics.FromImage(b)) g.Clear(c);
                return b;
            }
        }

        /// <summary>
        /// Samples the centre of the 8x8 bitmap; a button without an image gives a null Bitmap here
        /// and GetPixel then throws.
        /// </summary>
        private static Color Colour(ButtonBase b) { return ((Bitmap)b.Image).GetPixel(4, 4); }

        [Fact]
        public void SetFormIcons_SetsTheIconsNamedByAttributes()
        {
            // Set before any form is constructed, because the buttons are checked right after
            // construction.
            IconHelper.IconPack = new ColourPack();
            try
            {
                using (var yesNo = new IconYesNoForm("Usunąć?"))
                {
                    // Colours are compared by ToArgb because Color.Green is a named colour and
                    // GetPixel returns an unnamed one, so Color equality would fail even when the
                    // pixels match.
                    Assert.Equal(Color.Green.ToArgb(), Colour(DialogsTests.Find<RadButton>(yesNo, b => b.Text == "Tak")).ToArgb());
                    Assert.Equal(Color.Red.ToArgb(), Colour(DialogsTests.Find<RadButton>(yesNo, b => b.Text == "Nie")).ToArgb());
                }
                // The fields of the base class (DialogForm's OK and Cancel) are set too; Cancel has no icon in this pack.
                using (var message = new MessageForm("Zapisano."))
                {
                    Assert.Equal(Color.Blue.ToArgb(), Colour(DialogsTests.Find<RadButton>(message, b => b.Text == "OK")).ToArgb());
                    // The Anuluj button is found, but the pack has no icon for it, so its Image
                    // stays null.
                    Assert.Null(DialogsTests.Find<RadButton>(message, b => b.Text == "Anuluj").Image);
                }
            }
            finally { IconHelper.IconPack = null; }
        }

        /// <summary>
        /// Both layout grids are built by this helper, so the saved and the loaded grid carry the
        /// same form and grid names.
        /// </summary>
        private static RadGridView Grid(params string[] columns)
        {
            var form = new Form { Name = "TowaryForm" };
            var grid = new RadGridView { Name = "gridTowary" };
            form.Controls.Add(grid);
            // Each column gets the given string as both arguments.
            foreach (var c in columns) grid.Columns.Add(c, c);
            return grid;
        }

        private static void Click(RadGridView grid, GridViewRowInfo row, string column)
        {
            // The stand-in grid shows no filter row, so the click on its cell is raised as the grid would raise it.
            var handler = (GridViewCellEventHandler)typeof(RadGridView).GetField("CellClick", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(grid);
            // The delegate read from the private CellClick field holds every handler attached to
            // the grid's cell click; a grid with no handler would give null and throw here.
            handler(grid, new GridViewCellEventArgs(row, grid.Columns[column], null));
        }

        [Fact]
        public void Filters_StyleSetsTheFilterButtons_ClearFilterCellClearsThem()
        {
            // Wybierz becomes the clear-filter column and Kod is the column that is filtered.
            var grid = Grid("Wybierz", "Kod");
            // Each tuple holds a style, the expected ShowHeaderCellButtons and the expected
            // ShowFilterCellOperatorText; for example, Tekst hides the header buttons and shows
            // the operator text.
            foreach (var c in new[] { (StylFiltra.Excel, true, false), (StylFiltra.Tekst, false, true), (StylFiltra.TekstOrazIkona, true, true), (StylFiltra.Nic, false, false) })
            {
                grid.SetFiltry(c.Item1);
                Assert.Equal(c.Item2, grid.ShowHeaderCellButtons);
                Assert.Equal(c.Item3, grid.MasterTemplate.ShowFilterCellOperatorText);
            }

            grid.AddClearFilter("Wybierz", new Bitmap(16, 16));
            grid.FilterDescriptors.Add(new FilterDescriptor { PropertyName = "Kod", Operator = FilterOperator.Contains, Value = "A" });
            // A click on another column's filter cell must leave the Kod filter in place; only the
            // Wybierz cell clears it.
            Click(grid, grid.MasterView.TableFilteringRow, "Kod");
            Assert.Single(grid.FilterDescriptors);
            Click(grid, grid.MasterView.TableFilteringRow, "Wybierz");
            Assert.Empty(grid.FilterDescriptors);
        }

        [Fact]
        public void GridLayout_SavedThenLoaded_RestoresColumns()
        {
            // The layout folder lies beside the temp folder; this name puts it inside.
            string program = Path.GetFileName(Path.GetTempPath().TrimEnd('/', '\\')) + "/DialogsTests" + Guid.NewGuid().ToString("N");
            // Moving index 2 to 0 takes Cena to the front, which gives the Cena, Kod, Nazwa order
            // asserted after loading.
            var saved = Grid("Kod", "Nazwa", "Cena");
            saved.Columns["Nazwa"].Width = 230;
            saved.Columns["Cena"].IsVisible = false;
            saved.Columns["Kod"].SortOrder = RadSortOrder.Descending;
            saved.Columns["Nazwa"].FilterDescriptor = new FilterDescriptor { PropertyName = "Nazwa", Operator = FilterOperator.StartsWith, Value = "Kawa" };
            saved.Columns.Move(2, 0);
            try
            {
                Wrapper.SaveGridLayout(saved, program);
                // A fresh grid with default columns, so every restored property can only come from
                // the saved layout.
                var loaded = Grid("Kod", "Nazwa", "Cena");
                Wrapper.LoadGridLayout(loaded, program);

                Assert.Equal(new[] { "Cena", "Kod", "Nazwa" }, loaded.Columns.Select(c => c.Name));
                Assert.Equal(230, loaded.Columns["Nazwa"].Width);
                Assert.False(loaded.Columns["Cena"].IsVisible);
                Assert.Equal(RadSortOrder.Descending, loaded.Columns["Kod"].SortOrder);
                var filter = loaded.Columns["Nazwa"].FilterDescriptor;
                // The null-conditional reads make a missing filter fail the comparison instead of
                // throwing.
                Assert.Equal(new object[] { "Nazwa", FilterOperator.StartsWith, "Kawa" }, new object[] { filter?.PropertyName, filter?.Operator, filter?.Value });
            }
            finally { Directory.Delete(Wrapper.GetLayoutDirectory(program), true); }
        }

        [Fact]
        public void GetDataTableFromRadGridView_GivesTheRows()
        {
            var grid = Grid("ID", "Kod");
            grid.Rows.Add(1, "KAWA");
            grid.Rows.Add(2, "HERBATA");
            var table = Wrapper.GetDataTableFromRadGridView(grid);
            Assert.Equal(new[] { "ID", "Kod" }, table.Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName));
            // Each row is joined as "ID|Kod", so values and row order are checked in one
            // assertion; for example, the first row gives "1|KAWA".
            Assert.Equal(new[] { "1|KAWA", "2|HERBATA" }, table.Rows.Cast<System.Data.DataRow>().Select(r => r["ID"] + "|" + r["Kod"]));
        }
    }
}
