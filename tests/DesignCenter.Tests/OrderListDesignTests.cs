using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using CydeTo.DataTools;
using CydeTo.MainFrame;
using DesignCenter;
using DesignCenter.OrderNavigator.CommonControl;
using Xunit;

[Collection("main server")]
public class OrderListDesignTests
{
    public OrderListDesignTests()
    {
        System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
    }

    [Fact]
    public async Task TheOrderListsOptimizerOpensOnTheSelectedOrdersProfiles()
    {
        await ScreenTests.SignIn();
        var mainWindow = typeof(Program).GetProperty("MainWindow");
        using (var window = new MainWindow())
        try
        {
            mainWindow.SetValue(null, window);
            window.Show();
            var tag = new ModuleTagObject("order_list", typeof(OrderListControl));
            window.ModulesNavigator.OpenModule(tag);
            var list = (OrderListControl)tag.Module;
            var grid = ScreenTests.Field<DevExpress.XtraGrid.GridControl>(list, "gridControl");
            for (int i = 0; i < 50 && grid.DataSource == null; i++)
                await Task.Delay(100);
            ScreenTests.Field<DevExpress.XtraGrid.Views.Grid.GridView>(list, "gridView").FocusedRowHandle = 0;
            list.GetType().GetMethod("bbiBomOptimized_ItemClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { null, null });
            DesignCenter.Optimizer.OptimizeBomDlg optimizer = null;
            for (int i = 0; i < 50 && optimizer == null; i++)
            {
                await Task.Delay(100);
                optimizer = window.MdiChildren.OfType<DesignCenter.Optimizer.OptimizeBomDlg>().FirstOrDefault();
            }
            Assert.Equal("优化", optimizer.Text);
            var bars = (List<OutitemBomData>)ScreenTests.Field<DevExpress.XtraGrid.GridControl>(optimizer, "gridControl").DataSource;
            var bar = Assert.Single(bars);
            Assert.Equal("KF-60", bar.code);
            Assert.Equal(4, bar.count);
            Assert.Equal(6000, bar.total_length);
        }
        finally
        {
            mainWindow.SetValue(null, null);
        }
    }
}
