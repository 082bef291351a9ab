using System;
using System.Windows.Forms;
using CydeTo;
using CydeTo.DataTools;
using DevExpress.XtraEditors;

namespace DesignCenter.Finance
{
    /// <summary>
    /// Takes out a contract's insurance. Paying goes through the payment service, which is not
    /// rebuilt here: the payment is never made, so the insurance stays unpaid.
    /// </summary>
    public class InsuranceDlg : XtraForm
    {
        public event Action OnPayCompleted;

        public InsuranceDlg(FinanceOrderGroup group)
        {
            Text = "合同保险 " + group.group_code;
            Size = new System.Drawing.Size(400, 200);
            StartPosition = FormStartPosition.CenterParent;
            var sbPay = new SimpleButton { Text = "支付", Dock = DockStyle.Bottom };
            sbPay.Click += (s, e) => XtraMessageBox.Show("未支付", Program.Vendor);
            Controls.Add(new Label { Text = "合同金额 " + group.money_sum, Dock = DockStyle.Fill });
            Controls.Add(sbPay);
        }
    }
}
