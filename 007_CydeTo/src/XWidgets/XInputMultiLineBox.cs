/*
 * Makes the inherited text box multiline and 120 pixels high, and moves the dialog's bottom and
 * buttons down by the same amount.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CydeTo
{
    /// <summary>
    /// A dialog that asks for a text of several lines.
    /// </summary>
    public class XInputMultiLineBox : XInputBox
    {
        public XInputMultiLineBox(string prompt, string text, string caption, Icon icon)
            : base(prompt, text, caption, icon)
        {
            var box = Controls.OfType<TextBox>().First();
            box.Multiline = true;
            // Enter then adds a new line instead of pressing OK.
            box.AcceptsReturn = true;
            box.ScrollBars = ScrollBars.Vertical;
            // Example: a 20-pixel box gives a grow of 100, so the client height goes from 100 to
            // 200 and the buttons from 66 to 166.
            int grow = 120 - box.Height;
            box.Height = 120;
            ClientSize = new Size(ClientSize.Width, ClientSize.Height + grow);
            foreach (var button in Controls.OfType<Button>())
                button.Top += grow;
        }
    }
}
