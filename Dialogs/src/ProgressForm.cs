using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Dialogs
{
    /// <summary>
    /// Modeless window with a text and a running progress bar; with manualControl the user may close it.
    /// maxWidth limits the window width (0: default).
    /// </summary>
    public class ProgressForm : RadForm
    {
        public ProgressForm(string text, int maxWidth = 0, bool manualControl = false)
        {
            var bar = new ProgressBar { Style = ProgressBarStyle.Marquee, Dock = DockStyle.Bottom, Height = 18, MarqueeAnimationSpeed = 30 };
            var label = new RadLabel { AutoSize = false, Text = text, Dock = DockStyle.Fill, Padding = new Padding(8), TextAlign = ContentAlignment.MiddleCenter };
            Controls.Add(label);
            Controls.Add(bar);
            ControlBox = manualControl;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ShowInTaskbar = false;
            Text = "Proszę czekać";
            ClientSize = new Size(maxWidth > 0 ? System.Math.Min(360, maxWidth) : 360, 90);
        }
    }

    /// <summary>
    /// Progress window run on its own thread (DialogHelper.ShowFakeProgress), closed by DialogHelper.HideProgress.
    /// </summary>
    public class FakeProgressForm : ProgressForm
    {
        public FakeProgressForm(string text, int maxWidth = 0) : base(text, maxWidth, false) { }
    }
}
