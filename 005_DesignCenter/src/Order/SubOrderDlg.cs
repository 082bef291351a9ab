using System.Collections.Generic;
using System.Windows.Forms;
using CydeTo.DataTools;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DesignCenter.Design
{
    /// <summary>
    /// The sub-orders of the orders chosen.
    /// </summary>
    public class SubOrderDlg : XtraForm
    {
        public SubOrderDlg(List<CCOrderData> orders)
        {
            var grid = new GridControl { Dock = DockStyle.Fill };
            var view = new GridView { GridControl = grid };
            grid.MainView = view;
            view.OptionsBehavior.Editable = false;
            foreach (var column in new[] { "order_code:订单号", "product_name:名称", "cc_code:窗号", "status:状态" })
                view.Columns.Add(new GridColumn { FieldName = column.Split(':')[0], Caption = column.Split(':')[1], Visible = true });
            grid.DataSource = orders;
            Controls.Add(grid);
            ClientSize = new System.Drawing.Size(560, 360);
            StartPosition = FormStartPosition.CenterParent;
            Text = "子单";
        }
    }
}
