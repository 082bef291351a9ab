/*
 * Asks the user to confirm they have checked the order before it is saved, wording the question
 * for a new or a changed order. StartChecking shows it modally and then calls exactly one
 * callback: onPassed after OK, or onCancelled after Cancel, Escape or closing the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DesignCenter.Design
{
    /// <summary>
    /// The user's own check before an order is saved: confirming runs the save, anything else
    /// cancels it.
    /// </summary>
    public class SelfCheckOnSavingOrderDlg : XtraForm
    {
        /// <summary>
        /// The constructor is private, so StartChecking is the only way to show this dialog.
        /// </summary>
        private SelfCheckOnSavingOrderDlg(bool isNewOrder)
        {
            Text = CydeTo.Program.Vendor;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(340, 100);
            Controls.Add(new Label { Text = isNewOrder ? "请确认新订单的尺寸、颜色和配置已自检无误。" : "请确认修改后的订单已自检无误。", Location = new Point(12, 14), AutoSize = true });
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Location = new Point(172, 64) };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(253, 64) };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public static void StartChecking(bool isNewOrder, int scriptId, Action onPassed, Action onCancelled)
        {
            // Both callbacks run while the dialog still exists, just before the using block
            // disposes it.
            using (var dlg = new SelfCheckOnSavingOrderDlg(isNewOrder))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                    onPassed();
                else
                    onCancelled();
            }
        }
    }
}
