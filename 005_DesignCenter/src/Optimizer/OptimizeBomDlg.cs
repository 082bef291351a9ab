/*
 * Shows the optimizable BOM pieces of a set of orders in a six-column grid, merged by code, colour
 * and length. SetRequestOrders does all the work: it flattens each order's cc_outitem_bom, keeps
 * the optimizerable rows, sums each group and sorts the result.
 */
using System.Collections.Generic;
using System.Linq;
using CydeTo.DataTools;
using DesignCenter.OrderNavigator.Order;

namespace DesignCenter.Optimizer
{
    /// <summary>
    /// The cutting list of the requested orders: their profiles that are to be optimized, one row a
    /// profile, colour and length, with the pieces and the length they take together.
    /// </summary>
    public class OptimizeBomDlg : CydeTo.MainFrame.MdiBaseModule
    {
        private readonly DevExpress.XtraGrid.GridControl gridControl = new DevExpress.XtraGrid.GridControl { Dock = System.Windows.Forms.DockStyle.Fill };

        public OptimizeBomDlg()
        {
            var view = new DevExpress.XtraGrid.Views.Grid.GridView { GridControl = gridControl };
            gridControl.MainView = view;
            foreach (var column in new[] { "code:编码", "name:名称", "color:颜色", "length:长度", "count:数量", "total_length:总长" })
            {
                view.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { FieldName = column.Split(':')[0], Caption = column.Split(':')[1], Visible = true });
            }
            Controls.Add(gridControl);
            Text = "优化";
        }

        public UsingCase UseCase { get; set; }

        public void SetRequestOrders(List<OrderData> orders)
        {
            // Orders with no BOM are skipped. For example, two rows with code A, colour W and
            // length 1200 and counts 2 and 3 become one row with count 5 and total_length 6000.
            // The name is taken from the first row, and rows sort by code, then colour, then
            // longest length first.
            gridControl.DataSource = orders.Where(o => o.cc_outitem_bom != null).SelectMany(o => o.cc_outitem_bom).Where(b => b.optimizerable)
                .GroupBy(b => new { b.code, b.color, b.length })
                .Select(g => new OutitemBomData { code = g.Key.code, name = g.First().name, color = g.Key.color, length = g.Key.length, count = g.Sum(b => b.count), total_length = g.Sum(b => b.count * b.length) })
                .OrderBy(b => b.code).ThenBy(b => b.color).ThenByDescending(b => b.length).ToList();
        }
    }
}
