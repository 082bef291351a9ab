/*
 * Exercises three order-side dialogs directly, without the main window. Each test builds a dialog,
 * drives its non-public loaders, fields and handlers by reflection, waits for asynchronous
 * loading, then reads the saved record back from the server through MyHttpClient. Call runs a
 * parameterless non-public async method and returns its task, and Until polls a condition for
 * about ten seconds before asserting it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using CydeTo;
using CydeTo.DataTools;
using DesignCenter.GlassTools;
using DesignCenter.Order;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using Xunit;

[Collection("main server")]
public class OrderScreenTests
{
    public OrderScreenTests()
    {
        // Creating a dialog then leaves the test's current synchronization context in place
        // instead of installing a Windows Forms one over it.
        System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
    }

    private static Task Call(object owner, string method)
    {
        // Invoke passes no arguments, so the method must take none; the result is cast to Task and
        // left to the caller to await.
        return (Task)owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, null);
    }

    [Fact]
    public void GlassEditorDlgListsTheRulesAndSavesTheGlass()
    {
        ScreenTests.OnMessageLoop(async () =>
        {
            // The glasses and their rules, as the program's start loads them.
            StartAsAUser.Start().Dispose();
            var saved = new TaskCompletionSource<bool>();
            // First throws if the loaded glass list has no glass with id 2.
            using (var dlg = new GlassEditorDlg(GlassDataHelper.GlassDatas.First(g => g.id == 2)))
            {
                // The reload callback marks the save as done; SetResult would throw if it ran
                // twice.
                dlg.ReloadGlassList = () => saved.SetResult(true);
                await Call(dlg, "LoadGlassValidationAsync");
                // The validation grid must hold the two rules stored for this glass.
                Assert.Equal(2, ((List<GlassValidation>)ScreenTests.Field<DevExpress.XtraGrid.GridControl>(dlg, "gcValidation").DataSource).Count);
                ScreenTests.Field<TextEdit>(dlg, "tbName").Text = "5+12A+5 Low-E";
                ScreenTests.Click(dlg, "okBut_Click");
                // WhenAny returns whichever task finished first, so this passes only if the save
                // callback ran within 10 s.
                Assert.Same(saved.Task, await Task.WhenAny(saved.Task, Task.Delay(10000)));
            }
            var stored = await MyHttpClient.GetAsyncData2<GlassData>("api/CCGlass/Getcc_glass/2");
            Assert.Equal("5+12A+5 Low-E", stored.name);
            Assert.Equal(2, stored.GlassValidations.Count);
            Assert.Single(stored.cc_glass_items);
        });
    }

    private static async Task Until(System.Func<bool> done)
    {
        // Up to 100 checks at 100 ms; the final assertion fails the test if the condition still
        // does not hold.
        for (int i = 0; i < 100 && !done(); i++) await Task.Delay(100);
        Assert.True(done());
    }

    [Fact]
    public void OrderGroupDlgListsAContractsOrdersAndLocksOne()
    {
        ScreenTests.OnMessageLoop(async () =>
        {
            await ScreenTests.SignIn();
            using (var dlg = new OrderGroupDlg())
            {
                dlg.ShowModule(true, new FinanceOrderGroup { id = 1 });
                // The gallery's live item collection, so Until sees it grow as the orders arrive.
                var orders = ScreenTests.Field<GalleryControl>(dlg, "gallery_order").Gallery.Groups[0].Items;
                await Until(() => orders.Count == 2);
                Assert.Equal(new[] { "YX-006" }, ScreenTests.Field<GalleryControl>(dlg, "gallery_pending").Gallery.Groups[0].Items.Select(i => ((CCOrderData)i.Tag).order_code));
                var order = (OrderData)orders[0].Tag;
                orders[0].Checked = true;
                // The handler gets a fresh ItemClickEventArgs built around a new BarButtonItem and
                // acts on the checked gallery item.
                dlg.GetType().GetMethod("lockOrder_itemClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dlg, new object[] { null, new DevExpress.XtraBars.ItemClickEventArgs(new DevExpress.XtraBars.BarButtonItem(), null) });
                // The handler updates the order object held in the item's tag, which is why it can
                // be polled here before the server is asked.
                await Until(() => order.lock_order == 1);
                Assert.Equal(1, (await MyHttpClient.GetAsyncData2<OrderData>("api/Orders/GetOrderInfoByid/" + order.id)).lock_order);
            }
        });
    }

    [Fact]
    public void CCOrderProjectMgmDlgListsAProjectAndSavesItsDealer()
    {
        ScreenTests.OnMessageLoop(async () =>
        {
            await ScreenTests.SignIn();
            using (var dlg = new CCOrderProjectMgmDlg())
            {
                dlg.ShowModule(true, new FinanceOrderGroup { id = 2 });
                var pending = ScreenTests.Field<GalleryControl>(dlg, "gallery_pending").Gallery.Groups[0].Items;
                await Until(() => pending.Count == 2);
                Assert.Single(ScreenTests.Field<GalleryControl>(dlg, "galleryOriginalImage").Gallery.Groups[0].Items);
                // Setting EditValue to 2 picks the dealer that the server must then hold as the
                // group's customer_id.
                ScreenTests.Field<SearchLookUpEdit>(dlg, "slueCustomer").EditValue = 2;
                // SaveFog returns Task<bool>; true means the group was saved.
                Assert.True(await (Task<bool>)dlg.GetType().GetMethod("SaveFog", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dlg, null));
            }
            Assert.Equal(2, (await MyHttpClient.GetAsyncData2<FinanceOrderGroup>("api/FinanceOrderGroup/Getfinance_order_group/2")).customer_id);
        });
    }
}
