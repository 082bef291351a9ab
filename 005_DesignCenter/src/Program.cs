using System;
using System.Windows.Forms;

namespace DesignCenter
{
    /// <summary>
    /// The program's start. The state the screens read stands in CydeTo.Program; the members below
    /// hand it on to the screens of this part, which name this class.
    /// </summary>
    public static class Program
    {
        public static MainWindow MainWindow { get; private set; }

        public static string Vendor { get { return CydeTo.Program.Vendor; } }

        public static bool LanguageIsUS { get { return CydeTo.Program.LanguageIsUS; } }

        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(CreateMainWindow());
        }

        /// <summary>
        /// Creates the main window and makes it the one every part opens its modules in.
        /// </summary>
        public static MainWindow CreateMainWindow()
        {
            MainWindow = new MainWindow();
            CydeTo.Program.MainForm = MainWindow;
            CydeTo.Program.ModulesNavigator = MainWindow.ModulesNavigator;
            return MainWindow;
        }
    }
}
