using System.Windows.Forms;

namespace Dialogs
{
    /// <summary>
    /// A message with an OK button.
    /// </summary>
    public class MessageForm : DialogForm
    {
        public MessageForm(string message, bool topmost = false) : base("Komunikat", false, topmost)
        {
            AddMessage(message, DockStyle.Fill);
        }
    }
}
