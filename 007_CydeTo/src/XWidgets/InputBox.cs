using System.Windows.Forms;

namespace CydeTo.DataTools
{
    /// <summary>
    /// Asks for one value in a dialog.
    /// </summary>
    public static partial class InputBox
    {
        public static DialogResult Show(string caption, string prompt, string defaultValue, out string value)
        {
            using (var box = new XInputBox(prompt, defaultValue, caption, null))
            {
                var result = box.ShowDialog();
                value = box.GetInputText();
                return result;
            }
        }
    }
}
