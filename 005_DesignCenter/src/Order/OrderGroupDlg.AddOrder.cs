/*
 * Two button handlers of the order-group dialog. The first saves the current group and opens the
 * design list. Picking a design there opens an order editor for the group, and its save event is
 * routed to AddOrder. The second uses a user parameter to choose between two paths: one fetches
 * sub-orders for the selected orders over HTTP and shows them, the other loads BOM items and opens
 * an optimizer tab. Both paths wrap their server work in the wait indicator and stop it on success
 * and on errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.MainFrame;
using DevExpress.XtraEditors;
using CydeTo.Extensions;
using CydeTo.Localization;
using DesignCenter;
using System.Net.Http;
using DesignCenter.Helper;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Controls;
using Newtonsoft.Json;
using DevExpress.Data;
using DevExpress.XtraGrid;
using System.Runtime.CompilerServices;

namespace DesignCenter.Order
{
    public partial class OrderGroupDlg : MdiBaseModule
    {
        private async void conditionBtnAddOrder_Click(object sender, EventArgs e)
        {
            // A null or empty customer value shows a hint next to the customer lookup and ends the
            // handler before anything is saved.
            if (slueCustomer.EditValue == null || string.IsNullOrEmpty(slueCustomer.EditValue.ToString()))
            {
                toolTipController1.ShowHint("请先选择经销商", Program.Vendor, slueCustomer, ToolTipLocation.RightTop);
                return;
            }

            // The group is saved before any order is added, and a failed save ends the flow here.
            var isOk = await SaveFog(false);
            if (!isOk)
            {
                return;
            }

            // The status check compares against the enum description string, so it must match how
            // order_status is stored.
            if (CurrentGroup.order_status == OrderStatus.FinanceCheck.GetDescription())
            {
                XtraMessageBox.Show("合同状态是财务审核，无法添加订单！", Program.Vendor);
                return;
            }
            using (var dlg = new DesignCenter.RapidCalc.RapidDrawingListDlg(true))
            {
                // Picking a design closes the list by setting DialogResult, then opens the editor
                // modally inside this handler. The editor is given CurrentGroup and raises
                // OnSaveOrderCompleted into AddOrder.
                dlg.DesignSelected += (design) =>
                {
                    dlg.DialogResult = DialogResult.OK;
                    using (var designDlg = new RapidCalc.RapidCalcOrderEditorDlg(this.CurrentGroup))
                    {
                        designDlg.SetDesignTemplate(design);
                        designDlg.OnSaveOrderCompleted += AddOrder;
                        designDlg.ShowDialog();
                    }

                };
                dlg.ShowDialog();
            }
        }

        private async void btnGetSubOrder_Click(object sender, EventArgs e)
        {
            // This user parameter decides whether the button shows sub-orders or opens the BOM
            // optimizer.
            if (DesignCenter.Program.CurrentUserEntity.Parameters.cc_issuborder)
            {
                var orders = new List<OrderData>();
                orders = GetSelectedOrder();
                List<CCOrderData> ccorders = GetSelectedCCOrder();
                if (orders.Count <= 0)
                {
                    XtraMessageBox.Show("请选择需要优化的订单", Program.Vendor);
                    return;
                }
                try
                {
                    WaitHelper.StartWaiting(this);
                    using (var client = MyHttpClient.GetHttpClient())
                    {
                        string url = "api/Orders/GetSubOrdersByOrderids?ids={0}";
                        // For selected ids 12 and 15, the query becomes
                        // api/Orders/GetSubOrdersByOrderids?ids=12,15.
                        url = string.Format(url, string.Join(",", orders.ConvertAll(o => o.id)));

                        HttpResponseMessage response = await client.GetAsync(url);
                        // A non-success status throws here and is handled by the catch below,
                        // which stops waiting and shows the load error.
                        response.EnsureSuccessStatusCode();
                        List<CCOrderData> outOrders = await response.Content.ReadAsAsync<List<CCOrderData>>();
                        // Waiting stops before the modal dialog so the indicator is not left over
                        // the sub-order view.
                        WaitHelper.StopWaiting();
                        using (var dlg = new DesignCenter.Design.SubOrderDlg(outOrders))
                        {
                            dlg.ShowDialog();
                        }

                    }
                    return;
                }
                catch (Exception ex)
                {
                    WaitHelper.StopWaiting();
                    XtraMessageBox.Show(string.Format(MessageInfo.LoadErrorMsg, CommonWords.Order), Program.Vendor);
                    return;
                }
            }

            List<OrderData> selectedOrders = this.GetSelectedOrder();
            // Unlike the sub-order path, an empty selection returns silently here.
            if (selectedOrders.Count == 0)
                return;

            WaitHelper.StartWaiting(this);
            try
            {
                var datas = await CCOrderServices.GetBomItems(selectedOrders);
                WaitHelper.StopWaiting();
                if (Program.CurrentUserEntity.Parameters.cc_useNewOptimizer)
                {
                    string str = string.Join(",", datas.ConvertAll(o => o.id));
                    // The tab key is opt_ followed by the joined BOM ids, for example opt_3,4. The
                    // module is read from tab.Module after OpenModule and receives the data only
                    // if it is the expected dialog type.
                    var tab = new ModuleTagObject(string.Format("opt_{0}", str), typeof(OptimizerNew.OptimizeBomDlg));
                    DesignCenter.Program.MainWindow.ModulesNavigator.OpenModule(tab, "");
                    var f = tab.Module as OptimizerNew.OptimizeBomDlg;
                    if (f != null)
                    {
                        f.SetRequestOrders(datas);
                    }
                }
                else
                {
                    // The same steps as above, but with the older optimizer dialog type.
                    string str = string.Join(",", datas.ConvertAll(o => o.id));
                    var tab = new ModuleTagObject(string.Format("opt_{0}", str), typeof(Optimizer.OptimizeBomDlg));
                    DesignCenter.Program.MainWindow.ModulesNavigator.OpenModule(tab, "");
                    var f = tab.Module as Optimizer.OptimizeBomDlg;
                    if (f != null)
                    {
                        f.SetRequestOrders(datas);
                    }
                }
            }
            catch (OperationCanceledException)
            {
                WaitHelper.StopWaiting();
            }
            catch (Exception ex)
            {
                WaitHelper.StopWaiting();
                XtraMessageBox.Show(string.Format(MessageInfo.LoadErrorMsg, CommonWords.AnalysisData), Program.Vendor);
            }
        }

    }
}
