using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace CydeTo.Report
{
    /// <summary>
    /// Picks the roles that may see a report; OK hands them on joined by commas (none: everyone).
    /// The agent list (tag "agent") is for dealers and their shop staff.
    /// </summary>
    public class ReportRoleEditDlg : XtraForm
    {
        private readonly CheckedListBox clbRoles = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };

        public event Action<string> OnUpdateCompleted;

        public ReportRoleEditDlg(string tag)
        {
            Text = "报表权限";
            ClientSize = new System.Drawing.Size(260, 200);
            StartPosition = FormStartPosition.CenterParent;
            clbRoles.Items.AddRange(tag == "agent" ? new object[] { "经销商", "店员" } : new object[] { "管理员", "老板", "经销商", "店员" });
            var ok = new SimpleButton { Text = "确定", Dock = DockStyle.Bottom };
            ok.Click += (s, e) =>
            {
                OnUpdateCompleted?.Invoke(string.Join(",", clbRoles.CheckedItems.Cast<string>()));
                DialogResult = DialogResult.OK;
            };
            Controls.Add(clbRoles);
            Controls.Add(ok);
        }
    }
}
