/*
 * Opens the design editor from the contract and pending-order project screens of a running
 * MainWindow, and checks the editor's mode, model and order data. InModule signs in, runs the
 * window on the message-loop thread, opens the module from the first menu, picks customer 1 and
 * then calls the test synchronously. While it waits, the test's own Until pumps
 * Application.DoEvents, so the screens' awaits and timers keep making progress. Call reaches
 * private handlers through reflection.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Canvas;
using Canvas.MyDrawTools;
using CydeTo.DataTools;
using DesignCenter;
using DesignCenter.Design;
using DesignCenter.Order;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

// The design editor opened by the contract and the pending-order project from the main window, on the screens'
// thread with its message loop as the program runs: the screens' awaits and the editor's Shown come back to it.
[Collection("main server")]
public class DesignEditorOpeningTests
{
    public DesignEditorOpeningTests()
    {
        // Stops controls created in the constructor from installing a synchronization context on
        // the test thread.
        WindowsFormsSynchronizationContext.AutoInstall = false;
    }

    private static void Until(Func<bool> done)
    {
        // Waits up to 30 seconds, pumping messages every 20 ms, then asserts the condition one
        // last time.
        for (var end = DateTime.Now.AddSeconds(30); !done() && DateTime.Now < end; Thread.Sleep(20))
            Application.DoEvents();
        Assert.True(done());
    }

    private static void Call(object owner, string method)
    {
        // Handlers whose name ends in _Click get a null sender and EventArgs.Empty; other methods
        // are called with no arguments.
        owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, method.EndsWith("_Click") ? new object[] { null, EventArgs.Empty } : null);
    }

    // The module of the main window's Modules menu entry, its dealer chosen, then the test.
    private static void InModule<T>(string entry, Action<MainWindow, T> test) where T : Form
    {
        // Sign-in is finished, by blocking on its task, before the message loop starts.
        ScreenTests.SignIn().GetAwaiter().GetResult();
        ScreenTests.OnMessageLoop(() =>
        {
            var mainWindow = typeof(DesignCenter.Program).GetProperty("MainWindow");
            using (var window = new MainWindow())
            try
            {
                mainWindow.SetValue(null, window);
                window.Show();
                ((ToolStripMenuItem)window.MainMenuStrip.Items[0]).DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == entry).PerformClick();
                var module = window.MdiChildren.OfType<T>().Single();
                // Lets the module handle its pending messages before its customer lookup is set to
                // customer 1.
                Application.DoEvents();
                ScreenTests.Field<SearchLookUpEdit>(module, "slueCustomer").EditValue = 1;
                test(window, module);
            }
            finally
            {
                mainWindow.SetValue(null, null);
            }
            // The test runs synchronously, so the delegate returns an already completed task.
            return System.Threading.Tasks.Task.CompletedTask;
        });
    }

    [Fact]
    public void ATemplateSavedInTheSessionOpensFromAContractsLibraryOrder()
    {
        InModule<OrderGroupDlg>("New contract", (window, contract) =>
        {
            DesignData template = null;
            // A separate editor draws an 1800 by 1400 frame with a sash at its centre, picks the
            // 70系列 solution and adds the result to the user's designs; saveDesignCompletedHandler
            // catches the saved design.
            using (var designer = new DesignEditorDlg())
            {
                var canvas = new ClickCanvas(ScreenTests.Field<DesignModel>(designer, "_modelData"));
                canvas.Draw(Frame.ObjectType, 0, 0, 1800, 1400);
                canvas.Draw(Sash.ObjectType, 900, 700);
                designer.ShowModule(true, null);
                var tree = ScreenTests.Field<ProfilePanel>(designer, "rightPanel").ProfileTreeView;
                Until(() => tree.Nodes.Count > 0);
                DesignEditorTests.ClickSolution(tree, "70系列");
                designer.saveDesignCompletedHandler += (design, image) => template = design;
                designer.GetType().GetMethod("AddToMyDesign", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(designer, new object[] { "图库推拉窗", 3 });
                Until(() => template != null);
            }
            // The library lists it: chosen and confirmed, it closes and the template opens in a new order's editor.
            bool chosen = false, leftOpen = false;
            // A timer on the loop thread handles the library dialog that opens during OrderAdd.
            // The first tick that finds the template's row focuses it and presses OK. Any later
            // tick that still finds the dialog closes it and sets leftOpen.
            var answer = new System.Windows.Forms.Timer { Interval = 100 };
            answer.Tick += (s, e) =>
            {
                var library = Application.OpenForms.OfType<DesignLibraryDlg>().FirstOrDefault();
                var view = library == null ? null : ScreenTests.Field<GridView>(library, "gridView");
                // -1 while the library is not open or its grid does not yet list the template.
                var row = view == null ? -1 : Enumerable.Range(0, view.RowCount).Where(r => ((DesignData)view.GetRow(r)).id == template.id).DefaultIfEmpty(-1).First();
                if (chosen && library != null)
                {
                    leftOpen = true;
                    library.Close();
                }
                if (chosen || row < 0) return;
                chosen = true;
                view.FocusedRowHandle = row;
                ScreenTests.Field<SimpleButton>(library, "sbOK").PerformClick();
            };
            answer.Start();
            // OrderAdd's name does not end in _Click, so Call invokes it with no arguments.
            Call(contract, "OrderAdd");
            Until(() => window.MdiChildren.OfType<DesignEditorDlg>().Any(d => ScreenTests.Field<DesignModel>(d, "_modelData").WindowFrames.Count == 1));
            answer.Dispose();
            // leftOpen staying false means pressing OK alone closed the library.
            Assert.False(leftOpen);
            var editor = window.MdiChildren.OfType<DesignEditorDlg>().Single();
            Assert.Equal(Canvas.UiTools.EditorMode.Order, editor.EditorMode);
            var frame = ScreenTests.Field<DesignModel>(editor, "_modelData").WindowFrames.Single();
            Assert.Equal(1800, frame.FrameWidth);
            Assert.Equal(2, frame.SashList.Single().LeafWindows.Count);
            // The template's series gives the frame its profiles, and the order is the contract's customer's.
            Assert.Equal("K70S", frame.TopBar.ProfileData.code);
            Until(() => ScreenTests.Field<Canvas.UiTools.OrderInfoControl>(editor, "orderInfoControl1").DataSource.customerId == 1);
        });
    }

    [Fact]
    public void ANewPendingOrderOfAProjectOpensInTheEditor()
    {
        InModule<CCOrderProjectMgmDlg>("Pending-order project", (window, project) =>
        {
            // The handler gets a null sender; the new editor is recognised by its add-pending
            // title.
            Call(project, "navBtnPending_Click");
            Until(() => window.MdiChildren.OfType<DesignEditorDlg>().Any(d => d.Text == CydeTo.Localization.CommonWords.AddPending));
            var editor = window.MdiChildren.OfType<DesignEditorDlg>().Single();
            // The editor's group carries customer 1, the customer InModule chose.
            Assert.Equal(1, ScreenTests.Field<FinanceOrderGroup>(editor, "_financeOrderGroup").customer_id);
        });
    }
}
