/*
 * Handles three report wizard actions: refreshing locally cached designable report files, deleting
 * a report, and confirming orders from the previewed drawing or quote bill. Each action shows the
 * wait indicator around its HTTP calls and stops it on both the success and error paths. Order
 * confirmation renders preview images, uploads them to OSS and posts confirmation logs. It writes
 * the returned log ids back onto the group's orders, may advance order status, then raises
 * OrderConfirmed and closes. The methods are async void, so each one catches and shows its own
 * exceptions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using CydeTo.DataTools;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraNavBar;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.Native;
using XWidgets;
using DevExpress.XtraPrinting.Preview;
using CydeTo;
using CydeTo.Localization;
using System.Data.Linq;
using System.Drawing.Printing;
using CydeTo.Extensions;
using System.Net.Http;
using System.Net.Http.Formatting;
using CydeTo.Extensions.OssApi;
using CydeTo.MainFrame;

namespace CydeTo.Report
{
    public partial class ReportWizard : MdiBaseModule
    {
        private async void ScanLocalReports()
        {
            // Reports is checked only after LoadData(true) has run, so the filter below works on
            // whatever that call leaves in the list.
            LoadData(true);
            if (ReportDataHelper.Reports == null || ReportDataHelper.Reports.Count == 0) return;
            // Only designable reports are sent for download; if none are designable, the method
            // returns before the wait indicator starts.
            List<string> fileUrls = ReportDataHelper.Reports.Where(c => c.is_designable).ConvertAll(c => c.file_url).ToList();
            if (fileUrls.Count == 0) return;
            MyHttpClient client;
            try
            {
                WaitHelper.StartWaiting(this);
                client = new MyHttpClient();
                bool isUpdated;
                isUpdated = await client.GetReportFile(fileUrls);
                // Waiting stops before the message box so the indicator is not left running while
                // the modal dialog blocks.
                WaitHelper.StopWaiting();
                if (isUpdated)
                {
                    // The number shown is the count of all reports, not of downloaded URLs; with
                    // 10 reports of which 3 are designable, the message shows 10.
                    XtraMessageBox.Show(string.Format(MessageInfo.SuccessUpdatedFiles, ReportDataHelper.Reports.Count), Program.Vendor,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception err)
            {
                WaitHelper.StopWaiting();
                // The full exception string is appended, including type and stack trace, not just
                // its Message.
                XtraMessageBox.Show(MessageInfo.UpgradeError + string.Format("--{0}", err), Program.Vendor);
            }
        }
        private async void DeleteReport()
        {
            // A right-clicked item takes priority over the last selected item; with neither,
            // nothing happens.
            var report = MouseClickItem != null ? MouseClickItem.Tag as ReportData : _lastSelectedBarItem != null ? _lastSelectedBarItem.Tag as ReportData : null;
            if (report == null) return;
            // Cancelling exits before any waiting or network call.
            if (XtraMessageBox.Show(string.Format(MessageInfo.DeleteConfirm, CommonWords.Report), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            try
            {
                WaitHelper.StartWaiting(this);
                using (HttpClient client = MyHttpClient.GetHttpClient(""))
                {
                    // EnsureSuccessStatusCode throws on a non-success status, so nothing local is
                    // removed unless the server delete succeeded.
                    HttpResponseMessage response = await client.DeleteAsync(string.Format("api/CCReport/Deletecc_report/{0}", report.id));
                    response.EnsureSuccessStatusCode();
                    // The report being deleted is still in Reports, so a count of 1 means no other
                    // report shares its file; with two reports on one file_url the count is 2 and
                    // the folder is kept.
                    int count = ReportDataHelper.Reports.Where(r => r.file_url == report.file_url).Count();
                    if (report.is_designable && count == 1)
                    {
                        string url = report.LocalUrl;
                        string dir = Path.GetDirectoryName(url);
                        if (Directory.Exists(dir))
                        {
                            // Files are removed first because the non-recursive Directory.Delete
                            // needs an empty directory.
                            var files = Directory.GetFiles(dir);
                            foreach (var file in files)
                            {
                                File.Delete(file);
                            }
                            Directory.Delete(dir);
                        }
                    }
                    // The report leaves the shared list, the current source if one is set, and the
                    // navigation bar link it was chosen from.
                    ReportDataHelper.Reports.Remove(report);
                    _currentReportSource?.Remove(report);
                    if (MouseClickItem != null)
                        nbgReports.ItemLinks.Remove(MouseClickItem);
                    else
                        nbgReports.ItemLinks.Remove(_lastSelectedBarItem);
                }
                WaitHelper.StopWaiting();
            }
            catch (Exception err)
            {
                WaitHelper.StopWaiting();
                MessageBox.Show(string.Format(MessageInfo.DeleteErrorMsg, CommonWords.Report) + err.Message);
            }
        }
        #region 订单确认
        /// <summary>
        /// Raised with the finance order group only after the logs are saved and any status change
        /// succeeds, just before the module closes.
        /// </summary>
        public event Action<CCOrderGroupData> OrderConfirmed = null;
        private async void OrderConfirm()
        {
            // Confirmation works only when reportData is a List<OrderData>; the group is taken
            // from the first order.
            var list = this.reportData as List<OrderData>;
            if (list == null) return;
            var group = list.First().FinanceOrderGroup;
            if (group == null) return;
            var type = this.GetCurrentReportType();
            // Only drawing bills and quote bills can be confirmed; any other report type gets a
            // centred alert and stops.
            if (type != ReportType.DrawingBill && type != ReportType.QuoteBill)
            {
                XAlertControl.Alert(this, "请选择图纸或者报价单进行确认！", "", XAlertPos.ScreenCenter);
                return;
            }
            var source = this.documentViewer.DocumentSource as XtraReport;
            if (source == null) return;
            if (DevExpress.XtraEditors.XtraMessageBox.Show("点击确定按钮代表您对图纸或者报价无任何疑问，所以请您谨慎核对！！！确认订单吗？", Program.Vendor, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) return;
            try
            {
                {
                    WaitHelper.StartWaiting(this);
                    var logs = new List<CCOrderConfirmLog>();
                    // When the page count differs from the order count, for example 3 orders over
                    // 5 pages, one image of the whole preview is uploaded once and every log
                    // shares its URL.
                    if (list.Count != source.Pages.Count)
                    {
                        var image = GetReportPreviewImage(source);
                        // The new GUID keeps each uploaded name distinct even for the same group
                        // and report type.
                        var imageUrl = string.Format("{0}_{1}_{2}.png", group.group_code, type.GetDescription(), Guid.NewGuid());
                        imageUrl = Oss.UploadImage(imageUrl, image, OssDirection.order_confirm_report, true);
                        list.ForEach(o =>
                        {
                            logs.Add(new CCOrderConfirmLog
                            {
                                CCOrderId = o.CCOrder.id,
                                CreatedUserId = Program.CurrentUserEntity.id,
                                CreatedTime = DateTime.Now,
                                ReportType = type,
                                ImageUrl = imageUrl,
                            });
                        });
                    }
                    else
                    {
                        // With one page per order, GetPreviewImages pairs each CCOrder with its
                        // own image, and each image is uploaded and logged separately.
                        var previewImages = GetPreviewImages(source, list.ConvertAll(o => o.CCOrder));
                        previewImages.ForEach(kvp =>
                        {
                            var imageUrl = string.Format("{0}_{1}_{2}.png", group.group_code, type.GetDescription(), Guid.NewGuid());
                            imageUrl = Oss.UploadImage(imageUrl, kvp.Value, OssDirection.order_confirm_report);
                            logs.Add(new CCOrderConfirmLog
                            {
                                CCOrderId = kvp.Key.id,
                                CreatedUserId = Program.CurrentUserEntity.id,
                                CreatedTime = DateTime.Now,
                                ReportType = type,
                                ImageUrl = imageUrl,
                            });
                        });
                    }
                    using (HttpClient client = MyHttpClient.GetHttpClient(""))
                    {
                        using (var memoryStream = new MemoryStream())
                        {
                            // All logs go in one request; the response carries the saved logs with
                            // their ids.
                            var response = await client.PostAsJsonAsync("api/CCOrderConfirmLog/PostCCOrderConfirmLogs", logs);
                            response.EnsureSuccessStatusCode();
                            var newLogs = await response.Content.ReadAsAsync<List<CCOrderConfirmLog>>();
                            // This loops over every order in the group, not only the listed ones,
                            // so each must have a returned log with its id, or First throws and
                            // the catch reports a save error.
                            group.CCOrders.ForEach(o =>
                            {
                                o.order_confirm_log_id = newLogs.First(l => l.CCOrderId == o.id).id;
                                o.image_url = newLogs.First(l => l.CCOrderId == o.id).ImageUrl;
                            });
                        }
                    }
                    // Status advances only if every listed order is at DrawingHadChecked; the next
                    // status comes from the pending-process flow for that status, or
                    // DrawingHadConfirmed if no flow is defined.
                    if (type == ReportType.DrawingBill && list.All(o => o.CCOrder.status == CCOrderStatus.DrawingHadChecked))
                    {
                        var ids = string.Join(",", list.ConvertAll(o => o.CCOrder.id));
                        var orders = new List<CCOrderData>();
                        using (var client = MyHttpClient.GetHttpClient(""))
                        {
                            var flow = PendingOrderProcessHelper.PendingOrderProcesses.FirstOrDefault(x => x.Status == CCOrderStatus.DrawingHadChecked);
                            var newStatus = flow != null ? (int)flow.Flow(CCOrderData.CheckType.Check) : (int)CCOrderStatus.DrawingHadConfirmed;
                            // The ids go comma-joined, for example "12,15", with the old and new
                            // status as integers, the user id and a fixed note; the body is an
                            // empty list.
                            var response = await client.PutAsJsonAsync(string.Format("api/CCOrder/Putcc_orderbystatus?ids={0}&oldtype={1}&type={2}&userId={3}&note={4}", 
                                ids, (int)CCOrderStatus.DrawingHadChecked, newStatus, Program.CurrentUserEntity.id, "确认订单"), orders);
                            response.EnsureSuccessStatusCode();
                            orders = await response.Content.ReadAsAsync<List<CCOrderData>>();
                        }
                    }
                    // Same rule for quote bills: every listed order must be at
                    // QuotationHadChecked, and the fallback target is QuotationHadConfirmed.
                    if (type == ReportType.QuoteBill && list.All(o => o.CCOrder.status == CCOrderStatus.QuotationHadChecked))
                    {
                        var ids = string.Join(",", list.ConvertAll(o => o.CCOrder.id));
                        var orders = new List<CCOrderData>();
                        using (var client = MyHttpClient.GetHttpClient(""))
                        {
                            var flow = PendingOrderProcessHelper.PendingOrderProcesses.FirstOrDefault(x => x.Status == CCOrderStatus.QuotationHadChecked);
                            var newStatus = flow != null ? (int)flow.Flow(CCOrderData.CheckType.Check) : (int)CCOrderStatus.QuotationHadConfirmed;
                            var response = await client.PutAsJsonAsync(string.Format("api/CCOrder/Putcc_orderbystatus?ids={0}&oldtype={1}&type={2}&userId={3}&note={4}", 
                                ids, (int)CCOrderStatus.QuotationHadChecked, newStatus, Program.CurrentUserEntity.id, "确认报价"), orders);
                            response.EnsureSuccessStatusCode();
                            orders = await response.Content.ReadAsAsync<List<CCOrderData>>();
                        }
                    }
                    // Any exception above skips both the event and the close.
                    if (OrderConfirmed != null)
                    {
                        OrderConfirmed(group);
                    }
                    WaitHelper.StopWaiting();
                    this.Close();
                }
            }
            catch (Exception error)
            {
                WaitHelper.StopWaiting();
                DevExpress.XtraEditors.XtraMessageBox.Show(MessageInfo.SaveInfoError + error, Program.Vendor);
                // On failure DialogResult is set to Cancel and Close is not called from this
                // method.
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }
        #endregion
    }
}
