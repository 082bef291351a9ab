/*
 * Runs the bulk actions of the contract list grid: loading print logs and order details, marking
 * contracts and orders, and exporting CAD files. Each action reads the grid's data source or
 * selection and calls the server through MyHttpClient while a wait indicator is shown. It then
 * writes the results back into the in-memory FinanceOrderGroup or OrderData objects and refreshes
 * the grid, so nothing is reloaded. Failures stop the wait indicator and show a message box
 * instead of propagating.
 */
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Extensions;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout;
using DevExpress.XtraPrinting;
using Newtonsoft.Json;
using System;
using DesignCenter.MainForm;
using Localization = CydeTo.Localization;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DesignCenter.OrderNavigator.CommonControl
{
    /// <summary>订单合同列表</summary>
    public partial class OrderGroupListControl : UserControl, ITabContent
    {
        #region 事件及方法

        #region 业务操作

        /// <summary>获取打印记录数据</summary>
        private async void GetOrderPrintLogs()
        {
            // If the grid's data source is not a List of FinanceOrderGroup, the cast yields null
            // and the method does nothing.
            List<FinanceOrderGroup> list = gvMain.DataSource as List<FinanceOrderGroup>;
            if (list != null && list.Any())
            {
                try
                {
                    WaitHelper.StartWaiting(this);
                    using (var httpClient = MyHttpClient.GetHttpClient(""))
                    {
                        // Sends the whole visible list and reads back print-log entries that carry
                        // the id of the contract they belong to.
                        HttpResponseMessage response = await httpClient.PutAsJsonAsync("api/Orders/PutAllPrintLogItem", list);
                        response.EnsureSuccessStatusCode();
                        //从返回结果中获取打印历史记录数据导入到现有的list中
                        var _foGroup = await response.Content.ReadAsAsync<List<FinanceOrderGroup>>();
                        // Each contract gets every returned entry with its id, or an empty list if
                        // none match; for example, returned ids 5, 5 and 7 give contract 5 two
                        // entries.
                        list.ForEach(g => { g.foGroup = _foGroup.Where(n => n.id == g.id).ToList(); });
                    }
                    gc_Main.RefreshDataSource();
                    WaitHelper.StopWaiting();
                }
                catch (Exception ex)
                {
                    // The catch has to stop the wait indicator itself, because the try block only
                    // stops it after a successful refresh.
                    WaitHelper.StopWaiting();
                    XtraMessageBox.Show("加载打印记录失败！", Program.Vendor);
                }
            }
        }
        /// <summary>获取订单明细和合同报价</summary>
        /// <param name="fog">订单历史项</param>
        private async Task<bool> GetOrderAndOutmoney(FinanceOrderGroup fog)
        {
            try
            {
                WaitHelper.StartWaiting(this);
                using (var httpClient = MyHttpClient.GetHttpClient(""))
                {
                    var uri = $"api/FinanceOrderGroup/GetOrdersAndMoneiesByFid?id={fog.id}";
                    HttpResponseMessage response = await httpClient.GetAsync(uri);
                    response.EnsureSuccessStatusCode();
                    var _fog = await response.Content.ReadAsAsync<FinanceOrderGroup>();
                    // When order assignment is enabled and the user is a proxy factory, only
                    // orders assigned to the user's role are kept. The null check keeps Where from
                    // throwing when no orders came back.
                    if (Program.CurrentUserEntity.Parameters.cc_enableAssignOrder && Program.CurrentUserEntity.IsProxyFactory && _fog.Orders != null)
                    {
                        _fog.Orders = _fog.Orders.Where(x => x.assign_to == Program.CurrentUserEntity.User.role).ToList(); ;
                    }
                    // Writes the results into the caller's object in place, so the caller reads
                    // the details from fog once this returns true. On failure it returns false
                    // after showing the message.
                    fog.Orders = _fog.Orders; ;
                    fog.OutitemMoneies = _fog.OutitemMoneies;
                }
                WaitHelper.StopWaiting();
                return true;
            }
            catch (Exception ex)
            {
                WaitHelper.StopWaiting();
                XtraMessageBox.Show("加载订单明细、合同报价失败！", Program.Vendor);
                return false;
            }
        }
        /// <summary>批量设置标记</summary>
        /// <param name="mark">true：设置标记，false：取消标记</param>
        private async void SetAllMark(bool mark)
        {
            List<FinanceOrderGroup> foGroupList = gvMain.GetSelectedItems<FinanceOrderGroup>();
            if (foGroupList.Count == 0) return;
            // The whole batch is rejected if any selected contract is already in the requested
            // state. For example, marking three contracts when one is already marked shows the
            // message and sends nothing.
            if (foGroupList.Any(x => x.is_marked == mark))
            {
                XtraMessageBox.Show($"选择的合同中存在{(mark ? "已标记" : "未标记")}的项目，请确认！", Program.Vendor);
                return;
            }
            try
            {
                WaitHelper.StartWaiting(this);
                // The ids go comma-joined in the query string and the flag is the JSON body. Local
                // flags change only if this call completes without throwing.
                await MyHttpClient.PutAsJsonAsync($"api/FinanceOrderGroup/SetMarkByIds?ids=" + string.Join(",", foGroupList.Select(x => x.id)), mark);
                foGroupList.ForEach(x => { x.is_marked = mark; });
                gvMain.RefreshData();
                WaitHelper.StopWaiting();
            }
            catch (Exception ex)
            {
                WaitHelper.StopWaiting();
                XtraMessageBox.Show($"设置失败：{ex.Message}", Program.Vendor);
            }
        }
        /// <summary>批量为订单添加标记</summary>
        private async Task AddAllOrderMark()
        {
            List<OrderData> orderList = await GetSelectedOrders();
            if (orderList.Count > 0)
            {
                WaitHelper.StartWaiting(this);
                //获取选中的订单id
                var ids = string.Join(",", orderList.ConvertAll<int>(o=>o.id));
                try
                {                  
                    // The wait indicator is stopped before the modal mark dialog opens.
                    WaitHelper.StopWaiting();
                    using (var dlg = new OrderMarkDlg(ids))
                    {
                        // Once the dialog saves, the chosen mark name is copied onto every
                        // selected order. Only the detail view under the focused contract row is
                        // refreshed.
                        dlg.OnSaveComp += new Action<string>(data => //保存完成事件
                        {
                            orderList.ForEach(order => { order.mark_name = data; });
                            //刷新订单标记
                            var detailView = gvMain.GetVisibleDetailView(gvMain.FocusedRowHandle);
                            if (detailView != null) detailView.RefreshData();
                        });
                        dlg.ShowDialog();
                    }
                }
                catch (Exception ex)
                {
                    WaitHelper.StopWaiting();
                    XtraMessageBox.Show("添加标记失败！", Program.Vendor);
                }
            }
        }

        /// <summary>导出订单CAD文件</summary>
        private async Task DataToDxf()
        {
            var orders = await GetSelectedOrders();
            if (orders.Count == 0)
            {
                XWidgets.XAlertControl.Alert(this.ParentForm, "请先选择订单！");
                return;
            }
            var path = string.Empty;
            using (var dlg = new FolderBrowserDialog())
            {
                dlg.Description = "选择导出CAD文件目录";
                dlg.ShowNewFolderButton = true;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    path = dlg.SelectedPath;
                }
            }
            // A cancelled folder dialog leaves the path empty, so the export ends here.
            if (string.IsNullOrWhiteSpace(path)) return;
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            // Orders are grouped by contract id so that each contract produces one DXF file.
            var groups = orders.GroupBy(o => o.finance_group_id).ToList();   //同一合同分组
            int count = groups.Count;
            XWidgets.ShowDialogForm dialog = new XWidgets.ShowDialogForm("导出CAD文件", "正在导出订单的CAD文件...", "", count);
            try
            {
                int index = 1;
                var fogs = this.gc_Main.DataSource as List<FinanceOrderGroup> ?? new List<FinanceOrderGroup>();
                foreach (var gp in groups)
                {
                    // First throws if a contract is not in the grid's data source; the catch
                    // reports that as an export failure.
                    var fog = fogs.First(x => x.id == gp.Key);
                    // The post-increment makes the first caption show 1 of the total, for example
                    // (1/3).
                    dialog.SetCaption(string.Format("执行进度（{0}/{1}）", index++, count));
                    netDxf.DxfDocument dxf = new netDxf.DxfDocument();
                    dxf.DrawingVariables.AcadVer = netDxf.Header.DxfVersion.AutoCad2007;
                    await Canvas.MyDrawTools.Dxf.DrawDxfProxy.OrderToDxf(gp.ToList(), dxf);  //绘制dxf文件
                    // The file is named after the customer and the contract code, so two contracts
                    // with the same pair write to the same path.
                    string filePath = Path.Combine(path, $"{fog.Customer.name}_{fog.group_code}.dxf");
                    dxf.Save(filePath, true);
                }
                dialog.Close();
                XWidgets.XAlertControl.Alert(this.ParentForm, string.Format(Localization.MessageInfo.SuccessInfo, Localization.CommonWords.Export));
            }
            catch (Exception ex)
            {
                // The progress dialog is closed on both paths, and files saved before an error
                // stay on disk.
                dialog.Close();
                XtraMessageBox.Show(string.Format(Localization.MessageInfo.ErrorInfo, Localization.CommonWords.Export) + ex.Message, Program.Vendor);
            }
        }
        #endregion
        #endregion



    }
}
