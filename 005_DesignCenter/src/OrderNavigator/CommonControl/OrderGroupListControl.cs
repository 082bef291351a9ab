/*
 * Loads finance order groups from the web API into the gc_Main grid and attaches attribute lists
 * to orders. LoadOrderGroupWithCustomer and LoadOrderGroupWithCustomerToCCOrder build a
 * FOGConditionModel from the current user's privileges and this control's filter fields. They hand
 * it to _LoadOrderGroup and _LoadOrderGroupToCCOrder without awaiting. _LoadOrderGroupToCCOrder
 * cancels any earlier request through the shared cts field, sends paging values as request
 * headers, updates the pager from the TotalCount response header and binds the rows newest first.
 * GetOrderAttrsWithOrders posts the order ids, spreads the returned attributes over the matching
 * orders and refreshes gvOrder.
 */
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Localization;
using CydeTo.MathUtil;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Windows.Forms;
using FOGConditionModel = DesignCenter.MainForm.SelectMainOrderPanel.FOGConditionModel;

namespace DesignCenter.OrderNavigator.CommonControl
{
    public partial class OrderGroupListControl : UserControl, ITabContent
    {
        /// <summary>
        /// 获取订单列表的扩展信息(比如订单的配件，配件合计，附加工艺和门牌商标)
        /// </summary>
        /// <param name="orders"></param>
        /// <returns></returns>
        private async Task GetOrderAttrsWithOrders(List<OrderData> orders)
        {
            // A null or empty list returns without any request, so existing OrderAttrs stay as
            // they were.
            if (orders != null && orders.Count != 0)
            {
                // Ids go out as one comma-separated string: orders with ids 5 and 9 give "5,9",
                // posted as a JSON string body.
                var ids = string.Join(",", orders.ConvertAll(o => o.id));
                List<OrderAttrData> attrs;
                using (var httpClient = MyHttpClient.GetHttpClient(""))
                {
                    var response = await httpClient.PostAsJsonAsync("api/OrderAttr/GetOrderAttrListByOrderIds", ids);
                    // A non-success status throws here, and nothing in this method catches it, so
                    // the exception reaches the awaiting caller.
                    response.EnsureSuccessStatusCode();

                    attrs = await response.Content.ReadAsAsync<List<OrderAttrData>>();
                }
                // When the server returns no attributes at all, every order keeps its previous
                // OrderAttrs instead of being cleared.
                if (attrs.Count > 0)
                {
                    foreach (var order in orders)
                    {
                        // An existing list is cleared and refilled rather than replaced, so
                        // anything holding that list object sees the new contents.
                        if (order.OrderAttrs == null)
                        {
                            order.OrderAttrs = new List<OrderAttrData>();
                        }
                        else
                        {
                            order.OrderAttrs.Clear();
                        }
                        // Each order scans the whole attribute list, and an order with no match
                        // ends up with an empty list.
                        attrs.Where(x => x.order_id == order.id).ToList().ForEach(oa =>
                        {
                            order.OrderAttrs.Add(oa);
                        });
                    }
                    gvOrder.RefreshData();
                }
            }
        }

        /// <summary>
        /// 按当前条件组装查询模型并调用_LoadOrderGroup取订单组数据
        /// </summary>
        public async void LoadOrderGroupWithCustomer(bool resetPageIndex)
        {
            // Passing true returns the pager to the first page, as a new filter needs.
            if (resetPageIndex)
            {
                pagingControl1.PageIndex = 0;
            }

            // Privileges are matched by exact name string, and admins skip the restricting checks.
            var listPra = CydeTo.Program.CurrentUserEntity.PrivilegeActionList;
            //是否下级客户负责人
            bool isCustomerService = listPra.Any(p => p.Name == "订单模块--->查看自己负责客户订单") && !Program.CurrentUserEntity.IsAdmin;
            // This method only ever clears isShowOtherOrder and never sets it back to true, so
            // once cleared the value carries into later loads.
            if (listPra.Any(p => p.Name == "订单模块--->只能查看自己下的订单") && !Program.CurrentUserEntity.IsAdmin)
            {
                isShowOtherOrder = false;
            }
            // Admins get "M,C". A non-admin with both privileges gets "M" + ",C" = "M,C". With
            // only the second privilege the result is "C", with only the first it is "M", and with
            // neither it is an empty string.
            var showOrderType = !CydeTo.Program.CurrentUserEntity.IsAdmin ? 
                                (listPra.Any(p => p.Name == "订单模块--->查看门的订单") ? "M" : "") 
                                + (listPra.Any(p => p.Name == "订单模块--->查看窗的订单") ? (listPra.Any(p => p.Name == "订单模块--->查看门的订单") ? ",C" : "C") : "") 
                                : "M,C";
            // ccorder_status -1 and withpage true are fixed for this path. agency starts at -1 and
            // is replaced when the user has an Agency.
            var searchModel = new FOGConditionModel
            {
                ccorder_status = -1,
                from = from,
                to = to,
                showAllFinanceOrder = showAllFinanceOrder,
                searchText = searchText,
                showPrintLog = showPrintLog,
                isCustomerService = isCustomerService,
                id = CydeTo.Program.CurrentUserEntity.id,
                agency = -1,
                ShowOtherOrder = isShowOtherOrder,
                name = Program.CurrentUserEntity.name,
                status = status,
                order_status = order_status,
                printStatus = printStatus,
                FogShowMode = _fogShowMode,
                ShowMarkedFog = _showMarkedFog,
                showOrderType = showOrderType,
                EnableAssignOrder = Program.CurrentUserEntity.Parameters.cc_enableAssignOrder,
                IsProxyFactory=Program.CurrentUserEntity.IsProxyFactory,
                Role=Program.CurrentUserEntity.User.role,
                UsingCase=this.usecase,
                withpage=true
            };

            if (Program.CurrentUserEntity.Agency != null)
            {
                searchModel.agency = Program.CurrentUserEntity.Agency.id;
            }

            // The call is not awaited, so this method returns before the data arrives.
            this._LoadOrderGroup("api/Orders/GetFOGWithCustomer", searchModel);
        }

        /// <summary>
        /// 按指定状态组装查询模型并调用_LoadOrderGroupToCCOrder取订单组数据
        /// </summary>
        public async void LoadOrderGroupWithCustomerToCCOrder(bool resetPageIndex,int _ccorderotatus)
        {
            if (resetPageIndex)
            {
                pagingControl1.PageIndex = 0;
            }

            var listPra = CydeTo.Program.CurrentUserEntity.PrivilegeActionList;
            //是否下级客户负责人
            bool isCustomerService = listPra.Any(p => p.Name == "订单模块--->查看自己负责客户订单") && !Program.CurrentUserEntity.IsAdmin;
            if (listPra.Any(p => p.Name == "订单模块--->只能查看自己下的订单") && !Program.CurrentUserEntity.IsAdmin)
            {
                isShowOtherOrder = false;
            }
            var showOrderType = !CydeTo.Program.CurrentUserEntity.IsAdmin ?
                                (listPra.Any(p => p.Name == "订单模块--->查看门的订单") ? "M" : "")
                                + (listPra.Any(p => p.Name == "订单模块--->查看窗的订单") ? (listPra.Any(p => p.Name == "订单模块--->查看门的订单") ? ",C" : "C") : "")
                                : "M,C";
            // Unlike LoadOrderGroupWithCustomer, ccorder_status comes from the argument and
            // withpage is left unset.
            var searchModel = new FOGConditionModel
            {
                ccorder_status = _ccorderotatus,
                from = from,
                to = to,
                showAllFinanceOrder = showAllFinanceOrder,
                searchText = searchText,
                showPrintLog = showPrintLog,
                isCustomerService = isCustomerService,
                id = CydeTo.Program.CurrentUserEntity.id,
                agency = -1,
                ShowOtherOrder = isShowOtherOrder,
                name = Program.CurrentUserEntity.name,
                status = status,
                order_status = order_status,
                printStatus = printStatus,
                FogShowMode = _fogShowMode,
                ShowMarkedFog = _showMarkedFog,
                showOrderType = showOrderType,
                EnableAssignOrder = Program.CurrentUserEntity.Parameters.cc_enableAssignOrder,
                IsProxyFactory = Program.CurrentUserEntity.IsProxyFactory,
                Role = Program.CurrentUserEntity.User.role,
                UsingCase = this.usecase
            };

            if (Program.CurrentUserEntity.Agency != null)
            {
                searchModel.agency = Program.CurrentUserEntity.Agency.id;
            }

            // This call is also not awaited, so the grid fills later on the UI context.
            this._LoadOrderGroupToCCOrder("api/Orders/GetFOGWithCustomer", searchModel);
        }

        /// <summary>
        /// 从webserver读取订单数据并赋值给gc_Main 的 datasource属性
        /// </summary>
        private async void _LoadOrderGroupToCCOrder(string url, FOGConditionModel searchModel = null)
        {
            // Starting a new load cancels the request still in flight. currentCts keeps this
            // call's own source so the catch filter below checks the right token, even after a
            // later call replaces cts.
            if (cts != null)
                cts.Cancel();
            cts = new System.Threading.CancellationTokenSource();
            var currentCts = cts;
            //显示正在加载的提示
            WaitHelper.StartWaiting(this);
            try
            {

                // Paging travels as the PageSize and PageIndex headers on this client, not in the
                // body.
                using (var httpClient = MyHttpClient.GetHttpClient(""))
                {
                   
                    //pagesize传入httpheads
                    httpClient.DefaultRequestHeaders.Add("PageSize", Pagesize.ToString());
                    //PageIndex
                    httpClient.DefaultRequestHeaders.Add("PageIndex", PageIndex.ToString());

                    HttpResponseMessage response = null;

                    //返回结果
                    if (searchModel != null)
                    {
                        //PostAsJsonAsync    = System.Net.Http.HttpClientExtensions.PostAsJsonAsync
                        response = await httpClient.PostAsJsonAsync(url, searchModel,cts.Token);
                    }
                    else
                    {
                        // With no search model the request is a plain GET carrying only the paging
                        // headers.
                        response = await httpClient.GetAsync(url,cts.Token);
                    }
                    //确认请求成功
                    response.EnsureSuccessStatusCode();
                    
                    List<FinanceOrderGroup> orders = await response.Content.ReadAsAsync<List<FinanceOrderGroup>>();
                    // Without a TotalCount header the pager is left unchanged. A non-numeric value
                    // makes int.Parse throw, which lands in the general catch.
                    if (response.Headers.Contains("TotalCount"))
                    {
                        
                        PageRow = int.Parse(response.Headers.GetValues("TotalCount").First());
                        pagingControl1.SetPageControl(PageIndex, PageRow);
                    }
                    orders.ForEach(o =>
                    {
                        // A null area is treated as 0 before MyMath.CalcuArea, so each row gets a
                        // computed area.
                        double o_area = (o.area != null) ? o.area.Value : 0;
                        o.area = MyMath.CalcuArea(o_area);
                    }
                    );
                   
                    //排序问题
                    gc_Main.DataSource = orders.OrderByDescending(o => o.create_time).ToList();
                    // The list is bound already sorted by create_time descending, so the grid
                    // shows the newest groups first.
                    gc_Main.RefreshDataSource();
                }

                // A cancelled call returns early from its catch and skips StopWaiting and
                // LoadCustomColumn. The newer call that cancelled it runs both itself.
                WaitHelper.StopWaiting();
            }
            catch (OperationCanceledException) when (currentCts.IsCancellationRequested)
            {
                //重复调用查询会取消之前的调用，这里捕获异常后不做任何处理
                return;
            }
            catch (Exception e)
            {
                WaitHelper.StopWaiting();
                // Any other failure, including HTTP errors and parse errors, ends the waiting
                // indicator and shows a generic load error. The grid keeps its previous data.
                XtraMessageBox.Show(string.Format(MessageInfo.LoadErrorMsg, CommonWords.Order), Program.Vendor);
            }

            // This runs after both success and the general failure, so custom columns are applied
            // even when loading failed.
            this.LoadCustomColumn(true);

        }
    }
}
