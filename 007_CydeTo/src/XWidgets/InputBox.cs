/*
 * Show runs an XInputBox modally and hands back its text. The numeric overload builds on it and
 * only changes the result.
 */
using System.Windows.Forms;
using System.Globalization;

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
                // Read before the box is disposed, so value holds the typed text even after
                // Cancel.
                value = box.GetInputText();
                return result;
            }
        }
    }
}

namespace CydeTo.DataTools
{
    public static partial class InputBox
    {
        /// <summary>
        /// numeric 时只接受一个数：输入的不是数当作取消
        /// </summary>
        public static DialogResult Show(string caption, string prompt, string defaultValue, out string value, bool numeric)
        {
            var result = Show(caption, prompt, defaultValue, out value);
            double number;
            // NumberStyles.Float allows a sign, a decimal point and an exponent but no group
            // separators. Under en-US, "1e3" passes, while "1,000" or empty text becomes Cancel,
            // and value still keeps the text.
            if (numeric && result == DialogResult.OK && !double.TryParse(value, NumberStyles.Float, CultureInfo.CurrentCulture, out number))
                return DialogResult.Cancel;
            return result;
        }
    }
}
