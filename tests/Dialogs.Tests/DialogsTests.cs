/*
 * Tests DialogHelper's entry points and several dialog forms by running each modal call on the
 * test thread while a Windows Forms timer, ticking inside that dialog's message loop, finds the
 * shown form, fills its controls and presses a button. Dialog wraps that pattern and rethrows any
 * error from the answer, or a timeout, after the call returns. Find walks the control tree to
 * reach the controls to set or read. The number test switches the static formsStyle and restores
 * it in finally, and the progress test polls with Wait, pumping messages between checks.
 */
using Dialogs;
using IconSetter.Components;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

namespace Dialogs.Tests
{
    /// <summary>The dialogs as the program opens them, answered in code while they are shown.</summary>
    public class DialogsTests
    {
        /// <summary>
        /// Runs call, which shows a modal dialog; once a form of type T is on screen, answer fills it in
        /// and presses a button. A dialog that never shows or never closes fails the test after 10 s.
        /// </summary>
        internal static R Dialog<T, R>(Func<R> call, Action<T> answer) where T : Form
        {
            // Holds an exception caught in the tick handler so the finally block can rethrow it
            // once call has returned.
            Exception failure = null;
            // Keeps answer from running twice, since the form can still be visible on later ticks
            // while it closes.
            bool answered = false;
            int ticks = 0;
            // This is the Windows Forms timer, so Tick runs on this thread inside the modal loop
            // that call starts; 200 ticks of 50 ms give the 10 s limit.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Only a visible form counts, so a form of type T that exists but is not yet shown
                // is not answered early.
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (!answered && form != null)
                {
                    answered = true;
                    // Closing the form when answer throws lets call return, so the error is
                    // rethrown at once instead of after the timeout.
                    try { answer(form); } catch (Exception ex) { failure = ex; form.Close(); }
                }
                // Ticks keep counting after the answer; if the form is still open at tick 200, the
                // test fails with "did not close".
                if (++ticks < 200) return;
                timer.Stop();
                // An error raised by answer takes precedence over the timeout message.
                failure = failure ?? new TimeoutException(typeof(T).Name + (answered ? " did not close" : " was not shown"));
                // ToList copies the open forms first, because closing a form removes it from
                // OpenForms during the loop.
                foreach (var f in Application.OpenForms.OfType<T>().ToList()) f.Close();
            };
            timer.Start();
            // call blocks in the modal loop; Dispose stops the timer when call returns before tick
            // 200.
            try { return call(); }
            finally { timer.Dispose(); if (failure != null) throw failure; }
        }

        /// <summary>
        /// Form for calls with no result; the bool only fills the generic result type.
        /// </summary>
        internal static void Dialog<T>(Action call, Action<T> answer) where T : Form
        {
            Dialog<T, bool>(() => { call(); return true; }, answer);
        }

        /// <summary>
        /// Depth-first search: a child's whole subtree is searched before its next sibling, the
        /// first match wins, and null comes back when nothing matches.
        /// </summary>
        internal static C Find<C>(Control root, Func<C, bool> where = null) where C : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is C found && (where == null || where(found))) return found;
                var inner = Find(c, where);
                if (inner != null) return inner;
            }
            return null;
        }

        /// <summary>
        /// Press the form's own accept or cancel button, so its click handling sets the outcome
        /// rather than the test.
        /// </summary>
        private static void Ok(Form f) { f.AcceptButton.PerformClick(); }
        private static void Cancel(Form f) { f.CancelButton.PerformClick(); }

        [Fact]
        public void ShowErrorForm_LogsAndShowsTheMessage()
        {
            string logged = null, shown = null;
            // The second argument receives the logged text, so the test checks both the label
            // shown and the line logged, which ends with the last argument.
            Dialog<IconErrorForm>(() => DialogHelper.ShowErrorForm(new Exception("Brak połączenia"), s => logged = s, false, "serwer X"),
                f => { shown = Find<RadLabel>(f).Text; Ok(f); });
            Assert.Equal("Brak połączenia", shown);
            Assert.StartsWith("Wystąpił błąd: Brak połączenia", logged);
            Assert.EndsWith("serwer X", logged);
        }

        [Fact]
        public void ShowMessage_ShowsTextWithFullStop_AndTitle()
        {
            string shown = null;
            Dialog<MessageForm>(() => DialogHelper.ShowMessage("Zapisano"), f => { shown = Find<RadLabel>(f).Text; Ok(f); });
            Assert.Equal("Zapisano.", shown);
            // With a title, the title's exclamation mark becomes a colon, and the title sits on
            // its own line above the text.
            Dialog<MessageForm>(() => DialogHelper.Show("Gotowe!", "Uwaga!"), f => { shown = Find<RadLabel>(f).Text; Ok(f); });
            Assert.Equal("Uwaga:\r\nGotowe!", shown);
        }

        [Fact]
        public void AskYesNo_ReturnsTheButtonPressed()
        {
            string shown = null;
            // Accept answers Yes; the question is shown in a text box, not a label.
            Assert.Equal(DialogResult.Yes, Dialog<IconYesNoForm, DialogResult>(() => DialogHelper.AskYesNo("Usunąć?"),
                f => { shown = Find<RadTextBox>(f).Text; Ok(f); }));
            Assert.Equal("Usunąć?", shown);
            Assert.Equal(DialogResult.No, Dialog<IconYesNoForm, DialogResult>(() => DialogHelper.AskYesNo("Usunąć?"),
                f => Find<RadButton>(f, b => b.Text == "Nie").PerformClick()));
        }

        [Fact]
        public void AskNumber_ReturnsTheEnteredNumber_CancelThrows()
        {
            Assert.Equal(42, Dialog<EnterNumberForm, int>(() => DialogHelper.AskInteger("Ile?", true, 5),
                f => { Find<RadSpinEditor>(f).Value = 42; Ok(f); }));
            Assert.Equal(2.5m, Dialog<EnterNumberForm, decimal>(() => DialogHelper.AskDecimal("Cena?", true, 1m),
                f => { Find<RadSpinEditor>(f).Value = 2.5m; Ok(f); }));
            // Cancel makes AskInteger throw a plain Exception, which passes through Dialog's
            // finally unchanged.
            var ex = Assert.Throws<Exception>(() => Dialog<EnterNumberForm, int>(() => DialogHelper.AskInteger("Ile?", true, 5), Cancel));
            Assert.Equal("Anulowano.", ex.Message);

            // formsStyle is static, so it is restored in finally, because every other test here
            // waits for the default form types.
            DialogHelper.formsStyle = DialogFormsStyle.WinForms;
            try
            {
                Assert.Equal(7, Dialog<WinFormsDialogs.EnterNumberForm, int>(() => DialogHelper.AskInteger("Ile?", true, 5),
                    f => { Find<NumericUpDown>(f).Value = 7; Ok(f); }));
            }
            finally { DialogHelper.formsStyle = DialogFormsStyle.Telerik; }
        }

        [Fact]
        public void AskDate_ReturnsTheChosenDate_CancelGivesNull()
        {
            var date = new DateTime(2024, 5, 17);
            Assert.Equal(date, Dialog<EnterDateForm, DateTime?>(() => DialogHelper.AskDate("Od kiedy?", true, new DateTime(2020, 1, 1)),
                f => { Find<RadDateTimePicker>(f).Value = date; Ok(f); }));
            // Cancel yields null rather than the default date.
            Assert.Null(Dialog<EnterDateForm, DateTime?>(() => DialogHelper.AskDate("Od kiedy?", true, date), Cancel));
        }

        [Fact]
        public void AskString_ReturnsTheEnteredText_CancelKeepsTheDefault()
        {
            Assert.Equal("Kowalski", Dialog<IconEnterTextForm, string>(() => DialogHelper.AskString("Nazwisko?", true, "x"),
                f => { Find<RadTextBox>(f).Text = "Kowalski"; Ok(f); }));
            // After Cancel the edited text is dropped, and the default "x" comes back with the
            // Cancel result.
            var result = Dialog<IconEnterTextForm, Tuple<string, DialogResult>>(() => DialogHelper.AskString2("Nazwisko?", true, "x"),
                f => { Find<RadTextBox>(f).Text = "inne"; Cancel(f); });
            Assert.Equal(Tuple.Create("x", DialogResult.Cancel), result);
        }

        [Fact]
        public void ChooseOne_ReturnsTheIdOfTheChosenRow_CancelThrows()
        {
            var data = new DataTable();
            data.Columns.Add("ID", typeof(int));
            data.Columns.Add("Nazwa");
            data.Rows.Add(1, "Magazyn A");
            data.Rows.Add(2, "Magazyn B");
            // Row index 1 is the second row, so its ID column gives 2, returned as a string.
            Assert.Equal("2", Dialog<ChooseItemForm, string>(() => DialogHelper.ChooseOne("Magazyn?", data, "ID", 400),
                f => { var grid = Find<RadGridView>(f); grid.CurrentRow = grid.Rows[1]; Ok(f); }));
            var ex = Assert.Throws<Exception>(() => Dialog<ChooseItemForm, string>(() => DialogHelper.ChooseOne("Magazyn?", data, "ID", 400), Cancel));
            Assert.Equal("Nie wybrano pozycji.", ex.Message);
        }

        [Fact]
        public void ChooseItems_ReturnsTheTickedRows()
        {
            var options = new Dictionary<int, string> { { 1, "A" }, { 2, "B" }, { 3, "C" } };
            string count = null;
            // The form is built directly so its selection can be read after it closes; using
            // disposes it afterwards.
            using (var form = new ChooseItemsForm("Kategorie", options, new List<int> { 2 }))
            {
                Assert.Equal(DialogResult.OK, Dialog<ChooseItemsForm, DialogResult>(() => form.ShowDialog(), f =>
                {
                    Find<RadButton>(f, b => b.Text == "Zaznacz wszystkie").PerformClick();
                    // "Select all" ticks three rows, and unticking the second row leaves two,
                    // which the label already shows before OK.
                    Find<RadGridView>(f).Rows[1].Cells["Wybierz"].Value = false;
                    count = Find<RadLabel>(f).Text;
                    Ok(f);
                }));
                Assert.Equal("Wybrano: 2", count);
                // IDs and codes come back in row order, without the unticked B.
                Assert.Equal(new[] { 1, 3 }, form.SelectedIDS);
                Assert.Equal(new[] { "A", "C" }, form.SelectedCodes);
            }
        }

        [Fact]
        public void ShowFileForm_ShowsImageAndText()
        {
            // A unique temporary folder keeps parallel or repeated runs apart.
            string folder = Path.Combine(Path.GetTempPath(), "dialogs-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string png = Path.Combine(folder, "skan.png"), txt = Path.Combine(folder, "uwagi.txt");
            using (var bmp = new Bitmap(4, 4)) bmp.Save(png, ImageFormat.Png);
            File.WriteAllText(txt, "Dostawa w piatek");

            Image image = null;
            int printType = 0;
            // An image file is shown in a visible PictureBox with print type 1.
            Dialog<FileForm>(() => DialogHelper.ShowFileForm(png), f =>
            {
                image = Find<PictureBox>(f, p => p.Visible)?.Image;
                printType = f.PrintType;
                Find<RadButton>(f, b => b.Text == "Zamknij").PerformClick();
            });
            Assert.Equal(new Size(4, 4), image?.Size);
            Assert.Equal(1, printType);

            string page = null;
            Dialog<FileForm>(() => DialogHelper.ShowFileForm(txt), f =>
            {
                // The HTML page Word (stand-in) made from the text; Mono's browser does not report its address.
                page = (string)typeof(FileForm).GetField("tempFileNameDestination", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                Assert.True(Find<WebBrowser>(f).Visible);
                printType = f.PrintType;
                f.Close();
            });
            Assert.Equal(3, printType);
            // The generated page must still exist after the form closes, because it is read here.
            Assert.Contains("Dostawa w piatek", File.ReadAllText(page));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ShowImage_ShowsTheImage()
        {
            var bmp = new Bitmap(3, 2);
            Image shown = null;
            Dialog<ImageForm>(() => DialogHelper.ShowImage("Zdjęcie towaru", bmp), f => { shown = Find<PictureBox>(f).Image; Ok(f); });
            // Assert.Same shows that the bitmap passed in is the one displayed.
            Assert.Same(bmp, shown);
        }

        /// <summary>
        /// Checks up to 200 times, pumping messages and sleeping 25 ms between checks (about 5 s),
        /// then returns the result of one final check.
        /// </summary>
        private static bool Wait(Func<bool> condition)
        {
            for (int i = 0; i < 200 && !condition(); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(25); }
            return condition();
        }

        [Fact]
        public void Progress_ShowsUntilHidden()
        {
            var dh = new DialogHelper();
            dh.ShowProgress("Trwa zapis ...");
            Assert.True(Wait(() => Application.OpenForms.OfType<ProgressForm>().Any(f => f.Visible)));
            dh.HideProgress();
            // Waits until no ProgressForm is open at all, not merely hidden.
            Assert.True(Wait(() => !Application.OpenForms.OfType<ProgressForm>().Any()));

            dh.ShowFakeProgress("Trwa wykonywanie wydruku ...");
            // Only presence is checked for the fake form, not visibility; the same HideProgress
            // call then closes it.
            Assert.True(Wait(() => Application.OpenForms.OfType<FakeProgressForm>().Any()));
            dh.HideProgress();
            Assert.True(Wait(() => !Application.OpenForms.OfType<FakeProgressForm>().Any()));
        }
    }
}
