using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CydeTo;
using CydeTo.DataTools;

namespace DesignCenter.QuoteTools
{
    public partial class OutitemMoneyListDlg
    {
        private readonly OrderData _currentOrder;
        private readonly CCOrderData _currentCcOrderData;
        private readonly OrderMoneyMapper currentMapper;
        private int costType;

        /// <summary>
        /// Hands on an order that is not saved yet, with the prices put on it.
        /// </summary>
        public Action<OrderData> OnUnsavedOrderPriced;

        /// <summary>
        /// Hands on a quote that is not saved yet, with the prices put on it.
        /// </summary>
        public Action<CCOrderData> OnUnsavedQuotePriced;

        public OutitemMoneyListDlg(OrderData order, OrderMoneyMapper mapper)
            : this(mapper)
        {
            _currentOrder = order;
        }

        public OutitemMoneyListDlg(CCOrderData ccOrder, OrderMoneyMapper mapper)
            : this(mapper)
        {
            _currentCcOrderData = ccOrder;
        }

        private OutitemMoneyListDlg(OrderMoneyMapper mapper)
        {
            currentMapper = mapper;
            InitializeComponent();
            gcMoney.DataSource = mapper.Moneys;
            gcMoneyEndUser.DataSource = mapper.MoneysEndUser;
            gcCost.DataSource = mapper.Costs;
            var moneys = (DevExpress.XtraGrid.Views.Grid.GridView)gcMoney.MainView;
            moneys.CellValueChanged += (s, e) => RefreshMoney(moneys.GetRow(e.RowHandle) as OutitemMoneyData, e.Column.FieldName);
        }

        private OrderMoneyMapper CurrentMapper => currentMapper;

        public QuoteType QuoteType { get; set; }

        /// <summary>
        /// How the costs were made: 0 by the system, 1 by hand.
        /// </summary>
        public int CostType
        {
            get { return costType; }
            set { costType = value; }
        }

        /// <summary>
        /// Saves the list of the shown page.
        /// </summary>
        private void sbSave_Click(object sender, EventArgs e)
        {
            switch (xtraTabControl1.SelectedIndex)
            {
                case 0:
                    SaveCost();
                    break;
                case 1:
                    SaveEndUserCost();
                    break;
                default:
                    SaveCostList();
                    break;
            }
        }

        /// <summary>
        /// Adds a price line to the order's prices, at full price.
        /// </summary>
        private void sbAdd_Click(object sender, EventArgs e)
        {
            CurrentMapper.Moneys.Add(new OutitemMoneyData { order_id = _currentOrder?.id ?? 0, quantity = 1, discount = 10 });
            xtraTabControl1.SelectedIndex = 0;
            gcMoney.RefreshDataSource();
        }

        /// <summary>
        /// A line's money, unless typed, is its price by its quantity and discount (in tenths); the
        /// sum is the lines'.
        /// </summary>
        private void RefreshMoney(OutitemMoneyData line, string field)
        {
            if (line != null && field != "money")
                line.money = (line.price ?? 0) * (line.quantity ?? 0) * (line.discount ?? 10) * 0.1;
            CurrentMapper.money_sum = CurrentMapper.Moneys.Sum(m => m.money ?? 0);
            gcMoney.RefreshDataSource();
        }

        /// <summary>
        /// A discount on a price line needs the contract-discount right, unless the user is an admin.
        /// </summary>
        private Task<bool> AllowSaveByDiscount(OrderMoneyMapper mapper, List<OutitemMoneyData> moneys)
        {
            var user = Program.CurrentUserEntity;
            bool discounted = moneys.Any(m => m.discount != null && m.discount != 10);
            return Task.FromResult(!discounted || user.IsAdmin || user.PrivilegeActionList.Any(p => p.Name == "cc合同管理--->合同折扣调整"));
        }

        /// <summary>
        /// Puts the saved prices on the order or quote the dialog shows.
        /// </summary>
        private void Save2OrderObj()
        {
            if (_currentOrder != null)
            {
                _currentOrder.outitem_money = CurrentMapper.Moneys;
                _currentOrder.outitem_money_enduser = CurrentMapper.MoneysEndUser;
                _currentOrder.outitem_cost = CurrentMapper.Costs;
                _currentOrder.money_sum = CurrentMapper.money_sum;
                _currentOrder.discount = CurrentMapper.Discount;
                _currentOrder.discount_note = CurrentMapper.discount_note;
            }
            if (_currentCcOrderData != null)
            {
                _currentCcOrderData.OutitemMoneys = CurrentMapper.Moneys;
                _currentCcOrderData.OutitemEndUserMoneys = CurrentMapper.MoneysEndUser;
                _currentCcOrderData.OutitemCosts = CurrentMapper.Costs;
                _currentCcOrderData.money_sum = CurrentMapper.money_sum;
                _currentCcOrderData.discount = CurrentMapper.Discount;
                _currentCcOrderData.discount_note = CurrentMapper.discount_note;
                _currentCcOrderData.quote_type = QuoteType;
            }
        }
    }
}
