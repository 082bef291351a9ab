using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Extensions;
using DevExpress.XtraGrid.Columns;
using DesignCenter.Design;
using DesignCenter.OrderNavigator.Order;
using DesignCenter.QuoteTools;
using CydeTo.Localization;
using CydeTo.MainFrame;
using DevExpress.XtraEditors;

namespace DesignCenter.OrderNavigator.CommonControl
{
    /// <summary>
    /// The order list: the orders the search finds, a page at a time.
    /// </summary>
    public partial class OrderListControl
    {
        private int PageRow;
        private GridColumn lastMouseColumn;
        private int lastMouseRowHandle = -1;
        private UsingCase usecase = UsingCase.OrderGroup;
        private readonly ContextMenuStrip orderMenu = new ContextMenuStrip();

        public OrderListControl()
        {
            InitializeComponent();
            Load += (s, e) => LoadOrder(true);
            var menu = orderMenu;
            menu.Items.Add("刷新", null, (s, e) => bbiRefresh_ItemClick(s, null));
            menu.Items.Add("删除", null, (s, e) => bbiDelete_ItemClick(s, null));
            menu.Items.Add("业务审核", null, (s, e) => bbiConfirmOrderClick(s, null));
            menu.Items.Add("优化", null, (s, e) => bbiBomOptimized_ItemClick(s, null));
            menu.Items.Add("打印", null, (s, e) => bbiPrinterOrder_ItemClick(s, null));
            menu.Items.Add("报表", null, (s, e) => bbiFineReport_ItemClick(s, null));
            menu.Items.Add("客服审核", null, menu_wlRepairCheck_Click);
            menu.Items.Add("业务反审核", null, menu_op_wlRepairBack_Click);
            menu.Items.Add("财务审核", null, menu_financeCheck_Click);
            menu.Items.Add("反审核", null, UnAuditOrderButton_Click);
            menu.Items.Add("导出玻璃", null, btnLoadOrdeGlassrExcel_Click);
            menu.Items.Add("标记", null, btnMark_Click);
            menu.Items.Add("金额锁定", null, (s, e) => SetMoneyLock(true));
            menu.Items.Add("金额解锁", null, (s, e) => SetMoneyLock(false));
            menu.Items.Add("手工拆料", null, btn_CustomOk_Click);
            menu.Items.Add("订单日志", null, navBarItemOrderAllLogs_Click);
            menu.Items.Add("编辑订单", null, (s, e) => GotoFormalNewOrderEdit(gridView.GetFocusedRow() as OrderData));
            menu.Items.Add("导出CAD", null, async (s, e) => await ExportDxf());
            gcCost.Visible = Program.CurrentUserEntity?.PrivilegeActionList.Any(p => p.Name == "cc合同管理--->查看产品成本") == true;
        }

        public string TabTitle => CydeTo.Localization.CommonWords.Order;

        private int Pagesize => pagingControl1.PageSize;

        private int PageIndex => pagingControl1.PageIndex;

        private List<OrderData> SelectedOrders => gridView.GetSelectedItems<OrderData>();

        /// <summary>
        /// Loads the current page of orders; a first load starts from the first page.
        /// </summary>
        private void LoadOrder(bool first)
        {
            if (first) pagingControl1.PageIndex = 0;
            OnLoad("api/Orders/GetOrderList");
        }

        /// <summary>
        /// The orders' money locks and their designs.
        /// </summary>
        private async Task LoadCCOrders(HttpClient client, List<OrderData> orders)
        {
            if (orders.Count == 0) return;
            await RefreshOrdersLockInfo(orders);
            await RefreshOrdersCCInfo(client, orders);
        }

        /// <summary>
        /// The attributes the custom columns show, for all the listed orders in one request.
        /// </summary>
        private async Task LoadCustomColumnData(List<OrderData> orders)
        {
            if (orders == null || orders.Count == 0) return;
            string url = string.Format("api/OrderAttr/GetOrderAttrListByOrderIds?ids={0}&which={1}", string.Join(",", orders.ConvertAll(o => o.id)), GetType().Name);
            var res = await MyHttpClient.GetAsyncData2<List<OrderData>>(url);
            foreach (var order in orders)
            {
                order.OrderAttrs = res?.FirstOrDefault(x => x.id == order.id)?.OrderAttrs ?? new List<OrderAttrData>();
            }
            gridControl.RefreshDataSource();
        }

        /// <summary>
        /// The order edited in its form replaces its row.
        /// </summary>
        private void LoadOrderDataByEdit(OrderData order)
        {
            var orders = gridControl.DataSource as List<OrderData>;
            int index = orders?.FindIndex(o => o.id == order.id) ?? -1;
            if (index >= 0) orders[index] = order;
            gridControl.RefreshDataSource();
        }

        /// <summary>
        /// A right click on a row opens the order menu at the mouse; it acts on the selected orders.
        /// </summary>
        private void ProcessRightClickCell(OrderData order)
        {
            orderMenu.Show(Control.MousePosition);
        }

        /// <summary>
        /// The orders of one customer, from the first page.
        /// </summary>
        private void LoadOrderByCustomer(int customerId)
        {
            pagingControl1.PageIndex = 0;
            OnLoad("api/Orders/GetOrderList?customer_id=" + customerId);
        }

        /// <summary>
        /// The order's design in the design editor, a tab of its own in the order's contract: the
        /// design it has, or a new one where it has none. A saved order replaces its row.
        /// </summary>
        private async void EditCCOrder(OrderData order)
        {
            order.cc_order_id = order.CCOrder?.id ?? order.cc_order_id;
            var tag = new ModuleTagObject(string.Format("order_design-{0}", order.id), typeof(DesignEditorDlg));
            Program.MainWindow.ModulesNavigator.OpenModule(tag, order.FinanceOrderGroup ?? new FinanceOrderGroup { id = order.finance_group_id ?? 0, customer_id = order.customer_id });
            var dlg = tag.Module as DesignEditorDlg;
            if (dlg == null) return;
            dlg.OnSaveOrderCompleted += LoadOrderDataByEdit;
            await dlg.ShowOrderInfo(order);
        }

        private void NewCCOrder(OrderData order) => EditCCOrder(order);

        private void LoadOrderDataForDetail(OrderData order) => EditCCOrder(order);

        private void MakeupEditorDlg_OnSaveOrderCompleted(OrderData order) => LoadOrderDataByEdit(order);

        /// <summary>
        /// The order's price list (prices, end-user prices and costs), read whole from the server;
        /// the row shows the sum saved there.
        /// </summary>
        private async void ShowOutitemMoney(OrderData order)
        {
            OrderData full;
            try
            {
                full = await MyHttpClient.GetAsyncData2<OrderData>(string.Format("api/Orders/GetOrderInfoByid/{0}", order.id));
            }
            catch (Exception)
            {
                XtraMessageBox.Show(string.Format(MessageInfo.LoadErrorMsg, CommonWords.OrderInfo), Program.Vendor);
                return;
            }
            var mapper = new OrderMoneyMapper
            {
                Moneys = full.outitem_money ?? new List<OutitemMoneyData>(),
                MoneysEndUser = full.outitem_money_enduser ?? new List<OutitemMoneyEndUserData>(),
                Costs = full.outitem_cost ?? new List<OutitemCostData>(),
                money_sum = full.money_sum,
                Discount = full.discount,
                discount_note = full.discount_note,
                area = full.area
            };
            using (var dlg = new OutitemMoneyListDlg(full, mapper) { CostType = full.CCOrder?.cost_type ?? 0 })
            {
                if (dlg.ShowDialog() != DialogResult.OK) return;
            }
            // The list shows the money the server holds for the order's saved prices.
            var saved = await MyHttpClient.GetAsyncData2<OrderData>(string.Format("api/Orders/GetOrderInfoByid/{0}", order.id));
            order.money = saved.money;
            order.money_sum = saved.money_sum;
            gridControl.RefreshDataSource();
        }

        private void bbiRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LoadOrder(false);
        }

        /// <summary>
        /// The order has a profile solution chosen.
        /// </summary>
        private static bool IfOrderSetProfileSolution(OrderData order)
        {
            return order.CCOrder?.profile_solution_id != null;
        }

        private void RefreshOrderCenterGrid(OrderData order)
        {
            LoadOrder(false);
        }

        private bool IsNotReadyForCheck(OrderData order)
        {
            return order.CCOrder == null;
        }

        private bool IsFinanceChecked(OrderData order)
        {
            return order.status == OrderStatus.Financial.ToString();
        }

        private void SetFinanceChecked(OrderData order)
        {
            order.status = OrderStatus.Financial.ToString();
            order.status_label = OrderStatus.Financial.GetDescription();
        }

        private static string GetOrderName(OrderData order)
        {
            return order.order_code;
        }

        private static int GetOrderId(OrderData order)
        {
            return order.id;
        }
    }
}
