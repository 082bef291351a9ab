using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using CydeTo.Config;
using CydeTo.DataTools;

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
            var window = Start();
            if (window != null)
                Application.Run(window);
        }

        /// <summary>
        /// Takes the company's registration, loads the user that the settings name from the main
        /// server, and the company's features, then creates the main window and makes it the one
        /// every part opens its modules in. Null when the registration is closed without one or the
        /// user is unknown: the program ends.
        /// </summary>
        public static MainWindow Start()
        {
            if (!Register())
                return null;
            string userName = ConfigurationManager.AppSettings["user"];
            try
            {
                // Off this thread, whose window messages the loading's answers would wait for.
                System.Threading.Tasks.Task.Run(() => Load(userName)).Wait();
            }
            catch (AggregateException e) when (e.InnerException is KeyNotFoundException)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("用户 " + userName + " " + CydeTo.Localization.MessageInfo.NotExist, Vendor);
                return null;
            }
            MainWindow = new MainWindow();
            CydeTo.Program.MainForm = MainWindow;
            CydeTo.Program.ModulesNavigator = MainWindow.ModulesNavigator;
            return MainWindow;
        }

        /// <summary>
        /// The user with its parameters and rights, and the company's features and its announcement, as
        /// they stand at sign-in; then the master data that the screens read without loading it.
        /// </summary>
        private static async System.Threading.Tasks.Task Load(string userName)
        {
            CydeTo.Program.CurrentUserEntity = await CydeTo.UserEntity.Load(userName);
            await CydeTo.Services.CcCenterService.CcCenterService.Init();
            await CydeTo.Services.CcCommonApiServices.AnnouncementService.Init();
            var loaders = DataLoaderFactory.Instance;
            foreach (var loader in new IDataLoader[] { loaders.ProductType, loaders.Profile, loaders.GetLoader<ProfileSolutionItemData>(), loaders.GetLoader<AddonData>(),
                loaders.GetLoader<GlassData>(), loaders.GetLoader<GlassValidation>(), loaders.GetLoader<CCGlassSolutionItem>(), loaders.GetLoader<OrderFormatData>(), loaders.GetLoader<PendingOrderProcess>() })
            {
                await loader.Load(true);
            }
            await new RelationManager().LoadData(true);
        }

        /// <summary>
        /// While the program has no registration, shows its first step (RegisterNewDlg) and waits
        /// until one is taken or the registration's dialogs are all closed; true once registered.
        /// </summary>
        private static bool Register()
        {
            if (Config.Instance.registerId <= 0)
            {
                new RegisterNewDlg(RegisterNewDlg.RegisterType.Phone).Show();
                while (Config.Instance.registerId <= 0 && Application.OpenForms.Cast<Form>().Any(f => f.Visible))
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
            }
            return Config.Instance.registerId > 0;
        }
    }
}
