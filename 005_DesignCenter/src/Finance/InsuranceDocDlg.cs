/*
 * Shows a contract's code and total money with one button; pressing it raises OnClickCompleted,
 * then sets DialogResult to OK, which closes the modal dialog.
 */
using System;
using System.Windows.Forms;
using CydeTo.DataTools;
using DevExpress.XtraEditors;

namespace DesignCenter.Finance
{
    /// <summary>
    /// Tells what the insurance of a contract covers before it is taken out.
    /// </summary>
    public class InsuranceDocDlg : XtraForm
    {
        public event Action OnClickCompleted;

        public InsuranceDocDlg(FinanceOrderGroup group)
        {
            Text = "保险说明 " + group.group_code;
            Size = new System.Drawing.Size(400, 200);
            StartPosition = FormStartPosition.CenterParent;
            var sbOK = new SimpleButton { Text = "我知道了", Dock = DockStyle.Bottom };
            sbOK.Click += (s, e) =>
            {
                OnClickCompleted?.Invoke();
                DialogResult = DialogResult.OK;
            };
            // Added before the button: WinForms docks the last-added control first, so the button
            // takes the bottom strip and the label fills the rest.
            Controls.Add(new Label { Text = "合同保险：合同金额 " + group.money_sum, Dock = DockStyle.Fill });
            Controls.Add(sbOK);
        }
    }
}
