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

        public OrderGroupListControl()
        {
            InitializeComponent();
            Load += (s, e) => LoadOrderGroupWithCustomer(true);
        }

        public string TabTitle => CydeTo.Localization.CommonWords.Order;

        private int Pagesize => pagingControl1.PageSize;

        private int PageIndex => pagingControl1.PageIndex;

        /// <summary>
        /// The grid's main view under the name some pieces give it.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gv_Main => gvMain;

        private FinanceOrderGroup CurrentOrderGroup => gvMain.GetFocusedRow() as FinanceOrderGroup;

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
            return GetOrdersDataNewNew();
        }

        private Task<bool> LoadOrdersAndMoneies(FinanceOrderGroup fog)
        {
            return GetOrderAndOutmoney(fog);
        }
    }
}
