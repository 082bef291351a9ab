/*
 * Tests the program's start-up against a running main server, covering the user it loads, the main
 * window it builds and the modules opened from its menu. They also cover a user the server does
 * not know, a dealer's user and users added through the user service. `StartAsAUser.Start` returns
 * the main window, or null when start-up stops. The loaded user is read back from static program
 * state, so each test relies on what the server holds when it runs.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CydeTo.DataTools;
using CydeTo.Services.UserService;
using DesignCenter;
using Xunit;

/// <summary>
/// xUnit runs tests that share a collection one after another. That matters here: one test removes
/// admin from the server, and start-up writes static program state.
/// </summary>
[Collection("main server")]
public class StartTests
{
    [Fact]
    public void StartTakesTheRegistrationLoadsTheUserFromTheMainServerAndCreatesTheMainWindow()
    {
        using (var window = StartAsAUser.Start())
        {
            // The registration that the seed's phone finds is the program's, before the user loads.
            Assert.Equal(1, CydeTo.Config.Config.Instance.registerId);
            var user = CydeTo.Program.CurrentUserEntity;
            Assert.Equal("示例门窗", user.Company.name);
            Assert.Equal("admin", user.name);
            Assert.True(user.IsAdmin);
            Assert.False(user.IsAgent);
            Assert.True(user.Parameters.cc_useDiscOff);
            Assert.Contains(user.PrivilegeActionList, p => p.action_code == "ReportDesign");
            Assert.True(window.IsMdiContainer);
            Assert.Same(window.ModulesNavigator, CydeTo.Program.ModulesNavigator);

            // The Modules menu opens a module through the navigator, once for its key.
            window.Show();
            // The first top-level menu item is treated as the Modules menu. Its drop-down items
            // are listed so that each module can be found by its text.
            var menu = ((ToolStripMenuItem)window.MainMenuStrip.Items[0]).DropDownItems.Cast<ToolStripItem>().ToList();
            var privileges = menu.Single(i => i.Text == "Privileges");
            privileges.PerformClick();
            // A second click must not open a second child window, which is why the assertion
            // expects a single dialog.
            privileges.PerformClick();
            Assert.Single(window.MdiChildren.OfType<DesignCenter.SystemConfiguration.PrivilegeActionSetDlg>());
            // A tab opens in a child window titled by it.
            menu.Single(i => i.Text == "Contracts").PerformClick();
            var tab = window.MdiChildren.SelectMany(f => f.Controls.OfType<DesignCenter.OrderNavigator.CommonControl.OrderGroupListControl>()).Single();
            Assert.Equal(tab.TabTitle, tab.Parent.Text);
            // The discount panel, which nothing else hosts, opens with its customers loaded.
            menu.Single(i => i.Text == "Customer discounts").PerformClick();
            var discounts = window.MdiChildren.SelectMany(f => f.Controls.OfType<CydeTo.UiTools.CustomerMoneyDiscountPanel>()).Single();
            // `dt` is private and filled only after the panel opens, so it is read by reflection
            // and polled through `Pump` until it is set.
            var table = typeof(CydeTo.UiTools.CustomerMoneyDiscountPanel).GetField("dt", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            Pump(() => table.GetValue(discounts) != null);
            Assert.NotEmpty(((System.Data.DataTable)table.GetValue(discounts)).Rows);
            // A discount changed and then cancelled gives way to the customer's stored one again.
            var rows = ((System.Data.DataTable)table.GetValue(discounts)).Rows;
            var grid = StartAsAUser.Field<DevExpress.XtraGrid.Views.Grid.GridView>(discounts, "gv_customer");
            // The grid's click handler is called directly through reflection, with arguments for
            // row 0 and the named column's cell, instead of a real mouse click. The column names
            // `gcedit` and `gccale` are used as they stand.
            Action<string> click = field => typeof(CydeTo.UiTools.CustomerMoneyDiscountPanel).GetMethod("gv_customer_RowCellClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(discounts, new object[] { grid, new DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0), 0, grid.Columns[field], rows[0][field]) });
            grid.FocusedRowHandle = 0;
            // Column 4's value is kept before the edit. Writing 0.8 between the two clicks stands
            // for a change that the second click must undo.
            object stored = rows[0][4];
            click("gcedit");
            rows[0][4] = 0.8;
            click("gccale");
            Assert.Equal(stored, rows[0][4]);
            // So does the open-way panel, with its cards.
            menu.Single(i => i.Text == "Sash open ways").PerformClick();
            var openWays = window.MdiChildren.SelectMany(f => f.Controls.OfType<DesignCenter.LockSolution.SashLockOpenWayPanel>()).Single();
            var cards = typeof(DesignCenter.LockSolution.SashLockOpenWayPanel).GetField("gridControl2", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            Pump(() => ((DevExpress.XtraGrid.GridControl)cards.GetValue(openWays)).DataSource != null);
            Assert.NotNull(((DevExpress.XtraGrid.GridControl)cards.GetValue(openWays)).DataSource);
        }
    }

    [Fact]
    public void AUserTheMainServerDoesNotKnowIsNamedAndEndsTheStart()
    {
        // The settings' user, admin, taken off the main server for the while.
        var admin = Task.Run(() => CydeTo.MyHttpClient.GetHttpClient().DeleteAsync("api/User/Deleteuser/1").Result.Content.ReadAsStringAsync()).Result;
        var messages = new System.Collections.Generic.List<string>();
        try
        {
            // With a message list passed in, `Start` reports the unknown user there and returns
            // null instead of a window.
            Assert.Null(StartAsAUser.Start(messages));
        }
        finally
        {
            Task.Run(() => CydeTo.MyHttpClient.GetHttpClient().PostAsync("api/User/Postuser", new System.Net.Http.StringContent(admin, System.Text.Encoding.UTF8, "application/json"))).Wait();
        }
        // This assertion comes after the `finally` block, so admin is restored even when it fails.
        Assert.Equal("用户 admin 不存在", Assert.Single(messages));
    }

    private static void Pump(Func<bool> done)
    {
        // The loop polls up to 400 times with 25 ms sleeps, roughly ten seconds in all. It then
        // returns without failing, and the caller's own assertion reports the timeout. `DoEvents`
        // lets queued UI messages run, so loads finishing on the UI thread can complete.
        for (int i = 0; i < 400 && !done(); i++)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(25);
        }
    }

    [Fact]
    public async Task ADealersUserIsAnAgentOfItsCustomer()
    {
        var dealer = await CydeTo.UserEntity.Load("dealer");
        Assert.True(dealer.IsAgent);
        Assert.False(dealer.IsAdmin);
        Assert.Equal("Dealer One", dealer.Agency.name);
        // A name the server does not know makes `Load` throw `KeyNotFoundException` rather than
        // return null.
        await Assert.ThrowsAsync<System.Collections.Generic.KeyNotFoundException>(() => CydeTo.UserEntity.Load("nobody"));
    }

    [Fact]
    public async Task UserServiceAddsAUserThatTheStartCanLoadAndChangesIt()
    {
        var service = new UserService();
        var added = await service.AddUser(new UserData { username = "clerk", password = "clerk", role = "店员" });
        added.phone = "13800000003";
        await service.UpdateUser(added.id, added);
        Assert.Equal("13800000003", (await CydeTo.UserEntity.Load("clerk")).User.phone);
        // Adding a user that has already been added fails with `ArgumentException`.
        await Assert.ThrowsAsync<ArgumentException>(() => service.AddUser(added));
    }
}
