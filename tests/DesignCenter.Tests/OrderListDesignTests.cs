/*
 * UI tests that drive the order list inside the main window. Each test signs in, opens the order
 * list module and focuses one order. It then calls the list's private handlers by reflection,
 * waits for the forms they open, and checks the forms' grids and the order data read back over
 * HTTP. InOrderList sets the static Program.MainWindow for the length of a test, and Opened polls
 * the window's MDI children. Every wait is a bounded poll: 50 or 100 tries at 100 ms each, so
 * roughly 5 or 10 seconds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using CydeTo.DataTools;
using Canvas.UiTools;
using CydeTo.MainFrame;
using DesignCenter;
using DesignCenter.OrderNavigator.CommonControl;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

/// <summary>
/// xUnit does not run tests of the same collection in parallel, so every class marked "main server"
/// runs one after another against the shared server state.
/// </summary>
[Collection("main server")]
public class OrderListDesignTests
{
    public OrderListDesignTests()
    {
        // With AutoInstall off, creating the forms below does not replace the current
        // synchronization context, which is the one the tests' awaits resume on.
        WindowsFormsSynchronizationContext.AutoInstall = false;
    }

    // The order list opened from the main window, with the order of the given code focused (other
    // tests add orders); the modules it opens are looked for among the main window's children.
    internal static Task InOrderList(string orderCode, Func<MainWindow, OrderListControl, GridView, Task> test)
    {
        // First throws InvalidOperationException when no loaded row has this code.
        return InOrderList(o => o.order_code == orderCode, test);
    }

    /// <summary>
    /// The caller's predicate picks the row to focus, and the test body receives the window, the
    /// list control and its grid view.
    /// </summary>
    internal static async Task InOrderList(Func<OrderData, bool> which, Func<MainWindow, OrderListControl, GridView, Task> test)
    {
        await ScreenTests.SignIn();
        // Program.MainWindow is a static property, so SetValue is given a null target.
        var mainWindow = typeof(Program).GetProperty("MainWindow");
        // The finally block sits inside the using block, so the static property is cleared before
        // the window is disposed, whether or not the test throws.
        using (var window = new MainWindow())
        try
        {
            mainWindow.SetValue(null, window);
            window.Show();
            var tag = new ModuleTagObject("order_list", typeof(OrderListControl));
            // Opening the module through the navigator fills tag.Module with the control it
            // created.
            window.ModulesNavigator.OpenModule(tag);
            var list = (OrderListControl)tag.Module;
            var view = ScreenTests.Field<GridView>(list, "gridView");
            // Rows load asynchronously, so the loop polls for about 5 seconds; if the grid is
            // still empty, First below throws.
            for (int i = 0; i < 50 && view.RowCount == 0; i++)
                await Task.Delay(100);
            // Row handles 0 to RowCount-1 are the loaded data rows, and the first one the
            // predicate accepts is focused.
            view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).First(h => which((OrderData)view.GetRow(h)));
            await test(window, list, view);
        }
        finally
        {
            // Clearing the property means no disposed window stays visible to later tests.
            mainWindow.SetValue(null, null);
        }
    }

    /// <summary>
    /// Polls the window's MDI children up to 50 times at 100 ms intervals and returns the first
    /// form of type T. If none appears, it throws a TimeoutException carrying the type's name.
    /// </summary>
    internal static async Task<T> Opened<T>(MainWindow window) where T : Form
    {
        for (int i = 0; i < 50; i++)
        {
            var module = window.MdiChildren.OfType<T>().FirstOrDefault();
            if (module != null)
                return module;
            await Task.Delay(100);
        }
        throw new TimeoutException(typeof(T).Name);
    }

    [Fact]
    public void TheOrderListsOptimizerOpensOnTheSelectedOrdersProfiles()
    {
        ScreenTests.OnMessageLoop(() => InOrderList("DD-001", async (window, list, view) =>
        {
            // The private toolbar handler is called with a null sender and null event arguments.
            list.GetType().GetMethod("bbiBomOptimized_ItemClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { null, null });
            var optimizer = await Opened<DesignCenter.Optimizer.OptimizeBomDlg>(window);
            var grid = ScreenTests.Field<DevExpress.XtraGrid.GridControl>(optimizer, "gridControl");
            // The optimizer fills its grid after it opens, so the test waits for a data source.
            for (int i = 0; i < 50 && grid.DataSource == null; i++)
                await Task.Delay(100);
            // The cast requires the grid's data source to be a List<OutitemBomData>.
            var bars = (List<OutitemBomData>)grid.DataSource;
            // Assert.Single fails unless DD-001 yields exactly one bar row, which must be 4 bars
            // of KF-60 totalling 6000.
            var bar = Assert.Single(bars);
            Assert.Equal("KF-60", bar.code);
            Assert.Equal(4, bar.count);
            Assert.Equal(6000, bar.total_length);
        }));
    }

    [Fact]
    public void AClickOnAnOrdersDesignCellOpensTheDesignEditorOnTheOrder()
    {
        ScreenTests.OnMessageLoop(() => InOrderList("DD-002", async (window, list, view) =>
        {
            // A synthetic left click at (0,0) on the focused row's design_order cell, with the
            // given string passed as the cell value.
            var click = new RowCellClickEventArgs(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0), view.FocusedRowHandle, view.Columns.First(c => c.FieldName == "design_order"), "点击设计");
            list.GetType().GetMethod("gridView_RowCellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { view, click });
            var editor = await Opened<DesignCenter.Design.DesignEditorDlg>(window);
            // The editor loads the order after it opens, so the test polls until it switches to
            // Order mode.
            for (int i = 0; i < 50 && editor.EditorMode != Canvas.UiTools.EditorMode.Order; i++)
                await Task.Delay(100);
            Assert.Equal(Canvas.UiTools.EditorMode.Order, editor.EditorMode);
            Assert.Equal("DD-002", ScreenTests.Field<OrderData>(editor, "_currentOrder").order_code);
        }));
    }

    [Fact]
    public void ARightClickOnOneOfTheSelectedOrdersLeavesThemAllSelectedForItsMenu()
    {
        ScreenTests.OnMessageLoop(() => InOrderList("DD-001", (window, list, view) =>
        {
            // The grid control hosts one DataGridView child, and Single fails if there are none or
            // several.
            var grid = ScreenTests.Field<DevExpress.XtraGrid.GridControl>(list, "gridControl").Controls.OfType<DataGridView>().Single();
            // The code assumes the DataGridView row index equals the GridView row handle for the
            // same order.
            int row = Enumerable.Range(0, view.RowCount).First(h => ((OrderData)view.GetRow(h)).order_code == "DD-002");
            // Passing false as cutOverflow returns the whole cell rectangle, even where part of it
            // is scrolled out of view.
            var cell = grid.GetCellDisplayRectangle(grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "name").Index, row, false);
            var click = new MouseEventArgs(MouseButtons.Right, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            // No await between the selection and the check: a load still running binds the rows again.
            view.SelectAll();
            // Calling the protected Control methods directly replays a full right click (down, up,
            // click) without any real input.
            foreach (var handler in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { click });
            var menu = ScreenTests.Field<ContextMenuStrip>(list, "orderMenu");
            // Visibility is read before Close, so the menu is closed even when the assert fails.
            bool shown = menu.Visible;
            menu.Close();
            Assert.True(shown);
            // SelectedOrders is a non-public property, read by reflection.
            var selected = (List<OrderData>)list.GetType().GetProperty("SelectedOrders", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(list);
            // Every row must still be selected after the click, while focus has moved to the
            // clicked order.
            Assert.Equal(view.RowCount, selected.Count);
            Assert.Equal("DD-002", ((OrderData)view.GetFocusedRow()).order_code);
            // The body awaits nothing, so it returns an already completed task.
            return Task.CompletedTask;
        }));
    }

    [Fact]
    public void TheOrderListsHandSplitOpensOnAnOrderNotYetConfirmedThatHasNoColour()
    {
        ScreenTests.OnMessageLoop(() => InOrderList("DD-001", async (window, list, view) =>
        {
            // The menu item is found by its text, and Single throws unless exactly one item has
            // that text.
            ScreenTests.Field<ContextMenuStrip>(list, "orderMenu").Items.Cast<ToolStripItem>().Single(i => i.Text == "手工拆料").PerformClick();
            // This form is not an MDI child, so Application.OpenForms is polled here instead of
            // using Opened.
            for (int i = 0; i < 50 && !Application.OpenForms.OfType<DesignCenter.Design.OutitemBomManual>().Any(); i++)
                await Task.Delay(100);
            var split = Application.OpenForms.OfType<DesignCenter.Design.OutitemBomManual>().SingleOrDefault();
            Assert.NotNull(split);
            // The form is closed so that it does not stay open into later tests.
            split.Close();
        }));
    }

    // The editor's canvas under the mouse at a point of the drawing.
    private static void Mouse(Canvas.Design.DesignCanvas canvas, string handler, double x, double y)
    {
        // Drawing units are converted to screen coordinates, then truncated to int for
        // MouseEventArgs.
        var p = canvas.ToScreen(new Canvas.UnitPoint(x, y));
        typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(canvas, new object[] { new MouseEventArgs(MouseButtons.Left, 1, (int)p.X, (int)p.Y, 0) });
    }

    [Fact]
    public void AnOrderSavedFromTheEditorReopensFromTheListAndIsSavedAgainLarger()
    {
        ScreenTests.OnMessageLoop(async () =>
        {
            // The saved order supplies the id, cc_code and money the checks below compare against.
            var saved = await DesignEditorTests.SaveNewOrder();
            await InOrderList(o => o.id == saved.id, async (window, list, view) =>
            {
                var click = new RowCellClickEventArgs(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0), view.FocusedRowHandle, view.Columns.First(c => c.FieldName == "design_order"), "点击设计");
                list.GetType().GetMethod("gridView_RowCellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { view, click });
                var editor = await Opened<DesignCenter.Design.DesignEditorDlg>(window);
                var model = ScreenTests.Field<Canvas.DesignModel>(editor, "_modelData");
                // Waits up to about 10 seconds for Order mode and for at least one frame in the
                // model.
                for (int i = 0; i < 100 && (editor.EditorMode != Canvas.UiTools.EditorMode.Order || model.WindowFrames.Count == 0); i++)
                    await Task.Delay(100);
                // The series tree taking focus keeps the order's series; the size follows the drawing alone.
                var tree = ScreenTests.Field<DesignCenter.Design.ProfilePanel>(editor, "rightPanel").ProfileTreeView;
                typeof(Control).GetMethod("OnGotFocus", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { EventArgs.Empty });
                Assert.False(ScreenTests.Field<DevExpress.XtraEditors.TextEdit>(ScreenTests.Field<Canvas.UiTools.OrderInfoControl>(editor, "orderInfoControl1"), "teWidth").Enabled);
                // The frame picked on its bottom bar (the top view lies over its top bar), and its top right corner
                // dragged out by 200 each way.
                var canvas = ScreenTests.Field<Canvas.Design.DesignCanvas>(editor, "m_canvas");
                // Single requires exactly one frame; P2 is the corner that is dragged.
                var corner = model.WindowFrames.Single().P2;
                // A down and up with no move between them is the selecting click.
                Mouse(canvas, "OnMouseDown", corner.X - 700, 30);
                Mouse(canvas, "OnMouseUp", corner.X - 700, 30);
                Mouse(canvas, "OnMouseDown", corner.X, corner.Y);
                // The move between down and up is what turns the press into a drag of the corner,
                // 200 units on each axis.
                Mouse(canvas, "OnMouseMove", corner.X + 200, corner.Y + 200);
                Mouse(canvas, "OnMouseUp", corner.X + 200, corner.Y + 200);
                // The completion source is finished by the editor's save event, and TrySetResult
                // ignores any repeat events.
                var done = new TaskCompletionSource<OrderData>();
                editor.OnSaveOrderCompleted += o => done.TrySetResult(o);
                // The watcher exists before the save handler is invoked, and it ends on the save
                // event or after 30 seconds, whichever comes first.
                var watcher = DesignEditorTests.AnswerDialogs(Task.WhenAny(done.Task, Task.Delay(30000)));
                editor.GetType().GetMethod("bbiSaveOrder_ItemClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { null, null });
                await watcher;
                // Task.WhenAny also completes on timeout, so this check tells a finished save from
                // a timeout.
                Assert.True(done.Task.IsCompleted);
                var order = await CydeTo.MyHttpClient.GetAsyncData2<OrderData>("api/Orders/Getorders/" + saved.id);
                Assert.Equal(saved.cc_code, order.cc_code);
                // The ranges allow 10 units either side of 1700 by 1400.
                Assert.InRange(order.width.Value, 1690, 1710);
                Assert.InRange(order.height.Value, 1390, 1410);
                // Still two of it, priced again at its new size, its rows those of the drawing alone: one mullion, as before, and the
                // series' profiles (and solution) kept.
                Assert.Equal(2, order.count);
                Assert.True(order.money > saved.money);
                var lists = await CydeTo.MyHttpClient.GetAsyncData2<OrderOutitemMapper>("api/CCOutitem/GetOutitemMaterialByOrderId?order_id=" + saved.id);
                // Exactly one row may carry this name, so the mullion was not duplicated by the
                // resave.
                Assert.Single(lists.OutitemBomList, b => b.name == "70中梃");
                // The distinct profile codes, sorted, must match this list exactly.
                Assert.Equal(new[] { "K70B", "K70S", "K70X", "S70", "Z70" }, lists.OutitemBomList.Select(b => b.code).Distinct().OrderBy(c => c));
                Assert.Equal(2, (await CydeTo.MyHttpClient.GetAsyncData2<CCOrderData>("api/CCOrder/Getcc_order/" + order.cc_order_id)).profile_solution_id);
                // Each save is logged with the order as it then stood, and the log's detail sets the two side by side.
                view.ClearSelection();
                view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).First(h => ((OrderData)view.GetRow(h)).id == saved.id);
                list.GetType().GetMethod("navBarItemOrderAllLogs_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { null, EventArgs.Empty });
                for (int i = 0; i < 50 && !Application.OpenForms.OfType<ShowOrderLogDlg>().Any(); i++)
                    await Task.Delay(100);
                using (var log = Application.OpenForms.OfType<ShowOrderLogDlg>().Single())
                {
                    // Waits until at least two log rows have a mapper entry, one for the creation
                    // and one for the resave.
                    for (int i = 0; i < 50 && log.RowToMapperUrlDic.Count < 2; i++)
                        await Task.Delay(100);
                    var rows = ScreenTests.Field<GridView>(log, "gridView1");
                    // Focuses the last row that has a mapper URL, which is the latest save with a
                    // recorded order state.
                    rows.FocusedRowHandle = Enumerable.Range(0, rows.RowCount).Last(h => log.RowToMapperUrlDic[h] != "");
                    rows.FocusedColumn = rows.Columns.ColumnByFieldName("detail");
                    // With the detail column focused, the grid click handler opens the detail
                    // dialog.
                    log.GetType().GetMethod("gridControl1_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(log, new object[] { null, EventArgs.Empty });
                    for (int i = 0; i < 50 && !Application.OpenForms.OfType<OrderLogDetailDlg>().Any(); i++)
                        await Task.Delay(100);
                    using (var detail = Application.OpenForms.OfType<OrderLogDetailDlg>().Single())
                    {
                        var panel = detail.Controls.OfType<OrderLogDetailPanel>().Single();
                        for (int i = 0; i < 50 && panel.AfterLines.Length < 2; i++)
                            await Task.Delay(100);
                        // Except drops lines unchanged since the earlier state, so a width line
                        // must be among those that changed.
                        Assert.Contains(panel.AfterLines.Except(panel.BeforeLines), l => l.Trim().StartsWith("\"width\""));
                    }
                    // The first entry in OrderLogList must carry this fixed comment.
                    Assert.Equal("新建订单", log.OrderLogList.First().comment);
                }
            });
        });
    }

    [Fact]
    public void AnOrderSavedFromTheEditorHasAPriceLineAddedAndOneChangedFromTheListsMoney()
    {
        ScreenTests.OnMessageLoop(async () =>
        {
            // In a contract of its own, so that its window code stands beside no other test's order.
            var saved = await DesignEditorTests.SaveNewOrder(40);
            await InOrderList(o => o.id == saved.id, async (window, list, view) =>
            {
                // A click on the focused row's money cell, with the saved money as the cell value.
                var click = new RowCellClickEventArgs(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0), view.FocusedRowHandle, view.Columns.First(c => c.FieldName == "money"), saved.money);
                list.GetType().GetMethod("gridView_RowCellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { view, click });
                DesignCenter.QuoteTools.OutitemMoneyListDlg prices = null;
                // If no dialog appears within about 10 seconds, prices stays null and the Field
                // call below fails.
                for (int i = 0; i < 100 && prices == null; i++)
                {
                    await Task.Delay(100);
                    prices = Application.OpenForms.OfType<DesignCenter.QuoteTools.OutitemMoneyListDlg>().FirstOrDefault();
                }
                var lines = (GridView)ScreenTests.Field<DevExpress.XtraGrid.GridControl>(prices, "gcMoney").MainView;
                // The current row count is also the handle of the row that the add button appends.
                int count = lines.RowCount;
                ScreenTests.Click(prices, "sbAdd_Click");
                lines.SetRowCellValue(count, lines.Columns.ColumnByFieldName("name"), "Handle");
                lines.SetRowCellValue(count, lines.Columns.ColumnByFieldName("price"), 30.0);
                // 30 × 2 gives the 60 expected for the new line below.
                lines.SetRowCellValue(count, lines.Columns.ColumnByFieldName("quantity"), 2.0);
                lines.SetRowCellValue(0, lines.Columns.ColumnByFieldName("price"), 100.0);
                // The row object is kept so its quantity and discount can be read after the save.
                var first = (OutitemMoneyData)lines.GetRow(0);
                ScreenTests.Click(prices, "sbSave_Click");
                // The dialog is disposed once it closes after saving.
                for (int i = 0; i < 100 && !prices.IsDisposed; i++)
                    await Task.Delay(100);
                var order = await CydeTo.MyHttpClient.GetAsyncData2<OrderData>("api/Orders/Getorders/" + saved.id);
                Assert.Equal(count + 1, order.outitem_money.Count);
                Assert.Equal(60, order.outitem_money.Single(m => m.name == "Handle").money);
                // The expected value is 100 × quantity × discount × 0.1, with a missing discount
                // taken as 10, so quantity 2 and discount 8 give 160, and no discount gives 200.
                Assert.Equal(100 * first.quantity.Value * (first.discount ?? 10) * 0.1, order.outitem_money[0].money.Value, 6);
                // The order's money must equal the sum of its lines to 6 decimal places.
                Assert.Equal(order.outitem_money.Sum(m => m.money).Value, order.money.Value, 6);
                // The list refreshes asynchronously. Equals compares the boxed cell value with the
                // value read from the server.
                for (int i = 0; i < 50 && !Equals(view.GetRowCellValue(view.FocusedRowHandle, "money"), order.money); i++)
                    await Task.Delay(100);
                Assert.Equal(order.money, view.GetRowCellValue(view.FocusedRowHandle, "money"));
            });
        });
    }
}
