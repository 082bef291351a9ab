/*
 * Imports a stored report template into the current report tag, and loads report templates for
 * display, downloading missing or outdated template files first. The import handler fetches the
 * template contents by store id and renames them with the node text and a timestamp. It writes
 * them under "reports/", uploads the first file and posts a new report record to the API. The
 * returned record is then added to the cached report list and the navigation bar. The loaders
 * share the wizard's reportTag, _currentReportSource and _selectReportData state and clear each
 * report's isUpdate flag once its files are fetched.
 */
#region Using Directives

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Linq;
using CydeTo.DataTools;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using System.Threading.Tasks;
using CydeTo.MainFrame;
using CydeTo.Extensions.OssApi;
using CydeTo.Localization;
using System.IO;
using CydeTo.Properties;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraPrinting;
using CydeTo.Extensions;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.Utils.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.XtraEditors.Controls;
using System.Net.Http;
using System.Net.Http.Headers;
using Microsoft.Win32;
using CydeTo.Utils;
using System.Runtime.Caching;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting.Preview;
using CydeTo.Report;
using System.Drawing.Imaging;

#endregion
namespace CydeTo.Report
{
    public partial class ReportWizard : MdiBaseModule
    {

        /// <summary>
        /// Runs as an async void event handler, so every failure after the role dialog is caught
        /// here and shown as a message rather than propagated.
        /// </summary>
        private async void import_Click(object sender, EventArgs e)
        {
            var reportNode = treeList1.GetDataRecordByNode(treeList1.FocusedNode) as ReportTreeData;
            if (reportNode == null || string.IsNullOrEmpty(reportNode.ReportStoreData.filename))
            {
                return;
            }
            // Stays empty unless the role dialog raises OnUpdateCompleted, so users who never see
            // the dialog import the report with empty roles.
            string roles = "";
            var roleType = Program.CurrentUserEntity.User.role;
            // Only the listed role values get the role dialog, plus the dealer role while the
            // wizard is on the "agent" tag.
            if (roleType == "管理员" || roleType == "老板" || (roleType == "经销商" && this.reportTag == "agent"))
            {
                using (var form = new ReportRoleEditDlg(this.reportTag))
                {
                    // ShowDialog is modal, so the captured roles value is set before the fetch
                    // below starts.
                    form.OnUpdateCompleted += (role) =>
                    {
                        roles = role;
                    };
                    form.ShowDialog();
                }
            }
            try
            {
                WaitHelper.StartWaiting(this);
                var list = await ReportStoreHelper.GetRepx(reportNode.ReportStoreData.id);
                // When nothing is fetched, the waiting indicator is stopped and nothing is written
                // or posted.
                if (list == null || list.Count == 0)
                {
                    WaitHelper.StopWaiting();
                    return;
                }
                // One timestamp is shared by every file in the batch, so all renamed files carry
                // the same suffix.
                var dateTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                list.ForEach(c =>
                {
                    // ChangeExtension swaps the old extension for node text plus timestamp plus
                    // ".repx". For example, "sub/main.repx" with node text "X" and stamp T becomes
                    // "sub/main.XT.repx".
                    c.FileName = Path.ChangeExtension(c.FileName, reportNode.Text + string.Format("{0}.repx", dateTime));
                });


                // Only the first file's directory is created. Every other item is written to its
                // own path under "reports/" as-is.
                var fileName = string.Format("reports/{0}", list[0].FileName);
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }

                // WriteAllBytes overwrites any existing file with the same name.
                foreach (var item in list)
                {
                    var saveFileName = string.Format("reports/{0}", item.FileName);
                    File.WriteAllBytes(saveFileName, item.Content);//保存成报表模板文件
                }
                try
                {
                    WaitHelper.StartWaiting(this);
                    // Only the first file is uploaded, with its directory and file name passed
                    // separately. The returned URL becomes the record's file_url.
                    var directory = Path.GetDirectoryName(list[0].FileName);
                    var filename = Path.GetFileName(list[0].FileName);
                    var url = Oss.UploadReport(filename, directory, true);
                    var reportData = new ReportData
                    {
                        id = -1,
                        name = reportNode.Text,
                        file_url = url,
                        tag = this.reportTag,
                        print_count = 0,
                        reset_count_mode = "m",
                        order_index = 100,
                        is_designable = true,
                        roles = roles,
                        create_time = DateTime.Now,
                        create_user = Program.CurrentUserEntity.User.username,
                    };
                    // For order reports whose node text contains the given marker, a fixed suffix
                    // is appended to the stored name.
                    if (this._reportType == ReportType.Order && reportNode.Text.Contains("确认单"))
                    {
                        reportData.name += "图纸";
                    }
                    using (var client = MyHttpClient.GetHttpClient())
                    {
                        // EnsureSuccessStatusCode throws on a non-success status, which the inner
                        // catch reports as a save error.
                        var response = await client.PostAsJsonAsync("api/CCReport/Postcc_reportWithRepx", reportData);
                        response.EnsureSuccessStatusCode();
                        var obj = await response.Content.ReadAsAsync<ReportData>();
                        // The record returned by the server, not the local one, is cached and
                        // added to the navigation bar, so it appears without reloading.
                        CydeTo.DataTools.ReportDataHelper.Reports.Add(obj);
                        this.AddNavBarItem(nbgReports, null, obj);
                    }

                    WaitHelper.StopWaiting();
                }
                catch (Exception ex)
                {

                    WaitHelper.StopWaiting();
                    MessageBox.Show(MessageInfo.SaveInfoError + ex.Message);
                }
            }
            catch (Exception ex)
            {

                // Covers failures while fetching contents or writing files, before any upload
                // starts.
                WaitHelper.StopWaiting();
                MessageBox.Show(MessageInfo.SaveInfoError + ex.Message);
            }
        }

        /// <summary>
        /// Sets toolbar visibility for the chosen report, then shows it, downloading the main
        /// template and its sub-reports first when needed.
        /// </summary>
        private async void downloadListReport(ReportData reportObj)
        {
            // The upgrade button is shown only for designable reports.
            bbiUpgrade.Visibility = reportObj != null && reportObj.is_designable ? BarItemVisibility.Always : BarItemVisibility.Never;// 新添加的打印模板可以被操作人员升级
            bbiReportDesigner.Visibility = (reportObj != null && reportObj.is_designable && (Program.CurrentUserEntity.PrivilegeActionList.Any(c => c.action_code == ActionCode.ReportDesign) || Program.CurrentUserEntity.IsAdmin)) ? BarItemVisibility.Always : BarItemVisibility.Never;//操作人员升级后可以继续操作
            if (Program.CurrentUserEntity != null && Program.CurrentUserEntity.Agency != null)
            {
                // Users with an agency never see the designer button, overriding the privilege
                // check above.
                bbiReportDesigner.Visibility = BarItemVisibility.Never;//操作人员升级后可以继续操作
            }
            // Non-designable reports are shown directly, without any download.
            if (!reportObj.is_designable)
            {
                this.ShowReport(reportObj);
                return;
            }
            // With no file URL, the edit dialog opens and shows whatever object it completes with.
            // Execution then still continues into the download branches below.
            if (string.IsNullOrEmpty(reportObj.file_url))
            {
                using (var form = new ReportEditDlg(reportObj))
                {

                    form.OnUpdateCompleted += (obj) =>
                    {
                        this.ShowReport(obj);
                    };
                    form.ShowDialog();
                }
            }
            try
            {
                // Three paths are taken here. An outdated report re-downloads its main file and is
                // shown. An existing local file fetches sub-reports and is shown only if that
                // succeeds. Otherwise the main file is downloaded, then its sub-reports.
                if (reportObj.isUpdate)
                {
                    var client = new MyHttpClient();
                    client.DownLoadReportCompleted += async () =>
                    {
                        this.ShowReport(reportObj);
                    };
                    client.DownLoadReportError += () =>
                    {
                        MessageBox.Show(string.Format(MessageInfo.DownLoadReportTemplateError));
                    };
                    await client.GetReportFile(new List<string> { reportObj.file_url });
                    // Clears the flag on the currently selected report once the download call
                    // returns.
                    this._selectReportData.isUpdate = false;
                }
                else if (File.Exists(reportObj.LocalUrl))
                {
                    var ret = await this.DownLoadSubReports(reportObj);
                    if (ret)
                    {
                        this.ShowReport(reportObj);
                    }
                }
                else
                {
                    var client = new MyHttpClient();
                    client.DownLoadReportCompleted += async () =>
                    {
                        // Sub-reports are fetched only after the main file has finished
                        // downloading. The report is shown only when they all report success.
                        if (await this.DownLoadSubReports(reportObj))
                        {
                            this.ShowReport(reportObj);
                        }
                    };
                    client.DownLoadReportError += () =>
                    {
                        MessageBox.Show(string.Format(MessageInfo.DownLoadReportTemplateError));
                    };
                    await client.GetReportFile(new List<string> { reportObj.file_url });
                }
            }
            catch (TypeLoadException ex)
            {
                // Type-load failures and any other exception show the message plus the inner
                // exception's message, if there is one.
                XtraMessageBox.Show(ex.Message + (ex.InnerException == null ? "" : ex.InnerException.Message), Program.Vendor, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message + (ex.InnerException == null ? "" : ex.InnerException.Message), Program.Vendor, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Reloads version data for the current tag, then downloads every file URL of the current
        /// report source in a single call. When the source is null, it returns after the version
        /// reload without downloading anything.
        /// </summary>
        private async Task downloadListReports()
        {
            var reportDataHelper = new ReportDataHelper();
            await reportDataHelper.LoadReportVesionData(this.reportTag, null);
            List<string> fileUrlList = new List<string>();
            if (this._currentReportSource == null)
            {
                return;
            }
            this._currentReportSource.ForEach(c => fileUrlList.Add(c.file_url));

            try
            {
                var client = new MyHttpClient();
                await client.GetReportFile(fileUrlList);
                // The isUpdate flags are cleared only after the batch download returns without
                // throwing. Exceptions other than TypeLoadException reach the awaiting caller.
                this._currentReportSource.ForEach(c =>
                {
                    c.isUpdate = false;
                });
            }
            catch (TypeLoadException ex)
            {
                XtraMessageBox.Show(ex.Message + (ex.InnerException == null ? "" : ex.InnerException.Message), Program.Vendor, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        private void dataSource_Click(object sender, EventArgs e)
        {
            // Each click toggles the logic control panel between shown and hidden.
            this.LogicalControlPanel.Visible = !this.LogicalControlPanel.Visible;
        }

        private void codeList1_CodeClick(object sender, CodeClickEventArgs e)
        {
        }
    }
}
