/*
 * Asks for a contract's delivery status as free text and PUTs it as status_label along with the
 * contract's id. After the call returns, it raises OnSaveFogStatus with the text and the id and
 * closes with OK.
 */
using System;
using System.Windows.Forms;
using CydeTo;
using DevExpress.XtraEditors;

namespace DesignCenter.Finance
{
    /// <summary>
    /// Sets a contract's delivery status (api/FinanceOrderGroup/Putfinance_order_group/{id}).
    /// </summary>
    public class DeliveryStatusDlg : XtraForm
    {
        private readonly int fogId;
        /// <summary>
        /// The box starts empty because the current status is not loaded, so saving without typing
        /// sends an empty label.
        /// </summary>
        private readonly TextEdit teStatus = new TextEdit { Dock = DockStyle.Top };

        /// <summary>
        /// The saved status and the contract's id.
        /// </summary>
        public event Action<string, int> OnSaveFogStatus;

        public DeliveryStatusDlg(int fogId)
        {
            this.fogId = fogId;
            Text = "发货状态";
            Size = new System.Drawing.Size(320, 120);
            StartPosition = FormStartPosition.CenterParent;
            var sbOK = new SimpleButton { Text = "保存", Dock = DockStyle.Bottom };
            sbOK.Click += sbOK_Click;
            Controls.Add(teStatus);
            Controls.Add(sbOK);
        }

        private async void sbOK_Click(object sender, EventArgs e)
        {
            try
            {
                await MyHttpClient.PutAsJsonAsync(string.Format("api/FinanceOrderGroup/Putfinance_order_group/{0}", fogId), new { id = fogId, status_label = teStatus.Text });
                OnSaveFogStatus?.Invoke(teStatus.Text, fogId);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Program.Vendor);
            }
        }
    }
}
