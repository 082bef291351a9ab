/*
 * A fixed dialog with two text boxes prefilled with the given Chinese and English texts. OK or
 * Enter closes it with DialogResult.OK, and Cancel or Escape closes it with Cancel. The caller
 * reads both texts through the getters after it closes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DesignCenter.Design
{
    /// <summary>
    /// Asks for a name in Chinese and in English.
    /// </summary>
    public class XInputBox_Eng : Form
    {
        private readonly TextBox _textBox;
        private readonly TextBox _textBoxEn;

        public XInputBox_Eng(string prompt, string promptEn, string text, string textEn, string caption, Icon icon)
        {
            Text = caption;
            // A null icon keeps the form's default icon.
            if (icon != null)
                Icon = icon;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(320, 150);
            Controls.Add(new Label { Text = prompt, Location = new Point(12, 12), AutoSize = true });
            _textBox = new TextBox { Text = text, Location = new Point(12, 32), Width = 296 };
            Controls.Add(new Label { Text = promptEn, Location = new Point(12, 62), AutoSize = true });
            _textBoxEn = new TextBox { Text = textEn, Location = new Point(12, 82), Width = 296 };
            Controls.Add(_textBox);
            Controls.Add(_textBoxEn);
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Location = new Point(152, 116) };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(233, 116) };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public string GetInputText()
        {
            // Returns the text as typed, untrimmed and possibly empty, whichever button closed the
            // dialog, so the caller has to check the DialogResult first.
            return _textBox.Text;
        }

        public string GetInputText_En()
        {
            return _textBoxEn.Text;
        }
    }
}
