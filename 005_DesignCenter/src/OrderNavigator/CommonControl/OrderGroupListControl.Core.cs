using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CydeTo;
using CydeTo.DataTools;
using DesignCenter.OrderNavigator.Order;
using FOGConditionModel = DesignCenter.MainForm.SelectMainOrderPanel.FOGConditionModel;

namespace DesignCenter.OrderNavigator.CommonControl
{
    /// <summary>
    /// The contract list: the order groups the search finds, a page at a time, each with its orders.
    /// </summary>
    public partial class OrderGroupListControl
    {
        private CancellationTokenSource cts;
        private DateTime? from = DateTime.Today.AddYears(-1);
        private DateTime? to = DateTime.Today.AddDays(1);
        private string searchText = "";
        private string status = "";
        private string order_status = "";
        private int printStatus = -1;
        private bool showAllFinanceOrder = true;
        private bool showPrintLog;
        private bool isShowOtherOrder = true;
        private int _fogShowMode;
        private bool _showMarkedFog;
        private UsingCase usecase = UsingCase.OrderGroup;
        private object _parent;
        private int PageRow;

        /// <summary>
        /// The kinds of product the user may see: "M" doors, "C" windows, "M,C" both.
        /// </summary>
        private string showOrderType = "M,C";

        public OrderGroupListControl()
        {
            InitializeComponent();
            Load += (s, e) => LoadOrderGroupWithCustomer(true);
            var menu = new ContextMenuStrip();
            menu.Items.Add("付款", null, (s, e) => gc_MoreOperation_Click(s, e));
            menu.Items.Add("标记", null, (s, e) => SetAllMark(true));
            menu.Items.Add("取消标记", null, (s, e) => SetAllMark(false));
            menu.Items.Add("订单标记", null, async (s, e) => await AddAllOrderMark());
            menu.Items.Add("导出CAD", null, async (s, e) => await DataToDxf());
            menu.Items.Add("退回经销商", null, async (s, e) => await RefuseOrderGroup());
            menu.Items.Add("订单日志", null, (s, e) => ShowOrderLogs());
            menu.Items.Add("保存列宽", null, (s, e) => AdjustColumus());
            gc_Main.ContextMenuStrip = menu;
        }

        public string TabTitle => CydeTo.Localization.CommonWords.Order;

        private int Pagesize => pagingControl1.PageSize;

        private int PageIndex => pagingControl1.PageIndex;

        /// <summary>
        /// The grid's main view under the name some pieces give it.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gv_Main => gvMain;

        private FinanceOrderGroup CurrentOrderGroup => gvMain.GetFocusedRow() as FinanceOrderGroup;

        private List<FinanceOrderGroup> SelectedOrderGroups => gvMain.GetSelectedItems<FinanceOrderGroup>();

        /// <summary>
        /// The focused order of the focused contract.
        /// </summary>
        private OrderData CurrentOrder => CurrentOrderGroup?.Orders?.FirstOrDefault();

        /// <summary>
        /// The pending order is of a kind of product the user may see.
        /// </summary>
        private bool handleCCOrder(CCOrderData order)
        {
            return order.script_type == null || showOrderType.Split(',').Contains(order.script_type);
        }

        private bool handleCCOrder(OrderData order)
        {
            return order.script_type == null || showOrderType.Split(',').Contains(order.script_type);
        }

        /// <summary>
        /// Copies the fields a finance edit changed onto one of the order's detail lines that has them.
        /// </summary>
        private void ModifiedOrderDetail(Dictionary<string, object> detail, OrderData modified)
        {
            foreach (var field in modified.ModifiedFieldList.Where(detail.ContainsKey))
                detail[field] = typeof(OrderData).GetProperty(field)?.GetValue(modified);
        }

        /// <summary>
        /// Opens the focused contract in its contract screen, with its orders.
        /// </summary>
        private void OpenOrderGroup()
        {
            if (CurrentOrderGroup != null)
                Program.MainWindow.ModulesNavigator.OpenModule(new CydeTo.MainFrame.ModuleTagObject(string.Format("order_group-{0}", CurrentOrderGroup.id), typeof(DesignCenter.Order.OrderGroupDlg)), CurrentOrderGroup);
        }

        private void _LoadOrderGroup(string url, FOGConditionModel searchModel)
        {
            LoadData(url, searchModel);
        }

        private Task LoadCustomColumnData(List<FinanceOrderGroup> orders)
        {
            return LoadOrderAttrs(orders);
        }

        private void LoadPrintLog()
        {
            GetOrderPrintLogs();
        }

        private Task<List<OrderData>> GetSelectedOrders()
        {
            return GetSelectedGroupOrders();
        }

        private Task<bool> LoadOrdersAndMoneies(FinanceOrderGroup fog)
        {
            return GetOrderAndOutmoney(fog);
        }
    }
}
