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
            Tuple.Create("Brands for burden", "brand_for_burden", typeof(CydeTo.UiTools.BrandForBurdenDlg)),
            Tuple.Create("Customer discounts", "customer_money_discount", typeof(CydeTo.UiTools.CustomerMoneyDiscountPanel)),
            Tuple.Create("Design templates", "design_template", typeof(Design.DesignEditorDlg)),
            Tuple.Create("New contract", "order_group", typeof(Order.OrderGroupDlg)),
            Tuple.Create("Pending-order project", "order_project", typeof(Order.CCOrderProjectMgmDlg)),
            Tuple.Create("Sash open ways", "sash_lock_open_way", typeof(LockSolution.SashLockOpenWayModule)),
        };

        /// <summary>
        /// The dialogs whose lists are not in the program: each opens on a new record.
        /// </summary>
        private static readonly Tuple<string, Func<Form>>[] Dialogs =
        {
            Tuple.Create<string, Func<Form>>("New glass", () => new GlassTools.GlassEditorDlg(null)),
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
                    ModulesNavigator.OpenModule(tag);
                    // The discount panel's categories and customers are loaded by its host.
                    (tag.Module as CydeTo.UiTools.CustomerMoneyDiscountPanel)?.LoadScriptMoneyType();
                });
            }
            foreach (var entry in Dialogs)
            {
                var dialog = entry;
                modules.DropDownItems.Add(dialog.Item1, null, (s, e) =>
                {
                    using (var form = dialog.Item2())
                        form.ShowDialog(this);
                });
            }
            menu.Items.Add(modules);
            MainMenuStrip = menu;
            Controls.Add(menu);
        }

        public ModulesNavigator ModulesNavigator { get; private set; }
    }
}
