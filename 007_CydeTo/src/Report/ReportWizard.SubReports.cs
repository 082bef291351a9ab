/*
 * Loads report layouts into the wizard, downloading the main file and its sub-reports when needed,
 * and also posts print logs and opens the upgrade page with a single sign-on token. LoadReport
 * sets toolbar visibility, then either shows a non-designable report directly or makes sure the
 * designable layout file exists locally. With a local copy it hands off to DownLoadSubReports and
 * shows the report only if that returns true; without one it downloads the file and shows the
 * report from the client's completion event. PostPrintLog reads the reportLog entries and the
 * current report source shared with the rest of the class.
 */
#region using
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking2010.Customization;
using DevExpress.XtraEditors.Filtering.Templates;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.UI;
using CydeTo.MainFrame;
using CydeTo;
using com.zenravan.oauth2;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Filtering;
using CydeTo.DataTools;
using CydeTo.Extensions;
using CydeTo.Extensions.OssApi;
#endregion

namespace CydeTo.Report
{
	partial class ReportWizard
	{
        #region Events

		/// <summary>
		/// 记录打印日志
		/// </summary>
        private async Task PostPrintLog(string logType)
        {
            // A failed request or a non-success status ends in a message box with the exception
            // text and is not rethrown.
            try
            {
                using (var client = MyHttpClient.GetHttpClient(""))
                {
                    // Nothing is posted when there are no log entries or no report source is
                    // loaded.
                    if (reportLog == null || _currentReportSource == null)
                        return;

                    // The last selected bar item's Tag wins over the first report in the source; a
                    // Tag that is not ReportData gives null and nothing is posted.
                    var filename = _lastSelectedBarItem != null ? _lastSelectedBarItem.Tag as ReportData : _currentReportSource.FirstOrDefault();
                    if (filename == null)
                        return;

                    var printLogList = new List<PrintLogData>();
                    // An entry without an order code is sent with its id negated, so id 17 is
                    // posted as -17.
                    reportLog.ForEach(o => printLogList.Add(PrintLogData.Create(string.IsNullOrEmpty(o.order_code) ? -o.id : o.id, filename.name, logType)));

                    var response = await client.PostAsJsonAsync("api/PrintLog/Postprint_log", printLogList);
                    // Throws for any non-2xx status, which the catch below reports.
                    response.EnsureSuccessStatusCode();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(Localization.MessageInfo.ErrorSavingPrint + ex, Program.Vendor);
            }
        }

		/// <summary>
		/// 系统升级
		/// </summary>
		private async void Upgrade()
		{
			string token = "";
			// If authorization fails the token stays empty, and the page below is still opened
			// with an empty access_token.
			bool flag = await OAuthServiceFactory.User.Authorization(Program.CurrentUserEntity.User.ucenter_phone, Program.CurrentUserEntity.User.password);
			if (flag)
				token = OAuthServiceFactory.User.AccessToken;
			string url = string.Format("{0}/api/sso/redirect?access_token={1}&app_id=YOUR_APP_ID&module=workorder", Config.Config.Setting("ucenter", "http://ucenter.example"), token);
			System.Diagnostics.Process.Start(url);
		}

        #endregion
            
        #region Members

		/// <summary>
		/// Returns the download result only when the local layout file exists; a missing file or
		/// any exception falls through to true.
		/// </summary>
		async Task<bool> DownLoadSubReports(ReportData reportObj, bool force = false)
		{
			var fileFullName = reportObj.LocalUrl;
			try
			{
				var dir = Path.GetDirectoryName(fileFullName);
				List<string> urlList = new List<string>();

                if (System.IO.File.Exists(fileFullName))
                {
                    // urlList goes in empty; the wait indicator starts only if it comes back
                    // holding URLs.
                    UpdateSubreport(fileFullName, urlList, dir, force);
                    if (urlList.Count > 0)
                        WaitHelper.StartWaiting(this);

                    MyHttpClient client = new MyHttpClient();
                    client.DownLoadReportCompleted += () =>
                    {
                        WaitHelper.StopWaiting();
                    };
                    // On error the message is shown before the wait indicator is stopped.
                    client.DownLoadReportError += () =>
                    {
                        XtraMessageBox.Show(Localization.MessageInfo.ServerFileDrowloadFailed, Program.Vendor, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        WaitHelper.StopWaiting();
                    };
                    bool result = await client.GetReportFile(urlList);
                    return result;
                }
			}
			catch
			{
			}
			// Returning true here lets LoadReport go on to show the report.
			return true;
		}

		private async void LoadReport(ReportData reportObj)
		{
            // Upgrade is offered for any designable report, while the designer button also needs
            // the design-report role or admin rights.
            bbiUpgrade.Visibility = reportObj != null && reportObj.is_designable ? BarItemVisibility.Always : BarItemVisibility.Never;
            bbiReportDesigner.Visibility = reportObj != null && reportObj.is_designable && (Program.CurrentUserEntity.PrivilegeActionList.Any(o => o.role_id == Privilege_RoleData.DesignReportRoleId) || Program.CurrentUserEntity.IsAdmin)
                ? BarItemVisibility.Always : BarItemVisibility.Never;

            // Reports that cannot be designed are shown at once, without the file and sub-report
            // download steps below; with no report, nothing is shown.
            if (reportObj == null || !reportObj.is_designable)
            {
                this.ShowReport(reportObj);
                return;
            }

            // With no server file URL the edit dialog opens first; after it closes, loading
            // continues below either way.
            if (string.IsNullOrEmpty(reportObj.file_url))
            {
                using (var dlg = new ReportEditDlg(reportObj))
                {
                    dlg.OnUpdateCompleted += bsReport_UpdateCompleted;
                    dlg.ShowDialog();
                }
            }

			try
			{
                if (File.Exists(reportObj.LocalUrl))
                {
                    // The report is shown only when the sub-report step reports success.
                    if (await DownLoadSubReports(reportObj))
                    {
                        this.ShowReport(reportObj);
                    }
                }
                else
                {

                    // Without a local copy the report is shown from the completion event rather
                    // than after the await.
                    MyHttpClient client = new MyHttpClient();
                    client.DownLoadReportCompleted += () =>
                    {
                        this.ShowReport(reportObj);
                    };
                    client.DownLoadReportError += () =>
                    {
                        XtraMessageBox.Show(Localization.MessageInfo.ServerReportDrowloadFailed, Program.Vendor);
                    };
                    await client.GetReportFile(new List<string>() { reportObj.file_url });
                }
			}
			catch (TypeLoadException ex)
			{
				// Both catch blocks show the exception message followed by its inner exception's
				// message when there is one.
				XtraMessageBox.Show(ex.Message + (ex.InnerException == null ? "" : ex.InnerException.Message), Program.Vendor, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message + (ex.InnerException == null ? "" : ex.InnerException.Message), Program.Vendor, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		#endregion
	}
}
