/*
 * Backs the order group list's actions: showing an order's log entries, saving the grid's column
 * layout to user settings, returning selected contract groups to dealer status, and opening an
 * order for editing with fresh server data. Each server call takes a client from MyHttpClient
 * inside a using block and reads a JSON body or checks only the status. _editOrders is the state
 * shared between opening an edit form and that form's event handlers, so a form reopened for the
 * same order picks up the newest data without attaching handlers again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using CydeTo;
using System.Net.Http;
using System.Net.Http.Formatting;
using DesignCenter.Properties;
using CydeTo.MainFrame;
using CydeTo.DataTools;
using System.Threading.Tasks;
using CydeTo.Localization;
using Newtonsoft.Json;
using DevExpress.Data.Filtering;
using Canvas.UiTools;

namespace DesignCenter.OrderNavigator.CommonControl
{
    public partial class OrderGroupListControl : UserControl, ITabContent
    {
        /// <summary>
        /// Maps each opened edit form to the order data it should load; a form's presence as a key
        /// also marks that its event handlers are already attached.
        /// </summary>
        private readonly Dictionary<Order.OrderForm, OrderData> _editOrders = new Dictionary<Order.OrderForm, OrderData>();

        //订单日志
        async void ShowOrderLogs()
        {
            if (CurrentOrder == null)
            {
                XtraMessageBox.Show("未能加载该订单的日志。", CydeTo.Program.Vendor);
                return;
            }
            List<CCOrderLog> CcOrderLogs = await LoadOrderLogs(CurrentOrder.id);
            // A null result means loading failed and the error was already shown; an empty list
            // opens no dialog.
            if (CcOrderLogs == null || CcOrderLogs.Count <= 0)
                return;
            new ShowOrderLogDlg(CcOrderLogs).Show();
        }

        /// <summary>
        /// Returns null on any failure, after showing a load error; the wait indicator is stopped
        /// on both the success and the failure path.
        /// </summary>
        private async Task<List<CCOrderLog>> LoadOrderLogs(int orderId)
        {
            List<CCOrderLog> logData = null;
            WaitHelper.StartWaiting(this);
            try
            {
                using (var client = MyHttpClient.GetHttpClient())
                {
                    string uri = string.Format("api/Orders/GetOrderLogsByid/{0}", orderId);

                    HttpResponseMessage response = await client.GetAsync(uri);
                    response.EnsureSuccessStatusCode();
                    logData = await response.Content.ReadAsAsync<List<CCOrderLog>>();
                }
                WaitHelper.StopWaiting();
            }
            catch (Exception)
            {
                WaitHelper.StopWaiting();
                XtraMessageBox.Show(string.Format(MessageInfo.LoadErrorMsg, CommonWords.OrderInfo), CydeTo.Program.Vendor);
            }
            return logData;
        }
        //调整列
        async void AdjustColumus()
        {
            List<OrderViewSettingData> AllHeadItems = await OrderViewSettingHelper.GetReallist("OrderGroupListControl", OrderViewSettingHelper.OrderGroupSystemHeader);
            List<Privilege_ActionData> PrivilegeActList = CydeTo.Program.CurrentUserEntity.PrivilegeActionList;
            //如果该用户没有查看成本的权限，成本列及平均成本列从可供定制列中移除
            if (PrivilegeActList.All(pri => pri.Name != "cc合同管理--->查看产品成本"))
            {
                AllHeadItems = AllHeadItems.Where(ov => ov.system_key != "cost" && ov.system_key != "cost_avg").ToList();
            }
            // Only system-generated headers are kept; their widths are then taken from the current
            // gvMain columns before saving.
            List<OrderViewSettingData> onlySysHeaders = AllHeadItems.Where(t => t.setting_type == Settingtype.SystemGenar).ToList();
            List<OrderViewSettingData> ChangedWidOrderViewSettingList = OrderViewSettingHelper.ChanggeCustomWidth(onlySysHeaders, gvMain);
            string currentset = JsonConvert.SerializeObject(ChangedWidOrderViewSettingList);
            Settings.Default.ordergrouplist = currentset;
            Settings.Default.Save();
        }

        //退回经销商
        private async Task RefuseOrderGroup()
        {
            try
            {
                if (SelectedOrderGroups.Count == 0)
                {
                    XWidgets.XAlertControl.Alert(ParentForm, "请先选择合同！", "", XWidgets.XAlertPos.MiddleBottom);
                    return;
                }
                // A null customer_id marks a contract not created by a dealer, and a single such
                // row blocks the whole batch.
                if (SelectedOrderGroups.Where(g => g.customer_id == null).ToList().Count > 0)
                {
                    XWidgets.XAlertControl.Alert(ParentForm, "存在非经销商创建合同，请重新选择！", "", XWidgets.XAlertPos.MiddleBottom);
                    return;
                }
                if (XtraMessageBox.Show("确认将此合同退回给经销商吗？", CydeTo.Program.Vendor, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    return;
                // The ids are joined with commas, so ids 12 and 15 give the query
                // Financeids=12,15.
                string orderids = string.Join(",", SelectedOrderGroups.ConvertAll(d => d.id));
                using (var client = MyHttpClient.GetHttpClient())
                {
                    string uri = string.Format("api/FinanceOrderGroup/PostFinanceBackStatus?Financeids={0}", orderids);
                    var respon = await client.PostAsync(uri, null);
                    respon.EnsureSuccessStatusCode();
                    // Local statuses change only after the server reports success, since
                    // EnsureSuccessStatusCode throws first otherwise.
                    foreach (var order in SelectedOrderGroups)
                    {
                        order.order_status = "not_send"; //已经退回
                    }
                    // If the grid is not bound to a List<FinanceOrderGroup>, an empty list is
                    // used, and the grid ends up bound to it.
                    List<FinanceOrderGroup> printData =
gc_Main.DataSource as List<FinanceOrderGroup> ?? new List<FinanceOrderGroup>();
                    var idx = SelectedOrderGroups.ConvertAll(o => o.id);//获取选中行的ID
                    // Returned rows are matched by id and taken out of the bound list, so they
                    // leave the view.
                    printData.RemoveAll(o => idx.Contains(o.id));//移除选中的行
                    gc_Main.DataSource = printData;
                    gc_Main.RefreshDataSource();
                }
                WaitHelper.StopWaiting();
                XWidgets.XAlertControl.Alert(ParentForm, "合同退回经销商成功！", "", XWidgets.XAlertPos.MiddleBottom);
            }
            catch (Exception)
            {
                // Any exception, including a non-success status, ends here with the send error
                // message.
                WaitHelper.StopWaiting();
                XtraMessageBox.Show(MessageInfo.SendError, CydeTo.Program.Vendor);
            }
        }
        //加载当前选中合同的最新数据
        private async void LoadOrderDataByEdit(OrderData order)
        {
            if (order == null)
                return;
            try
            {
                using (var client = MyHttpClient.GetHttpClient())
                {
                    string uri = string.Format("api/Orders/GetOrderInfoByid/{0}", order.id);


                    HttpResponseMessage response = await client.GetAsync(uri);
                    response.EnsureSuccessStatusCode();
                    // The order argument is replaced with the server's copy, and the handlers
                    // below capture this reassigned variable.
                    order = await response.Content.ReadAsAsync<OrderData>();
                    // The module tag is built from the order id, for example orderform_42.
                    var tmod = new ModuleTagObject(string.Format("orderform_{0}", order.id), typeof(Order.OrderForm));
                    Program.MainWindow.ModulesNavigator.OpenModule(tmod);
                    var dlg = tmod.Module as Order.OrderForm;
                    if (dlg != null)
                    {
                        bool wired = _editOrders.ContainsKey(dlg);
                        _editOrders[dlg] = order;
                        if (!wired)
                        {
                        // The data is read from the dictionary at Shown time, so it reflects the
                        // latest call for this form.
                        dlg.Shown += (sender, args) => dlg.SetEdit(_editOrders[dlg]);
                        // After a save, this method runs again for the same order id; the repeat
                        // call finds the form already wired and only updates its dictionary entry.
                        dlg.OnSaveOrderCompleted += savedOrder => LoadOrderDataByEdit(order);
                        dlg.OnCheckStatusOrderCompleted += args =>
                        {
                            ((BaseModule)_parent).ReLoadCurrentMenuData(); 
                        };
                        // Removing the entry on dispose keeps closed forms out of the map and lets
                        // a new form for the order be wired again.
                        dlg.Disposed += (sender, args) => _editOrders.Remove(dlg);
                        }
                    }
                }
            }
            catch (Exception)
            {
                XtraMessageBox.Show(string.Format(MessageInfo.LoadErrorMsg, CommonWords.Order), CydeTo.Program.Vendor);
            }
        }
    }
}
