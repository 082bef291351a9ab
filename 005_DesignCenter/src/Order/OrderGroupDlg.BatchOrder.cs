/*
 * Submits pending orders from the order-group dialog in bulk, and moves selected orders to
 * customer-service-reviewed status. BatchOrder gathers the checked gallery orders, or the first
 * gallery group if none are checked. It stamps the current user as designer, confirms with the
 * user, then sends the order ids to one of two services depending on the current group's status,
 * refreshing the group code and order list afterwards. CustomerService_Check drops orders already
 * reviewed and checks each remaining status against the cc_yewushenhe parameter. It then posts the
 * new status and updates the local order objects before reloading. Both methods start the shared
 * wait indicator and stop it on each path that follows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using CydeTo.MainFrame;
using CydeTo;
using Newtonsoft.Json.Linq;
using CydeTo.Extensions;
using System.Collections.Concurrent;
using System.Net.Http;
using CydeTo.DataTools;
using DevExpress.XtraGrid.Columns;
using System.Net.Http.Headers;
using CydeTo.Config;
using DevExpress.XtraBars.Ribbon;
using DesignCenter.Helper;
using DevExpress.XtraEditors;
using CydeTo.Localization;
using static CydeTo.Extensions.EnumConvertorHelper;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.UI;
using XWidgets;

namespace DesignCenter.Order
{
    public partial class OrderGroupDlg : CydeTo.MainFrame.MdiBaseModule
    {

        #region 批量下单

        /// <summary>
        /// The selection and confirmation steps run before the try block, so they happen without
        /// the wait indicator or the button lock.
        /// </summary>
        private async void BatchOrder()
        {
            #region 批量下单


            // Only gallery items whose Tag is a CCOrderData are kept; other checked items are
            // dropped silently.
            List<CCOrderData> checkedOrder = gallery_pending.Gallery.GetCheckedItems()
                .Where(x => x.Tag is CCOrderData)
                .ToList()
                .ConvertAll(x => x.Tag as CCOrderData)
                .ToList();
            // Groups[0] must exist here; if it holds no orders either, the method returns before
            // any prompt.
            if (checkedOrder.Count == 0)
            {
                //什么都没选，默认选中取方案但是未提交的
                checkedOrder = gallery_pending.Gallery.Groups[0].Items
                    .Where(x => x.Tag is CCOrderData)
                    .ToList()
                    .ConvertAll(x => x.Tag as CCOrderData)
                    .ToList();
            }


            //批量下单
            if (!(checkedOrder.Count > 0)) return;
            // The designer is overwritten on the in-memory objects before the user confirms, so it
            // stays set even if the prompt is cancelled.
            checkedOrder.ForEach(x => x.designer = Program.CurrentUserEntity.User.username);
            if (
                XtraMessageBox.Show("确认批量下单吗？", Program.Vendor, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) ==
                DialogResult.Cancel)
                return;

            // Both buttons are locked against a second submission while the request runs; every
            // exit path below re-enables them.
            bbiBatchOrder.Enabled = false;
            bbiSave.Enabled = false;
            WaitHelper.StartWaiting(this);
            try
            {

                // The status is compared by enum name string; a finance-approved group sends its
                // orders to the service that creates a new group instead.
                if (this.CurrentGroup.order_status == OrderStatus.财务审核通过.ToString())
                {
                    if (
                   XtraMessageBox.Show("当前合同状态为财务审核通过，批量下单，将生成新的合同？", Program.Vendor, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) ==
                   DialogResult.Cancel)
                    {
                        // This cancel path undoes the wait indicator and button lock by hand,
                        // because it returns before the re-enable at the end of the try block.
                        WaitHelper.StopWaiting();
                        bbiBatchOrder.Enabled = true;
                        bbiSave.Enabled = true;
                        return;
                    }


                    // Only order ids are sent; unlike the other branch, this one does not reload
                    // the group fields or log usage.
                    await CCOrderServices.BatchOrderWithNewGroup(checkedOrder.Select(co => co.id).ToList());

                    WaitHelper.StopWaiting();
                    XAlertControl.Alert(this, "批量下单成功！");
                }
                else
                {
                    await CCOrderServices.BatchOrder(checkedOrder.Select(co => co.id).ToList());



                    #region 刷新页面
                    //订单组里的订单变化，重新加载吧
                    if ((this.CurrentGroup != null) && (this.CurrentGroup.id > 0))
                    {
                        // The group is fetched again by id because the batch call can change which
                        // orders and code it holds.
                        var group = await MyHttpClient.GetAsyncData<FinanceOrderGroup>($"api/FinanceOrderGroup/Getfinance_order_group/{this.CurrentGroup.id}");
                        //更新当前组
                        // Only the group code is copied from the reloaded group; the displayed
                        // code and sign date are then read back from the current group.
                        this.CurrentGroup.group_code = group.group_code;
                        //显示选中的订单组编号
                        lciFogCode.Visibility = string.IsNullOrEmpty(_currentGroup.GroupCode)
                            ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never
                            : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        teFOGcode.Text = this.CurrentGroup.GroupCode;

                        //显示选中的订单组 签单日
                        if (this.CurrentGroup.HandleTime is DateTime)
                            this.deHandleTime.DateTime = this.CurrentGroup.HandleTime.Value;
                    }
                    // Usage is logged with the number of submitted orders, for example 3 checked
                    // orders logs 3.
                    UsageLogger.AddOrderByFactory(checkedOrder.Count);
                    WaitHelper.StopWaiting();
                    XAlertControl.Alert(this, "批量下单成功！");
                    #endregion
                }
                // If reloading the list throws, the catch reports a failure even though the
                // submission itself succeeded.
                await LoadOrderList();
                bbiBatchOrder.Enabled = true;
                bbiSave.Enabled = true;
            }
            catch (Exception)
            {
                //显示窗口
                WaitHelper.StopWaiting();
                bbiBatchOrder.Enabled = true;
                bbiSave.Enabled = true;
                // Every exception, whether from the network, the server or the reload, produces
                // the same generic message with no details.
                XtraMessageBox.Show("批量下单失败", Program.Vendor);
            }
            #endregion
        }
        #endregion

        #region 业务审核
        private async void CustomerService_Check()
        {
            List<OrderData> order_list = GetSelectedOrder();
            //先过滤掉已客服审核的订单
            order_list = order_list.Where(o => o.status != OrderStatus.客服审核.ToString()).ToList();

            // The list can be empty either because nothing was selected or because every selected
            // order was already reviewed.
            if (order_list.Count == 0)
            {
                XtraMessageBox.Show("订单中没有未受理的订单,请重新选择", Program.Vendor, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                return;
            }
            // One order in the wrong state aborts the whole batch before any request is sent. With
            // cc_yewushenhe off, orders must already be accepted by customer service; with it on,
            // business review must come first.
            foreach (var item in order_list)
            {
                if (!Program.CurrentUserEntity.Parameters.cc_yewushenhe && item.status != OrderStatus.客服已受理.ToString())
                {
                    XtraMessageBox.Show("订单状态不正确，客服未受理的单子才能客服审核，暂时不能客服审核！", Program.Vendor);
                    return;
                }
                if (Program.CurrentUserEntity.Parameters.cc_yewushenhe && item.status != OrderStatus.业务已审核.ToString())
                {
                    XtraMessageBox.Show("订单状态不正确,业务审核后才能客户审核，暂时不能客服审核！", Program.Vendor);
                    return;
                }

            }
            // Ids are joined with commas, for example ids 12 and 15 give "12,15".
            string _id = String.Join(",", order_list.ConvertAll(o => o.id));
            if (XtraMessageBox.Show(MessageInfo.CheckCustomService, Program.Vendor, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                try
                {
                    //合同状态较多，只修改订单处理中就行，合同状态自动处理
                    WaitHelper.StartWaiting(this);


                    using (HttpClient client = MyHttpClient.GetHttpClient(""))
                    {
                        // All parameters travel in the query string with an empty body;
                        // orderStatus is sent as the enum member name.
                        HttpResponseMessage response = await client.PostAsJsonAsync($"api/Orders/Postorder?fId={this.CurrentGroup.id}&&orderIds={_id}&userId={Program.CurrentUserEntity.id}&orderStatus={OrderStatus.客服审核}", "");

                        // A non-success status throws into the catch block, so the local order
                        // statuses stay unchanged.
                        response.EnsureSuccessStatusCode();
                        // Local objects are updated only after the server accepts the change, so
                        // status and label match before the list reloads.
                        order_list.ForEach(o => { o.status = OrderStatus.客服审核.ToString(); o.status_label = OrderStatus.客服审核.GetDescription(false); });
                    };

                    WaitHelper.StopWaiting();
                    XAlertControl.Alert(null, "客服审核成功!", Program.Vendor);
                    await LoadOrderList();
                }
                catch (Exception)
                {
                    WaitHelper.StopWaiting();
                    XtraMessageBox.Show("客服审核出错", Program.Vendor);
                }
            }
        }
        #endregion

    }
}
