/*
 * Fetches extra per-order data from a web API and writes it into the OrderData objects shown in
 * the grid: attribute records for lock info, design-order records, and the order's log history.
 * Batch requests join the order ids into one comma-separated string; single-order requests put the
 * id in the URL. After an awaited JSON reply changes the objects, gridControl.RefreshDataSource
 * makes the grid redraw. The edit path reloads an order from the server, opens an order form
 * module and wires the form's save and status events back to this control's refresh methods.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using CydeTo;
using CydeTo.DataTools;
using Canvas;
using System.Threading.Tasks;
using Canvas.UiTools;
using System.Net.Http;
using Newtonsoft.Json;
using CydeTo.Localization;
using Newtonsoft.Json.Linq;
using System.Windows.Forms.VisualStyles;
using CydeTo.MainFrame;
using DevExpress.XtraRichEdit;
using Newtonsoft.Json.Converters;
using System.Web;
using DevExpress.XtraEditors.Repository;
using ProtoBuf;
using System.IO.Compression;

namespace DesignCenter.OrderNavigator.CommonControl
{
    public partial class OrderListControl : UserControl, ITabContent
    {
       

        private async Task RefreshOrdersLockInfo(List<OrderData> orders)
        {
            if (orders != null && orders.Count > 0)
            {
                // For example, orders with ids 5, 8 and 12 produce "5,8,12", which is posted as a
                // JSON string body.
                string ids = string.Join(",", orders.ConvertAll(o => o.id));
                using (var httpClient = MyHttpClient.GetHttpClient())
                {
                    HttpResponseMessage response = await httpClient.PostAsJsonAsync("api/OrderAttr/GetOrderAttrListByOrderIds", ids);
                    // A non-success status throws here, before any order is changed, and the
                    // exception reaches the caller because this method has no catch.
                    response.EnsureSuccessStatusCode();
                    List<OrderAttrData> list = await response.Content.ReadAsAsync<List<OrderAttrData>>();
                    // When the server returns no attributes at all, each order's OrderAttrs list
                    // keeps its previous contents.
                    if (list.Count > 0)
                    {
                        foreach (OrderData order in orders)
                        {
                            if (order.OrderAttrs == null)
                            {
                                order.OrderAttrs = new List<OrderAttrData>();
                            }
                            else
                            {
                                // Clearing instead of replacing keeps the same list instance, so
                                // anything already holding a reference to it sees the new
                                // contents.
                                order.OrderAttrs.Clear();
                            }

                            // Each order gets only the records whose order_id matches its id, so
                            // an order with no match ends up with an empty list.
                            List<OrderAttrData> ods = list.Where(x => x.order_id == order.id).ToList();
                            ods.ForEach(oa => { order.OrderAttrs.Add(oa); });
                        }
                        gridControl.RefreshDataSource();
                    }
                }
            }
        }

   

        /// <summary>
        /// The caller supplies and disposes the HttpClient here. ods must not be null because Count
        /// is read without a check.
        /// </summary>
        private async Task RefreshOrdersCCInfo(HttpClient client, List<OrderData> ods)
        {
            if (ods.Count > 0)
            {
                string ids = string.Join(",", ods.ConvertAll(o => o.id));
                HttpResponseMessage response = await client.PostAsJsonAsync("api/CCOrder/GetCCOrderListByOrderIds", ids);
                response.EnsureSuccessStatusCode();
                List<CCOrderData> cCOrders = await response.Content.ReadAsAsync<List<CCOrderData>>();
                for (int i = 0; i < ods.Count; i++)
                {
                    OrderData order = ods[i];
                    // LastOrDefault picks the last match in the server's order, so when one order
                    // has several design records, the final one wins.
                    CCOrderData cCOrder = cCOrders.LastOrDefault(o => o.order_id == order.id);
                    // Orders with no matching record keep their earlier design_time, CCOrder and
                    // design_order values.
                    if (cCOrder != null)
                    {
                        order.design_time = cCOrder.create_time;
                        order.CCOrder = cCOrder;
                        // This sets the display text for the design column of orders that have a
                        // design record.
                        order.design_order = "查看设计";
                    }
                }
                gridControl.RefreshDataSource();
            }
        }


        /// <summary>
        /// 订单的所有日志的显示
        /// </summary>
        private async void navBarItemOrderAllLogs_Click(object sender, EventArgs e)
        {
            List<OrderData> selectedOrders = SelectedOrders;
            if (selectedOrders != null && selectedOrders.Count > 0)
            {
                // Only the first selected order's logs are loaded, even when several orders are
                // selected.
                List<CCOrderLog> logLists = await LoadOrderLogs(selectedOrders.FirstOrDefault().id);
                // A null result (failed load) or an empty list opens no dialog. A failure was
                // already reported inside LoadOrderLogs.
                if (logLists != null && logLists.Count > 0)
                {
                    ShowOrderLogDlg logFrom = new ShowOrderLogDlg(logLists);
                    // Show is modeless, so the user can keep working in the list while the log
                    // dialog is open.
                    logFrom.Show();
                }
            }
            else
            {
                // Reached only when no order is selected.
                XtraMessageBox.Show("未能加载该订单的日志。", CydeTo.Program.Vendor);
            }
        }

        /// <summary>
        /// 加载订单的日志
        /// </summary>
        /// <param name="orderId"></param>
        private async Task<List<CCOrderLog>> LoadOrderLogs(int orderId)
        {
            // Stays null when the request throws, which the caller treats as having no logs to
            // show.
            List<CCOrderLog> logLists = null;
            WaitHelper.StartWaiting(this);
            try
            {
                using (var client = MyHttpClient.GetHttpClient())
                {
                    string getLogsUrl = string.Format("api/Orders/GetOrderLogsByid/{0}", orderId);
                    HttpResponseMessage response = await client.GetAsync(getLogsUrl);
                    response.EnsureSuccessStatusCode();
                    logLists = await response.Content.ReadAsAsync<List<CCOrderLog>>();
                }
                WaitHelper.StopWaiting();
            }
            catch (Exception)
            {
                // StopWaiting is called on both the success and failure paths, so the wait
                // indicator is dismissed either way.
                WaitHelper.StopWaiting();
                XtraMessageBox.Show(string.Format(MessageInfo.LoadErrorMsg, CommonWords.OrderInfo), CydeTo.Program.Vendor);
            }
            return logLists;
        }

        /// <summary>
        /// 跳转到订单编辑界面
        /// </summary>
        private async void GotoFormalNewOrderEdit(OrderData order)
        {
            if (order != null)
            {
                Action<OrderData> newAct = null;
                try
                {
                    using (var client = MyHttpClient.GetHttpClient())
                    {
                        string getOrderUrl = string.Format("api/Orders/GetOrderInfoByid/{0}", order.id);
                        var responImg = await client.GetAsync(getOrderUrl);
                        responImg.EnsureSuccessStatusCode();
                        // The passed-in order is replaced by the server's copy, so the form edits
                        // current data rather than the grid row.
                        order = await responImg.Content.ReadAsAsync<OrderData>();

                        // The module key includes the order id, so each order gets its own key.
                        ModuleTagObject tag = new ModuleTagObject("orderform_" + order.id, typeof(Order.OrderForm));

                        DesignCenter.Program.MainWindow.ModulesNavigator.OpenModule(tag);
                        var dlg = tag.Module as Order.OrderForm;
                        if (dlg != null)
                        {
                            // SetEdit runs only once the form raises Shown, so the order is loaded
                            // into the form after it is displayed.
                            dlg.Shown += (s, args) =>
                            {
                                dlg.SetEdit(order);
                            };
                            // A save in the form calls LoadOrderDataByEdit, and a status check
                            // calls RefreshOrderCenterGrid, so this list updates after edits.
                            dlg.OnSaveOrderCompleted += LoadOrderDataByEdit;
                            if (newAct == null)
                            {
                                newAct = new Action<OrderData>(RefreshOrderCenterGrid);
                            }
                            dlg.OnCheckStatusOrderCompleted += newAct;
                        }
                    }//end of using.
                }
                catch (Exception)
                {
                    // Any failure while fetching the order or opening the form shows the same
                    // load-error message.
                    XtraMessageBox.Show(string.Format(MessageInfo.LoadErrorMsg, CommonWords.OrderInfo), CydeTo.Program.Vendor);
                }
            }
        }

    }
}
