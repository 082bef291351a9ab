/*
 * Assigns the grid's selected orders to a role through a PUT request, and builds the saved column
 * layout for the order list. Assignment checks the role, the selection and, if any order already
 * has an assignee, asks for confirmation. Only after the awaited request returns does it set
 * assign_to on the selected objects and refresh the grid. The layout path filters view settings by
 * the user's privileges, fits widths to the grid and stores the JSON in application settings.
 */
using CydeTo;
using CydeTo.DataTools;
using CydeTo.UiTools;
using DesignCenter.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Commands;
using DevExpress.XtraSpreadsheet.Commands.Internal;
using DevExpress.XtraSpreadsheet.Services.Implementation;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using XWidgets;

namespace DesignCenter.OrderNavigator.CommonControl
{
    /// <summary>
    /// 订单列表界面
    /// </summary>
    public partial class OrderListControl : UserControl, ITabContent
    {
        public async Task AssignShengchanDongtaiToRoleAsync(string roleName)
        {
            if (string.IsNullOrWhiteSpace(roleName))
            {
                XWidgets.XAlertControl.Alert(this.ParentForm, "请选择需要分派的加工厂!", "", XWidgets.XAlertPos.BottomCenter);
                return;

            }

            // The selection is read once, and this list supplies both the request ids and the
            // objects updated afterwards.
            List<OrderData> orders = this.gridView.GetSelectList<OrderData>();
            if (orders.Count == 0)
            {
                XWidgets.XAlertControl.Alert(this.ParentForm, "请先选择订单！", "", XWidgets.XAlertPos.BottomCenter);
                return;
            }

            // Asks only when at least one selected order has a non-blank assignee; Cancel leaves
            // everything unchanged.
            if (orders.Any(x => !string.IsNullOrWhiteSpace(x.assign_to)))
            {
                if (DevExpress.XtraEditors.XtraMessageBox.Show(string.Format("存在已分配的订单,继续操作将导致这些订单被重新分配，确认继续分配订单吗？"), Program.Vendor, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    return;
            }

            try
            {
                this.StartWaiting();
                // Ids are comma-joined into the query (ids 3 and 7 give ids=3,7), and the role
                // name is sent as the JSON body.
                await MyHttpClient.PutAsJsonAsync("api/Orders/AssignToRole?ids=" + string.Join(",", orders.Select(x => x.id)), roleName);
                // Reached only if the request did not throw, so the grid shows the new assignee
                // without reloading.
                orders.ForEach(x => x.assign_to = roleName);
                this.gridView.RefreshData();
                WaitHelper.StopWaiting();
                XWidgets.XAlertControl.Alert(this.ParentForm, "分单成功！", "", XWidgets.XAlertPos.BottomCenter);
            }
            catch (Exception ex)
            {
                // Stopping the indicator here too keeps a failed request from leaving it on
                // screen.
                WaitHelper.StopWaiting();
                DevExpress.XtraEditors.XtraMessageBox.Show("分单失败:" + ex.Message, Program.Vendor);

            }
        }

        public async void initlistconfig()
        {
            List<OrderViewSettingData> ordervs = await OrderViewSettingHelper.GetReallist("OrderListControl", OrderViewSettingHelper.OrderSystemHeader);

            List<Privilege_ActionData> privilege = Program.CurrentUserEntity.PrivilegeActionList;

            // All is true on an empty privilege list, so the cost column is kept only when some
            // privilege action has exactly this name.
            if (privilege.All(pri => pri.Name != "cc合同管理--->查看产品成本"))
            {
                ordervs = ordervs.Where(ov => ov.system_key != "cost").ToList();
            }

            List<OrderViewSettingData> ordervss = OrderViewSettingHelper.ChanggeCustomWidth(ordervs, this.gridView);
            string format = JsonConvert.SerializeObject(ordervss);
            // Each call overwrites the stored layout, and Save persists it past the session.
            Settings.Default.orderlist = format;
            Settings.Default.Save();
        }
    }
}
