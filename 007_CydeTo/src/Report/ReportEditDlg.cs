/*
 * Fills three text boxes from the report, lets the user pick a .repx file, and on OK writes the
 * boxes back into the same report object before saving it. The template is uploaded and copied to
 * the report's LocalUrl only when one was picked in this dialog; otherwise file_url stays as it
 * was. The dialog closes with OK only after the server accepts the PUT.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Windows.Forms;
using CydeTo.DataTools;
using CydeTo.Extensions.OssApi;
using DevExpress.XtraEditors;

namespace CydeTo.Report
{
    /// <summary>
    /// Edits a report: its name, the roles that see it and its template file; OK uploads a newly
    /// chosen template, saves the report (api/CCReport/Putcc_report) and hands it on.
    /// </summary>
    public class ReportEditDlg : XtraForm
    {
        /// <summary>
        /// The caller's own object, changed in place on OK, so after a failed save it already holds
        /// the new name and roles.
        /// </summary>
        private readonly ReportData report;
        private readonly TextEdit teName = new TextEdit { Dock = DockStyle.Top };
        private readonly TextEdit teRoles = new TextEdit { Dock = DockStyle.Top };
        private readonly TextEdit teFile = new TextEdit { Dock = DockStyle.Top };
        /// <summary>
        /// Null until a file is picked; whether it is set decides if OK uploads a template.
        /// </summary>
        private string templateFile;

        public event Action<ReportData> OnUpdateCompleted;

        public ReportEditDlg(ReportData report)
        {
            this.report = report;
            Text = CydeTo.Localization.CommonWords.Report;
            ClientSize = new System.Drawing.Size(360, 170);
            StartPosition = FormStartPosition.CenterParent;
            teName.Text = report.name;
            teRoles.Text = report.roles;
            teFile.Text = report.file_url;
            // Read-only, so the file can be changed only through the browse button.
            teFile.ReadOnly = true;
            var browse = new SimpleButton { Text = "选择模板...", Dock = DockStyle.Top };
            browse.Click += (s, e) =>
            {
                using (var dlg = new OpenFileDialog { Filter = "报表模板|*.repx" })
                {
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                        teFile.Text = templateFile = dlg.FileName;
                }
            };
            var ok = new SimpleButton { Text = "确定", Dock = DockStyle.Bottom };
            ok.Click += ok_Click;
            // Docked controls are laid out starting from the last one added, so on screen the
            // order from the top is name, roles, file, then the browse button.
            Controls.Add(browse);
            Controls.Add(teFile);
            Controls.Add(teRoles);
            Controls.Add(teName);
            Controls.Add(ok);
        }

        private async void ok_Click(object sender, EventArgs e)
        {
            try
            {
                report.name = teName.Text;
                report.roles = teRoles.Text;
                if (templateFile != null)
                {
                    // Uploads the picked file from its own folder under its own name, and the
                    // returned value replaces file_url.
                    report.file_url = Oss.UploadReport(Path.GetFileName(templateFile), Path.GetDirectoryName(templateFile), true);
                    // The folder is created first because File.Copy does not create it; the copy
                    // then overwrites any older local template at that path.
                    Directory.CreateDirectory(Path.GetDirectoryName(report.LocalUrl));
                    File.Copy(templateFile, report.LocalUrl, true);
                }
                using (var client = MyHttpClient.GetHttpClient(""))
                {
                    // The URL carries report.id, and the whole report is sent as the JSON body.
                    var response = await client.PutAsJsonAsync(string.Format("api/CCReport/Putcc_report/{0}", report.id), report);
                    // A status that is not a success throws here, so OnUpdateCompleted and
                    // DialogResult are skipped and the error message box appears instead.
                    response.EnsureSuccessStatusCode();
                }
                OnUpdateCompleted?.Invoke(report);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(CydeTo.Localization.MessageInfo.SaveInfoError + ex.Message, Program.Vendor);
            }
        }
    }
}
