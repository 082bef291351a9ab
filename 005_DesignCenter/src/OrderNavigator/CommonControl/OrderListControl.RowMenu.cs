/*
 * Row-menu handlers for the order list act on the orders selected in the grid: reverting them to
 * Saved status, exporting their glass items to Excel, assigning a mark through a dialog, and
 * locking or unlocking their money status. Each handler reads SelectedOrders and returns at once
 * when nothing is selected. The server calls join the order ids with commas into the query string
 * and run between StartWaiting and StopWaiting. On success the handlers change the in-memory
 * OrderData objects instead of reloading the list. On failure they stop waiting and show a message
 * box.
 */
namespace DesignCenter.OrderNavigator.CommonControl {
    using System;
    using XWidgets;
    using DevExpress.Utils;
    using System.Linq;
    using CydeTo.DataTools;
    using Newtonsoft.Json;
    using System.Net.Http;
    using CydeTo.Extensions;
    using CydeTo.Localization;
    using System.Collections.Generic;
    using DevExpress.XtraEditors;
    using CydeTo.Helper.Excel;
    using System.Windows.Forms;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Columns;

    public partial class OrderListControl : UserControl, CydeTo.ITabContent {
        /// <summary>
        /// The loop stops at the first selected order in Finish, Receive or OutBound state and
        /// cancels the whole batch, so no order is changed. The message gets a prefix when more
        /// than one order is selected.
        /// </summary>
        private async void UnAuditOrderButton_Click(object sender, System.EventArgs e) {
            List<OrderData> orderList = SelectedOrders;
            if (orderList.Count == 0) { return; }
            var totalCount = orderList.Count;
            foreach (OrderData o in orderList) {
                if (o.status == OrderStatus.Finish.ToString() || o.status == OrderStatus.Receive.ToString() || o.status == OrderStatus.OutBound.ToString()) {
                    if (o.status == OrderStatus.Finish.ToString()) { XtraMessageBox.Show(totalCount == 1 ? "订单已完成生产，不能审核！" : "存在" + "订单已完成生产，不能审核！", CydeTo.Program.Vendor); }
                    if (o.status == OrderStatus.Receive.ToString()) { XtraMessageBox.Show(totalCount == 1 ? "订单已收货，不能审核！" : "存在" + "订单已收货，不能审核！", CydeTo.Program.Vendor); }
                    if (o.status == OrderStatus.OutBound.ToString()) { XtraMessageBox.Show(totalCount == 1 ? "订单已出库，不能审核！" : "存在" + "订单已出库，不能审核！", CydeTo.Program.Vendor); }
                    return;
                }
            }
            // Orders with ids 5 and 9, for example, give "5,9".
            string idCollections = string.Join(",", orderList.ConvertAll(o => o.id));
            // The confirmation comes only after validation, so the user is never asked about a
            // batch that is already blocked.
            if (XtraMessageBox.Show("确定反审核吗？", CydeTo.Program.Vendor, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK) { return; }
            try {
                CydeTo.WaitHelper.StartWaiting(this);
                using (var client = CydeTo.MyHttpClient.GetHttpClient()) {
                    // Every listed order is sent with orderStatus Saved and fId 0.
                    string strAPI = string.Format("api/Orders/Postorder?fId={0}&&orderIds={1}&userId={2}&orderStatus={3}", 0, idCollections, CydeTo.Program.CurrentUserEntity.id, OrderStatus.Saved.ToString());
                    HttpResponseMessage response = await client.PostAsJsonAsync(strAPI, "");
                    response.EnsureSuccessStatusCode();
                    // Status and label are set together, and only after EnsureSuccessStatusCode
                    // has not thrown, so a failed request leaves the rows as they were.
                    orderList.ForEach(delegate (OrderData order) {
                        order.status = OrderStatus.Saved.ToString();
                        order.status_label = ((OrderStatus)OrderStatus.Saved).GetDescription();
                    });
                }
                CydeTo.WaitHelper.StopWaiting();
                XAlertControl.Alert(null, "反审核成功!", CydeTo.Program.Vendor, XAlertPos.CenterScreen);
            } catch (System.Exception ex) {
                CydeTo.WaitHelper.StopWaiting();
                XtraMessageBox.Show("反审核出错", CydeTo.Program.Vendor);
            }
            return;
        }
        private async void btnLoadOrdeGlassrExcel_Click(object sender, System.EventArgs e) {
            List<OrderData> orderList = SelectedOrders;
            if (orderList.Count == 0) {
                return;
            }
            string orderIds = string.Join(",", orderList.ConvertAll(o => o.id));
            try {
                CydeTo.WaitHelper.StartWaiting(this);
                using (var client = CydeTo.MyHttpClient.GetHttpClient()) {
                    // This ten-minute limit applies to this export request.
                    client.Timeout = TimeSpan.FromMinutes(10);
                    string strAPI = string.Format("api/Export/GetOutitemGlassList?ids={0}", orderIds);
                    HttpResponseMessage response = await client.GetAsync(strAPI);
                    response.EnsureSuccessStatusCode();
                    // The response holds one mapper per order carrying its glass items, matched
                    // below by OrderId.
                    var obj = await response.Content.ReadAsAsync<List<OrderOutitemMapper>>();
                    List<OrdeGlassrExcelData> glassexcelDataList = new List<OrdeGlassrExcelData>();
                    // Rows follow the order of the selection. An order with no mapper or no
                    // remaining items adds no rows.
                    var orders = orderList; { foreach (OrderData order in orders) { 
                            var mapper = obj.FirstOrDefault(m => m.OrderId == order.id);
                            if (mapper != null) {
                                // Items are filtered by order_id again. Items whose location
                                // contains "LF" are dropped, as are items with that exact name.
                                var glassList = mapper.OutitemGlassList.Where(oi => oi.order_id == order.id && !oi.location.Contains("LF") && oi.name != "金钢网").ToList();
                                //查询材料名称、规格、尺寸相同的订单产品，并计算总数量
                                if (glassList.Count > 0) {
                                    // Items group by name, spec and width and height formatted
                                    // with "0", so 599.6 and 600.4 both become "600" and fall
                                    // together. Each group takes its first item through
                                    // ShallowCopyEntity and sets count to the group's sum, so
                                    // counts 2 and 3 give 5.
                                    List<OutitemGlassData> gs = glassList.GroupBy(o => new { o.name, o.spec, width = o.width.ToString("0"), height = o.height.ToString("0") }).Select(g => { OutitemGlassData o = g.First().ShallowCopyEntity(); o.count = g.Sum(o1 => o1.count); return o; }).ToList();
                                    gs.ForEach(og => {
                                        // The order_id column is filled with the order code, not
                                        // the numeric id. The customer, memo, technic and window
                                        // columns are left empty.
                                        glassexcelDataList.Add(new OrdeGlassrExcelData() { order_id = order.order_code, glass_width = og.width.ToString("0"), glass_height = og.height.ToString("0"), count = og.count.ToString(), customer = "", PaerMemo = "", Technic = "", Window = "" });
                                    });
                                }
                            }
                        } }
                    CydeTo.WaitHelper.StopWaiting();
                    string strTitle = "{0}-玻璃列表";
                    // The title placeholder is filled with the current date as yyyy-MM-dd.
                    string fileName = string.Format(strTitle, DateTime.Now.ToString("yyyy-MM-dd"));
                    ExcelHelper.SaveToExcel(fileName, glassexcelDataList, false);
                }
            } catch (System.Exception ex) {
                CydeTo.WaitHelper.StopWaiting();
                XtraMessageBox.Show("加载玻璃清单失败", CydeTo.Program.Vendor);
            }
        }
        /// <summary>
        /// The wait indicator is stopped before the modal mark dialog opens. The dialog receives
        /// the comma-joined ids of the selected orders.
        /// </summary>
        private async void btnMark_Click(object sender, System.EventArgs e) {
            List<OrderData> orderList = SelectedOrders;
            if (orderList.Count == 0) { return; }
            CydeTo.WaitHelper.StartWaiting(this);
            try {
                CydeTo.WaitHelper.StopWaiting();
                using (DesignCenter.MainForm.OrderMarkDlg dlg = new DesignCenter.MainForm.OrderMarkDlg(string.Join(",", orderList.ConvertAll(o => o.id)))) {
                    // OnSaveComp supplies the saved mark name. Each selected order takes it, and
                    // the grid refreshes so the column shows it without a reload.
                    dlg.OnSaveComp += delegate (string data) {
                        orderList.ForEach(delegate (OrderData order) {
                            order.mark_name = data;
                            this.gridControl.RefreshDataSource();
                        });
                    };
                    dlg.ShowDialog();
                }
            } catch (System.Exception exc) {
                CydeTo.WaitHelper.StopWaiting();
                XtraMessageBox.Show("添加标记失败！", CydeTo.Program.Vendor);
            }
        }
        /// <summary>
        /// Lock and unlock share this method; true locks and false unlocks. The flag picks the
        /// confirmation text, the query value and the success word.
        /// </summary>
        private async void SetMoneyLock(bool moneyStatus) {
            List<OrderData> orderList = SelectedOrders;
            if (orderList.Count == 0) { return; }
            if (moneyStatus) {
                if (XtraMessageBox.Show(MessageInfo.LockMoneyConfirm, CydeTo.Program.Vendor, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) { return; }
            } else {
                if (XtraMessageBox.Show(MessageInfo.UnLockMoneyConfirm, CydeTo.Program.Vendor, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) { return; }
            }
            string orderIds = string.Join(",", orderList.ConvertAll(o => o.id));
            try {
                CydeTo.WaitHelper.StartWaiting(this);
                using (var client = CydeTo.MyHttpClient.GetHttpClient()) {
                    // The bool is written into the query through string.Format, so it appears as
                    // "True" or "False".
                    string strAPI = string.Format("api/Orders/PutSetOrderMoneyStatus?ids={0}&moneyStatus={1}", orderIds, moneyStatus);
                    HttpResponseMessage response = await client.PutAsJsonAsync(strAPI, "");
                    response.EnsureSuccessStatusCode();
                    // money_lock changes locally only after the server accepted the request.
                    Action<OrderData> setOrder = O => O.money_lock = moneyStatus;
                    orderList.ForEach(setOrder);
                }
                CydeTo.WaitHelper.StopWaiting();
                // The success alert is attached to the parent form and names the action that was
                // done.
                if (moneyStatus) {
                    XAlertControl.Alert(this.ParentForm, string.Format(MessageInfo.SuccessInfo, CommonWords.Lock), "", XAlertPos.CenterScreen);
                } else {
                    XAlertControl.Alert(this.ParentForm, string.Format(MessageInfo.SuccessInfo, CydeTo.Localization.CommonWords.UnLock), "", XAlertPos.CenterScreen);
                }
            } catch (System.Exception ex) {
                CydeTo.WaitHelper.StopWaiting();
                // ModifyError is formatted with an empty argument.
                XtraMessageBox.Show(string.Format(MessageInfo.ModifyError, ""), CydeTo.Program.Vendor);
            }
        }
    }
}
