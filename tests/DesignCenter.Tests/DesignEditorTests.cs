using System;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Canvas;
using Canvas.MyDrawTools;
using CydeTo;
using CydeTo.DataTools;
using DesignCenter.Design;
using Xunit;

[Collection("main server")]
public class DesignEditorTests
{
    public DesignEditorTests()
    {
        WindowsFormsSynchronizationContext.AutoInstall = false;
    }

    private static object Invoke(object owner, string method, params object[] args)
    {
        return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(owner, args);
    }

    // A frame 1500 × 1200 split by a mullion, a sliding sash in the right cell and glass in the left one, and its top
    // view under it.
    private static DesignEditorDlg DrawWindow()
    {
        var dlg = new DesignEditorDlg();
        var canvas = new ClickCanvas(ScreenTests.Field<DesignModel>(dlg, "_modelData"));
        canvas.Draw(Frame.ObjectType, 0, 0, 1500, 1200);
        canvas.Draw(Mullion.ObjectType, 700, 500);
        canvas.Draw(Sash.ObjectType, 1100, 500);
        canvas.Draw(TopView.ObjectType, 0, 1400);
        return dlg;
    }

    // A click of the editor's own canvas at a point of the drawing.
    private static void ClickEditor(DesignEditorDlg dlg, double x, double y, MouseButtons button = MouseButtons.Left)
    {
        var canvas = ScreenTests.Field<Canvas.Design.DesignCanvas>(dlg, "m_canvas");
        var p = canvas.ToScreen(new UnitPoint(x, y));
        var e = new MouseEventArgs(button, 1, (int)p.X, (int)p.Y, 0);
        Invoke(canvas, "OnMouseDown", e);
        Invoke(canvas, "OnMouseUp", e);
    }

    // A click of the editor's tool bar button of this caption.
    private static void ClickToolBar(DesignEditorDlg dlg, string caption)
    {
        var items = ScreenTests.Field<DevExpress.XtraBars.BarManager>(dlg, "barManager1").Items;
        typeof(DevExpress.XtraBars.BarItem).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(items.Cast<DevExpress.XtraBars.BarItem>().Single(b => b.Caption == caption), new object[] { null });
    }

    // A press of the editor's own canvas at one point of the drawing, the mouse moved to another and released there.
    private static void DragEditor(DesignEditorDlg dlg, double x1, double y1, double x2, double y2)
    {
        var canvas = ScreenTests.Field<Canvas.Design.DesignCanvas>(dlg, "m_canvas");
        var from = canvas.ToScreen(new UnitPoint(x1, y1));
        var to = canvas.ToScreen(new UnitPoint(x2, y2));
        Invoke(canvas, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, (int)from.X, (int)from.Y, 0));
        Invoke(canvas, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 1, (int)to.X, (int)to.Y, 0));
        Invoke(canvas, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, (int)to.X, (int)to.Y, 0));
    }

    // The solution of a series clicked in the profile panel once the editor lists them.
    internal static async Task ChooseSolution(DesignEditorDlg dlg, string series)
    {
        var tree = ScreenTests.Field<ProfilePanel>(dlg, "rightPanel").ProfileTreeView;
        for (int i = 0; i < 100 && tree.Nodes.Count == 0; i++)
            await Task.Delay(100);
        ClickSolution(tree, series);
    }

    // The tree takes focus, selecting its first series by itself, and the series' first solution is clicked.
    internal static void ClickSolution(TreeView tree, string series)
    {
        // A tree reports a selection once it has its window.
        _ = tree.Handle;
        Invoke(tree, "OnGotFocus", EventArgs.Empty);
        var node = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == series);
        node.Expand();
        var e = new MouseEventArgs(MouseButtons.Left, 1, node.Nodes[0].Bounds.X + 2, node.Nodes[0].Bounds.Y + 2, 0);
        Invoke(tree, "OnMouseDown", e);
        Invoke(tree, "OnMouseUp", e);
    }

    [Fact]
    public void ADrawnWindowSavedAsATemplateLoadsBack()
    {
        ScreenTests.OnMessageLoop(async () =>
        {
            await ScreenTests.SignIn();
            DesignData saved = null;
            using (var dlg = DrawWindow())
            {
                dlg.ShowModule(true, null);
                var done = new TaskCompletionSource<DesignData>();
                dlg.saveDesignCompletedHandler += (design, image) => done.TrySetResult(design);
                Invoke(dlg, "AddToMyDesign", "两扇推拉窗", 3);
                Assert.Same(done.Task, await Task.WhenAny(done.Task, Task.Delay(20000)));
                saved = done.Task.Result;
            }
            var stored = await MyHttpClient.GetAsyncData2<DesignData>("api/CCDesign/Getcc_design/" + saved.id);
            Assert.Equal("两扇推拉窗", stored.name);
            Assert.Equal(3, stored.catelog_id);
            Assert.False(string.IsNullOrEmpty(stored.thumb_url));
            using (var dlg = new DesignEditorDlg())
            {
                var shown = new TaskCompletionSource<bool>();
                dlg.OnShownCompleted += () => shown.TrySetResult(true);
                dlg.ShowModule(true, stored);
                Assert.Same(shown.Task, await Task.WhenAny(shown.Task, Task.Delay(20000)));
                var frame = ScreenTests.Field<DesignModel>(dlg, "_modelData").WindowFrames.Single();
                Assert.Equal(1500, frame.FrameWidth);
                Assert.Single(frame.Mullions);
                Assert.Single(frame.SashList);
                Assert.Single(frame.FixedGlassList);
                // The drawing's top view is kept for a quote's top_view_data.
                Assert.Equal(1500, ScreenTests.Field<DesignModel>(dlg, "_topView").ActiveLayer.Objects.OfType<TopView>().Single().Frame.FrameWidth);
            }
        });
    }

    // Answers the editor's dialogs as soon as they show: the self-check passes, a change is logged, the "saved, go on?"
    // question closes.
    internal static async Task AnswerDialogs(Task until)
    {
        while (!until.IsCompleted)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f is SelfCheckOnSavingOrderDlg)
                    f.BeginInvoke(new Action(() => f.DialogResult = DialogResult.OK));
                else if (f is OrderLogDlg)
                    f.BeginInvoke(new Action(() => f.Controls.OfType<Button>().Single(b => b.Text == "确定").PerformClick()));
                else if (f is DesignCenter.General.AlertDlg || f.GetType().Name == "MessageBoxForm")
                    f.BeginInvoke(new Action(f.Close));
            }
            await Task.Delay(200);
        }
    }

    // An editor opened by a contract of Dealer Two for a new order (a contract the seed doesn't hold, so that its contracts
    // keep their orders), the window drawn in the series 70系列, the dealer and the product 平开推拉窗 chosen, two of it.
    private static async Task<DesignEditorDlg> NewOrder(bool pending, int contract = 4)
    {
        var dlg = DrawWindow();
        dlg.ShowModule(true, new FinanceOrderGroup { id = contract, customer_id = 2, CCOrders = new System.Collections.Generic.List<CCOrderData>(), Orders = new System.Collections.Generic.List<OrderData>() });
        if (pending)
            await dlg.ShowPendingOrderInfo((CCOrderData)null, false);
        else
            dlg.ShowAddOrderInfo(null);
        await ChooseSolution(dlg, "70系列");
        var panel = ScreenTests.Field<Canvas.UiTools.OrderInfoControl>(dlg, "orderInfoControl1");
        ScreenTests.Field<DevExpress.XtraEditors.SearchLookUpEdit>(panel, "slueCustomers").EditValue = 2;
        ScreenTests.Field<DevExpress.XtraEditors.TreeListLookUpEdit>(panel, "tlleProduct").EditValue = 7;
        ScreenTests.Field<DevExpress.XtraEditors.TextEdit>(panel, "seCount").Text = "2";
        return dlg;
    }

    [Fact]
    public void AQuoteIsSavedAsAPendingOrderAndReadBack()
    {
        ScreenTests.OnMessageLoop(async () =>
        {
            await ScreenTests.SignIn();
            var done = new TaskCompletionSource<CCOrderData>();
            using (var dlg = await NewOrder(true))
            {
                dlg.OnSavePendingCompleted += o => done.TrySetResult(o);
                var watcher = AnswerDialogs(Task.WhenAny(done.Task, Task.Delay(30000)));
                typeof(DesignEditorDlg).GetMethod("bbiSave_ItemClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dlg, new object[] { null, null });
                await watcher;
                Assert.True(done.Task.IsCompleted);
            }
            var stored = await MyHttpClient.GetAsyncData2<CCOrderData>("api/CCOrder/Getcc_order/" + done.Task.Result.id);
            Assert.Equal(CCOrderStatus.QuotationHadCreated, stored.status);
            Assert.False(string.IsNullOrEmpty(stored.content_data_url));
            var lists = await MyHttpClient.GetAsyncData2<OrderOutitemMapper>("api/CCOutitem/GetOutitemMaterialByOrderId?order_id=" + stored.order_id);
            Assert.Contains(lists.OutitemMoneyList, m => m.money > 0);
        });
    }

    // A new production order drawn, chosen and saved with 下单, as the stand-in keeps it.
    internal static async Task<OrderData> SaveNewOrder(int contract = 4)
    {
        await ScreenTests.SignIn();
        var done = new TaskCompletionSource<OrderData>();
        using (var dlg = await NewOrder(false, contract))
        {
            dlg.OnSaveOrderCompleted += o => done.TrySetResult(o);
            var watcher = AnswerDialogs(Task.WhenAny(done.Task, Task.Delay(30000)));
            typeof(DesignEditorDlg).GetMethod("bbiSaveOrder_ItemClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dlg, new object[] { null, null });
            await watcher;
            Assert.True(done.Task.IsCompleted);
        }
        return await MyHttpClient.GetAsyncData2<OrderData>("api/Orders/Getorders/" + done.Task.Result.id);
    }

    [Fact]
    public void AProductionOrderIsSavedWithItsBillOfMaterialsAndPrice()
    {
        ScreenTests.OnMessageLoop(async () =>
        {
            // The contract holds an order with no window code, which the new order's empty code doesn't match.
            await ScreenTests.SignIn();
            using (var client = MyHttpClient.GetHttpClient())
                (await client.PostAsJsonAsync("api/Orders/PostOrderData", new OrderData { name = "W0", cc_code = "", finance_group_id = 4 })).EnsureSuccessStatusCode();
            var order = await SaveNewOrder();
            Assert.True(order.money > 0);
            // Kept as the order list shows it: its customer, area (of both windows) and cost.
            Assert.Equal("Dealer Two", order.customer);
            Assert.Equal(3.6, order.area.Value, 3);
            Assert.True(order.cost > 0);
            // The drawing's size, and the series' frame, mullion and sash profiles.
            Assert.Equal(new double?[] { 1500, 1200 }, new[] { order.width, order.height });
            var lists = await MyHttpClient.GetAsyncData2<OrderOutitemMapper>("api/CCOutitem/GetOutitemMaterialByOrderId?order_id=" + order.id);
            Assert.Equal(new[] { "70上框", "70下框", "70中梃", "70推拉扇", "70边框" }, lists.OutitemBomList.Select(b => b.name).Distinct().OrderBy(n => n));
            Assert.Contains(lists.OutitemMoneyList, m => m.money > 0);
            // Its glass, as the order list exports it: the frame's glass in its place and each leaf's of the sash, priced, of the order.
            var glass = (await MyHttpClient.GetAsyncData2<System.Collections.Generic.List<OrderOutitemMapper>>("api/Export/GetOutitemGlassList?ids=" + order.id)).Single().OutitemGlassList;
            Assert.Equal(new[] { "FF1", "LF1", "LF2" }, glass.Where(g => g.order_id == order.id && g.price > 0).Select(g => g.location).OrderBy(l => l));
        });
    }

    [Fact]
    public void ASolutionClickedAfterAnotherSeriesGivesTheFrameItsOwnProfilesAndGlass()
    {
        ScreenTests.OnMessageLoop(async () =>
        {
            await ScreenTests.SignIn();
            using (var dlg = DrawWindow())
            {
                dlg.ShowModule(true, null);
                await ChooseSolution(dlg, "70系列");
                var frame = ScreenTests.Field<DesignModel>(dlg, "_modelData").WindowFrames.Single();
                Assert.Equal("K70S", frame.TopBar.ProfileData.code);
                Assert.All(frame.GlassList, g => Assert.Equal("G5", g.GlassData.code));
                // 60系列's solution has no frame or mullion profile and the series no glass: none of 70系列's stay.
                ClickSolution(ScreenTests.Field<ProfilePanel>(dlg, "rightPanel").ProfileTreeView, "60系列");
                Assert.All(frame.Bars.Concat(frame.Mullions), b => Assert.Null(b.ProfileData.code));
                Assert.All(frame.GlassList, g => Assert.Null(g.GlassData));
            }
        });
    }

    [Fact]
    public void ASashsOpenWayChangedFromItsMenuTakesTheSolutionsProfilesAndGlass()
    {
        ScreenTests.OnMessageLoop(async () =>
        {
            await ScreenTests.SignIn();
            using (var dlg = DrawWindow())
            {
                dlg.ShowModule(true, null);
                await ChooseSolution(dlg, "70系列");
                // The sash's right-click menu, 三扇开启方式 › 三扇 01_10_21 … › 三扇 01_10_21: its three new leaves take the leaf profile and glass.
                ClickEditor(dlg, 1100, 500, MouseButtons.Right);
                var menu = ScreenTests.Field<DevExpress.XtraBars.PopupMenu>(ScreenTests.Field<Canvas.Design.DesignCanvas>(dlg, "m_canvas"), "pmSashMenu");
                var items = ((ContextMenuStrip)typeof(DevExpress.XtraBars.PopupMenuBase).GetField("shown", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(menu)).Items;
                foreach (var caption in new[] { "三扇开启方式", "三扇 01_10_21 …", "三扇 01_10_21" })
                {
                    var item = items.OfType<ToolStripMenuItem>().Single(i => i.Text == caption);
                    item.PerformClick();
                    items = item.DropDownItems;
                }
                var frame = ScreenTests.Field<DesignModel>(dlg, "_modelData").WindowFrames.Single();
                Assert.Equal(3, frame.SashList.Single().LeafWindows.Count);
                Assert.All(frame.SashList.Single().LeafWindows.SelectMany(l => l.Bars), b => Assert.Equal("S70", b.ProfileData.code));
                Assert.Equal(3, frame.LeafGlassList.Count(g => g.GlassData?.code == "G5"));
            }
        });
    }

    [Fact]
    public void TheToolBarsOtherSashButtonsSelectTheirDrawTools()
    {
        ScreenTests.OnMessageLoop(() =>
        {
            using (var dlg = new DesignEditorDlg())
            {
                var canvas = ScreenTests.Field<Canvas.Design.DesignCanvas>(dlg, "m_canvas");
                var tools = new[] { "百叶窗", LouverSash.MenuName, "折叠百叶扇", FoldLouverLeaf.MenuName, "折叠玻扇", FoldLeaf.MenuName, "折叠纱扇", FoldScreenLeaf.MenuName, "提拉纱扇", VScreenSash.MenuName, "俯视图", TopView.ObjectType };
                for (int i = 0; i < tools.Length; i += 2)
                {
                    ClickToolBar(dlg, tools[i]);
                    Assert.Equal(tools[i + 1], typeof(CanvasCtrl).GetField("m_drawObjectId", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(canvas));
                }
            }
            return Task.CompletedTask;
        });
    }

    [Fact]
    public void TheSelectedObjectsPropertyMenuShowsAndItsChangeRedrawsTheWindow()
    {
        ScreenTests.OnMessageLoop(async () =>
        {
            await ScreenTests.SignIn();
            using (var dlg = DrawWindow())
            {
                var page = ScreenTests.Field<DevExpress.XtraTab.XtraTabPage>(dlg, "page_property");
                var mullion = ScreenTests.Field<DesignModel>(dlg, "_modelData").WindowFrames.Single().Mullions.Single();
                var drawn = 0;
                ScreenTests.Field<DesignModel>(dlg, "_modelData").ActiveLayer.ContentChanged += l => drawn++;
                ClickEditor(dlg, 750, 1170);
                Assert.IsType<Canvas.DrawToolMenu.FrameMenu>(page.Controls[0]);
                ClickEditor(dlg, 700, 300);
                var menu = Assert.IsType<Canvas.DrawToolMenu.MullionMenu>(page.Controls[0]);
                menu.Controls.Find("ceBilateralSeal", true).OfType<DevExpress.XtraEditors.CheckEdit>().Single().Checked = true;
                // The mullion runs through the frame bars, and the drawing changed.
                Assert.Equal(0, mullion.P1.Y);
                Assert.True(drawn > 0);
                // A double screen leaf drawn into the left cell with its tool, and clicked, shows its own menu.
                ClickToolBar(dlg, "对开纱扇");
                ClickEditor(dlg, 350, 600);
                ScreenTests.Field<Canvas.Design.DesignCanvas>(dlg, "m_canvas").CommandEscape();
                ClickEditor(dlg, 350, 600);
                Assert.IsType<Canvas.DrawToolMenu.DoubleScreenLeafMenu>(page.Controls[0]);
            }
        });
    }

    [Fact]
    public void ThePropertyPageShowsTheGlassWidenedByItsMullionDraggedOnTheCanvas()
    {
        ScreenTests.OnMessageLoop(async () =>
        {
            await ScreenTests.SignIn();
            using (var dlg = DrawWindow())
            {
                var page = ScreenTests.Field<DevExpress.XtraTab.XtraTabPage>(dlg, "page_property");
                // The left cell's glass and the mullion beside it taken by a box dragged around them.
                DragEditor(dlg, -100, 1300, 800, -100);
                var menu = Assert.IsType<Canvas.DrawToolMenu.GlassMenu>(page.Controls[0]);
                var width = menu.Controls.Find("edtWidth", true).Single();
                var before = width.Text;
                DragEditor(dlg, 700, 300, 900, 300);
                var glass = ScreenTests.Field<DesignModel>(dlg, "_modelData").SelectedObjects.OfType<Glass>().Single();
                Assert.Equal(glass.ActualWidth.ToString("0#"), width.Text);
                Assert.NotEqual(before, width.Text);
            }
        });
    }
}
