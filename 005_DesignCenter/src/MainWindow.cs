using System;
using System.Windows.Forms;
using CydeTo.MainFrame;

namespace DesignCenter
{
    /// <summary>
    /// The program's main window: the modules and tabs open in it as child windows, through its
    /// navigator, from the Modules menu.
    /// </summary>
    public class MainWindow : Form
    {
        /// <summary>
        /// The menu's entries: a caption and the module or tab it opens.
        /// </summary>
        private static readonly Tuple<string, string, Type>[] Modules =
        {
            Tuple.Create("Contracts", "order_group_list", typeof(OrderNavigator.CommonControl.OrderGroupListControl)),
            Tuple.Create("Orders", "order_list", typeof(OrderNavigator.CommonControl.OrderListControl)),
            Tuple.Create("Privileges", "privilege_action_set", typeof(SystemConfiguration.PrivilegeActionSetDlg)),
            Tuple.Create("Customer discounts", "customer_money_discount", typeof(CydeTo.UiTools.CustomerMoneyDiscountPanel)),
            Tuple.Create("Design templates", "design_template", typeof(Design.DesignEditorDlg)),
            Tuple.Create("New contract", "order_group", typeof(Order.OrderGroupDlg)),
            Tuple.Create("Pending-order project", "order_project", typeof(Order.CCOrderProjectMgmDlg)),
            Tuple.Create("Sash open ways", "sash_lock_open_way", typeof(LockSolution.SashLockOpenWayModule)),
            Tuple.Create("Product series", "product_series", typeof(CydeTo.ProductSeriesTreeView)),
        };

        /// <summary>
        /// The dialogs whose lists are not in the program: each opens on a new record, or on the records
        /// it loads itself.
        /// </summary>
        private static readonly Tuple<string, Func<Form>>[] Dialogs =
        {
            Tuple.Create<string, Func<Form>>("New glass", () => new GlassTools.GlassEditorDlg(null)),
            Tuple.Create<string, Func<Form>>("New profile", NewProfile),
            Tuple.Create<string, Func<Form>>("Profiles", StoredProfile),
            Tuple.Create<string, Func<Form>>("New order format", () => new ProductManagement.AddFogOrderFormatDlg()),
            Tuple.Create<string, Func<Form>>("Design library", () => new Order.DesignLibraryDlg { EditMode = true }),
            Tuple.Create<string, Func<Form>>("Brands for burden", () => new CydeTo.UiTools.BrandForBurdenDlg()),
        };

        public MainWindow()
        {
            Text = CydeTo.Program.Vendor;
            IsMdiContainer = true;
            Size = new System.Drawing.Size(1200, 800);
            WindowState = FormWindowState.Maximized;
            ModulesNavigator = new ModulesNavigator(this);
            var menu = new MenuStrip();
            var modules = new ToolStripMenuItem("Modules");
            foreach (var entry in Modules)
            {
                var module = entry;
                modules.DropDownItems.Add(module.Item1, null, (s, e) =>
                {
                    var tag = new ModuleTagObject(module.Item2, module.Item3);
                    // The pending-order project opens on the contract of the contract screen in front.
                    ModulesNavigator.OpenModule(tag, module.Item3 == typeof(Order.CCOrderProjectMgmDlg) ? (ActiveMdiChild as Order.OrderGroupDlg)?.CurrentGroup : null);
                    // The discount panel's categories and customers and the series tree are loaded by their hosts.
                    (tag.Module as CydeTo.UiTools.CustomerMoneyDiscountPanel)?.LoadScriptMoneyType();
                    (tag.Module as CydeTo.ProductSeriesTreeView)?.LoadTreeList();
                });
            }
            foreach (var entry in Dialogs)
            {
                var dialog = entry;
                modules.DropDownItems.Add(dialog.Item1, null, (s, e) =>
                {
                    using (var form = dialog.Item2())
                        form?.ShowDialog(this);
                });
            }
            menu.Items.Add(modules);
            MainMenuStrip = menu;
            Controls.Add(menu);
        }

        public ModulesNavigator ModulesNavigator { get; private set; }

        /// <summary>
        /// The profile editor on a new profile of the series the user chooses; null when none is chosen.
        /// </summary>
        private static Form NewProfile()
        {
            using (var list = new Finance.GridDlg("系列", false, "name:名称"))
            {
                list.Load += async (s, e) =>
                {
                    await new CydeTo.DataTools.ProductSeriesHelper().LoadData();
                    list.DataSource = CydeTo.DataTools.ProductSeriesHelper.ProductSeries;
                };
                var series = list.ShowDialog() == DialogResult.OK ? list.FocusedRow as CydeTo.DataTools.ProductSeriesData : null;
                return series == null ? null : new ProfileTools.ProfileImageEditorDlg(null, series.id);
            }
        }

        /// <summary>
        /// The profile editor on the stored profile the user chooses; null when none is chosen.
        /// </summary>
        private static Form StoredProfile()
        {
            using (var list = new Finance.GridDlg("型材", false, "code:编号", "name:名称"))
            {
                list.Load += async (s, e) =>
                {
                    await new CydeTo.DataTools.ProfileDataHelper().LoadData();
                    list.DataSource = CydeTo.DataTools.ProfileDataHelper.ProfileDatas;
                };
                var profile = list.ShowDialog() == DialogResult.OK ? list.FocusedRow as CydeTo.DataTools.ProfileData : null;
                return profile == null ? null : new ProfileTools.ProfileImageEditorDlg(profile, profile.series_id);
            }
        }
    }
}
