using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using CydeTo.DataTools;
using CydeTo.MainFrame;
using DesignCenter;
using DesignCenter.OrderNavigator.CommonControl;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

[Collection("main server")]
public class OrderListDesignTests
{
    public OrderListDesignTests()
    {
        WindowsFormsSynchronizationContext.AutoInstall = false;
    }

    // The order list opened from the main window, with the order of the given code focused (other
    // tests add orders); the modules it opens are looked for among the main window's children.
    internal static async Task InOrderList(string orderCode, Func<MainWindow, OrderListControl, GridView, Task> test)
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
            var view = ScreenTests.Field<GridView>(list, "gridView");
            for (int i = 0; i < 50 && view.RowCount == 0; i++)
                await Task.Delay(100);
            view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).First(h => ((OrderData)view.GetRow(h)).order_code == orderCode);
            await test(window, list, view);
        }
        finally
        {
            mainWindow.SetValue(null, null);
        }
    }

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
    public Task TheOrderListsOptimizerOpensOnTheSelectedOrdersProfiles()
    {
        return InOrderList("DD-001", async (window, list, view) =>
        {
            list.GetType().GetMethod("bbiBomOptimized_ItemClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { null, null });
            var optimizer = await Opened<DesignCenter.Optimizer.OptimizeBomDlg>(window);
            var grid = ScreenTests.Field<DevExpress.XtraGrid.GridControl>(optimizer, "gridControl");
            for (int i = 0; i < 50 && grid.DataSource == null; i++)
                await Task.Delay(100);
            var bars = (List<OutitemBomData>)grid.DataSource;
            var bar = Assert.Single(bars);
            Assert.Equal("KF-60", bar.code);
            Assert.Equal(4, bar.count);
            Assert.Equal(6000, bar.total_length);
        });
    }

    [Fact]
    public Task AClickOnAnOrdersDesignCellOpensTheDesignEditorOnTheOrder()
    {
        return InOrderList("DD-002", async (window, list, view) =>
        {
            var click = new RowCellClickEventArgs(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0), view.FocusedRowHandle, view.Columns.First(c => c.FieldName == "design_order"), "点击设计");
            list.GetType().GetMethod("gridView_RowCellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { view, click });
            var editor = await Opened<DesignCenter.Design.DesignEditorDlg>(window);
            for (int i = 0; i < 50 && editor.EditorMode != Canvas.UiTools.EditorMode.Order; i++)
                await Task.Delay(100);
            Assert.Equal(Canvas.UiTools.EditorMode.Order, editor.EditorMode);
            Assert.Equal("DD-002", ScreenTests.Field<OrderData>(editor, "_currentOrder").order_code);
        });
    }
}
