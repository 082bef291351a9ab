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
}
