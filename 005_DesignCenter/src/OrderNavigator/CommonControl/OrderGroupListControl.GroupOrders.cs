/*
 * Collects the orders belonging to the finance groups selected in the master grid gvMain, and also
 * keeps finance totals and cached order lists in step with the server. Group ids are comma-joined
 * into a single web API request when a group's orders are not already cached. Fetched orders are
 * filtered by user settings and the control's usecase, then marked selected and linked back to
 * their group. Each group's Orders list serves as a cache that later reads reuse.
 * WaitHelper.StartWaiting and StopWaiting bracket most requests, with StopWaiting in a finally
 * block.
 */
namespace DesignCenter.OrderNavigator.CommonControl
{
    using CydeTo;
    using CydeTo.DataTools;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Card;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Layout;
    using DevExpress.XtraLayout.Resizing;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing.Text;
    using System.Linq;
    using System.Net.Http;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using DesignCenter.OrderNavigator.Order;

    public partial class OrderGroupListControl : UserControl, ITabContent
    {
        /// <summary>
        /// Returns CC orders for the selected master rows, fetched from the server on every call
        /// with no cache. With no selected group, it returns an empty list without sending a
        /// request or showing the wait indicator. For example, selected groups 3 and 7 give the
        /// query ids=3,7.
        /// </summary>
        private async Task<List<CCOrderData>> GetSelectedGroupCCOrders()
        {
            List<CCOrderData> list;
            List<CCOrderData> res = new List<CCOrderData>();
            List<FinanceOrderGroup> fs = new List<FinanceOrderGroup>();
            // Only selected rows count, and the cast drops any row that is not a
            // FinanceOrderGroup.
            for (int i = 0; i < this.gvMain.RowCount; i++)
            {
                if (this.gvMain.IsRowSelected(i))
                {
                    FinanceOrderGroup r = this.gvMain.GetRow(i) as FinanceOrderGroup;
                    if (r != null)
                    {
                        fs.Add(r);
                    }
                }
            }
            if (fs.Count == 0)
            {
                list = res;
            }
            else
            {
                List<int> ids = fs.ConvertAll<int>(f => f.id);
                string q = string.Join<int>(",", ids);
                // StartWaiting sits before the try, so the finally always has a matching start to
                // stop. Request and status failures propagate to the awaiting caller.
                WaitHelper.StartWaiting(this);
                try
                {
                using (HttpClient httpClient = MyHttpClient.GetHttpClient(""))
                {
                    string url = "api/CCOrder/GetCCOrderListByFid?ids=" + q;
                    HttpResponseMessage response = await httpClient.GetAsync(url);
                    response.EnsureSuccessStatusCode();
                    List<CCOrderData> tempRes = await response.Content.ReadAsAsync<List<CCOrderData>>();
                    res.AddRange(tempRes);
                }
                // The handleCCOrder filter is skipped only when showOrderType is exactly "M,C".
                if (this.showOrderType != "M,C")
                {
                    res = res.Where<CCOrderData>(o => this.handleCCOrder(o)).ToList<CCOrderData>();
                }
                }
                finally
                {
                // StopWaiting is reached whether or not the request succeeds.
                WaitHelper.StopWaiting();
                }
                list = res;
            }
            return list;
        }

        /// <summary>
        /// Gathers orders from up to three sources. For each master row, an expanded detail
        /// GridView takes precedence, and only orders with isSelected set are taken from it,
        /// whether or not the master row is selected. Otherwise a selected master row contributes
        /// its cached Orders. If that cache is null or empty, the row is queued in fs for one
        /// batched request.
        /// </summary>
        private async Task<List<OrderData>> GetSelectedGroupOrders()
        {
            List<OrderData> list;
            List<OrderData> res = new List<OrderData>();
            List<FinanceOrderGroup> fs = new List<FinanceOrderGroup>();
            for (int i = 0; i < this.gvMain.RowCount; i++)
            {
                if (this.gvMain.GetVisibleDetailView(i) is GridView)
                {
                    GridView gvOrder = (GridView) this.gvMain.GetVisibleDetailView(i);
                    for (int j = 0; j < gvOrder.RowCount; j++)
                    {
                        OrderData order = gvOrder.GetRow(j) as OrderData;
                        if ((order != null) && order.isSelected)
                        {
                            res.Add(order);
                        }
                    }
                }
                else if (this.gvMain.IsRowSelected(i))
                {
                    FinanceOrderGroup r = this.gvMain.GetRow(i) as FinanceOrderGroup;
                    if (r != null)
                    {
                        if ((r.Orders == null) || (r.Orders.Count == 0))
                        {
                            fs.Add(r);
                        }
                        else
                        {
                            // The back-reference is set before the orders are returned, so callers
                            // can reach the owning group from each order.
                            r.Orders.ForEach(o => {
                                o.FinanceOrderGroup = r;
                            });
                            res.AddRange(r.Orders);
                        }
                    }
                }
            }
            // No request is needed here, so handleCCOrder is applied in this branch; the fetch
            // branch applies it separately after merging.
            if (fs.Count == 0)
            {
                if (this.showOrderType != "M,C")
                {
                    res = res.Where<OrderData>(this.handleCCOrder).ToList<OrderData>();
                }
                list = res;
            }
            else
            {
                List<int> ids = fs.ConvertAll<int>(f => f.id);
                string q = string.Join<int>(",", ids);
                WaitHelper.StartWaiting(this);
                try
                {
                using (HttpClient httpClient = MyHttpClient.GetHttpClient(""))
                {
                    string url = "api/Orders/GetOrderListByFid?ids=" + q;
                    HttpResponseMessage response = await httpClient.GetAsync(url);
                    response.EnsureSuccessStatusCode();
                    List<OrderData> fetched = await response.Content.ReadAsAsync<List<OrderData>>();
                    // For a proxy-factory user with order assignment enabled, orders whose
                    // order_style contains the fixed text are dropped.
                    if (Program.CurrentUserEntity.Parameters.cc_enableAssignOrder && Program.CurrentUserEntity.IsProxyFactory)
                    {
                        fetched = fetched.Where<OrderData>(o => !o.order_style.Contains("准工厂")).ToList<OrderData>();
                    }
                    // In production management, orders with check_status "no_pass" are excluded.
                    if (this.usecase == UsingCase.Productionmgmt)
                    {
                        fetched = fetched.Where<OrderData>(o => o.check_status != "no_pass").ToList<OrderData>();
                    }
                    // Each fetched order is marked selected and linked to the queued group with
                    // the same finance_group_id. If no queued group matches, FirstOrDefault leaves
                    // the link null.
                    fetched.ForEach(o => {
                        o.isSelected = true;
                        o.FinanceOrderGroup = fs.FirstOrDefault<FinanceOrderGroup>(fg => (fg.id == o.finance_group_id));
                    });
                    res.AddRange(fetched);
                    // The fetched orders are cached per queued group so that later calls take the
                    // cached path. A group that got no orders is left with an empty list, and an
                    // empty list is fetched again on the next call. The cache holds orders before
                    // the handleCCOrder filter, so that filter runs again on every read.
                    fs.ForEach((n) => {
                        n.Orders = (from o in fetched
                                    where o.finance_group_id == n.id
                                    select o).ToList();
                    });
                }
                // The handleCCOrder filter runs over cached and fetched orders alike; if every
                // group came from the cache, it is applied in the branch above.
                if (this.showOrderType != "M,C")
                {
                    res = res.Where<OrderData>(this.handleCCOrder).ToList<OrderData>();
                }
                }
                finally
                {
                WaitHelper.StopWaiting();
                }
                list = res;
            }
            return list;
        }

        /// <summary>
        /// Loads one group's orders straight into fog.Orders. Because the method is async void,
        /// callers cannot await it or see when fog.Orders changes. Any exception is shown in a
        /// message box, and fog.Orders stays as it was if the request or parse fails.
        /// </summary>
        private async void GetSingleGroupOrders(FinanceOrderGroup fog)
        {
            WaitHelper.StartWaiting(this);
            try
            {
            using (HttpClient httpClient = MyHttpClient.GetHttpClient(""))
            {
                string url = "api/Orders/GetOrderListByFid?ids=" + fog.id;
                HttpResponseMessage res = await httpClient.GetAsync(url);
                res.EnsureSuccessStatusCode();
                List<OrderData> fetched = await res.Content.ReadAsAsync<List<OrderData>>();
                if (Program.CurrentUserEntity.Parameters.cc_enableAssignOrder && Program.CurrentUserEntity.IsProxyFactory)
                {
                    fetched = (from o in fetched
                            where !o.order_style.Contains("准工厂")
                            select o).ToList<OrderData>();
                }
                if (this.usecase == UsingCase.Productionmgmt)
                {
                    fetched = (from o in fetched
                            where o.check_status != "no_pass"
                            select o).ToList<OrderData>();
                }
                fetched.ForEach(o => {
                    o.isSelected = true;
                    o.FinanceOrderGroup = fog;
                });
                // This replaces the list rather than merging into it. Unlike the batch path, the
                // handleCCOrder filter below is stored into the cache itself.
                fog.Orders = fetched;
            }
            if (this.showOrderType != "M,C")
            {
                fog.Orders = (from o in fog.Orders
                              where this.handleCCOrder(o)
                              select o).ToList<OrderData>();
            }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
            WaitHelper.StopWaiting();
            }
        }

        /// <summary>
        /// Copies the money totals, discount, preferential and pay_percent from the given group
        /// onto CurrentOrderGroup, and copies pay_percent onto each of its orders. It then redraws
        /// gc_Main. It awaits nothing, so it runs to completion synchronously. CurrentOrderGroup
        /// and its Orders must be non-null.
        /// </summary>
        private async void OnFinanceOrderGroupFresh(FinanceOrderGroup finance)
        {
            this.CurrentOrderGroup.Orders.ForEach(delegate (OrderData o) {
                o.pay_percent = finance.pay_percent;
            });
            this.CurrentOrderGroup.money_sum = finance.money_sum;
            this.CurrentOrderGroup.money_pay = finance.money_pay;
            this.CurrentOrderGroup.money_get = finance.money_get;
            this.CurrentOrderGroup.money_left = finance.money_left;
            this.CurrentOrderGroup.discount = finance.discount;
            this.CurrentOrderGroup.preferential = finance.preferential;
            this.CurrentOrderGroup.pay_percent = finance.pay_percent;
            this.gc_Main.RefreshDataSource();
        }

        /// <summary>
        /// Refreshes the Orders of every given group from one batched request. Orders are matched
        /// by finance_group_id as a nullable int, so an order with a null group id joins no group.
        /// No filters are applied, isSelected and the back-reference are not set, and no wait
        /// indicator is shown. Failures surface only through the async void method.
        /// </summary>
        private async void UpdateFinanceState(List<FinanceOrderGroup> groups)
        {
            List<int> ids = groups.ConvertAll<int>(f => f.id);
            string q = string.Join<int>(",", ids);
            using (HttpClient httpClient = MyHttpClient.GetHttpClient(""))
            {
                string url = "api/Orders/GetOrderListByFid?ids=" + q;
                HttpResponseMessage res = await httpClient.GetAsync(url);
                res.EnsureSuccessStatusCode();
                List<OrderData> fetched = await res.Content.ReadAsAsync<List<OrderData>>();
                groups.ForEach(delegate (FinanceOrderGroup group) {
                    group.Orders = (from o in fetched
                                    where o.finance_group_id == new int?(@group.id)
                                    select o).ToList<OrderData>();
                });
            }
        }
    }
}
