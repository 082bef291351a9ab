using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CydeTo.DataTools;
using CydeTo.Extensions;
using CydeTo.Properties;

namespace CydeTo.Config
{
    /// <summary>
    /// The first step of the software's registration: the user gives the phone, install code or
    /// space name the company registered with; the registrations it leads to are offered in
    /// RegisterCompany, or taken at once when there is only one.
    /// </summary>
    public class RegisterNewDlg : XtraForm
    {
        /// <summary>
        /// What the user registers with; each value is the matching RegisterTypeEnum check.
        /// </summary>
        public enum RegisterType
        {
            Phone = RegisterTypeEnum.pass_phone,
            Install = RegisterTypeEnum.pass_install,
            Company = RegisterTypeEnum.pass_company
        }

        private readonly RegisterType type;
        private readonly TextEdit teKey = new TextEdit { Dock = DockStyle.Top };
        private readonly SimpleButton sbNext = new SimpleButton { Text = "下一步", Dock = DockStyle.Bottom };

        public event Action OnConfigCompleted;

        public RegisterNewDlg(RegisterType registerType)
        {
            type = registerType;
            Icon = Resources.logo;
            Text = "示例软件认证";
            ClientSize = new System.Drawing.Size(320, 90);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(teKey);
            Controls.Add(new LabelControl { Text = ((RegisterTypeEnum)type).GetDescription(), Dock = DockStyle.Top });
            Controls.Add(sbNext);
            sbNext.Click += sbNext_Click;
        }

        private async void sbNext_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(teKey.Text))
                return;
            var helper = new RegisterDataHelper();
            helper.OnErrorOccurred += ex => XtraMessageBox.Show(ex, Program.Vendor);
            helper.OnLoadDataCompletedNew += () =>
            {
                Close();
                OnConfigCompleted?.Invoke();
            };
            List<ErpRegisterDto> registers = await helper.GetErpRegisters((RegisterTypeEnum)type, teKey.Text.Trim());
            if (registers == null || registers.Count == 0)
                return;
            if (registers.Count == 1)
            {
                await helper.GetRegisterInfo(registers[0]);
                return;
            }
            var next = new RegisterCompany(registers, type);
            next.OnConfigCompleted += () => OnConfigCompleted?.Invoke();
            // This step goes with the next one, however that closes (its own "上一步" opens a new first step).
            next.FormClosed += (s, ev) => Close();
            Hide();
            next.Show(Owner);
        }
    }
}
