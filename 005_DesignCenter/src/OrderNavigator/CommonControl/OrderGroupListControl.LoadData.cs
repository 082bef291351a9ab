/*
 * Loads one page of order groups from a web service into the main grid, then adds the user's
 * custom columns to the group grid and the order grid. LoadData sends the page size and index as
 * request headers, posts the search model when one is given and otherwise does a GET, and takes
 * the total row count from a response header. LoadData always ends by calling LoadCustomColumn,
 * even after a failed load, but not after a cancelled one. LoadCustomColumn reads whatever list
 * LoadData last placed in gc_Main.DataSource to fill the custom column data. The shared
 * CancellationTokenSource makes a newer LoadData call cancel the request of an older one.
 */
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Localization;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraFilterEditor;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using netDxf;
using NPOI.HSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors.Filtering;
using Newtonsoft.Json;
using System.Net.Http;
using DevExpress.XtraPrintingLinks;
using FOGConditionModel = DesignCenter.MainForm.SelectMainOrderPanel.FOGConditionModel;

namespace DesignCenter.OrderNavigator.CommonControl
{
    public partial class OrderGroupListControl : UserControl, ITabContent
    {
        async public void LoadData(string url = "",FOGConditionModel searchModel = null)
        {
            // Cancelling the previous source makes an unfinished earlier request end with
            // OperationCanceledException, so its stale result can't overwrite this page.
            if (cts != null)
            {
                cts.Cancel();
            }
            cts = new CancellationTokenSource();
            // A local copy is kept because cts is replaced by the next call, and the cancel filter
            // below must test this call's own source.
            var currentCts = cts;
            WaitHelper.StartWaiting(this);
            try
            {
                using (var httpclient = MyHttpClient.GetHttpClient(""))
                {
                    httpclient.DefaultRequestHeaders.Add("PageSize", Pagesize.ToString());
                    httpclient.DefaultRequestHeaders.Add("PageIndex", PageIndex.ToString());
                    HttpResponseMessage resp = null;
                    if (searchModel != null)
                    {
                        resp = await httpclient.PostAsJsonAsync<FOGConditionModel>(url, searchModel, cts.Token);
                        
                    }
                    else
                    {
                        resp = await httpclient.GetAsync(url, cts.Token);
                    }
                    // A non-success status throws here and lands in the general catch, which shows
                    // the load error message.
                    resp.EnsureSuccessStatusCode();
                    var orders = await resp.Content.ReadAsAsync<List<FinanceOrderGroup>>();//得到返回的结果   
                    if (resp.Headers.Contains("TotalCount"))//记录总数
                    {
                        // The header value must be an integer, or int.Parse throws and the general
                        // catch reports it as a load error.
                        var total = int.Parse(resp.Headers.GetValues("TotalCount").First());
                        PageRow = total;
                        pagingControl1.SetPageControl(PageIndex, PageRow);
                    }
                    // Newest first: an order created later appears above one created earlier,
                    // whatever order the server returned.
                    gc_Main.DataSource = orders.OrderByDescending(o => o.create_time).ToList();
                    gc_Main.RefreshDataSource();
                }
                WaitHelper.StopWaiting();
            }
            catch (OperationCanceledException) when (currentCts.IsCancellationRequested)
            { 
                // Only a cancellation of this call's own source returns quietly, with no message
                // and no column load. Another OperationCanceledException, such as an HttpClient
                // timeout, goes to the general catch.
                return;
            }
            catch (Exception ex)
            {
                WaitHelper.StopWaiting();
                XtraMessageBox.Show(String.Format( MessageInfo.LoadErrorMsg,CommonWords.Order), CydeTo.Program.Vendor);
            }
            LoadCustomColumn(true);
        }
        async private Task LoadOrderAttrs(List<FinanceOrderGroup> orders)
        {
            //获取附件显示
            if (orders != null && orders.Count != 0)
            {
                // Ids are joined into one query value, so orders with ids 3 and 7 give "3,7".
                var ids = String.Join(",", orders.ConvertAll<int>(o => o.id));

                using (var httpclient = MyHttpClient.GetHttpClient(""))
                {
                    // The runtime type name goes in the which parameter, so a derived control
                    // sends its own name.
                    var resp = await httpclient.GetAsync(String.Format("api/OrderAttr/GetOrderAttrListByFOrderIds?fIds={0}&which={1}", ids,this.GetType().Name));
                    resp.EnsureSuccessStatusCode();
                    var res = await resp.Content.ReadAsAsync<List<FinanceOrderGroup>>();
                    // An empty reply leaves every order's existing attributes as they were.
                    // Otherwise every order's list is cleared and refilled below.
                    if(res.Count!=0)
                    {
                        foreach (var order in orders)
                        {
                            if(order.OrderAttrs==null)
                            {
                                order.OrderAttrs = new List<OrderAttrData>();
                            }
                            else
                            {
                                order.OrderAttrs.Clear();
                            }
                            // Each order is matched by id against the reply; an id missing from the
                            // reply leaves that order with no attributes.
                            var rr = res.FirstOrDefault(x => x.id == order.id)?.OrderAttrs;
                            if (rr != null)
                            {
                                order.OrderAttrs.AddRange(rr);
                            }
                        }

                        // Refreshing is needed because the lists were changed in place and the
                        // grid doesn't see that by itself.
                        gc_Main.RefreshDataSource();
                    }
                }
            }
        }
        /// <summary>
        /// 加载表单显示信息
        /// </summary>
        async public void LoadCustomColumn(bool loadPrint = false)
        {
            try
            {
                var dataList = await OrderViewSettingHelper.GetReallist("OrderGroupListControl", OrderViewSettingHelper.OrderGroupSystemHeader);

                var oList = CydeTo.Program.CurrentUserEntity.PrivilegeActionList;
                // Without the cost privilege, the cost and cost_avg settings are removed, so those
                // columns never reach either grid.
                if (oList.All(pri => pri.Name != "cc合同管理--->查看产品成本"))
                {
                    dataList = dataList.Where(ov => ov.system_key!= "cost" && ov.system_key != "cost_avg").ToList();
                }

                var list = await OrderViewSettingHelper.GetReallist("OrderListControl", OrderViewSettingHelper.OrderSystemHeader);
                if (oList.All(pri => pri.Name != "cc合同管理--->查看产品成本"))
                {
                    list = list.Where(ov => ov.system_key != "cost" && ov.system_key != "cost_avg").ToList();
                }

                // Only standard-text settings go to the group grid. The order grid below gets its
                // whole filtered list.
                var mlist = dataList.Where(t => t.setting_type == CydeTo.DataTools.Settingtype.Standard_text).ToList();
                if (OrderViewSettingHelper.AddCustomColumn(mlist, gvMain))
                {
                   // The data is loaded only when AddCustomColumn reports true, and it uses the
                   // list LoadData set as the data source. The print log follows only when the
                   // caller asked for it.
                   await LoadCustomColumnData(gc_Main.DataSource as List<FinanceOrderGroup>);
                    if (loadPrint)
                    {
                        LoadPrintLog(); 
                    }
                }
                OrderViewSettingHelper.AddCustomColumn(list, gvOrder);
            }
            catch (Exception ex)
            {
                // Any failure here, from either settings request or from column setup, is reported
                // with one fixed message.
                XtraMessageBox.Show("加载表单自定义显示信息失败", CydeTo.Program.Vendor);
            }
        }
    }
}
