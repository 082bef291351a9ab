using System;
using System.Configuration;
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

        public static CydeTo.UserEntity CurrentUserEntity { get { return CydeTo.Program.CurrentUserEntity; } }

        /// <summary>
        /// The insurance notice has been shown once; later clicks go straight to the insurance.
        /// </summary>
        public static bool IsReOpenInsuranceDlg;

        /// <summary>
        /// The logger host, which serves the insurance records too.
        /// </summary>
        public static readonly string LoggerUrl = CydeTo.Config.Config.Setting("formulaLogger", "http://logger.example:8089/windowccprofile/");

        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(Start());
        }

        /// <summary>
        /// Loads the user that the settings name from the main server, and the company's features,
        /// then creates the main window
        /// and makes it the one every part opens its modules in.
        /// </summary>
        public static MainWindow Start()
        {
            CydeTo.Program.CurrentUserEntity = CydeTo.UserEntity.Load(ConfigurationManager.AppSettings["user"]).Result;
            // The company's features and its announcement, as they stand at sign-in.
            CydeTo.Services.CcCenterService.CcCenterService.Init().Wait();
            CydeTo.Services.CcCommonApiServices.AnnouncementService.Init().Wait();
            MainWindow = new MainWindow();
            CydeTo.Program.MainForm = MainWindow;
            CydeTo.Program.ModulesNavigator = MainWindow.ModulesNavigator;
            return MainWindow;
        }
    }
}
