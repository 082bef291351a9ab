using System.Windows.Forms;

namespace XWidgets
{
    public partial class XAlertControl
    {
        /// <summary>
        /// A notice with the given caption, in the middle of the screen.
        /// </summary>
        public static void Alert(Form owner, string text, string caption)
        {
            Alert(owner, text, caption, XAlertPos.ScreenCenter);
        }
    }
}
