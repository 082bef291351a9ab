using System.Windows.Forms;

namespace CydeTo.MainFrame
{
    /// <summary>
    /// A module of the main window: a form that the navigator opens as an MDI child, and shows
    /// again with new data each time it is opened with some.
    /// </summary>
    public class MdiBaseModule : Form
    {
        /// <summary>
        /// Called by the navigator after the module is opened; firstShow is true when it was just
        /// created, data is what the opener handed on.
        /// </summary>
        public virtual void ShowModule(bool firstShow, object data)
        {
        }
    }
}
