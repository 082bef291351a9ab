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
    public async Task OrderGroupListControlListsTheContractsTheServerHolds()
    {
        await SignIn();
        using (var list = new DesignCenter.OrderNavigator.CommonControl.OrderGroupListControl())
        {
            list.LoadOrderGroupWithCustomer(true);
            var grid = Field<DevExpress.XtraGrid.GridControl>(list, "gc_Main");
            for (int i = 0; i < 50 && grid.DataSource == null; i++)
                await Task.Delay(100);
            var groups = (List<FinanceOrderGroup>)grid.DataSource;
            Assert.Equal(new[] { "HT-002", "HT-001" }, groups.Select(g => g.group_code));
        }
    }
}
