/*
 * Ribbon command handlers for the order group module act on the checked item of the pending
 * gallery (whose tags are CCOrderData) or of the order gallery (whose tags are OrderData). Log
 * buttons call LoadOrderLogs and open a non-modal log viewer. Edit routes an order to an editor
 * dialog or to LoadOrderDataForDetail. Delete sends an HTTP DELETE and then drops the order from
 * CurrentGroup and the gallery. Print fetches BOM data for the chosen pending orders and hands it
 * to a report wizard module. Each network call is wrapped in StartWaiting/StopWaiting, and a
 * failure ends in a localized message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Net.Http;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;

namespace DesignCenter.Order
{
    public partial class OrderGroupDlg : CydeTo.MainFrame.MdiBaseModule
    {
        /// <summary>
        /// Fetches the log entries for one order id over HTTP, with the wait indicator shown
        /// meanwhile. Any failure, including a non-success status thrown by
        /// EnsureSuccessStatusCode, is caught and reported, and the method then returns null.
        /// Callers must therefore check for both null and an empty list.
        /// </summary>
        private async System.Threading.Tasks.Task<System.Collections.Generic.List<CydeTo.DataTools.CCOrderLog>> LoadOrderLogs(int orderId)
        {
            List<CydeTo.DataTools.CCOrderLog> list = null;
            CydeTo.WaitHelper.StartWaiting(this);
            try
            {
                using (System.Net.Http.HttpClient http = CydeTo.MyHttpClient.GetHttpClient(""))
                {
                    string API = string.Format("api/Orders/GetOrderLogsByid/{0}", orderId);
                    System.Net.Http.HttpResponseMessage resp = await http.GetAsync(API);
                    resp.EnsureSuccessStatusCode();
                    list = await resp.Content.ReadAsAsync<List<CydeTo.DataTools.CCOrderLog>>();
                }
                // StopWaiting is called separately on the success path and in the catch, so the
                // indicator is cleared whichever way the request ends.
                CydeTo.WaitHelper.StopWaiting();
            }
            catch (Exception)
            {
                CydeTo.WaitHelper.StopWaiting();
                DevExpress.XtraEditors.XtraMessageBox.Show(string.Format(CydeTo.Localization.MessageInfo.LoadErrorMsg, CydeTo.Localization.CommonWords.OrderInfo), CydeTo.Program.Vendor);
            }
            return list;
        }

        /// <summary>
        /// Shows the logs of the checked pending order, using its nullable order_id.
        /// </summary>
        private async void btn_pending_cell_log_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (e.Item != null)
            {
                //获取选中的订单
                GalleryItem order_item = gallery_pending.Gallery.Groups[0].GetCheckedItems().FirstOrDefault();
                //未知项
                if (order_item == null)
                { return; }
                //是CCOrderData类型
                CydeTo.DataTools.CCOrderData design_order = order_item.Tag as CydeTo.DataTools.CCOrderData;
                // A tag that is not CCOrderData, or one with no order_id, cannot be looked up, so
                // the user is told instead of a request being sent.
                if (design_order == null || design_order.order_id == null)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("未能加载该订单的日志。", CydeTo.Program.Vendor);
                    return;
                }
                var olist = await this.LoadOrderLogs(design_order.order_id.Value); //获取指定订单对应的日志
                // An empty or failed result opens no dialog. Failures have already been reported
                // inside LoadOrderLogs.
                if (olist != null && olist.Count > 0)
                {
                    // Show is non-modal, so several log windows can be open at once.
                    Canvas.UiTools.ShowOrderLogDlg dlg = new Canvas.UiTools.ShowOrderLogDlg(olist);
                    dlg.Show();
                }
            }
        }

        /// <summary>
        /// Same flow as the pending-log handler, but for the order gallery, using the non-nullable
        /// OrderData.id.
        /// </summary>
        private async void btn_order_cell_log_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (e.Item != null)
            {
                //获取选中的订单
                GalleryItem order_item = gallery_order.Gallery.Groups[0].GetCheckedItems().FirstOrDefault();
                //未知项
                if (order_item == null)
                { return; }
                //是OrderData类型
                CydeTo.DataTools.OrderData order = order_item.Tag as CydeTo.DataTools.OrderData;
                if (order == null)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("未能加载该订单的日志。", CydeTo.Program.Vendor);
                    return;
                }
                var olist = await this.LoadOrderLogs(order.id); //获取指定订单对应的日志
                if (olist != null && olist.Count > 0)
                {
                    Canvas.UiTools.ShowOrderLogDlg dlg = new Canvas.UiTools.ShowOrderLogDlg(olist);
                    dlg.Show();
                }
            }
        }

        /// <summary>
        /// Opens the checked order for editing. Only OrderData tags from the order gallery qualify,
        /// and other selections do nothing.
        /// </summary>
        private async void btn_edit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GalleryItem order_item = gallery_order.Gallery.Groups[0].GetCheckedItems().FirstOrDefault();
            if (order_item != null)
            {
                CydeTo.DataTools.OrderData order = order_item.Tag as CydeTo.DataTools.OrderData;
                if (order != null)
                {
                    // Orders whose OrderTypeNote is OrderFormExcel are edited in the makeup
                    // editor. Every other type goes through LoadOrderDataForDetail.
                    if (order.OrderTypeNote == CydeTo.DataTools.OrderTypeNote.OrderFormExcel)
                    {
                        using (DesignCenter.Design.MakeupEditorDlg dlg = new DesignCenter.Design.MakeupEditorDlg(this.CurrentGroup))
                        {
                            // The order is loaded only once the dialog reports that it has been
                            // shown, not before ShowDialog.
                            dlg.OnShownCompleted += () => {
                                dlg.ShowOrderInfo(order);
                            };
                            // After a save, the gallery caption is refreshed with the saved
                            // product name so the list matches without a reload.
                            dlg.OnSaveOrderCompleted += (o) => {
                                order_item.Caption = o.product_name;
                            };
                            // ShowDialog blocks until the editor closes. The using block then
                            // disposes it, so the event handlers above cannot fire afterwards.
                            dlg.ShowDialog();
                        }
                    }
                    else
                    {
                        this.LoadOrderDataForDetail(order, order_item);
                    }
                }
            }
        }

        /// <summary>
        /// Agents are stopped up front. For others the checked pending order is either deleted or
        /// returned to the dealer, depending on its source.
        /// </summary>
        private async void btn_delete_CCOrder_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CydeTo.Program.CurrentUserEntity.IsAgent)
            {
                XtraMessageBox.Show("已发送的订单不能被删除", CydeTo.Program.Vendor);
                return;
            }
            GalleryItem item = this.gallery_pending.Gallery.Groups[0].GetCheckedItems().FirstOrDefault();
            if (item == null) { return; }
            CydeTo.DataTools.CCOrderData order = item.Tag as CydeTo.DataTools.CCOrderData;
            if (order == null) { return; } //仅限意向单删除
            // Orders from FromCC2020 get a delete confirmation, and all other sources get a
            // return-to-dealer confirmation. Both paths then call the same DeleteOrders endpoint.
            if (order.source == CydeTo.DataTools.CCOrderSource.FromCC2020)
            {
                if (XtraMessageBox.Show("确定删除此意向单吗？", CydeTo.Program.Vendor, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.OK)
                { return; }
            }
            else
            {
                if (XtraMessageBox.Show("确定将此意向单退回给经销商吗？", CydeTo.Program.Vendor, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.OK)
                { return; }
            }
            CydeTo.WaitHelper.StartWaiting(this);
            try
            {
                using (System.Net.Http.HttpClient http = CydeTo.MyHttpClient.GetHttpClient(""))
                {
                    // Only the single checked order's id is passed in the ids query parameter.
                    string API = string.Format("api/OrderGroup/DeleteOrders?ids={0}", order.id);                    
                    var resp = await http.DeleteAsync(API);
                    // A non-success status throws here, before the local removal, so CurrentGroup
                    // and the gallery change only after the server accepted the delete.
                    resp.EnsureSuccessStatusCode();

                    this.CurrentGroup.CCOrders.Remove(order);
                    this.gallery_pending.Gallery.Groups[0].Items.Remove(item);
                    CydeTo.WaitHelper.StopWaiting();
                }
            }
            catch (Exception)
            {
                CydeTo.WaitHelper.StopWaiting();
                DevExpress.XtraEditors.XtraMessageBox.Show(string.Format(CydeTo.Localization.MessageInfo.DeleteErrorMsg, CydeTo.Localization.CommonWords.PendingOrder), CydeTo.Program.Vendor);
            }
        }

        /// <summary>
        /// Prints the checked pending orders. If none are checked, it prints every CCOrderData in
        /// the first gallery group. Items whose tags are not CCOrderData are filtered out in both
        /// cases.
        /// </summary>
        private async void btn_print_CCOrder_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // This collects checked items across the whole gallery, while the fallback below reads
            // only Groups[0].
            List<GalleryItem> items = this.gallery_pending.Gallery.GetCheckedItems();
            var orders_list = items.Where(x => x.Tag is CydeTo.DataTools.CCOrderData).Select(x => x.Tag as CydeTo.DataTools.CCOrderData).ToList();
            if (orders_list.Count == 0)
            {
                GalleryItemCollection pendingItems = this.gallery_pending.Gallery.Groups[0].Items;
                orders_list = pendingItems.Where(x => x.Tag is CydeTo.DataTools.CCOrderData).Select(x => x.Tag as CydeTo.DataTools.CCOrderData).ToList();
            }
            // If the gallery holds no pending orders at all, nothing happens and no message is
            // shown.
            if (orders_list.Count == 0)
            { return; }
            List<int> order_ids = orders_list.ConvertAll(o => o.id);
            CydeTo.WaitHelper.StartWaiting(this);
            try
            {
                if (order_ids.Count > 0)
                {
                    CydeTo.WaitHelper.StartWaiting(this);
                    using (System.Net.Http.HttpClient http = CydeTo.MyHttpClient.GetHttpClient(""))
                    {
                        // GetBomItems turns the selected orders into the report's data list. An
                        // exception here lands in the catch below as a load error.
                        var order_data_list = await DesignCenter.Helper.CCOrderServices.GetBomItems(orders_list);
                        CydeTo.WaitHelper.StopWaiting();

                        CydeTo.MainFrame.ModuleTagObject m = new CydeTo.MainFrame.ModuleTagObject(string.Format("print_pendingOrder_{0}", order_ids), typeof(CydeTo.Report.ReportWizard));
                        // The module is opened through the main window's navigator, which is
                        // expected to fill m.Module.
                        Program.MainWindow.ModulesNavigator.OpenModule(m, "");
                        CydeTo.Report.ReportWizard wiz = m.Module as CydeTo.Report.ReportWizard;
                        // If the opened module is not a ReportWizard, the fetched data is silently
                        // discarded.
                        if (wiz != null)
                        {
                            // The data is passed with the "pendingOrder" key and the Prints report
                            // type.
                            wiz.SetReportData(order_data_list, "pendingOrder", false, CydeTo.DataTools.ReportType.Prints);
                        }
                    }
                }
                else
                {
                    //先提示用户选择要打印的意向单
                    DevExpress.XtraEditors.XtraMessageBox.Show(string.Format(CydeTo.Localization.MessageInfo.SelectNullText, CydeTo.Localization.CommonWords.PendingOrder), CydeTo.Program.Vendor);
                }
            }
            catch (Exception)
            {
                CydeTo.WaitHelper.StopWaiting();
                DevExpress.XtraEditors.XtraMessageBox.Show(string.Format(CydeTo.Localization.MessageInfo.LoadErrorMsg, CydeTo.Localization.CommonWords.PendingOrder), CydeTo.Program.Vendor);
            }
        }
    }
}
