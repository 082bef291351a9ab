using System;
using System.Linq;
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

    // A frame 1500 × 1200 split by a mullion, a sliding sash in the right cell and glass in the left one, with
    // their profiles and glass, and its top view under it.
    private static async Task<DesignEditorDlg> DrawWindow()
    {
        await new ProfileDataHelper().LoadData(true);
        await new GlassDataHelper().LoadData(true);
        var dlg = new DesignEditorDlg();
        var canvas = new ClickCanvas(ScreenTests.Field<DesignModel>(dlg, "_modelData"));
        canvas.CommandSelectDrawTool(Frame.ObjectType);
        canvas.Click(0, 0);
        canvas.Click(1500, 1200);
        canvas.CommandSelectDrawTool(Mullion.ObjectType);
        canvas.Click(700, 500);
        canvas.CommandSelectDrawTool(Sash.ObjectType);
        canvas.Click(1100, 500);
        canvas.CommandSelectDrawTool(TopView.ObjectType);
        canvas.Click(0, 1400);
        canvas.CommandEscape();
        var frame = canvas.WindowFrames.Single();
        frame.Bars.ForEach(b => b.ProfileData = ProfileDataHelper.ProfileDatas.Single(p => p.id == 101));
        frame.Mullions.ForEach(b => b.ProfileData = ProfileDataHelper.ProfileDatas.Single(p => p.id == 102));
        frame.SashList.SelectMany(s => s.LeafWindows).SelectMany(l => l.Bars).ToList().ForEach(b => b.ProfileData = ProfileDataHelper.ProfileDatas.Single(p => p.id == 103));
        frame.GlassList.Single().GlassData = GlassDataHelper.GlassDatas.Single(g => g.id == 1);
        return dlg;
    }

    [Fact]
    public async Task ADrawnWindowSavedAsATemplateLoadsBack()
    {
        await ScreenTests.SignIn();
        DesignData saved = null;
        using (var dlg = await DrawWindow())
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
            Assert.Single(frame.GlassList);
            // The drawing's top view is kept for a quote's top_view_data.
            Assert.Equal(1500, ScreenTests.Field<DesignModel>(dlg, "_topView").ActiveLayer.Objects.OfType<TopView>().Single().Frame.FrameWidth);
        }
    }

    // Answers the editor's dialogs as soon as they show: the self-check passes, the "saved, go on?" question closes.
    private static async Task AnswerDialogs(Task until)
    {
        while (!until.IsCompleted)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f is SelfCheckOnSavingOrderDlg)
                    f.BeginInvoke(new Action(() => f.DialogResult = DialogResult.OK));
                else if (f is DesignCenter.General.AlertDlg || f.GetType().Name == "MessageBoxForm")
                    f.BeginInvoke(new Action(f.Close));
            }
            await Task.Delay(200);
        }
    }

    // An editor opened by a contract for a new order, the window drawn, for customer 1 and product 7.
    private static async Task<DesignEditorDlg> NewOrder(bool pending)
    {
        var dlg = await DrawWindow();
        dlg.ShowModule(true, new FinanceOrderGroup { id = 1, CCOrders = new System.Collections.Generic.List<CCOrderData>(), Orders = new System.Collections.Generic.List<OrderData>() });
        if (pending)
            await dlg.ShowPendingOrderInfo((CCOrderData)null, false);
        else
            dlg.ShowAddOrderInfo(null);
        var panel = ScreenTests.Field<Canvas.UiTools.OrderInfoControl>(dlg, "orderInfoControl1");
        await panel.SetCustomer(1);
        await panel.SetProduct(7);
        return dlg;
    }

    [Fact]
    public async Task AQuoteIsSavedAsAPendingOrderAndReadBack()
    {
        await ScreenTests.SignIn();
        var done = new TaskCompletionSource<CCOrderData>();
        using (var dlg = await NewOrder(true))
        {
            dlg.OnSavePendingCompleted += o => done.TrySetResult(o);
            var watcher = Task.Run(() => AnswerDialogs(Task.WhenAny(done.Task, Task.Delay(30000))));
            typeof(DesignEditorDlg).GetMethod("bbiSave_ItemClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dlg, new object[] { null, null });
            await watcher;
            Assert.True(done.Task.IsCompleted);
        }
        var stored = await MyHttpClient.GetAsyncData2<CCOrderData>("api/CCOrder/Getcc_order/" + done.Task.Result.id);
        Assert.Equal(CCOrderStatus.QuotationHadCreated, stored.status);
        Assert.False(string.IsNullOrEmpty(stored.content_data_url));
        var lists = await MyHttpClient.GetAsyncData2<OrderOutitemMapper>("api/CCOutitem/GetOutitemMaterialByOrderId?order_id=" + stored.order_id);
        Assert.Contains(lists.OutitemMoneyList, m => m.money > 0);
    }

    [Fact]
    public async Task AProductionOrderIsSavedWithItsBillOfMaterialsAndPrice()
    {
        await ScreenTests.SignIn();
        var done = new TaskCompletionSource<OrderData>();
        using (var dlg = await NewOrder(false))
        {
            dlg.OnSaveOrderCompleted += o => done.TrySetResult(o);
            var watcher = Task.Run(() => AnswerDialogs(Task.WhenAny(done.Task, Task.Delay(30000))));
            typeof(DesignEditorDlg).GetMethod("bbiSaveOrder_ItemClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dlg, new object[] { null, null });
            await watcher;
            Assert.True(done.Task.IsCompleted);
        }
        var order = await MyHttpClient.GetAsyncData2<OrderData>("api/Orders/Getorders/" + done.Task.Result.id);
        Assert.True(order.money > 0);
        var lists = await MyHttpClient.GetAsyncData2<OrderOutitemMapper>("api/CCOutitem/GetOutitemMaterialByOrderId?order_id=" + order.id);
        Assert.NotEmpty(lists.OutitemBomList);
        Assert.Contains(lists.OutitemMoneyList, m => m.money > 0);
        // Its glass, as the order list exports it: the frame's glass in its place, of the order.
        var glass = (await MyHttpClient.GetAsyncData2<System.Collections.Generic.List<OrderOutitemMapper>>("api/Export/GetOutitemGlassList?ids=" + order.id)).Single().OutitemGlassList;
        Assert.Equal("FF1", Assert.Single(glass, g => g.order_id == order.id).location);
    }

    [Fact]
    public void TheToolBarsOtherSashButtonsSelectTheirDrawTools()
    {
        using (var dlg = new DesignEditorDlg())
        {
            var items = ScreenTests.Field<DevExpress.XtraBars.BarManager>(dlg, "barManager1").Items;
            var canvas = ScreenTests.Field<Canvas.Design.DesignCanvas>(dlg, "m_canvas");
            var tools = new[] { "百叶窗", LouverSash.MenuName, "折叠百叶扇", FoldLouverLeaf.MenuName, "折叠玻扇", FoldLeaf.MenuName, "折叠纱扇", FoldScreenLeaf.MenuName, "提拉纱扇", VScreenSash.MenuName, "俯视图", TopView.ObjectType };
            for (int i = 0; i < tools.Length; i += 2)
            {
                typeof(DevExpress.XtraBars.BarItem).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(items.Cast<DevExpress.XtraBars.BarItem>().Single(b => b.Caption == tools[i]), new object[] { null });
                Assert.Equal(tools[i + 1], typeof(CanvasCtrl).GetField("m_drawObjectId", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(canvas));
            }
        }
    }
}
