/*
 * Handles clicks in the order grid and the optimize command, working on the focused or selected
 * OrderData rows. A cell click branches on the column's field name to filter by customer, handle
 * right clicks, open or create the design, show money, marks or costs. Columns tagged as editable
 * then take free text, which is PUT to the server and copied into the row by reflection. The order
 * code link opens either the makeup editor or the order detail. The optimize item loads BOM items
 * for the selected orders and opens one of two optimizer modules, chosen by a user parameter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Windows.Forms;
using CydeTo;
using CydeTo.DataTools;
using System.Reflection;
using CydeTo.Model;
using CydeTo.Extensions;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System.Linq.Expressions;
using DevExpress.XtraEditors.Repository;
using System.Data.SqlClient;
using System.Collections.Concurrent;
using XWidgets;
using DevExpress.XtraGrid.Views.Grid;
using CydeTo.MathUtil;
using CydeTo.Localization;
using CydeTo.MainFrame;
using DesignCenter.Design;
using DesignCenter.QuoteTools;

namespace DesignCenter.OrderNavigator.CommonControl
{
    /// <summary>
    /// The order list's pieces that open the design editor, the cost editor and the optimizer.
    /// </summary>
    public partial class OrderListControl
    {
        private async void gridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            // Every branch below uses the focused row's OrderData. When nothing is focused, or the
            // row is not an OrderData, the click does nothing.
            var order = gridView.GetFocusedRow() as OrderData;
            if (order == null) return;
            // For proxy-factory users the customer click does not filter and falls through to the
            // checks below.
            if (e.Column.FieldName == "customer" && !Program.CurrentUserEntity.IsProxyFactory)
            {
                LoadOrderByCustomer(order.customer_id);
                return;
            }

            // A right click is handed off before any column branch, so it never opens the design,
            // money, mark or cost dialogs. The only exception is the customer column, which is
            // handled above.
            if (e.Button == MouseButtons.Right)//右击事件
            {
                ProcessRightClickCell(order);
                return;
            }          
          
            #region 点击订单行触发事件

            if (e.Column.FieldName == "design_order")
            {
                // Design needs both height and width.
                if (!order.height.HasValue || !order.width.HasValue)//判断订单规格合法性
                {
                    XtraMessageBox.Show("订单没有尺寸规格，无法设计", Program.Vendor);
                    return;
                }

                // An order without a CCOrder has no design yet, so one is created; otherwise the
                // existing design is edited.
                if (order.CCOrder == null)
                {
                    NewCCOrder(order);
                }
                else
                {
                    EditCCOrder(order);
                }
            }
            else//点击金额
                if (e.Column.FieldName == "money")
                {

                // With cc_vipCustomer at 10, a click on money does nothing.
                if (Program.CurrentUserEntity.Parameters.cc_vipCustomer == 10)//隐藏高CC的金额
                {

                }
                else
                {
                    // A money_sum shows the outitem money. Without one, an order with no CCOrder
                    // starts a new design, and an order that has one opens nothing here.
                    if (order.money_sum.HasValue)
                    {
                        ShowOutitemMoney(order);
                        return;
                    }
                    else
                    {
                        if (order.CCOrder == null)
                        {
                            NewCCOrder(order);
                            return;
                        }
                    }
                }
            }
            else
                    if (e.Column.FieldName == "mark_name")//点击操作栏
            {
                // The mark dialog is built from the order id alone and shown modally.
                using (var dlg = new MainForm.OrderMarkDlg(order.id))
                {
                    dlg.OnSaveComp += (msg) =>
                    {

                    };
                    dlg.ShowDialog();
                }
            }
            else
                        if (e.Column.FieldName == "cost")//点击成本弹出明细
            {

                // true marks the id as an order id; with false, OutitemCostListDlg negates it to
                // address a quote's costs instead.
                using (OutitemCostListDlg dlg = new OutitemCostListDlg(order.id, true))
                {
                    dlg.SaveCompleted += (list) =>
                    {

                    };
                    dlg.ShowDialog();
                }
            }

            // This check is independent of the branches above. Any column whose Tag is an
            // OrderViewSettingData with is_eidtable true is edited as multi-line text, titled with
            // the order code.
            if (e.Column != null && e.Column.Tag is OrderViewSettingData && ((OrderViewSettingData)e.Column.Tag).is_eidtable == true)
            {
                string caption = e.Column.Caption;

                // A null cell opens the box empty rather than with the text of null.
                string cellValue = e.CellValue == null ? "" : e.CellValue.ToString();

                string title = string.Format("订单号:{0}", order.order_code);
                using (XInputMultiLineBox mlnBox = new XInputMultiLineBox(caption, cellValue, title, null))
                {
                    if (mlnBox.ShowDialog() == DialogResult.OK)
                    {

                        try
                        {
                            WaitHelper.StartWaiting(this);
                            using (HttpClient client = MyHttpClient.GetHttpClient(""))
                            {

                                Dictionary<string, object> dic = new Dictionary<string, object>();
                                // The body maps the column's field name to the new text, so the
                                // server learns which field to set.
                                dic[e.Column.FieldName] = mlnBox.GetInputText();

                                // The order id travels in the query string. The await resumes on
                                // the UI thread, so the grid can be touched afterwards.
                                HttpResponseMessage response = await client.PutAsJsonAsync("api/Orders/PutOrderFiledValue?id=" + order.id, dic);
                                // If this throws, the steps after it are skipped, so the local row
                                // keeps its old value and the error message is shown.
                                response.ReadAsAsyncWithEnsureSuccessStatusCode();

                                // The local OrderData is updated through the property named like
                                // the field. If no such property exists, the object is left as it
                                // is and only the cell is redrawn.
                                PropertyInfo pro = typeof(OrderData).GetProperties().FirstOrDefault(s => s.Name == e.Column.FieldName);

                                if (pro != null)
                                {
                                    pro.SetValue(order, mlnBox.GetInputText(), null);
                                }

                                gridView.RefreshRowCell(e.RowHandle, e.Column);

                            }
                            // StopWaiting is called in each path because there is no finally; any
                            // new exit path must stop the waiting as well.
                            WaitHelper.StopWaiting();
                            XAlertControl.Alert(null, CydeTo.Localization.MessageInfo.SaveSuccess);
                        }
                        catch (ApiException ex)
                        {
                            WaitHelper.StopWaiting();
                            XtraMessageBox.Show(CydeTo.Localization.MessageInfo.SaveInfoError + ex.Message, Program.Vendor);
                        }
                        catch (Exception ex)
                        {
                            WaitHelper.StopWaiting();
                            XtraMessageBox.Show(CydeTo.Localization.MessageInfo.SaveInfoError + ex.Message, Program.Vendor);
                        }
                    }
                }
            }

            #endregion
            
        }

        /// <summary>
        /// The order code's link: an order entered from an order form opens in the hand-entered
        /// order editor, any other in its design. Assumes a focused OrderData row exists.
        /// </summary>
        private async void repositoryItemHypertextLabel1_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            OrderData order = gridView.GetFocusedRow() as OrderData;
            if (order.OrderTypeNote == OrderTypeNote.订单详情页)
            {
                #region 这样就可以在打开订单之前检查和修改相关成本操作了
                using (MakeupEditorDlg dlg = new MakeupEditorDlg(order.FinanceOrderGroup))
                {
                    // The order is handed over only once the dialog has been shown. A save reports
                    // through MakeupEditorDlg_OnSaveOrderCompleted.
                    dlg.OnShownCompleted += () =>
                    {
                        dlg.ShowOrderInfo(order);
                    };
                    dlg.OnSaveOrderCompleted += MakeupEditorDlg_OnSaveOrderCompleted;
                    dlg.ShowDialog();
                }
                #endregion
            }
            else
            {
                // Every other order type opens its design detail.
                LoadOrderDataForDetail(order);
            }
        }

        async void bbiBomOptimized_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var orders = SelectedOrders;
            // With no selected orders the command does nothing.
            if (orders.Count == 0)   return;
            try
            {
                WaitHelper.StartWaiting(this);
                // The wait indicator is stopped before either module opens, so it does not cover
                // the optimizer's own loading.
                var orderData = await DesignCenter.Helper.CCOrderServices.GetBomItems(orders); //waiting
                WaitHelper.StopWaiting();
                // The parameter picks the optimizer. Both name the module opt_ followed by the
                // comma-joined ids of the returned orders, so ids 12 and 15 give opt_12,15.
                if (Program.CurrentUserEntity.Parameters.cc_useNewOptimizer)
                {
                    string code = string.Join(",", orderData.ConvertAll(o => o.id)); 
                    ModuleTagObject moduleTag = new ModuleTagObject(string.Format("opt_{0}", code), typeof(DesignCenter.OptimizerNew.OptimizeBomDlg));
                    Program.MainWindow.ModulesNavigator.OpenModule(moduleTag);
                    // The module is read back from the tag after OpenModule. A null module, or one
                    // of another type, skips handing over the orders.
                    var dlg = moduleTag.Module as DesignCenter.OptimizerNew.OptimizeBomDlg;
                    if (dlg != null)    dlg.SetRequestOrders(orderData);
                }
                else
                {
                    string code = string.Join(",", orderData.ConvertAll(o => o.id)); 
                    ModuleTagObject moduleTag = new ModuleTagObject(string.Format("opt_{0}", code), typeof(DesignCenter.Optimizer.OptimizeBomDlg));
                    Program.MainWindow.ModulesNavigator.OpenModule(moduleTag);
                    var dlg = moduleTag.Module as DesignCenter.Optimizer.OptimizeBomDlg;
                    if (dlg != null)
                    {
                        // Only the older optimizer receives this list's usecase.
                        dlg.UseCase = usecase;
                        dlg.SetRequestOrders(orderData); 
                    } 
                }
            }
            catch (OperationCanceledException) { WaitHelper.StopWaiting(); }
            catch (Exception exception)
            {
                // Any failure other than cancellation shows a generic load error for the analysis
                // data; a cancellation only ends the waiting.
                WaitHelper.StopWaiting();
                XtraMessageBox.Show(string.Format(CydeTo.Localization.MessageInfo.LoadErrorMsg, CommonWords.AnalysisData), Program.Vendor);
            }
        }
    }
}
