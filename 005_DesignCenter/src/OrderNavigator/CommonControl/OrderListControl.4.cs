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
        /// Handles clicks on the order grid. Order matters: the customer column is checked first,
        /// so a right click on it still loads that customer's orders; any other right click goes to
        /// the context handler before the column actions run.
        /// </summary>
        private async void gridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            var order = gridView.GetFocusedRow() as OrderData;
            if (order == null) return;
            // Proxy-factory users never get the customer filter; for them the click falls through
            // to the column checks below.
            if (e.Column.FieldName == "customer" && !Program.CurrentUserEntity.IsProxyFactory)
            {
                LoadOrderByCustomer(order.customer_id);
                return;
            }

            if (e.Button == MouseButtons.Right)//右击事件
            {
                ProcessRightClickCell(order);
                return;
            }          
          
            #region 点击订单行触发事件

            if (e.Column.FieldName == "design_order")
            {
                // Design needs both height and width; an empty string counts as missing just like
                // null.
                if (string.IsNullOrEmpty(order.height) || string.IsNullOrEmpty(order.width))//判断订单规格合法性
                {
                    XtraMessageBox.Show("订单没有尺寸规格，无法设计", Program.Vendor);
                    return;
                }

                // With no CCOrder a new one is created; otherwise the existing one is opened for
                // editing.
                if (order.CCOrder == null)
                {
                    NewCCOrder(order);
                }
                else
                {
                    EditCCOrder(order);
                }
            }
            else//点击金额
                if (e.Column.FieldName == "money")
                {

                // When cc_vipCustomer is 10 a money click does nothing at all.
                if (Program.CurrentUserEntity.Parameters.cc_vipCustomer == 10)//隐藏高CC的金额
                {

                }
                else
                {
                    // A money_sum means there is something to show, so the breakdown opens. With
                    // no sum and no CCOrder the click starts a new design instead.
                    if (order.money_sum.HasValue)
                    {
                        ShowOutitemMoney(order);
                        return;
                    }
                    else
                    {
                        if (order.CCOrder == null)
                        {
                            NewCCOrder(order);
                            return;
                        }
                    }
                }
            }
            else
                    if (e.Column.FieldName == "mark_name")//点击操作栏
            {
                using (var dlg = new MainForm.OrderMarkDlg(order.id))
                {
                    dlg.OnSaveComp += (msg) =>
                    {

                    };
                    dlg.ShowDialog();
                }
            }
            else
                        if (e.Column.FieldName == "cost")//点击成本弹出明细
            {

                using (OutitemCostListDlg dlg = new OutitemCostListDlg(order.id, true))
                {
                    dlg.SaveCompleted += (list) =>
                    {

                    };
                    dlg.ShowDialog();
                }
            }

            // This check runs after the fixed columns above, so a built-in column whose setting is
            // marked editable also gets the text-box editor.
            if (e.Column != null && e.Column.Tag is OrderViewSettingData && ((OrderViewSettingData)e.Column.Tag).is_eidtable == true)
            {
                string caption = e.Column.Caption;

                string cellValue = e.CellValue == null ? "" : e.CellValue.ToString();

                string title = string.Format("订单号:{0}", order.order_code);
                using (XInputMultiLineBox mlnBox = new XInputMultiLineBox(caption, cellValue, title, null))
                {
                    if (mlnBox.ShowDialog() == DialogResult.OK)
                    {

                        try
                        {
                            WaitHelper.StartWaiting(this);
                            using (HttpClient client = MyHttpClient.GetHttpClient(""))
                            {

                                Dictionary<string, object> dic = new Dictionary<string, object>();
                                // The body holds a single pair, the grid field name mapped to the
                                // new text, so the server updates just that one field.
                                dic[e.Column.FieldName] = mlnBox.GetInputText();

                                HttpResponseMessage response = await client.PutAsJsonAsync("api/Orders/PutOrderFiledValue?id=" + order.id, dic);
                                response.ReadAsAsyncWithEnsureSuccessStatusCode();

                                // The local row is written by reflection only after the server
                                // call succeeds. A field with no matching OrderData property is
                                // saved on the server but not shown until the list reloads.
                                PropertyInfo pro = typeof(OrderData).GetProperties().FirstOrDefault(s => s.Name == e.Column.FieldName);

                                if (pro != null)
                                {
                                    // The value is set as a string, so this only works for string
                                    // properties.
                                    pro.SetValue(order, mlnBox.GetInputText(), null);
                                }

                                gridView.RefreshRowCell(e.RowHandle, e.Column);

                            }
                            // StopWaiting is called on the success path and in each catch, so the
                            // wait indicator is always dismissed.
                            WaitHelper.StopWaiting();
                            XAlertControl.Alert(null, CydeTo.Localization.MessageInfo.SaveSuccess);
                        }
                        catch (ApiException ex)
                        {
                            WaitHelper.StopWaiting();
                            XtraMessageBox.Show(CydeTo.Localization.MessageInfo.SaveInfoError + ex.Message, Program.Vendor);
                        }
                        catch (Exception ex)
                        {
                            WaitHelper.StopWaiting();
                            XtraMessageBox.Show(CydeTo.Localization.MessageInfo.SaveInfoError + ex.Message, Program.Vendor);
                        }
                    }
                }
            }

            #endregion
            
        }

        CancellationTokenSource cts = null;

        /// <summary>
        /// Loads one page of orders. Any load still running is cancelled first, so a slow earlier
        /// reply cannot overwrite a newer one.
        /// </summary>
        async void OnLoad(string url)
        {
            if (cts != null) cts.Cancel();
            cts = new CancellationTokenSource();
            bool isNeedReloadOrder = false;
            WaitHelper.StartWaiting(this);
            try
            {
                using (HttpClient client = MyHttpClient.GetHttpClient(""))
                {
                    client.DefaultRequestHeaders.Add("PageSize", Pagesize.ToString());
                    client.DefaultRequestHeaders.Add("PageIndex", PageIndex.ToString());

                    // Only the GET honours the token; the body read and LoadCCOrders below are not
                    // cancelled.
                    HttpResponseMessage response = await client.GetAsync(url, cts.Token);

                    response.EnsureSuccessStatusCode();
                    List<OrderData> orders = await response.Content.ReadAsAsync<List<OrderData>>();
                    orders = orders.ConvertAll(o =>
                    {
                      
                        // A missing count shows as 1, and design_order becomes a label: empty
                        // means not yet designed, anything else means a cutting list exists.
                        o.count = o.count ?? 1;
                        o.design_order = string.IsNullOrEmpty(o.design_order) ? "点击设计" : "下料单";
                        // The server sends pay_percent as a fraction. It is turned into a
                        // percentage, 0.35 → 35, and null becomes 0.
                        o.pay_percent = o.pay_percent * 100 ?? 0;
                        return o;
                    });
                    if (response.Headers.Contains("TotalCount"))
                    {
                        // TotalCount is the full row count used for paging; int.Parse throws on a
                        // bad value, which sends the load to the failure dialog.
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
                    // The local is called totalmoney but holds the total weight.
                    if (response.Headers.Contains("TotalOrderWeight"))//总重
                    {
                        string totalmoney = response.Headers.GetValues("TotalOrderWeight").First();
                        bsiOrderWeight.Caption = String.Format(CydeTo.Localization.CommonWords.ToTalWeight, totalmoney);
                    }


                    orders.ForEach(o => {
                        if (o.area != null)
                        {
                            o.area = MyMath.CalcuArea(o.area.Value);
                        }
                    });


                    // ToList gives the grid its own list, so it does not share the one passed to
                    // LoadCCOrders.
                    gridControl.DataSource = orders.ToList();
                    gridControl.RefreshDataSource();

                    await LoadCCOrders(client, orders);


                }
                WaitHelper.StopWaiting();

            }
            catch(OperationCanceledException ex)
            {
                // A cancelled load returns without stopping the wait indicator or loading custom
                // columns, because the newer load that cancelled it handles both.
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
                        // The flag is only read after the dialog closes, so the reload starts
                        // outside the catch and the using block.
                        isNeedReloadOrder = true;
                    };
                    dlg.ShowDialog();
                }
            }

            // After a failure with retry the list reloads from the first page. Custom columns load
            // after a success, or after a failure when no retry is asked for.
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

                // The cost column is removed unless the user holds the product-cost viewing
                // privilege.
                if (Program.CurrentUserEntity.PrivilegeActionList.All(pri => pri.Name != "cc合同管理--->查看产品成本"))
                {
                    orderViewSettingDatas = orderViewSettingDatas.Where(ov => ov.system_key != "cost").ToList();
                }

                // Column data is fetched only when AddCustomColumn returns true, using the rows
                // that are in the grid at that moment.
                if (OrderViewSettingHelper.AddCustomColumn(orderViewSettingDatas, gridView))
                {
                    List<OrderData> orders = gridControl.DataSource as List<OrderData>;
                    await LoadCustomColumnData(orders);
                }
            }
            catch ( Exception ex )
            {
                XtraMessageBox.Show("加载表单自定义显示信息失败",Program.Vendor);
            }
            

        }
    }
}
