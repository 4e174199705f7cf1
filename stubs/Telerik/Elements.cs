// Stand-in for Telerik UI for WinForms: the element tree the designers touch (inert objects).
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    /// <summary>
    /// Element settings are only stored in this stub: padding, margins, sizes, stretching and
    /// auto-size never lay out or draw anything, unlike Telerik, where the element tree drives
    /// layout and painting.
    /// </summary>
    public class RadElement
    {
        private readonly List<RadElement> children = new List<RadElement>();
        public string Name { get; set; }
        public Padding Padding { get; set; }
        public Padding Margin { get; set; }
        public bool AutoSize { get; set; }
        public RadAutoSizeMode AutoSizeMode { get; set; }
        public bool StretchHorizontally { get; set; }
        public bool StretchVertically { get; set; }
        public Size MaxSize { get; set; }
        public Size MinSize { get; set; }
        public bool ApplyShapeToControl { get; set; }
        public IList<RadElement> Children { get { return children; } }

        /// <summary>Child at the index; missing ones are filled with plain elements.</summary>
        public RadElement GetChildAt(int index)
        {
            while (children.Count <= index) children.Add(new RadElement());
            return children[index];
        }

        internal RadElement With(int index, RadElement child)
        {
            GetChildAt(index);
            children[index] = child;
            return child;
        }
    }

    public class RootRadElement : RadElement { }

    public enum RadAutoSizeMode { Auto, FitToAvailableSize, WrapAroundChildren }
    public enum RadFitToSizeMode { FitToParentBounds, FitToParentContent, FitToParentPadding }
    public enum ProgressOrientation { Top, Bottom, Left, Right }
}

namespace Telerik.WinControls.Primitives
{
    public class TextPrimitive : RadElement
    {
        public string Text { get; set; }
        public ContentAlignment Alignment { get; set; }
        public bool LineLimit { get; set; }
    }
}
