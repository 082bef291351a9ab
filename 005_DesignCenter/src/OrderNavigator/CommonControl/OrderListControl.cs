/*
 * Order-list tab that acts on the orders selected in its grid: it deletes them through a dialog,
 * prints them, opens them in an external report, and moves them to a confirmed status on the
 * server. Each toolbar handler reads SelectedOrders first and does nothing when the selection is
 * empty. Small static selectors expose single order fields or yes/no checks as delegates. The
 * update and delete callbacks reload the whole list instead of patching single rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.MainFrame;
using System.Linq;
using CydeTo.Extensions;
using DevExpress.XtraEditors;
using CydeTo.Localization;
using System.Net.Http.Headers;
using CydeTo.Report;
using System.Net.Http;
using Newtonsoft.Json;
using XWidgets;
using Newtonsoft.Json.Linq;
using CydeTo.Config;
using DataTools = CydeTo.DataTools;

namespace DesignCenter.OrderNavigator.CommonControl
{
    public partial class OrderListControl : UserControl, CydeTo.ITabContent
    {
        string status = null;

        /// <summary>
        /// True only when the order has no profile solution and at least one dimension is set; for
        /// example, Width 0 and Height 1200 passes the size check.
        /// </summary>
        bool Select_CanBeginConfirm(DataTools.OrderData o)
        {
            var noSolution = !IfOrderSetProfileSolution(o);
            var hasSize = o.Width != 0 || o.Height != 0;
            return noSolution && hasSize ;
        }

        /// <summary>
        /// Compares the numeric enum position of the parsed status, so any status declared after
        /// 审核业务 counts as checked.
        /// </summary>
        static bool Select_OrderAsChecked(DataTools.OrderData p) { return (int)p.status.GetEnumByName<DataTools.OrderStatus>() > (int)DataTools.OrderStatus.审核业务; }
        static string Select_OrderCode(DataTools.OrderData f) { return f.order_code; }
        static int SelectId(DataTools.OrderData o) { return o.id; }
        /// <summary>
        /// Sets both the status key and its display label so the grid's label column stays
        /// consistent with the status.
        /// </summary>
        static void SelectCloseOrder(DataTools.OrderData o)
        {
            o.status = DataTools.OrderStatus.结案.ToString();
            o.status_label = DataTools.OrderStatus.结案.GetDescription();
        }
        static int SelectIndex(DataTools.OrderData o) { return o.id; }
        /// <summary>
        /// Ignores the changed order and reruns the refresh handler with null arguments to reload
        /// everything.
        /// </summary>
        void handleUpdateDataSource(DataTools.OrderData or)
        {
            bbiRefresh_ItemClick(null, null);
        }
        void handleDeleteDataSource(DataTools.OrderData orderdata)
        {
            bbiRefresh_ItemClick(null, null);
        }
        static int? Select_FinanceGroupId(DataTools.OrderData o) { return o.finance_group_id; }
        static bool Select_IsAssigned(DataTools.OrderData x) { return !string.IsNullOrWhiteSpace(x.assign_to); }
        static int Select_AssignedId(DataTools.OrderData x) { return x.id; }

        async void bbiDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var orders = SelectedOrders;
            if (orders.Count == 0) return;
            // When the owner-only setting is on, a user whose role is not 管理员 may delete only if
            // every selected order's handler is that user; otherwise the method returns without a
            // message.
            if (Program.CurrentUserEntity.User.role != "管理员" && Program.CurrentUserEntity.Parameters.cc_deleteOnlyOwner)
                if (orders.All(o => o.handler == Program.CurrentUserEntity.User.username)) { }
                else return;
            // Any order already in 结案 blocks the whole delete, not just that order.
            if (orders.Any(order => order.status == DataTools.OrderStatus.结案.ToString()))
            {
                XtraMessageBox.Show("存在已审核订单，无法删除！需要删除的订单必须反审核。");
                return;
            }
            List<DataTools.OrderData> orderData = new List<DataTools.OrderData>();
            orders.ForEach(o =>
            {
                // The dialog gets slim copies that carry only the identifying and display fields,
                // not the full selected objects.
                DataTools.OrderData order = new DataTools.OrderData()
                {
                    id = o.id,
                    customer = o.customer,
                    order_code = o.order_code,
                    CCOrder = o.CCOrder,
                    order_type_note = o.order_type_note
                };
                orderData.Add(order);
            });

            using (DesignCenter.Order.OrderDeleteDlg dlg = new DesignCenter.Order.OrderDeleteDlg(orderData))
            {
                dlg.OnDeleteOrder += () =>
                {
                    // Rows are removed from the grid's list by id only after the dialog reports a
                    // delete, so a cancelled dialog leaves the grid untouched.
                    List<int> idx = orders.ToList().ConvertAll(o => o.id);
                    var x = gridControl.DataSource as List<DataTools.OrderData>;
                    x.RemoveAll(o => idx.Contains(o.id));
                    gridControl.RefreshDataSource();
                };
                dlg.ShowDialog();
            }
        }

        #region new printer.order
        async void bbiPrinterOrder_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var orders = SelectedOrders;
            if (orders.Count == 0) return;
            try
            {
                WaitHelper.StartWaiting(this);
                
                // The BOM-enriched orders returned here, not the raw selection, feed both the
                // module key and the report.
                var orderData = await DesignCenter.Helper.CCOrderServices.GetBomItems(orders); //waiting
                
                WaitHelper.StopWaiting();
               
                // The module key joins the order ids, so orders 5 and 7 give "print_order_5,7".
                string code = string.Join(",", orderData.ConvertAll(o => o.id));
                ModuleTagObject moduleTag = new ModuleTagObject
                    (string.Format("print_order_{0}", code),
                    typeof(ReportWizard));
                Program.MainWindow.ModulesNavigator.OpenModule(moduleTag);
             
                // Report data is attached only when the opened module really is a ReportWizard.
                if (moduleTag.Module is ReportWizard)
                {
                    (moduleTag.Module as ReportWizard).SetReportData(orderData, "order", false, DataTools.ReportType.Order);   //多个订单
                } 
               
            }
            catch (OperationCanceledException) { WaitHelper.StopWaiting(); }
            catch (Exception exception)
            {
                // The wait indicator is stopped in each catch because the success path stops it
                // before leaving the try.
                WaitHelper.StopWaiting();
                XtraMessageBox.Show(string.Format(CydeTo.Localization.MessageInfo.LoadErrorMsg, CommonWords.AnalysisData), Program.Vendor);
            }
        }

        async void bbiFineReport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var orders = SelectedOrders;
            if (orders.Count == 0)
            {
                XtraMessageBox.Show("没有选择订单，或者主单中不含订单", Program.Vendor); return;
            }
            List<int> ids = orders.ConvertAll(o => o.id);
            // The configured base URL must already contain a query string, since ids are appended
            // as "&ids=5,7" and then launched through the shell.
            System.Diagnostics.Process.Start(CydeTo.Config.Config.Instance.FineReportHttpUrl + string.Format("&ids={0}", string.Join(",", ids)));
        }
        #endregion

        #region OrderStatusOperation
        async void bbiConfirmOrderClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            List<DataTools.OrderData> orders = SelectedOrders.ToList();
            if (orders.Count == 0) return;
            // Orders with an empty or null status pass this check; any other status besides 录入
            // rejects the whole selection.
            if (orders.Count != 0 && orders.Any(o => !string.IsNullOrEmpty(o.status) && o.status != DataTools.OrderStatus.录入.ToString()))
            {
                XtraMessageBox.Show(@"选择的订单中存在客服已审核订单，请重新选择！",
                    Program.Vendor, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                return;
            }
            string orderIds = string.Join(",", orders.ConvertAll(o => o.id));
            if (XtraMessageBox.Show(@"确定业务审核吗？", Program.Vendor,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                try
                {
                    WaitHelper.StartWaiting(this);
                    using (var client = MyHttpClient.GetHttpClient())
                    {
                        // The target status is 审核客服 when the cc_kefushenhe setting is on,
                        // otherwise 审核业务.
                        var confirmStatus = DataTools.OrderStatus.审核客服;
                        if (!Program.CurrentUserEntity.Parameters.cc_kefushenhe)
                            confirmStatus = DataTools.OrderStatus.审核业务;
                        // The request body is empty; all inputs travel in the query string, with
                        // fId fixed at 0.
                        var response = await client.PostAsJsonAsync(String.Format("api/Orders/Postorder?fId={0}&&orderIds={1}&userId={2}&orderStatus={3}", 0, orderIds, Program.CurrentUserEntity.id, confirmStatus.ToString()), "");
                        // A non-success response throws here, so local statuses change only after
                        // the server accepts the request, and the catch shows the error instead.
                        response.EnsureSuccessStatusCode();
                        // The new status and label are written onto the selected order objects
                        // themselves, so the grid shows the new state without a reload.
                        orders.ForEach(o =>
                        {
                            o.status = confirmStatus.ToString();
                            o.status_label = confirmStatus.GetDescription();
                        });
                    }
                    WaitHelper.StopWaiting();
                    XAlertControl.Alert(null, "业务审核成功!", Program.Vendor, XAlertPos.NextToMouse);
                }
                catch (Exception exception)
                {
                    WaitHelper.StopWaiting();
                    XtraMessageBox.Show("业务审核出错", Program.Vendor);
                }
            } 
        }
        #endregion
    }
}
