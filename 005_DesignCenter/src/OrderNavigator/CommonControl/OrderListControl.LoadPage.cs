/*
 * Loads one page of orders over HTTP into the grid, then fills the pager and the summary captions
 * from response headers and builds user-defined columns. OnLoad cancels any earlier load through
 * the shared cts field, so only the newest request goes on to update the grid. On failure a dialog
 * offers a reload, which restarts from the first page; otherwise LoadCustomColumn runs once the
 * grid has data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Windows.Forms;
using CydeTo;
using CydeTo.DataTools;
using System.Reflection;
using CydeTo.Model;
using CydeTo.Extensions;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System.Linq.Expressions;
using DevExpress.XtraEditors.Repository;
using System.Data.SqlClient;
using System.Collections.Concurrent;
using XWidgets;
using DevExpress.XtraGrid.Views.Grid;
using CydeTo.MathUtil;

namespace DesignCenter.OrderNavigator.CommonControl
{
    public partial class OrderListControl : UserControl, ITabContent
    {
       
  
        RepositoryItemRichTextEdit gridMemoEdit = new RepositoryItemRichTextEdit();

        /// <summary>
        /// Shared between calls: holds the source for the load in progress so that a newer OnLoad
        /// can cancel it.
        /// </summary>
        CancellationTokenSource cts = null;

        async void OnLoad(string url)
        {
            if (cts != null) cts.Cancel();
            cts = new CancellationTokenSource();
            // Local copy lets the catch filter test this call's own token even after cts has been
            // replaced by a newer load.
            var currentCts = cts;
            bool isNeedReloadOrder = false;
            WaitHelper.StartWaiting(this);
            try
            {
                using (HttpClient client = MyHttpClient.GetHttpClient(""))
                {
                    // Paging is passed as request headers, not as query parameters.
                    client.DefaultRequestHeaders.Add("PageSize", Pagesize.ToString());
                    client.DefaultRequestHeaders.Add("PageIndex", PageIndex.ToString());

                    HttpResponseMessage response = await client.GetAsync(url, cts.Token);

                    // A non-success status throws here, and the general handler turns it into the
                    // reload prompt.
                    response.EnsureSuccessStatusCode();
                    List<OrderData> orders = await response.Content.ReadAsAsync<List<OrderData>>();
                    orders = orders.ConvertAll(o =>
                    {
                      
                        o.count = o.count ?? 1;
                        // The original design_order value is overwritten by a display label:
                        // "点击设计" when it is null or empty, otherwise "下料单".
                        o.design_order = string.IsNullOrEmpty(o.design_order) ? "点击设计" : "下料单";
                        // For a null pay_percent the product is null and ?? gives 0; for example,
                        // 0.35 becomes 35.
                        o.pay_percent = o.pay_percent * 100 ?? 0;
                        return o;
                    });
                    if (response.Headers.Contains("TotalCount"))
                    {
                        // int.Parse throws on a non-numeric header, which also ends in the reload
                        // prompt.
                        this.PageRow = int.Parse(response.Headers.GetValues("TotalCount").First());
                        pagingControl1.SetPageControl(PageIndex, PageRow); 
                    }

                    if (response.Headers.Contains("TotalOrderCount"))
                    {
                        string totalorder = response.Headers.GetValues("TotalOrderCount").First();
                        bsiOrderCount.Caption = String.Format(CydeTo.Localization.CommonWords.ToTalCount, totalorder);
                    }

                    if (response.Headers.Contains("TotalOrderArea"))
                    {
                        string totalarea = response.Headers.GetValues("TotalOrderArea").First();
                        bsiOrderArea.Caption = String.Format(CydeTo.Localization.CommonWords.ToTalArea, totalarea);
                    }
                    if (response.Headers.Contains("TotalOrderMoney"))
                    {
                        string totalmoney = response.Headers.GetValues("TotalOrderMoney").First();
                        bsiOrderMoney.Caption = String.Format(CydeTo.Localization.CommonWords.ToTalMoney, totalmoney);
                    }
                    if (response.Headers.Contains("TotalOrderWeight"))//总重
                    {
                        string totalmoney = response.Headers.GetValues("TotalOrderWeight").First();
                        bsiOrderWeight.Caption = String.Format(CydeTo.Localization.CommonWords.ToTalWeight, totalmoney);
                    }


                    orders.ForEach(o => {
                        if (o.area != null)
                        {
                            // Null areas are left as they are; other areas are passed through
                            // MyMath.CalcuArea.
                            o.area = MyMath.CalcuArea(o.area.Value);
                        }
                    });


                    // LoadCustomColumn later reads DataSource back as List<OrderData>, so it must
                    // stay a list of that type.
                    gridControl.DataSource = orders.ToList();
                    gridControl.RefreshDataSource();

                    // Awaited inside the using block because LoadCCOrders receives the same
                    // client.
                    await LoadCCOrders(client, orders);


                }
                WaitHelper.StopWaiting();

            }
            catch(OperationCanceledException ex) when (currentCts.IsCancellationRequested)
            {
                return;
            }
            catch (Exception ex)
            {
                WaitHelper.StopWaiting();
                using (var dlg = new DesignCenter.General.AlertDlg("加载失败", "加载失败:是否重新加载"))
                {
                    //加载失败添加重新读取事件
                    dlg.OnOk += () =>
                    {
                        // Only sets a flag; the reload runs after the dialog has closed and been
                        // disposed.
                        isNeedReloadOrder = true;
                    };
                    dlg.ShowDialog();
                }
            }

            // The two branches are exclusive, so custom columns are rebuilt only after a load that
            // did not fail.
            if (isNeedReloadOrder)
            {
                //重李加载订单表单
                pagingControl1.PageIndex = 0;
                LoadOrder(true);
            }
            else
            {
                //重构自定义表单
                this.LoadCustomColumn();
            }
        }

        public List<OrderViewSettingData> orderViewSettingDatas;

        async void LoadCustomColumn()
        {

            try
            {
                orderViewSettingDatas = await OrderViewSettingHelper.GetReallist("OrderListControl", OrderViewSettingHelper.OrderSystemHeader);

                // All returns true for an empty privilege list, so a user without that exact
                // privilege name never gets the cost column.
                if (Program.CurrentUserEntity.PrivilegeActionList.All(pri => pri.Name != "cc合同管理--->查看产品成本"))
                {
                    orderViewSettingDatas = orderViewSettingDatas.Where(ov => ov.system_key != "cost").ToList();
                }

                // Column data is loaded only when AddCustomColumn reports true.
                if (OrderViewSettingHelper.AddCustomColumn(orderViewSettingDatas, gridView))
                {
                    List<OrderData> orders = gridControl.DataSource as List<OrderData>;
                    await LoadCustomColumnData(orders);
                }
            }
            catch ( Exception ex )
            {
                // Any failure in the settings fetch, the column setup or the data load shows this
                // one message.
                XtraMessageBox.Show("加载表单自定义显示信息失败",Program.Vendor);
            }
            

        }
    }
}
