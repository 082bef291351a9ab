/*
 * Drives the DesignCenter main window through its Modules menu against MainServerFixture's server.
 * Each test checks what the grids and dialogs show and what the server stored or received. Every
 * test runs inside InMainWindow, which signs in, shows a new MainWindow and sets it as
 * DesignCenter.Program.MainWindow for the length of the test. Choose clicks a menu entry, Rows
 * waits for a grid's rows and focuses one by its code, and the Until overloads poll for up to ten
 * seconds. Handlers the window does not expose are invoked by reflection. The server and its data
 * are shared across the collection, so several tests create records of their own, and
 * server.Refused is always cleared in a finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using CydeTo;
using CydeTo.DataTools;
using DesignCenter;
using DesignCenter.Order;
using DesignCenter.OrderNavigator.CommonControl;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static ScreenTests;

// The contract and order lists as a user reaches them: from the main window's Modules menu.
[Collection("main server")]
public class ContractTests
{
    /// <summary>
    /// Shared by the "main server" collection. Tests read its recorded requests and set Refused to
    /// make one path fail.
    /// </summary>
    private readonly MainServerFixture server;

    public ContractTests(MainServerFixture server)
    {
        this.server = server;
        // Stops WinForms from installing its own synchronization context when the first control is
        // created on a thread, so the context already in place stays.
        WindowsFormsSynchronizationContext.AutoInstall = false;
    }

    // The main window, on a thread of its own with its message loop as the program runs.
    private static void InMainWindow(Func<MainWindow, Task> test)
    {
        OnMessageLoop(async () =>
        {
            await SignIn();
            // MainWindow is a static property of DesignCenter.Program, so SetValue is called with
            // a null target.
            var mainWindow = typeof(DesignCenter.Program).GetProperty("MainWindow");
            // The try sits inside the using, so the finally clears the property before the window
            // is disposed, and the property never points at a disposed window.
            using (var window = new MainWindow())
            try
            {
                mainWindow.SetValue(null, window);
                window.Show();
                await test(window);
            }
            finally
            {
                // Cleared even when the test fails, so the next test does not find this window as
                // the program's main window.
                mainWindow.SetValue(null, null);
            }
        });
    }

    private static void Choose(MainWindow window, string entry)
    {
        // Single throws if the Modules menu or the entry is missing or appears twice. PerformClick
        // raises the entry's Click as a user's click would.
        window.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(m => m.Text == "Modules").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == entry).PerformClick();
    }

    private static async Task<T> Until<T>(Func<T> found) where T : class
    {
        // At most 100 tries at 100 ms apart, about ten seconds. The loop stops as soon as found
        // returns something.
        for (int i = 0; i < 100 && found() == null; i++)
            await Task.Delay(100);
        // found is asked once more after the loop, so a result that appears during the last delay
        // is still returned. Otherwise the timeout names the awaited type.
        return found() ?? throw new TimeoutException(typeof(T).Name);
    }

    // The list's grid with its rows loaded, the row of this code focused and, nothing else being
    // selected, the one the list's commands act on.
    private static async Task<GridView> Rows(Control list, string view, string field, string code)
    {
        var grid = Field<GridView>(list, view);
        // Until takes only a reference type, so the grid stands for "rows loaded" and null for
        // "not yet".
        await Until(() => grid.RowCount > 0 ? grid : null);
        // First throws if no row holds the code in this field, which fails the test with that code
        // missing.
        grid.FocusedRowHandle = Enumerable.Range(0, grid.RowCount).First(h => (string)grid.GetRowCellValue(h, field) == code);
        return grid;
    }

    // The contract list opened from the menu, and the contract of this code double-clicked in it.
    private static async Task OpenContract(MainWindow window, string code)
    {
        Choose(window, "Contracts");
        // Single assumes this window has exactly one contract list open among its MDI children.
        var list = window.MdiChildren.SelectMany(f => f.Controls.OfType<OrderGroupListControl>()).Single();
        await Rows(list, "gvMain", "GroupCode", code);
        // OnDoubleClick is protected, so it is reached by reflection on Control and invoked on the
        // grid's DataGridView child.
        var grid = Field<DevExpress.XtraGrid.GridControl>(list, "gc_Main").Controls.OfType<DataGridView>().Single();
        typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { EventArgs.Empty });
    }

    // Answers the message boxes that come up with OK until the task is done.
    private static async Task AnswerOK(Task until)
    {
        while (!until.IsCompleted)
        {
            // The open forms are copied with ToList before any is touched, and matched by type
            // name. BeginInvoke sets DialogResult on the form's own thread, which ends its modal
            // loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                f.BeginInvoke(new Action(() => f.DialogResult = DialogResult.OK));
            // The next pass runs 200 ms later, so boxes that appear later are answered too, until
            // the task completes.
            await Task.Delay(200);
        }
    }

    [Fact]
    public void TheContractListShowsEachContractsCustomerAndMoneyAndChangesNoOrder()
    {
        InMainWindow(async window =>
        {
            Choose(window, "Contracts");
            var list = window.MdiChildren.SelectMany(f => f.Controls.OfType<OrderGroupListControl>()).Single();
            var rows = await Rows(list, "gvMain", "GroupCode", "HT-001");
            Assert.Equal("Dealer One", rows.GetRowCellDisplayText(rows.FocusedRowHandle, "Customer.name"));
            Assert.Equal("Zhang", rows.GetRowCellDisplayText(rows.FocusedRowHandle, "buyer"));
            // The grid's display text is compared, so this checks the cell as shown: 3600 for
            // HT-001.
            Assert.Equal("3600", rows.GetRowCellDisplayText(rows.FocusedRowHandle, "money_sum"));
            // The paging label reads "page / pages (rows)": one page of one, followed by the
            // grid's row count.
            Assert.Equal(string.Format("1 / 1 ({0})", rows.RowCount), Field<Label>(Field<PagingControl>(list, "pagingControl1"), "lblPage").Text);
            // The print history came back, and no order took a contract's fields.
            await Until(() => ((FinanceOrderGroup)rows.GetFocusedRow()).foGroup);
            Assert.Equal("订单确认单", ((FinanceOrderGroup)rows.GetFocusedRow()).foGroup.Single().printLog.Single().report);
            // Order 1 is read straight from the server, whose area of 2.7 shows that loading the
            // list changed no order.
            Assert.Equal(2.7, (await MyHttpClient.GetAsyncData2<OrderData>("api/Orders/Getorders/1")).area);
        });
    }

    [Fact]
    public void AContractOpensOnDoubleClickWithItsOrdersAndItsPendingOrderProject()
    {
        InMainWindow(async window =>
        {
            // HT-001's orders load into the dialog's gallery after it opens, hence the wait on
            // their count.
            await OpenContract(window, "HT-001");
            var contract = window.MdiChildren.OfType<OrderGroupDlg>().Single();
            var orders = Field<GalleryControl>(contract, "gallery_order").Gallery.Groups[0].Items;
            await Until(() => orders.Count == 2 ? orders : null);
            // Codes are sorted before comparing, so the gallery's item order does not matter.
            Assert.Equal(new[] { "DD-001", "DD-002" }, orders.Select(i => ((OrderData)i.Tag).order_code).OrderBy(c => c));
            // 保存顺序 that the server refuses: the failure is shown, the wait over the contract ended.
            server.Refused = "/api/CCOrder/PostCcOrderIndex";
            try
            {
                StartAsAUser.ClickToolBarItem(contract, "保存顺序");
                // The first message box to appear is taken as the shown failure, and it is closed
                // on its own thread.
                var failure = await Until(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm"));
                failure.BeginInvoke(new Action(failure.Close));
                // Once the box is closed, no "请稍候..." label remains on the contract, so the
                // waiting state has ended.
                Assert.DoesNotContain(contract.Controls.OfType<Label>(), l => l.Text == "请稍候...");
            }
            finally
            {
                server.Refused = null;
            }
            // The pending-order project opens on the contract already open, as CurrentGroup id 1
            // shows.
            Choose(window, "Pending-order project");
            var project = window.MdiChildren.OfType<CCOrderProjectMgmDlg>().Single();
            var pending = Field<GalleryControl>(project, "gallery_pending").Gallery.Groups[0].Items;
            await Until(() => pending.Count > 0 ? pending : null);
            Assert.Equal(1, project.CurrentGroup.id);
            // Single checks HT-001 has exactly one pending order, YX-006.
            Assert.Equal("YX-006", ((CCOrderData)pending.Single().Tag).order_code);
        });
    }

    [Fact]
    public void ANewPendingOrderOfASeededContractIsStoredNumberedAfterItsOrdersAndShownInTheProject()
    {
        InMainWindow(async window =>
        {
            await OpenContract(window, "HT-003");
            // The double-click opens the contract dialog in the background, so its appearance is
            // awaited before the project is chosen.
            await Until(() => window.MdiChildren.OfType<OrderGroupDlg>().SingleOrDefault());
            Choose(window, "Pending-order project");
            var project = window.MdiChildren.OfType<CCOrderProjectMgmDlg>().Single();
            var pending = Field<GalleryControl>(project, "gallery_pending").Gallery.Groups[0].Items;
            // The seeded contract holds one pending order, so a second item later marks the new
            // one.
            await Until(() => pending.Count == 1 ? pending : null);
            project.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == "新建意向单").PerformClick();
            // The editor is found by its caption, CommonWords.AddPending, which tells it apart
            // from other design editors.
            var editor = await Until(() => window.MdiChildren.OfType<DesignCenter.Design.DesignEditorDlg>().SingleOrDefault(d => d.Text == CydeTo.Localization.CommonWords.AddPending));
            var canvas = new ClickCanvas(Field<Canvas.DesignModel>(editor, "_modelData"));
            // The frame starts at the origin and is 1500 × 1200 in size.
            canvas.Draw(Canvas.MyDrawTools.Frame.ObjectType, 0, 0, 1500, 1200);
            // The sash is drawn at (750, 600), the middle of the frame: half of 1500 and half of
            // 1200.
            canvas.Draw(Canvas.MyDrawTools.Sash.ObjectType, 750, 600);
            // The product, whose script prices the pending order.
            Field<DevExpress.XtraEditors.TreeListLookUpEdit>(Field<Canvas.UiTools.OrderInfoControl>(editor, "orderInfoControl1"), "tlleProduct").EditValue = 7;
            // The dialog answerer starts before the save and runs until the project shows a second
            // pending order.
            var answers = DesignEditorTests.AnswerDialogs(Until(() => pending.Count == 2 ? pending : null));
            // The save handler is private and is called with a null sender and null arguments.
            editor.GetType().GetMethod("bbiSave_ItemClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { null, null });
            await answers;
            // The seed's DD-003 and YX-009 are located at 3 and 9: the new one is numbered 010, and the project shows it.
            var stored = (await MyHttpClient.GetAsyncData2<FinanceOrderGroup>("api/Orders/GetFogInfoById/3")).CCOrders;
            // Single would throw if more than one order other than id 9 were stored, so this also
            // checks that the save added exactly one.
            Assert.Equal("010", stored.Single(o => o.id != 9).cc_code);
            // The project's last gallery item is the order just stored.
            Assert.Equal(stored.Single(o => o.id != 9).id, ((CCOrderData)pending.Last().Tag).id);
        });
    }

    [Fact]
    public void AContractsOrderOpensInItsOrderForm()
    {
        InMainWindow(async window =>
        {
            Choose(window, "Contracts");
            var list = window.MdiChildren.SelectMany(f => f.Controls.OfType<OrderGroupListControl>()).Single();
            var rows = await Rows(list, "gvMain", "GroupCode", "HT-001");
            var order = ((FinanceOrderGroup)rows.GetFocusedRow()).Orders.Single(o => o.order_code == "DD-001");
            // The private handler is handed the order directly, bypassing the grid's own events.
            list.GetType().GetMethod("LoadOrderDataByEdit", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { order });
            var form = await Until(() => window.MdiChildren.OfType<DesignCenter.OrderNavigator.Order.OrderForm>().FirstOrDefault());
            // Pumps messages for up to five seconds, at 50 ms a pass, until the form shows the
            // order's name W1.
            for (int i = 0; i < 100 && Field<DevExpress.XtraEditors.TextEdit>(form, "teName").Text != "W1"; i++)
            {
                Application.DoEvents();
                await Task.Delay(50);
            }
            // C1 is DD-001's window code as the order form shows it.
            Assert.Equal("C1", Field<DevExpress.XtraEditors.TextEdit>(form, "teCCCode").Text);
        });
    }

    [Fact]
    public void AContractIsMarkedAndItsOrderLogShown()
    {
        InMainWindow(async window =>
        {
            Choose(window, "Contracts");
            var list = window.MdiChildren.SelectMany(f => f.Controls.OfType<OrderGroupListControl>()).Single();
            var rows = await Rows(list, "gvMain", "GroupCode", "HT-002");
            // With the selection cleared, SetAllMark acts on the focused row, HT-002.
            rows.ClearSelection();
            list.GetType().GetMethod("SetAllMark", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { true });
            // This Until overload asks the server, so it waits for the mark to be stored rather
            // than just shown in the grid.
            await Until(async () => (await MyHttpClient.GetAsyncData2<FinanceOrderGroup>("api/FinanceOrderGroup/Getfinance_order_group/2")).is_marked);
            // The focus moves to HT-001 because the log shown next is that contract's.
            rows.FocusedRowHandle = Enumerable.Range(0, rows.RowCount).First(h => (string)rows.GetRowCellValue(h, "GroupCode") == "HT-001");
            list.GetType().GetMethod("ShowOrderLogs", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, null);
            var log = await Until(() => Application.OpenForms.OfType<Canvas.UiTools.ShowOrderLogDlg>().FirstOrDefault());
            // The log dialog is disposed once its two entries have been compared.
            using (log)
                Assert.Equal(new[] { "新建订单", "数量 1 改为 2" }, log.OrderLogList.Select(l => l.comment));
        });
    }

    /// <summary>
    /// Unlike the generic Until, this overload asks once more after the last try and fails through
    /// Assert.True rather than a TimeoutException.
    /// </summary>
    private static async Task Until(Func<Task<bool>> done)
    {
        for (int i = 0; i < 100 && !await done(); i++)
            await Task.Delay(100);
        Assert.True(await done());
    }

    // A new contract from the menu, its dealer chosen.
    private static async Task<OrderGroupDlg> NewContract(MainWindow window, int dealer)
    {
        Choose(window, "New contract");
        var contract = window.MdiChildren.OfType<OrderGroupDlg>().Single();
        // The dealer is set only once the customer lookup has a data source to find id 2 in.
        await Until(() => Field<DevExpress.XtraEditors.SearchLookUpEdit>(contract, "slueCustomer").Properties.DataSource);
        Field<DevExpress.XtraEditors.SearchLookUpEdit>(contract, "slueCustomer").EditValue = dealer;
        return contract;
    }

    [Fact]
    public void ANewContractOpenedAgainIsSavedOnceListedAndReturnedToItsDealer()
    {
        InMainWindow(async window =>
        {
            // Dealer 2 is Dealer Two, the customer the later list checks expect.
            var contract = await NewContract(window, 2);
            Field<DevExpress.XtraEditors.TextEdit>(contract, "teBuyer").Text = "Zhao";
            var save = contract.GetType().GetMethod("SaveFog", BindingFlags.Instance | BindingFlags.NonPublic);
            // SaveFog returns Task<bool>, so the reflected result is cast and awaited. The false
            // argument is passed unchanged to both saves.
            Assert.True(await (Task<bool>)save.Invoke(contract, new object[] { false }));
            Choose(window, "New contract");
            // A second save after the menu entry is clicked again must update the same contract:
            // the query by buyer Zhao returns a single record.
            Assert.True(await (Task<bool>)save.Invoke(contract, new object[] { false }));
            var saved = (await MyHttpClient.GetAsyncData2<List<FinanceOrderGroup>>("api/FinanceOrderGroup/Getfinance_order_group?buyer=Zhao")).Single();
            // The server sets create_time on the first save, and it is still there.
            Assert.NotNull(saved.create_time);

            Choose(window, "Contracts");
            var list = window.MdiChildren.SelectMany(f => f.Controls.OfType<OrderGroupListControl>()).Single();
            var rows = await Rows(list, "gvMain", "GroupCode", saved.group_code);
            // Returned once the list has its print logs, which are sent from the list's rows as it loads.
            await Until(() => ((List<FinanceOrderGroup>)Field<DevExpress.XtraGrid.GridControl>(list, "gc_Main").DataSource).All(g => g.foGroup != null) ? rows : null);
            rows.ClearSelection();
            // RefuseOrderGroup shows message boxes while it runs. The answerer is started on this
            // task first and is ended by SetResult once the handler's task completes.
            var returned = new TaskCompletionSource<bool>();
            var answers = AnswerOK(returned.Task);
            await (Task)list.GetType().GetMethod("RefuseOrderGroup", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, null);
            returned.SetResult(true);
            // Awaiting the answerer lets its last pass finish before the requests and the list are
            // checked.
            await answers;
            // The returned contract's id goes out in the Financeids query of
            // PostFinanceBackStatus.
            Assert.Equal("POST /api/FinanceOrderGroup/PostFinanceBackStatus?Financeids=" + saved.id, server.Received("mainServer").Last(r => r.Path.Contains("PostFinanceBackStatus")).ToString());
            // The list's data source no longer holds the returned contract.
            Assert.DoesNotContain((List<FinanceOrderGroup>)Field<DevExpress.XtraGrid.GridControl>(list, "gc_Main").DataSource, g => g.id == saved.id);
        });
    }

    [Fact]
    public void AHandOrderOfANewContractIsListedNumberedForTheContractsDealer()
    {
        InMainWindow(async window =>
        {
            var contract = await NewContract(window, 2);
            // 设计下单 saves the contract and opens the hand order's dialog, whose 保存 saves the order into it.
            StartAsAUser.ClickToolBarItem(contract, "设计下单");
            var dialog = await Until(() => Application.OpenForms.OfType<DesignCenter.Design.MakeupEditorDlg>().FirstOrDefault());
            Field<DevExpress.XtraEditors.TextEdit>(dialog, "teName").Text = "W7";
            Field<DevExpress.XtraEditors.TextEdit>(dialog, "teWidth").Text = "1200";
            Field<DevExpress.XtraEditors.TextEdit>(dialog, "teHeight").Text = "1500";
            // The dialog has one SimpleButton, and its click saves the order into the contract.
            dialog.Controls.OfType<DevExpress.XtraEditors.SimpleButton>().Single().PerformClick();
            var orders = Field<GalleryControl>(contract, "gallery_order").Gallery.Groups[0].Items;
            // The contract's gallery shows the saved order once its save has come back.
            await Until(() => orders.Count == 1 ? orders : null);
            string code = ((OrderData)orders.Single().Tag).order_code;
            // The order code is DD followed by three digits. Only its form is checked, since the
            // number depends on what the server holds.
            Assert.Matches("^DD-[0-9]{3}$", code);

            Choose(window, "Orders");
            var list = window.MdiChildren.SelectMany(f => f.Controls.OfType<OrderListControl>()).Single();
            var rows = await Rows(list, "gridView", "order_code", code);
            Assert.Equal("W7", rows.GetRowCellDisplayText(rows.FocusedRowHandle, "name"));
            // The order list shows Dealer Two, the dealer chosen for the contract.
            Assert.Equal("Dealer Two", rows.GetRowCellDisplayText(rows.FocusedRowHandle, "customer"));
        });
    }

    [Fact]
    public void AContractUnderFinanceReviewTakesNoDesignFromTheLibrary()
    {
        InMainWindow(async window =>
        {
            var created = await NewContract(window, 2);
            // Saving first gives the contract an id and a group code, which the server update and
            // the list need.
            Assert.True(await (Task<bool>)created.GetType().GetMethod("SaveFog", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(created, new object[] { false }));
            // The server has put the contract under finance review: opened from the list, 图库下单 is refused.
            await MyHttpClient.PutAsJsonAsync("api/FinanceOrderGroup/Putfinance_order_group/" + created.CurrentGroup.id, new { order_status = "财务审核" });
            await OpenContract(window, created.CurrentGroup.GroupCode);
            // The contract reopened from the list is a second OrderGroupDlg, so the one just
            // created is skipped.
            var contract = await Until(() => window.MdiChildren.OfType<OrderGroupDlg>().SingleOrDefault(c => c != created));
            StartAsAUser.ClickToolBarItem(contract, "图库下单");
            bool refused = false, library = false;
            // Polls for up to ten seconds until either a message box or the design library
            // appears. Every form found is closed.
            for (int i = 0; i < 100 && !refused && !library; i++)
            {
                await Task.Delay(100);
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is DesignLibraryDlg || f.GetType().Name == "MessageBoxForm").ToList())
                {
                    library |= f is DesignLibraryDlg;
                    refused |= f.GetType().Name == "MessageBoxForm";
                    f.BeginInvoke(new Action(f.Close));
                }
            }
            // Passes only when a refusal was shown and no design library opened.
            Assert.True(refused && !library);
        });
    }

    [Fact]
    public void AnOrderDeletedFromTheOrderListLeavesTheServerAndTheListKeepsTheOthers()
    {
        InMainWindow(async window =>
        {
            // An order of its own, the list's last row.
            await MyHttpClient.PostAsJsonAsync<OrderData>("api/Orders/Neworder", new OrderData { order_code = "DD-DEL", customer = "Dealer Two" }, true);
            Choose(window, "Orders");
            var list = window.MdiChildren.SelectMany(f => f.Controls.OfType<OrderListControl>()).Single();
            var rows = await Rows(list, "gridView", "order_code", "DD-DEL");
            // The order posted for this test is the list's last row.
            Assert.Equal(rows.RowCount - 1, rows.FocusedRowHandle);
            // The dialog's 删除 is pressed; a message shown meanwhile is read and closed, and so is the dialog then.
            var messages = new List<string>();
            bool done = false;
            // Its button is pressed once it can be: a click on a dialog not yet shown is dropped.
            Func<Task> confirm = async () => (await Until(() => Application.OpenForms.OfType<OrderDeleteDlg>().SelectMany(f => f.Controls.OfType<Button>()).FirstOrDefault(b => b.CanSelect))).PerformClick();
            Func<Task> read = async () =>
            {
                for (; !done; await Task.Delay(200))
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" || messages.Count > 0 && f is OrderDeleteDlg).ToList())
                    {
                        if (!(f is OrderDeleteDlg))
                            messages.Add(Field<string>(f, "msgbox_text"));
                        f.BeginInvoke(new Action(f.Close));
                    }
            };
            // Both tasks start before the delete handler is invoked, so they can run while the
            // handler waits on its dialog.
            var confirmed = confirm();
            var shown = read();
            list.GetType().GetMethod("bbiDelete_ItemClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { null, null });
            // The handler has returned here, so the reading loop stops after its current pass.
            done = true;
            await confirmed;
            await shown;
            // No message box came up during the delete.
            Assert.Empty(messages);
            // The grid shows exactly the data source's orders in the same order, so the deleted
            // row is gone from both.
            Assert.Equal(Enumerable.Range(0, rows.RowCount).Select(h => (string)rows.GetRowCellValue(h, "order_code")), ((List<OrderData>)Field<DevExpress.XtraGrid.GridControl>(list, "gridControl").DataSource).Select(o => o.order_code));
            Assert.Contains("DD-001", Enumerable.Range(0, rows.RowCount).Select(h => (string)rows.GetRowCellValue(h, "order_code")));
            // The server no longer holds an order coded DD-DEL.
            Assert.Empty(await MyHttpClient.GetAsyncData2<List<OrderData>>("api/Orders/Getorders?order_code=DD-DEL"));
        });
    }

    [Fact]
    public void TheOrderListShowsMoneyAndTheStatusAMoveLeavesAndOpensThePriceList()
    {
        InMainWindow(async window =>
        {
            Choose(window, "Orders");
            var list = window.MdiChildren.SelectMany(f => f.Controls.OfType<OrderListControl>()).Single();
            var rows = await Rows(list, "gridView", "order_code", "DD-002");
            // DD-002's money cell shows 1200.
            Assert.Equal("1200", rows.GetRowCellDisplayText(rows.FocusedRowHandle, "money"));
            Assert.Equal(string.Format("1 / 1 ({0})", rows.RowCount), Field<Label>(Field<PagingControl>(list, "pagingControl1"), "lblPage").Text);
            int row = rows.FocusedRowHandle;
            // With the selection cleared, the confirm handler acts on the focused row.
            rows.ClearSelection();
            // Takes the newest request to Postorder, so only the request the move sends is
            // expected here.
            Func<MainServerFixture.Request> sent = () => server.Received("mainServer").LastOrDefault(r => r.Path.StartsWith("/api/Orders/Postorder"));
            // The async Until answers message boxes until the Postorder request is seen, and fails
            // the test if it never is.
            var move = AnswerOK(Until(() => Task.FromResult(sent() != null)));
            list.GetType().GetMethod("bbiConfirmOrderClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { null, null });
            await move;
            // The move sends the order to business review, and its row shows the status it left.
            Assert.Equal(string.Format("POST /api/Orders/Postorder?fId=0&&orderIds=2&userId={0}&orderStatus=审核业务", CydeTo.Program.CurrentUserEntity.id), Uri.UnescapeDataString(sent().ToString()));
            // The row keeps its handle and shows the status the order left, 审核业务, once the grid
            // refreshes.
            await Until(() => (string)rows.GetRowCellValue(row, "status_label") == "审核业务" ? rows : null);
            Assert.Equal("DD-002", rows.GetRowCellValue(row, "order_code"));

            // The money cell opens the order's price list; the cost column shows for the admin's role.
            Assert.True(Field<DevExpress.XtraGrid.Columns.GridColumn>(list, "gcCost").Visible);
            rows.FocusedRowHandle = Enumerable.Range(0, rows.RowCount).First(h => (string)rows.GetRowCellValue(h, "order_code") == "DD-001");
            // A left click on DD-001's money cell, carrying its value of 2400, is built by hand
            // and passed to the private handler.
            var click = new RowCellClickEventArgs(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0), rows.FocusedRowHandle, rows.Columns.First(c => c.FieldName == "money"), 2400.0);
            list.GetType().GetMethod("gridView_RowCellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { rows, click });
            var prices = await Until(() => Application.OpenForms.OfType<DesignCenter.QuoteTools.OutitemMoneyListDlg>().FirstOrDefault());
            // The price dialog fills its grid after it opens, so the lines are awaited before it
            // is closed.
            var lines = await Until(() => Field<DevExpress.XtraGrid.GridControl>(prices, "gcMoney").DataSource as List<OutitemMoneyData>);
            prices.BeginInvoke(new Action(prices.Close));
            // DD-001's price lines add up to 2400, the money its cell showed.
            Assert.Equal(2400, lines.Sum(l => l.money));
        });
    }
}
