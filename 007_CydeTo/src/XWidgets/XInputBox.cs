/*
 * Lays out a prompt, one text box, and OK and Cancel buttons in a fixed dialog. Each button's
 * DialogResult closes it, Enter and Esc act as OK and Cancel, and GetInputText reads the text
 * afterwards.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CydeTo
{
    /// <summary>
    /// A dialog that asks for one line of text.
    /// </summary>
    public class XInputBox : Form
    {
        /// <summary>
        /// The only TextBox on the form, which XInputMultiLineBox finds by its type.
        /// </summary>
        private readonly TextBox _textBox;

        public XInputBox(string prompt, string text, string caption, Icon icon)
        {
            Text = caption;
            // Without an icon, the form keeps its default one.
            if (icon != null)
                Icon = icon;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(320, 100);
            Controls.Add(new Label { Text = prompt, Location = new Point(12, 12), AutoSize = true });
            _textBox = new TextBox { Text = text, Location = new Point(12, 34), Width = 296 };
            Controls.Add(_textBox);
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Location = new Point(152, 66) };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(233, 66) };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public string GetInputText()
        {
            return _textBox.Text;
        }
    }
}
