using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using CydeTo;
using CydeTo.DataTools;
using DesignCenter.Order;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using Xunit;

[Collection("main server")]
public class OrderGroupScreenTests
{
    public OrderGroupScreenTests()
    {
        System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
    }

    [Fact]
    public async Task OrderGroupDlgListsAContractsOrdersAndLocksOne()
    {
        await ScreenTests.SignIn();
        using (var dlg = new OrderGroupDlg())
        {
            dlg.ShowModule(true, new FinanceOrderGroup { id = 1 });
            var orders = ScreenTests.Field<GalleryControl>(dlg, "gallery_order").Gallery.Groups[0].Items;
            await OrderScreenTests.Until(() => orders.Count == 2);
            Assert.Equal(new[] { "YX-006" }, ScreenTests.Field<GalleryControl>(dlg, "gallery_pending").Gallery.Groups[0].Items.Select(i => ((CCOrderData)i.Tag).order_code));
            var order = (OrderData)orders[0].Tag;
            orders[0].Checked = true;
            dlg.GetType().GetMethod("lockOrder_itemClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dlg, new object[] { null, new DevExpress.XtraBars.ItemClickEventArgs(new DevExpress.XtraBars.BarButtonItem(), null) });
            await OrderScreenTests.Until(() => order.lock_order == 1);
            Assert.Equal(1, (await MyHttpClient.GetAsyncData2<OrderData>("api/Orders/GetOrderInfoByid/" + order.id)).lock_order);
        }
    }

    [Fact]
    public async Task CCOrderProjectMgmDlgListsAProjectAndSavesItsDealer()
    {
        await ScreenTests.SignIn();
        using (var dlg = new CCOrderProjectMgmDlg())
        {
            dlg.ShowModule(true, new FinanceOrderGroup { id = 2 });
            var pending = ScreenTests.Field<GalleryControl>(dlg, "gallery_pending").Gallery.Groups[0].Items;
            await OrderScreenTests.Until(() => pending.Count == 2);
            Assert.Single(ScreenTests.Field<GalleryControl>(dlg, "galleryOriginalImage").Gallery.Groups[0].Items);
            ScreenTests.Field<SearchLookUpEdit>(dlg, "slueCustomer").EditValue = 2;
            Assert.True(await (Task<bool>)dlg.GetType().GetMethod("SaveFog", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dlg, null));
        }
        Assert.Equal(2, (await MyHttpClient.GetAsyncData2<FinanceOrderGroup>("api/FinanceOrderGroup/Getfinance_order_group/2")).customer_id);
    }
}
