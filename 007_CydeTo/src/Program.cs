using System.Drawing;
using System.Windows.Forms;
using CydeTo.MainFrame;

namespace CydeTo
{
    /// <summary>
    /// The program's state that every part reads: the caption of its messages, the language, the
    /// main window with its navigator, and the brand chosen in the report centre.
    /// </summary>
    public static class Program
    {
        public static string Vendor = "DesignCenter";

        /// <summary>
        /// The signed-in user; the start loads it from the main server.
        /// </summary>
        public static UserEntity CurrentUserEntity;

        public static bool LanguageIsUS;

        public static Form MainForm;

        public static ModulesNavigator ModulesNavigator;

        public static Image Brand;

        public static string Brand_Name;
    }
}
