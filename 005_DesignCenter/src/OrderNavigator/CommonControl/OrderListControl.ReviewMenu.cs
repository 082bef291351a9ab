/*
 * Three context-menu handlers move the orders selected in the grid through review stages by
 * posting a new status to the api/Orders/Postorder endpoint. Each handler reads SelectedOrders,
 * checks every order's current status against the stage it expects, and asks the user for
 * confirmation before calling the server. For two of the handlers, the expected status depends on
 * the current user's cc_ parameters. A handler changes status and status_label on the local
 * OrderData objects only after a successful response, so the grid shows the new stage without
 * reloading. On any exception the handler stops the waiting indicator if it was started, shows an
 * error box, and leaves the local objects unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CydeTo.Config;
using CydeTo.DataTools;
using CydeTo.Localization;
using DevExpress.XtraEditors;
using System.Net.Http;
using XWidgets;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraPrinting;
using CydeTo;
using DevExpress.XtraPrinting.Drawing;
using System.Data.OleDb;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using DevExpress.Skins;
using CydeTo.Extensions;
using System.Net.Http.Headers;
using DevExpress.XtraReports.UI;
using System.Media;




namespace DesignCenter.OrderNavigator.CommonControl
{
    public partial class OrderListControl : UserControl, ITabContent
    {
     
        /// <summary>
        /// Moves orders from wulihanghuizhizong484 back to wulicreate468 in two requests. A
        /// status-log lookup first narrows the ids, then a post applies wulicreate468 to only those
        /// ids.
        /// </summary>
        private async void menu_op_wlRepairBack_Click(object sender, EventArgs e)
        {
            List<OrderData> order = SelectedOrders;
            if (order.Count == 0)
                return;
            // Joins the ids with commas; for example, orders 12 and 15 give "12,15". The lookup
            // query below uses this string.
            string Ids = string.Join(",", order.ConvertAll(o => o.id));
            // Unlike the other two handlers, this one asks for confirmation before it checks the
            // order statuses.
            if (DevExpress.XtraEditors.XtraMessageBox.Show("确定业务反审核吗？", Program.Vendor, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != System.Windows.Forms.DialogResult.OK)
            {
                return;

            }
            // A single order in any status other than the two listed stops the whole batch, so
            // nothing is sent for the other orders.
            foreach (OrderData o in order)
            {
                if (o.status != OrderStatus.wulihanghuizhizong484.ToString() && o.status != OrderStatus.wulicreate468.ToString())
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("订单状态不正确，暂时不能反审核！", Program.Vendor);
                    return;
                }
            }
            try
            {

                using (HttpClient client = MyHttpClient.GetHttpClient(""))
                {
                    HttpResponseMessage response = await client.GetAsync(String.Format("api/Orders/GetOrderStatusLog?orderIds={0}&userId={1}&orderstatus={2}", Ids, Program.CurrentUserEntity.id, OrderStatus.wulihanghuizhizong484.ToString()));
                    response.EnsureSuccessStatusCode();
                    List<StatusLog> ord = await response.Content.ReadAsAsync<List<StatusLog>>();
                    // Ids is replaced with the order_id values from the returned logs, so later
                    // steps act only on orders the server reported. For example, if 12 and 15 are
                    // selected and only 15 has a log entry, Ids becomes "15".
                    Ids = string.Join(",", ord.ConvertAll(o => o.order_id));
                    // An empty log list means none of the selection qualifies, so the handler
                    // returns before the post.
                    if (ord.Count == 0)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("订单状态不正确，暂时不能反审核！", Program.Vendor);
                        return;

                    }
                }
            }
            catch (Exception)
            {
                // A failed lookup ends the handler here, and this includes a non-success code
                // raised by EnsureSuccessStatusCode. The status post is never attempted.
                DevExpress.XtraEditors.XtraMessageBox.Show("业务反审核出错", Program.Vendor);
                return;
            }
            try
            {


                // The wait indicator is started only for the post; both the success path and the
                // catch call StopWaiting.
                WaitHelper.StartWaiting(this);
                using (HttpClient client = MyHttpClient.GetHttpClient(""))
                {
                    // Ids here is the list returned by the status-log lookup; a failed lookup
                    // returns before this point.
                    HttpResponseMessage response = await client.PostAsJsonAsync(String.Format("api/Orders/Postorder?fId={0}&&orderIds={1}&userId={2}&orderStatus={3}", 0, Ids, Program.CurrentUserEntity.id, OrderStatus.wulicreate468.ToString()), "");
                    response.EnsureSuccessStatusCode();
                    // Updates only the local orders whose id, as a string, matches one of the
                    // comma-separated pieces of the narrowed Ids.
                    order.Where(o => Ids.Split(',').Contains(o.id.ToString())).ToList().ForEach(o=>{
                        o.status=OrderStatus.wulicreate468.ToString();
                        o.status_label=OrderStatus.wulicreate468.GetDescription();
                    });
                }
                WaitHelper.StopWaiting();
                XAlertControl.Alert(null, "业务反审核成功!", Program.Vendor, XWidgets.XAlertPos.Center);
            }
            catch (Exception ex)
            {
                WaitHelper.StopWaiting();
                DevExpress.XtraEditors.XtraMessageBox.Show("业务反审核出错", Program.Vendor);
            }

        }
        /// <summary>
        /// Handles customer-service review. Without cc_yewushenhe every order must be
        /// wulicreate468; with it every order must be wulihanghuizhizong484.
        /// </summary>
        private async void menu_wlRepairCheck_Click(object sender, EventArgs e)
        {

            // Orders already in CustomerService are dropped from the selection, not rejected. If
            // every selected order was already CustomerService, the list is empty and the message
            // box ends the handler whatever button is pressed.
            List<OrderData> order = SelectedOrders.ToList().Where(o => o.status != OrderStatus.CustomerService.ToString()).ToList();
            if (order.Count == 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("订单中没有未受理的订单,请重新选择", Program.Vendor, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                return;
            }
            // One order in the wrong status for the user's cc_yewushenhe setting stops the whole
            // batch before any request is sent.
            foreach (OrderData o in order)
            {
                if (!Program.CurrentUserEntity.Parameters.cc_yewushenhe && o.status != OrderStatus.wulicreate468.ToString())
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("订单状态不正确，客服未受理的单子才能客服审核，暂时不能客服审核！", Program.Vendor);
                    return;
                }
                if (Program.CurrentUserEntity.Parameters.cc_yewushenhe && o.status != OrderStatus.wulihanghuizhizong484.ToString())
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("订单状态不正确,业务审核后才能客户审核，暂时不能客服审核！", Program.Vendor);
                    return;
                }
            }

            string Ids = string.Join(",", order.ConvertAll(o => o.id));
            if (DevExpress.XtraEditors.XtraMessageBox.Show(MessageInfo.CheckCustomService, Program.Vendor, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }


            try
            {
                WaitHelper.StartWaiting(this);
                using (HttpClient client = MyHttpClient.GetHttpClient(""))
                {
                    // On success, all orders that passed the filter are set locally to
                    // CustomerService and its description.
                    HttpResponseMessage response = await client.PostAsJsonAsync(String.Format("api/Orders/Postorder?fId={0}&&orderIds={1}&userId={2}&orderStatus={3}", 0, Ids, Program.CurrentUserEntity.id, ((OrderStatus.CustomerService)).ToString()), "");
                    response.EnsureSuccessStatusCode();
                    order.ForEach(o =>
                    {
                        o.status = ((OrderStatus.CustomerService)).ToString();
                        o.status_label = ((OrderStatus.CustomerService)).GetDescription();
                    });
                }
                WaitHelper.StopWaiting();
                XAlertControl.Alert(null, "客服审核成功!", Program.Vendor, XWidgets.XAlertPos.Center);
            }
            catch (Exception ex)
            {
                WaitHelper.StopWaiting();
                DevExpress.XtraEditors.XtraMessageBox.Show("客服审核出错", Program.Vendor);
            }

        }
        /// <summary>
        /// Handles finance review. It rejects the batch if any order fails IsNotReadyForCheck, or
        /// if cc_customer_finance_check is set and an order is not yet in CustomerService.
        /// </summary>
        private async void menu_financeCheck_Click(object sender, EventArgs e)
        {
            List<OrderData> order = SelectedOrders;
            if (order.Count == 0)
                return;
            if (order.Any(IsNotReadyForCheck))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("订单未制图或未配料，暂时不能审核！", Program.Vendor);
                return;
            }
            foreach (OrderData o in order)
            {
                if (Program.CurrentUserEntity.Parameters.cc_customer_finance_check && o.status != OrderStatus.CustomerService.ToString())
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("订单状态不正确，客服审核后才能财务审核，暂时不能财务审核！", Program.Vendor);
                    return;
                }
            }
            // The already-checked test runs only when cc_vipCustomer is not 4. When it is 4,
            // orders that IsFinanceChecked reports as checked can be submitted again.
            if (Program.CurrentUserEntity.Parameters.cc_vipCustomer != 4)
            {
                List<OrderData> checkedOrders = order.Where(IsFinanceChecked).ToList();
                if (checkedOrders.Count > 0)
                {
                    // Lists the names of every already-checked order, using GetOrderName, in a
                    // single message.
                    DevExpress.XtraEditors.XtraMessageBox.Show(String.Format("订单【{0}】状态已经财务审核！", string.Join(",", checkedOrders.ConvertAll(GetOrderName))), Program.Vendor);
                    return;
                }
            }
            // Ids here comes from GetOrderId rather than o.id directly.
            string Ids = string.Join(",", order.ConvertAll(GetOrderId));
            if (DevExpress.XtraEditors.XtraMessageBox.Show(MessageInfo.CheckFinancial, Program.Vendor, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            try
            {
                WaitHelper.StartWaiting(this);
                Config config = Config.Instance;
                // When HasErp is set, the ERP interface's finCheck action is called first with the
                // same ids. The inner catch absorbs any failure there, so the Financial post below
                // still runs.
                if (config.HasErp)
                {
                    try
                    {
                        using (HttpClient client = MyHttpClient.GetHttpClient(""))
                        {
                            HttpResponseMessage response = await client.GetAsync(String.Format("{0}?r=wccApi/finCheck&oids={1}", config.UrlErpInterface, Ids));
                            response.EnsureSuccessStatusCode();
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
                using (HttpClient client = MyHttpClient.GetHttpClient(""))
                {
                    // Only a successful post leads to SetFinanceChecked on every selected order.
                    // RefreshDataSource then makes the grid redraw with the changed values.
                    HttpResponseMessage response = await client.PostAsJsonAsync(String.Format("api/Orders/Postorder?fId={0}&&orderIds={1}&userId={2}&orderStatus={3}", 0, Ids, Program.CurrentUserEntity.id, OrderStatus.Financial.ToString()), "");
                    response.EnsureSuccessStatusCode();
                    order.ForEach(SetFinanceChecked);
                    gridControl.RefreshDataSource();
                }
                WaitHelper.StopWaiting();
                XAlertControl.Alert(null, "财务审核成功!", Program.Vendor, XWidgets.XAlertPos.Center);
            }
            catch (Exception)
            {
                // Any failure of the main post lands here. The local orders keep their previous
                // state, even if the ERP call above succeeded.
                WaitHelper.StopWaiting();
                DevExpress.XtraEditors.XtraMessageBox.Show("财务审核出错", Program.Vendor);
            }

        }
    }
}
