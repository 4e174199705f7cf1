/*
 * Gives the program one static entry point for message, question, input, error and file dialogs,
 * most of which choose between Telerik forms and plain WinForms or MessageBox by the shared
 * formsStyle setting. Modal helpers create a form, center it on its parent, show it and read a
 * result property before disposal; cancelling becomes an exception in AskInteger, AskDecimal and
 * ChooseOne, and a null in AskDate. Instances also manage two busy indicators: a ProgressForm
 * shown on the caller's thread, and a FakeProgressForm run on its own STA thread. Handle events
 * record the fake window's handle so HideProgress can close it from outside, and HideProgress then
 * waits briefly for that window's thread.
 */
using Telerik.WinControls.UI;
using Application = System.Windows.Forms.Application;
using System.Threading;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Dialogs.WinFormsDialogs;

namespace Dialogs
{
    public class DialogHelper
    {
        /// <summary>
        /// The modeless progress window on the caller's thread; non-null means one is open, and
        /// ShowProgress does nothing while it is.
        /// </summary>
        ProgressForm progressForm = null;
        /// <summary>
        /// Set true by ShowFakeProgress and false by HideProgress; SecondFormHandleCreated reads it
        /// so a hide that arrives before the fake window's handle exists still closes the window
        /// once the handle is made.
        /// </summary>
        bool showState = true;
        /// <summary>
        /// Optional logger shared by all callers; ShowErrorForm passes it the same text as its own
        /// LogError argument.
        /// </summary>
        public static Action<string> logError = null;
        /// <summary>
        /// Chooses between Telerik forms and plain WinForms or MessageBox; AskDate, AskString,
        /// AskString2, ChooseOne, ShowFileForm and ShowImage do not read it.
        /// </summary>
        public static DialogFormsStyle formsStyle;
        /// <summary>
        /// Win32 message that asks a window to close; it is posted rather than sent so the closing
        /// runs on the fake window's own thread.
        /// </summary>
        private const int WM_CLOSE = 0x0010;
        /// <summary>
        /// PostMessage only queues the message and returns, so the caller does not block on the
        /// other thread's message loop.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint = "PostMessage")]
        static extern IntPtr PostMessage(IntPtr hWnd, int message, IntPtr wParam, IntPtr lParam);
        /// <summary>
        /// Handle of the fake progress window, written on its thread when the handle is created and
        /// reset to zero when it is destroyed; zero means there is nothing to post WM_CLOSE to.
        /// </summary>
        IntPtr secondThreadFormHandle = IntPtr.Zero;
        /// <summary>
        /// The latest fake progress window's thread; HideProgress waits for it to end.
        /// </summary>
        Thread secondThread;

        /// <summary>
        /// Thread body for RunInNewThread: runs a message loop for the form until it closes, so the
        /// thread ends when the window does.
        /// </summary>
        void ApplicationRunProc(object state)
        {
            System.Windows.Forms.Application.Run(state as System.Windows.Forms.Form);
        }
        /// <summary>
        /// Starts the form on a new STA thread with its own message loop and returns that thread;
        /// with isBackground true the thread does not keep the process alive.
        /// </summary>
        public Thread RunInNewThread(RadForm form, bool isBackground)
        {
            // A form's handle ties it to the thread that created it, so a form already shown
            // elsewhere cannot be moved onto the new loop.
            if (form.IsHandleCreated) throw new InvalidOperationException("Form is already running.");
            Thread t = new Thread(new ParameterizedThreadStart(ApplicationRunProc));
            // WinForms windows need a single-threaded apartment, and the apartment must be set
            // before Start.
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = isBackground;
            t.Start(form);
            return t;
        }

        /// <summary>
        /// Runs on the fake window's thread once its handle exists; stores the handle for
        /// HideProgress and unsubscribes so a recreated handle does not run this again.
        /// </summary>
        void SecondFormHandleCreated(object sender, EventArgs e)
        {
            Control form = sender as Control;
            this.secondThreadFormHandle = form.Handle;
            form.HandleCreated -= SecondFormHandleCreated;
            // HideProgress may have run before the handle existed and found nothing to close;
            // calling it again here, now that the handle is stored, closes the window from its own
            // thread.
            if (!this.showState)
            {
                HideProgress();
            }
        }

        /// <summary>
        /// Clears the stored handle when the window goes away, so later HideProgress calls do not
        /// post to a destroyed window.
        /// </summary>
        void SecondFormHandleDestroyed(object sender, EventArgs e)
        {
            Control form = sender as Control;
            this.secondThreadFormHandle = IntPtr.Zero;
            form.HandleDestroyed -= this.SecondFormHandleDestroyed;
        }
        /// <summary>
        /// Shows a topmost, screen-centered FakeProgressForm on a separate thread, so it keeps
        /// painting while the calling thread is busy. Each call starts a new thread and replaces
        /// secondThread, and the handle field holds only the latest window.
        /// </summary>
        public void ShowFakeProgress(string text, int maxWidth = 0)
        {
            this.showState = true;
            FakeProgressForm form = new FakeProgressForm(text, maxWidth);
            form.StartPosition = FormStartPosition.CenterScreen;
            form.TopMost = true;
            // Handlers are attached before the thread starts, because the handle is created on the
            // new thread as soon as Application.Run shows the form.
            form.HandleCreated += SecondFormHandleCreated;
            form.HandleDestroyed += SecondFormHandleDestroyed;
            this.secondThread = this.RunInNewThread(form, true);
        }


        /// <summary>
        /// Shows a modeless ProgressForm on the calling thread, centered on its parent; a second
        /// call while one is open is ignored, and any exception while creating or showing it is
        /// swallowed.
        /// </summary>
        public void ShowProgress(string text, int maxWidth = 0, bool manualControl = false)
        {
            try
            {
                if (this.progressForm != null) return;

                this.progressForm = new ProgressForm(text, maxWidth, manualControl);
                this.progressForm.StartPosition = FormStartPosition.CenterParent;
                this.progressForm.Show();
            }
            catch { }
        }
        /// <summary>
        /// Closes both kinds of progress window and swallows any exception; with nothing open it
        /// only clears showState and, if an earlier fake thread still exists, waits for it.
        /// </summary>
        public void HideProgress()
        {
            // Cleared first so that a fake window whose handle is not yet created closes itself in
            // SecondFormHandleCreated.
            this.showState = false;
            try
            {
                if (this.secondThreadFormHandle != IntPtr.Zero)
                {
                    try { PostMessage(this.secondThreadFormHandle, WM_CLOSE, IntPtr.Zero, IntPtr.Zero); }
                    catch (TypeLoadException)
                    {
                        // Mono has no User32 PostMessage (no library or no entry point), so the
                        // close is queued on the window's own thread instead.
                        Control form = Control.FromHandle(this.secondThreadFormHandle);
                        form?.BeginInvoke(new Action(((Form)form).Close));
                    }
                }
                // Nulling the field lets the next ShowProgress create a new window.
                if (this.progressForm != null)
                {
                    this.progressForm.Close();
                    this.progressForm = null;
                }
                // Waits until the fake window has closed and its thread has ended, so a caller
                // that exits next (the print server) does not abort that background thread in
                // the middle of disposing the form. Not on that thread itself, which calls here
                // from SecondFormHandleCreated.
                Thread watek = this.secondThread;
                // Join gives up after 5000 milliseconds, so a window that never closes delays the
                // caller by at most five seconds.
                if (watek != null && watek != Thread.CurrentThread)
                    watek.Join(5000);
            }
            catch { }
        }
        public static void ShowErrorForm(Exception ex)
        {
            // Delegates with an empty additional text.
            ShowErrorForm(ex, "");
        }


        public static void ShowErrorForm(Exception ex, string additionalInfo)
        {
            // No per-call logger and not topmost; only the static logError receives the text.
            ShowErrorForm(ex, null, false, additionalInfo);
        }
        /// <summary>
        /// Logs the message, stack trace and additionalInfo to both the LogError argument and the
        /// static logError, then shows them in an IconErrorForm or a MessageBox. The whole body is
        /// wrapped, so a failure while logging or showing never reaches the caller; topmost applies
        /// only to the Telerik form.
        /// </summary>
        public static void ShowErrorForm(Exception ex, Action<string> LogError, bool topmost, string additionalInfo)
        {
            try
            {
                LogError?.Invoke("Wystąpił błąd: " + ex.Message + "\r\n" + ex.StackTrace + "\r\n" + additionalInfo);
                logError?.Invoke("Wystąpił błąd: " + ex.Message + "\r\n" + ex.StackTrace + "\r\n" + additionalInfo);
                if (formsStyle == DialogFormsStyle.Telerik)
                {
                    using (var x = new IconSetter.Components.IconErrorForm(ex, topmost, additionalInfo))
                    {
                        x.StartPosition = FormStartPosition.CenterParent;
                        x.ShowDialog();
                    }
                }
                else
                {
                    MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace + "\r\n" + additionalInfo, "Wystąpił błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch { }
        }
        /// <summary>
        /// With dialog true the call blocks until the form closes; with dialog false it returns at
        /// once, and the form, which is not disposed here, stays open after the call. fullScreen
        /// opens it maximized.
        /// </summary>
        public static void ShowFileForm(string path, bool dialog = true, bool fullScreen = false)
        {
            FileForm x = new FileForm(path);
            x.StartPosition = FormStartPosition.CenterParent;
            if (fullScreen) x.WindowState = FormWindowState.Maximized;
            if (dialog) x.ShowDialog(); else x.Show();
        }
        public static void ShowImage(string Text, Image image)
        {
            // Blocks until the ImageForm closes and disposes the form afterwards.
            using (ImageForm x = new ImageForm(Text, image))
            {
                x.StartPosition = FormStartPosition.CenterParent;
                x.ShowDialog();
            }
        }
        /// <summary>
        /// Wyświetla komunikat ze wskazanym tytułem
        /// </summary>
        /// <param name="Message">Treść komunikatu</param>
        /// <param name="Title">Tytuł okna komunikatu</param>
        public static void Show(string Message, string Title)
        {
            // Strips surrounding spaces, then trailing dots, then exclamation marks, then question
            // marks, in that order: "Uwaga?!" becomes "Uwaga", while "Uwaga.!" ends as "Uwaga."
            // because the dots were trimmed before the '!'. A null Title throws here.
            Title = Title.Trim().TrimEnd('.').TrimEnd('!').TrimEnd('?');
            // The title becomes the first line of the message, followed by a colon; this box is
            // never topmost.
            Show(Title + ":\r\n" + Message, false);
        }
        /// <summary>
        /// Wyświetla standardowy komunikat
        /// </summary>
        /// <param name="Message">Treść komunikatu</param>
        /// <param name="topmost">Czy ma się wyświetlać nad wszystkimi otwartymi oknami</param>
        public static void Show(string Message, bool topmost = false)
        {
            ShowMessage(Message, topmost);
        }
        /// <summary>
        /// Wyświetla standardowy komunikat
        /// </summary>
        /// <param name="message">Treść komunikatu</param>
        public static void ShowMessage(string message)
        {
            ShowMessage(message, false);
        }
        /// <summary>
        /// Wyświetla standardowy komunikat
        /// </summary>
        /// <param name="Message">Treść komunikatu</param>
        /// <param name="topmost">Czy ma się wyświetlać nad wszystkimi otwartymi oknami</param>
        public static void ShowMessage(string Message, bool topmost, int? height = null, int? width = null)
        {
            // Null or empty messages show nothing; a message of only spaces passes this check and,
            // once trimmed, is shown as ".".
            if (string.IsNullOrEmpty(Message)) return;
            Message = Message.Trim();
            // Adds a closing period unless the text already ends a sentence: "Zapisano" becomes
            // "Zapisano.", and "Czy dalej?" stays as it is.
            if (!Message.EndsWith(".") && !Message.EndsWith("?") && !Message.EndsWith("!")) Message += ".";
            if (formsStyle == DialogFormsStyle.Telerik)
            {
                using (MessageForm x = new MessageForm(Message, topmost))
                {
                    // height and width apply only to the Telerik form; the MessageBox path ignores
                    // them and topmost.
                    if (height != null) x.Height = height.Value;
                    if (width != null) x.Width = width.Value;
                    x.StartPosition = FormStartPosition.CenterParent;
                    x.ShowDialog();
                }
            }
            else
            {
                MessageBox.Show(Message, "Komunikat");
            }
        }


        /// <summary>
        /// Returns the spinner value as an int. A Cancel result, which the cancel button, Escape
        /// and closing the window all give, throws an Exception instead of returning DefaultTo.
        /// </summary>
        public static int AskInteger(string Question, bool AllowCancel, int DefaultTo, bool topmost = false)
        {
            if (formsStyle == DialogFormsStyle.Telerik)
            {
                // Inside namespace Dialogs this name resolves to Dialogs.EnterNumberForm ahead of
                // the using of Dialogs.WinFormsDialogs, whose form the other branch names in full.
                using (EnterNumberForm x = new EnterNumberForm(Question, AllowCancel, DefaultTo, topmost))
                {
                    x.StartPosition = FormStartPosition.CenterParent;
                    var res = x.ShowDialog();
                    if (res == DialogResult.Cancel) throw new Exception("Anulowano.");
                    // The form fills ResultInteger with Convert.ToInt32 of the spinner value, so
                    // fractions are rounded rather than cut off.
                    return x.ResultInteger;
                }
            }
            else
            {
                using (var x = new Dialogs.WinFormsDialogs.EnterNumberForm(Question, AllowCancel, DefaultTo, topmost))
                {
                    x.StartPosition = FormStartPosition.CenterParent;
                    var res = x.ShowDialog();
                    if (res == DialogResult.Cancel) throw new Exception("Anulowano.");
                    return x.ResultInteger;
                }
            }
        }

        /// <summary>
        /// Same flow as AskInteger but returns ResultDecimal; DefaultTo is decimal, so the decimal
        /// constructor overload is chosen.
        /// </summary>
        public static decimal AskDecimal(string Question, bool AllowCancel, decimal DefaultTo, bool topmost = false)
        {
            if (formsStyle == DialogFormsStyle.Telerik)
            {
                using (EnterNumberForm x = new EnterNumberForm(Question, AllowCancel, DefaultTo, topmost))
                {
                    x.StartPosition = FormStartPosition.CenterParent;
                    var res = x.ShowDialog();
                    if (res == DialogResult.Cancel) throw new Exception("Anulowano.");
                    return x.ResultDecimal;
                }
            }
            else
            {
                using (var x = new Dialogs.WinFormsDialogs.EnterNumberForm(Question, AllowCancel, DefaultTo, topmost))
                {
                    x.StartPosition = FormStartPosition.CenterParent;
                    var res = x.ShowDialog();
                    if (res == DialogResult.Cancel) throw new Exception("Anulowano.");
                    return x.ResultDecimal;
                }
            }
        }
        public static DialogResult AskYesNo(string Question)
        {
            return AskYesNo(Question, false);
        }
        /// <summary>
        /// Returns the form's DialogResult unchanged; the MessageBox path gives only Yes or No.
        /// </summary>
        public static DialogResult AskYesNo(string Question, bool topmost)
        {
            if (formsStyle == DialogFormsStyle.Telerik)
            {
                using (var x = new IconSetter.Components.IconYesNoForm(Question, topmost))
                {
                    x.StartPosition = FormStartPosition.CenterParent;
                    return x.ShowDialog();
                }
            }
            else
            {
                return MessageBox.Show(Question, "Pytanie", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
        }
        /// <summary>
        /// Unlike AskInteger, cancelling does not throw: any result other than OK gives null. The
        /// Telerik EnterDateForm is used whatever formsStyle says.
        /// </summary>
        public static DateTime? AskDate(string Question, bool AllowCancel, DateTime defaultTo, bool topmost = false, string customFormat = "", DateTimePickerFormat? format = null)
        {
            using (EnterDateForm x = new EnterDateForm(Question, AllowCancel, defaultTo, topmost, customFormat, format))
            {
                x.StartPosition = FormStartPosition.CenterParent;
                var res = x.ShowDialog();
                if (res == DialogResult.OK) return x.ResultDate;
                else return null;
            }
        }
        /// <summary>
        /// Wyświetla formularz do wprowadzenia tekstu
        /// </summary>
        /// <param name="Question">Napis, który zostanie wyświetlony</param>
        /// <returns>Wprowadzony tekst</returns>
        public static string AskString(string Question, bool AllowCancel, string defaultTo = "", bool passwordMode = false, bool topmost = false, string title = "")
        {
            // The dialog result is not checked, so a cancelled dialog still returns whatever
            // ResultText holds; AskString2 also returns the result, for callers that must tell the
            // two apart.
            using (var x = new IconSetter.Components.IconEnterTextForm(Question, AllowCancel, defaultTo, passwordMode, topmost, title))
            {
                x.StartPosition = FormStartPosition.CenterParent;
                x.ShowDialog();
                return x.ResultText;
            }
        }
        /// <summary>
        /// Wyświetla formularz do wprowadzenia tekstu
        /// </summary>
        /// <param name="Question">Napis, który zostanie wyświetlony</param>
        /// <returns>Wprowadzony tekst</returns>
        public static System.Tuple<string, DialogResult> AskString2(string Question, bool AllowCancel, string defaultTo = "", bool passwordMode = false, bool topmost = false, string title = "")
        {
            using (var x = new IconSetter.Components.IconEnterTextForm(Question, AllowCancel, defaultTo, passwordMode, topmost, title))
            {
                x.StartPosition = FormStartPosition.CenterParent;
                DialogResult result = x.ShowDialog();
                return new System.Tuple<string, DialogResult>(x.ResultText, result);
            }
        }

        /// <summary>
        /// Returns the ChooseItemForm's SelectedItem on OK; any other result throws once the using
        /// block has disposed the form.
        /// </summary>
        public static string ChooseOne(string Question, DataTable Data, string IdColumn, int Width, string url = "", bool bestFit = true)
        {
            using (ChooseItemForm x = new ChooseItemForm(Question, Data, IdColumn, Width, url, bestFit))
            {
                x.StartPosition = FormStartPosition.CenterParent;
                DialogResult result = x.ShowDialog();
                if (result == DialogResult.OK) return x.SelectedItem;
            }
            throw new Exception("Nie wybrano pozycji.");
        }
    }
}
