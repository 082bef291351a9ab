using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CydeTo.DataTools;
using Xunit;
using static ScreenTests;

[Collection("main server")]
public class ListTests
{
    public ListTests()
    {
        System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
    }

    [Fact]
    public void OrderGroupListControlListsTheContractsTheServerHolds()
    {
        ScreenTests.OnMessageLoop(async () =>
        {
            await SignIn();
            using (var list = new DesignCenter.OrderNavigator.CommonControl.OrderGroupListControl())
            {
                list.LoadOrderGroupWithCustomer(true);
                var grid = Field<DevExpress.XtraGrid.GridControl>(list, "gc_Main");
                for (int i = 0; i < 50 && grid.DataSource == null; i++)
                    await Task.Delay(100);
                var groups = (List<FinanceOrderGroup>)grid.DataSource;
                Assert.Equal(new[] { "HT-003", "HT-002", "HT-001" }, groups.Select(g => g.group_code));
            }
        });
    }

    [Fact]
    public void OrderListControlListsTheOrdersTheServerHolds()
    {
        ScreenTests.OnMessageLoop(async () =>
        {
            await SignIn();
            using (var list = new DesignCenter.OrderNavigator.CommonControl.OrderListControl())
            {
                list.GetType().GetMethod("LoadOrder", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(list, new object[] { true });
                var grid = Field<DevExpress.XtraGrid.GridControl>(list, "gridControl");
                for (int i = 0; i < 50 && !((grid.DataSource as List<OrderData>)?.Count > 0); i++)
                    await Task.Delay(100);
                var orders = (List<OrderData>)grid.DataSource;
                Assert.Equal(new[] { "DD-001", "DD-002", "DD-003" }, orders.Select(o => o.order_code).Take(3));
                Assert.Equal("点击设计", orders[0].design_order);
            }
        });
    }

    [Fact]
    public void OutitemMoneyListDlgSavesAnOrdersPriceList()
    {
        ScreenTests.OnMessageLoop(async () =>
        {
            await SignIn();
            var order = new OrderData { id = 7, lock_order = 0 };
            var mapper = new OrderMoneyMapper
            {
                Moneys = new List<OutitemMoneyData> { new OutitemMoneyData { order_id = 7, name = "Glass", price = 30, quantity = 2, discount = 10, money = 60 } },
                MoneysEndUser = new List<OutitemMoneyEndUserData>(),
                Costs = new List<OutitemCostData>(),
                money_sum = 60,
                Discount = 10
            };
            using (var dlg = new DesignCenter.QuoteTools.OutitemMoneyListDlg(order, mapper))
            {
                Click(dlg, "sbSave_Click");
                for (int i = 0; i < 50 && order.outitem_money == null; i++)
                    await Task.Delay(100);
            }
            var stored = await CydeTo.MyHttpClient.GetAsyncData2<List<OutitemMoneyData>>("api/OutitemMoney/Getoutitem_money?order_id=7");
            Assert.Equal(60, stored.Single().money);
            Assert.Same(mapper.Moneys, order.outitem_money);
        });
    }
}
