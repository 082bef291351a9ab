using System.Windows.Forms;

namespace XWidgets
{
    public partial class XAlertControl
    {
        /// <summary>
        /// A notice with the program's caption, in the middle of the screen.
        /// </summary>
        public static void Alert(Form owner, string text)
        {
            Alert(owner, text, CydeTo.Program.Vendor, XAlertPos.ScreenCenter);
        }
    }
}
