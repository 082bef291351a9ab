/*
 * Runs the order dialog's finance approval, label printing and design actions. Finance approval
 * first checks the selected orders against the current user's parameters and asks for
 * confirmation. It then tries an ERP call, posts the approved status to the order service, updates
 * the local orders and reloads the list. Both print actions fetch BOM items for a set of orders
 * and pass them to a ReportWizard module opened under a tag built from the returned ids. The wait
 * indicator is started before each service call and stopped on both the success and the error
 * path.
 */
using System;
using System.Data;
using System.Drawing.Imaging;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Web;
using System.Windows.Forms;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Report;
using CydeTo.MainFrame;
using CydeTo.Config;
using CydeTo.Localization; 
using DesignCenter.Design;
using DesignCenter.Helper;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraLayout;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraNavBar;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraTreeList;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using netDxf;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DevExpress.XtraPrinting.Native;
using System.Net.Http;
using DevExpress.XtraGrid.Blending;
using XWidgets;

namespace DesignCenter.Order
    {
    public partial class OrderGroupDlg : MdiBaseModule
        { 
        /// <summary>
        /// 订单财务审核 2017-09-19
        /// </summary>
        private async void OrderFinCheckAsync()
            {
            // With nothing selected, the action ends silently before any check or prompt.
            var selecteditem = GetSelectedOrder();
            if (selecteditem.Count == 0) return;

            // One order that IsPendOrder flags is enough to block the whole batch.
            if (selecteditem.Any(IsPendOrder))
                {
                XtraMessageBox.Show("订单未制图或未配料，暂时不能审核！", CydeTo.Program.Vendor);
                return;
                }

            foreach (var item in selecteditem)
                {
                // When the customer finance check parameter is on, every selected order must be
                // OrderConfirmed, and the first order that is not ends the action.
                if (CydeTo.Program.CurrentUserEntity.Parameters.cc_customer_finance_check &&
                    (item.status != OrderStatus.OrderConfirmed.ToString()))
                    {
                    XtraMessageBox.Show("订单状态不正确，客服审核后才能财务审核，暂时不能财务审核！", CydeTo.Program.Vendor);
                    return;
                    }
                }
            //审核 VIP替单 状态不受限制
            if (CydeTo.Program.CurrentUserEntity.Parameters.cc_vipCustomer != 4)     
                {
                // Orders that are approving, new, adding drawings or waiting for confirmation are
                // collected here, as are confirmed orders when the customer check is off. Any
                // match stops the batch with one message listing their codes, for example "A1,A2".
                var noncheck = selecteditem.Where(x => (x.status == OrderStatus.FinancialApproving.ToString()) ||
                                                       (x.status == OrderStatus.NewOrder.ToString()) ||
                                                       (x.status == OrderStatus.AddDrawing.ToString()) ||
                                                       (x.status == OrderStatus.WaitConfirm.ToString()) ||
                                                       (x.status == OrderStatus.OrderConfirmed.ToString() &&
                                                        !CydeTo.Program.CurrentUserEntity.Parameters.cc_customer_finance_check))
                    .ToList();
                if (noncheck.Count > 0)
                    {
                    XtraMessageBox.Show(String.Format("订单【{0}】状态已经财务审核！",
                        string.Join(",", noncheck.ConvertAll(o => o.code))), CydeTo.Program.Vendor);
                    return;
                    }
                }

            // Ids are joined with commas, so ids 12 and 15 give "12,15"; the same string feeds
            // both the ERP query and the service post.
            var selectids = string.Join(",", selecteditem.ConvertAll(o => o.id));

            // Anything but OK returns before the wait indicator or any network call starts.
            if (XtraMessageBox.Show(MessageInfo.CheckFinancial, CydeTo.Program.Vendor, MessageBoxButtons.OKCancel,
                MessageBoxIcon.Information) != DialogResult.OK)
                {
                return;
                }

            try
                {
                WaitHelper.StartWaiting(this);
                using (var httpClient = MyHttpClient.GetHttpClient(""))
                    {
                    var config = Config.Instance;

                    //ERP审核    

                    //先按ERP ID 对接  如果ERP失败则 走老流程
                    try
                        {
                        // With no ERP URL set the ERP step is skipped.
                        if (!string.IsNullOrEmpty(config.ErpUrl))
                            {
                            // The id list goes in the oids query value. A non-success status
                            // throws inside the inner try, and that exception is caught there, so
                            // the ERP step never stops the status post below.
                            var erp = await httpClient.GetAsync(string.Format("{0}?r=wccApi/finCheck&oids={1}",
                                config.UrlErpInterface, selectids));
                            erp.EnsureSuccessStatusCode();
                            }
                        }
                    catch (Exception e)
                        {
                        }

                    using (var postClient = MyHttpClient.GetHttpClient(""))
                        {
                        // The body is an empty JSON string, and everything travels in the query:
                        // fId 0, the id list, the current user id and FinancialApproved as the
                        // target status.
                        var result =
                            await
                                postClient.PostAsJsonAsync(
                                    string.Format("api/Orders/Postorder?fId={0}&&orderIds={1}&userId={2}&orderStatus={3}", 0,
                                        selectids, CydeTo.Program.CurrentUserEntity.id, OrderStatus.FinancialApproved.ToString()), "");
                        // A failing status throws to the outer catch, so the local order statuses
                        // are left unchanged and the error box is shown.
                        result.EnsureSuccessStatusCode();
                        }

                    // Local objects change only after the service accepts the post;
                    // UpdateFinanceStatus then receives the same orders and status.
                    selecteditem.ForEach(x => x.status = OrderStatus.FinancialApproved.ToString());
                    UpdateFinanceStatus(selecteditem, OrderStatus.FinancialApproved.ToString());
                    }

                WaitHelper.StopWaiting(); 
                XAlertControl.Alert(null, "财务审核成功!", CydeTo.Program.Vendor, XAlertPos.MIDLECENTER);
                await LoadOrderList();
                }
            catch (Exception ex)
                {
                WaitHelper.StopWaiting();
                XtraMessageBox.Show("财务审核出错", CydeTo.Program.Vendor);
                }
            }

        /// <summary>
        /// 打印标签 2017-09-19
        /// </summary>
        async void PrintLabel()
            {
            // With no selection, every item in the gallery's first group whose Tag is an OrderData
            // is printed instead.
            var selecteditem = GetSelectedOrder();
            if (selecteditem.Count == 0)
                {
                var items =
                    gallery_order.Gallery.Groups[0].Items.Where(p => p.Tag is OrderData)
                        .ConvertAll(x => x.Tag as OrderData)
                        .ToList();

                selecteditem = items.ToList();
                }

            // When the gallery holds no such items either, nothing is fetched or opened.
            if (selecteditem.Count == 0)
                {
                return;
                }

            try
                {
                WaitHelper.StartWaiting(this);
                // The wait indicator is stopped right after the fetch, so opening the report
                // module is not covered by it.
                var list = await CCOrderServices.GetBomItems(selecteditem);
                WaitHelper.StopWaiting();
                // The tag name comes from the returned ids, so ids 3 and 7 give "print_order_3,7",
                // and the same set of orders always maps to the same module tag.
                var orderIDs = list.ConvertAll(o => o.id);
                var subCode = string.Join(",", orderIDs);
                var moduleTag = new ModuleTagObject(string.Format("print_order_{0}", subCode), typeof (ReportWizard));
                Program.MainWindow.ModulesNavigator.OpenModule(moduleTag, "");
                // The module is read back from the tag after OpenModule, and only a ReportWizard
                // receives the data, with the "order" name, false and the Order report type.
                var wizard = moduleTag.Module as ReportWizard;
                if (wizard != null) wizard.SetReportData(list, "order", false, ReportType.Order);
                }
            catch (OperationCanceledException)
                {
                // Cancellation only clears the indicator, while any other exception also shows the
                // load error message.
                WaitHelper.StopWaiting();
                }
            catch (Exception ex)
                {
                WaitHelper.StopWaiting();
                XtraMessageBox.Show(string.Format(MessageInfo.LoadErrorMsg, CommonWords.AnalysisData), CydeTo.Program.Vendor);
                }
            }

        /// <summary>
        /// 打印标签 2017-09-19
        /// </summary>
        async void PrintCurrentGroupLabel()
            {
            // Uses every order of CurrentGroup regardless of selection; the rest of the flow
            // matches PrintLabel.
            var rowsdata = CurrentGroup.Orders;
            if (rowsdata.Count == 0)
                {
                return;
                }

            try
                {
                WaitHelper.StartWaiting(this);
                var list = await CCOrderServices.GetBomItems(rowsdata);
                WaitHelper.StopWaiting();
                var orderIDs = list.ConvertAll(o => o.id);
                var subCode = string.Join(",", orderIDs);
                var moduleTag = new ModuleTagObject(string.Format("print_order_{0}", subCode), typeof (ReportWizard));
                Program.MainWindow.ModulesNavigator.OpenModule(moduleTag, "");
                var wizard = moduleTag.Module as ReportWizard;
                if (wizard != null) wizard.SetReportData(list, "order", false, ReportType.Order);
                }
            catch (OperationCanceledException)
                {
                WaitHelper.StopWaiting();
                }
            catch (Exception ex)
                {
                WaitHelper.StopWaiting();
                XtraMessageBox.Show(string.Format(MessageInfo.LoadErrorMsg, CommonWords.AnalysisData), CydeTo.Program.Vendor);
                }
            }

        /// <summary>
        /// 添加图样 2017-09-19
        /// </summary>
        async void AddPicture(OrderData o)
            {
            // The order is added to the gallery with the Bom resource image.
            AddGallery(o, Properties.Resources.Bom);
            }

        /// <summary>
        /// 设计 2017-09-19
        /// </summary>
        async void Design()
            {
            // A null or empty customer value shows a hint beside the editor and stops before
            // anything is saved.
            if (slueCustomer.EditValue == null || string.IsNullOrEmpty(slueCustomer.EditValue.ToString()))
                {
                toolTipController1.ShowHint("请先选择经销商", CydeTo.Program.Vendor, slueCustomer, ToolTipLocation.RightTop);
                return;
                }

            // The group is saved first with SaveFog(false), and a false result keeps the editor
            // closed.
            if (!await SaveFog(false)) return;
            using (var makupdlg = new MakeupEditorDlg(CurrentGroup))
                {
                // Each save-completed event forwards its data to OperationCallback with zero as
                // the first argument; the using block disposes the editor once the modal dialog
                // closes.
                makupdlg.OnSaveOrderCompleted += (data) => { OperationCallback(default(int), data); };
                makupdlg.ShowDialog();
                }
            }

        /// <summary>
        /// 设计 2017-09-19
        /// </summary>
        async void DesignOrder(CCOrderData o)
            {
            // Only hands the order to AddPending.
            AddPending(o);
            }
        }
    }
