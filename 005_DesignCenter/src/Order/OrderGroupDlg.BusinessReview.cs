/*
 * Handles order-group dialog actions for the selected orders: loading outsourced-item BOM data,
 * business review, reversing that review, and adding orders from the design library. Each action
 * reads the selection with GetSelectedOrder and joins the order ids with commas for the query
 * string. It calls the server through a client from MyHttpClient, and WaitHelper shows a busy
 * indicator while it waits. The review and reverse-review actions change each selected order's
 * local status, then call LoadOrderList to refresh the list. Each HTTP call is wrapped in
 * try/catch, and failures are shown in a message box instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;

using CydeTo;
using CydeTo.DataTools;
using CydeTo.Extensions;
using CydeTo.Localization;
using CydeTo.MainFrame;

using XWidgets;

using DevExpress.XtraEditors;

using DesignCenter.Design;

namespace DesignCenter.Order
{
    public partial class OrderGroupDlg : MdiBaseModule
    {
        /// <summary>
        /// Fetches BOM mappers for the selected orders in one request and copies the customer,
        /// customer name and attributes onto each matching OrderData. The request has a ten-minute
        /// timeout.
        /// </summary>
        private async void OrderData_Import()
        {
            List<OrderData> selectedOrder = this.GetSelectedOrder();
            if (selectedOrder.Count == 0)
                return;
            string bslnoList = string.Join(",", selectedOrder.ConvertAll(o => o.id));

            try
            {
                WaitHelper.StartWaiting(this);
                using (var http = MyHttpClient.GetHttpClient(""))
                {
                    http.Timeout = TimeSpan.FromMinutes(10);
                    HttpResponseMessage response = await http.GetAsync(string.Format("api/Export/GetOutitemBomList?ids={0}", bslnoList));
                    response.EnsureSuccessStatusCode();

                    var outList = await response.Content.ReadAsAsync<List<OrderOutitemMapper>>();

                    // fill orderdata
                    List<OutitemBomData> outbomList = new List<OutitemBomData>();

                    foreach (var o1 in selectedOrder)
                    {
                        // A selected order with no mapper in the response is left unchanged. Items
                        // and attributes are filtered again by order id, so a mapper's lists may
                        // include rows for other orders.
                        var outMapper = outList.FirstOrDefault(m => m.OrderId == o1.id);
                        if (outMapper != null)
                        {
                            List<OutitemBomData> thisOrderItemList = outMapper.OutitemBomList.Where(oi => oi.order_id == o1.id).ToList();

                            o1.Customer = outMapper.Customer;
                            // Keeps the plain customer-name field in step with the customer
                            // object, falling back to an empty string when the server sends no
                            // customer.
                            o1.customer = o1.Customer != null ? o1.Customer.name : "";
                            o1.OrderAttrs = outMapper.OrderAttrs.Where(oi => oi.order_id == o1.id).ToList();

                            // Gives each BOM item a back-reference to its owning order before it
                            // is added to the combined list.
                            thisOrderItemList.ForEach(bom => bom.order = o1);
                            outbomList.AddRange(thisOrderItemList);
                        }
                    }

                    WaitHelper.StopWaiting();
                }
            }
            catch (Exception)
            {
                WaitHelper.StopWaiting();
                XtraMessageBox.Show(string.Format(MessageInfo.LoadErrorMsg, CommonWords.AnalysisData), Program.Vendor);
            }
        }

        /// <summary>
        /// Moves the selected orders into the next review status after the user confirms.
        /// </summary>
        private async void StateChange()
        {
            List<OrderData> selectedOrder = this.GetSelectedOrder();

            // Only orders whose status is empty or Completed may be reviewed. For example,
            // selecting one order with an empty status and one with status Clerk is rejected as a
            // whole.
            if (selectedOrder.Count == 0 || selectedOrder.Any(o => (!String.IsNullOrEmpty(o.status) && (o.status != OrderStatus.Completed.ToString()))))
            {
                XtraMessageBox.Show("选择的订单中存在客服已审核订单，请重新选择！", Program.Vendor, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                return;
            }
            string ostring = string.Join(",", selectedOrder.ConvertAll(o => o.id));

            if (XtraMessageBox.Show("确定业务审核吗？", Program.Vendor, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK)
                return;
            try
            {
                WaitHelper.StartWaiting(this);

                using (var http = MyHttpClient.GetHttpClient(""))
                {
                    // The target status depends on a user parameter: Clerk by default, or
                    // CustomerService when cc_kefushenhe is false.
                    var confirmStatus = OrderStatus.Clerk;
                    if (Program.CurrentUserEntity.Parameters.cc_kefushenhe == false)
                        confirmStatus = OrderStatus.CustomerService;
                    HttpResponseMessage response = await http.PostAsJsonAsync(string.Format("api/Orders/Postorder?fId={0}&&orderIds={1}&userId={2}&orderStatus={3}", this.CurrentGroup.id, ostring, Program.CurrentUserEntity.id, confirmStatus.ToString()), "");
                    response.EnsureSuccessStatusCode();

                    // Updates the local copies before the list is reloaded, so the rows show the
                    // new status and label even if the reload fails.
                    selectedOrder.ForEach(o => { o.status = confirmStatus.ToString(); o.status_label = confirmStatus.GetDescription(); });
                }
                WaitHelper.StopWaiting();
                XAlertControl.Alert(null, "业务审核成功!", Program.Vendor, XWidgets.XAlertPos.bottomRight);
                await this.LoadOrderList();
            }
            catch (Exception)
            {
                WaitHelper.StopWaiting();
                XtraMessageBox.Show("业务审核出错", Program.Vendor);
            }
        }

        /// <summary>
        /// Sends selected orders back to Completed, but only after checking both their local status
        /// and the server's status log.
        /// </summary>
        private async void UnSubmitClerk()
        {
            List<OrderData> selectedOrder = this.GetSelectedOrder();
            if (selectedOrder.Count == 0)
                return;

            string ostring = string.Join(",", selectedOrder.ConvertAll(o => o.id));
            foreach (var o in selectedOrder)
            {
                // Any order that is neither Clerk nor Completed stops the whole operation before
                // any request is sent.
                if ((o.status != OrderStatus.Clerk.ToString()) && (o.status != OrderStatus.Completed.ToString()))
                {
                    XtraMessageBox.Show("订单状态不正确，暂时不能反审核！", Program.Vendor);
                    return;
                }
            }
            try
            {
                // 判断客服是否审核过
                using (var http = MyHttpClient.GetHttpClient(""))
                {
                    HttpResponseMessage response = await http.GetAsync(string.Format("api/Orders/GetOrderStatusLog?orderIds={0}&userId={1}&orderstatus={2}", ostring, Program.CurrentUserEntity.id, OrderStatus.Clerk.ToString()));
                    response.EnsureSuccessStatusCode();
                    List<StatusLog> slist = await response.Content.ReadAsAsync<List<StatusLog>>();

                    // have no log
                    ostring = string.Join(",", slist.ConvertAll(o => o.order_id));
                    // An empty log means none of the selected orders went through the Clerk step,
                    // so there is nothing to reverse.
                    if (slist.Count == 0)
                    {
                        XtraMessageBox.Show("订单状态不正确，暂时不能反审核！", Program.Vendor);
                        return;
                    }
                }
            }
            catch (Exception)
            {
            }

            // If the log query threw, the catch above is empty, so execution reaches this
            // confirmation with the original id list.
            if (XtraMessageBox.Show("确定业务反审核吗？", Program.Vendor, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK)
                return;
            try
            {
                WaitHelper.StartWaiting(this);

                using (var http = MyHttpClient.GetHttpClient(""))
                {
                    // Uses the same endpoint as the review action, but with group id 0 and
                    // Completed as the target status.
                    HttpResponseMessage response = await http.PostAsJsonAsync(string.Format("api/Orders/Postorder?fId={0}&&orderIds={1}&userId={2}&orderStatus={3}", 0, ostring, Program.CurrentUserEntity.id, OrderStatus.Completed.ToString()), "");
                    response.EnsureSuccessStatusCode();

                    selectedOrder.ForEach(o => { o.status = OrderStatus.Completed.ToString(); o.status_label = OrderStatus.Completed.GetDescription(); });
                }
                WaitHelper.StopWaiting();
                XAlertControl.Alert(null, "业务反审核成功!", Program.Vendor, XWidgets.XAlertPos.bottomRight);
                await this.LoadOrderList();
            }
            catch (Exception)
            {
                WaitHelper.StopWaiting();
                XtraMessageBox.Show("业务反审核出错", Program.Vendor);
            }
        }

        /// <summary>
        /// Starts adding a design-based order. It requires a dealer to be chosen, then saves the
        /// group, then checks its contract status.
        /// </summary>
        private async void OrderAdd()
        {
            // design add
            if (this.slueCustomer.EditValue == null || String.IsNullOrEmpty(this.slueCustomer.EditValue.ToString()))
            {
                this.toolTipController1.ShowHint("请先选择经销商", Program.Vendor, this.slueCustomer, DevExpress.Utils.ToolTipLocation.RightCenter);
                return;
            }

            // Saves the current group first, and stops quietly if the save reports failure.
            if (await this.SaveFog(false) == false)
                return;

            // Compares the group's status text with the description of FinanceCheck. A group at
            // that stage cannot receive new orders.
            if (this.CurrentGroup.order_status == CydeTo.Extensions.EnumConvertorHelper.GetDescription(OrderStatus.FinanceCheck, false))
            {
                XtraMessageBox.Show("合同状态是财务审核，无法添加订单！", Program.Vendor);
                return;
            }

            // Opens the design library in non-edit mode, and imported designs are passed to
            // ImportDesign. The dialog is modal and is disposed when it closes.
            using (var dlg = new DesignLibraryDlg()
            {
                EditMode = false
            })
            {
                dlg.OnDesignImported += this.ImportDesign;
                dlg.ShowDialog();
            }
        }
    }
}
