using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CydeTo;
using CydeTo.DataTools;
using DesignCenter.SystemConfiguration;
using DevExpress.XtraEditors;
using Xunit;

[Collection("main server")]
public class ScreenTests
{
    public ScreenTests()
    {
        // The screens' awaits go on without a message loop here.
        System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
    }

    internal static async Task SignIn()
    {
        if (CydeTo.Program.CurrentUserEntity == null)
            CydeTo.Program.CurrentUserEntity = await UserEntity.Load("admin");
    }

    internal static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
    }

    // Posts the screens' awaits to the message loop of the thread that made it (Mono's own context
    // posts them to the first thread that used it).
    private sealed class LoopContext : SynchronizationContext
    {
        private readonly Control loop = new Control();

        public LoopContext()
        {
            loop.CreateControl();
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            loop.BeginInvoke(d, state);
        }
    }

    // One thread with a message loop for all the screens, as the program has, taking the tests in
    // turn: what a test leaves running (a load that the data helpers keep for the next caller) goes on
    // there with the next. Its messages are pumped while a test runs, and by no other thread.
    private static readonly Lazy<BlockingCollection<Func<Task>>> Loop = new Lazy<BlockingCollection<Func<Task>>>(() =>
    {
        var tests = new BlockingCollection<Func<Task>>();
        var thread = new Thread(() =>
        {
            SynchronizationContext.SetSynchronizationContext(new LoopContext());
            foreach (var test in tests.GetConsumingEnumerable())
            {
                var run = test();
                while (!run.IsCompleted)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            }
        }) { IsBackground = true };
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        return tests;
    });

    // Runs the test as the program runs: on the screens' thread, the awaits and what the screens
    // post (a deferred Shown, a BeginInvoke) coming back to it.
    internal static void OnMessageLoop(Func<Task> test)
    {
        var done = new TaskCompletionSource<bool>();
        Loop.Value.Add(async () =>
        {
            try
            {
                await test();
                done.SetResult(true);
            }
            catch (Exception e)
            {
                done.SetException(e);
            }
        });
        done.Task.GetAwaiter().GetResult();
    }

    internal static void Click(object owner, string handler)
    {
        owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { null, EventArgs.Empty });
    }

    [Fact]
    public void PrivilegesOpenedFromTheMainWindowChangeASeededRolesRights()
    {
        ScreenTests.OnMessageLoop(async () =>
        {
            await SignIn();
            using (var window = new DesignCenter.MainWindow())
            {
                window.Show();
                var tag = new CydeTo.MainFrame.ModuleTagObject("privilege_action_set", typeof(PrivilegeActionSetDlg));
                window.ModulesNavigator.OpenModule(tag);
                var dlg = (PrivilegeActionSetDlg)tag.Module;
                Func<string, System.Windows.Forms.ToolStripItem> button = text => dlg.Controls.OfType<System.Windows.Forms.ToolStrip>().SelectMany(t => t.Items.Cast<System.Windows.Forms.ToolStripItem>()).Single(i => i.Text == text);
                var role = Field<ComboBoxEdit>(dlg, "rg_role");
                var report = Field<System.Windows.Forms.CheckedListBox>(dlg, "clbc_report");
                for (int i = 0; i < 100 && !role.Properties.Items.Contains("经销商"); i++)
                    await Task.Delay(100);
                role.Text = "经销商";
                button("查询").PerformClick();
                for (int i = 0; i < 100 && !report.GetItemChecked(0); i++)
                    await Task.Delay(100);
                report.SetItemChecked(0, false);
                Field<System.Windows.Forms.CheckedListBox>(dlg, "clbc_order").SetItemChecked(0, true);
                button("保存").PerformClick();
                // The save tells it is done in a message box.
                for (int i = 0; i < 100 && !System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Any(f => f.GetType().Name == "MessageBoxForm"); i++)
                    await Task.Delay(100);
                System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList().ForEach(f => f.BeginInvoke(new Action(f.Close)));
            }
            var rights = await MyHttpClient.GetAsyncData2<List<Privilege_ActionData>>("api/Role/GetPrivilegeActionByRole?rolename=经销商");
            Assert.Equal(new[] { "cc订单列表--->添加订单" }, rights.Select(p => p.Name));
            Assert.Contains(await MyHttpClient.GetAsyncData2<List<Privilege_ActionData>>("api/Role/GetPrivilegeActionByRole?rolename=管理员"), p => p.Name == "cc报表--->报表设计");
            // The registered actions hold no grants, and keep the action whose grant was taken back.
            var actions = await MyHttpClient.GetAsyncData2<List<Privilege_ActionData>>("api/Role/GetPrivilegeAction");
            Assert.Equal(actions.Count, actions.Select(p => p.Name).Distinct().Count());
            Assert.Contains(actions, p => p.Name == "cc报表--->报表设计");
        });
    }
}
