// Stand-in for Telerik UI for WinForms: forms, buttons, labels, panels and the page view over System.Windows.Forms.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// The controls here are plain WinForms controls; the RootElement and ViewElement objects are
    /// only stored, so settings made through them, such as close buttons or strip buttons on the
    /// page view, change nothing on screen in this stub, unlike Telerik, where they style and lay
    /// out the control.
    /// </summary>
    public class RadForm : Form, ISupportInitialize
    {
        public RootRadElement RootElement { get; } = new RootRadElement();
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>As in WinForms, autoscaling scales the form's minimum and maximum size too, so a form of fixed size grows with its controls.</summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            Size min = MinimumSize, max = MaximumSize;
            MinimumSize = MaximumSize = Size.Empty;
            base.ScaleControl(factor, specified);
            MaximumSize = Size.Round(new SizeF(max.Width * factor.Width, max.Height * factor.Height));
            MinimumSize = Size.Round(new SizeF(min.Width * factor.Width, min.Height * factor.Height));
        }

        /// <summary>A cell still being edited in a grid is committed before the form's closing handlers read the grids.</summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            CommitEdits(this);
            base.OnFormClosing(e);
        }

        private static void CommitEdits(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                (c as RadGridView)?.EndEdit();
                CommitEdits(c);
            }
        }
    }

    public class RadButton : Button, ISupportInitialize
    {
        public RootRadElement RootElement { get; } = new RootRadElement();
        public ContentAlignment TextAlignment { get { return TextAlign; } set { TextAlign = value; } }
        public ContentAlignment ImageAlignment { get { return ImageAlign; } set { ImageAlign = value; } }
        public virtual string ThemeClassName { get { return GetType().FullName; } set { } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadLabel : Label, ISupportInitialize
    {
        public RadLabel() { AutoSize = true; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadScrollablePanelContainer : Panel
    {
        public RadScrollablePanelContainer() { AutoScroll = true; Dock = DockStyle.Fill; }
    }

    public class RadScrollablePanel : Panel, ISupportInitialize
    {
        public RadScrollablePanel()
        {
            PanelContainer = new RadScrollablePanelContainer();
            Controls.Add(PanelContainer);
        }
        public RadScrollablePanelContainer PanelContainer { get; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadPageViewPage : TabPage
    {
        public RadPageViewPage() { }
        public RadPageViewPage(string text) : base(text) { }
    }

    public enum StripViewButtons { None, Scroll, Close, ItemList, All }

    public class RadPageViewStripElement : RadElement
    {
        public bool ShowItemCloseButton { get; set; }
        public StripViewButtons StripButtons { get; set; }
    }

    /// <summary>Pages shown as tabs.</summary>
    public class RadPageView : TabControl, ISupportInitialize
    {
        public RadPageViewStripElement ViewElement { get; } = new RadPageViewStripElement();
        public TabPageCollection Pages { get { return TabPages; } }
        public RadPageViewPage SelectedPage { get { return SelectedTab as RadPageViewPage; } set { SelectedTab = value; } }
        public event System.EventHandler SelectedPageChanged { add { SelectedIndexChanged += value; } remove { SelectedIndexChanged -= value; } }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
