using System.Drawing;
using System.Windows.Forms;

namespace Dialogs
{
    /// <summary>
    /// Shows an image, scaled to the window, under the given text.
    /// </summary>
    public class ImageForm : DialogForm
    {
        public ImageForm(string text, Image image) : base(text, false, false)
        {
            var picture = new PictureBox { Image = image, SizeMode = PictureBoxSizeMode.Zoom, Dock = DockStyle.Fill };
            Controls.Add(picture);
            picture.BringToFront();
            AddMessage(text);
            ClientSize = new Size(640, 520);
        }
    }
}
