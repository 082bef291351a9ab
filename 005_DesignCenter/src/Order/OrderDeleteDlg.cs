/*
 * Lists the given orders by code and customer. When the button is pressed, it deletes them one by
 * one through api/Orders/DeleteOrder while a waiting indicator shows. OnDeleteOrder is raised and
 * the dialog closed with OK only when every delete succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Localization;
using DevExpress.XtraEditors;

namespace DesignCenter.Order
{
    /// <summary>
    /// Asks before deleting the listed orders, then deletes them on the server one by one.
    /// </summary>
    public class OrderDeleteDlg : XtraForm
    {
        private readonly List<OrderData> _orders;

        public event Action OnDeleteOrder;

        public OrderDeleteDlg(List<OrderData> orders)
        {
            _orders = orders;
            Text = string.Format(MessageInfo.DeleteConfirm, CommonWords.Order);
            var list = new ListBox { Dock = DockStyle.Fill };
            list.Items.AddRange(orders.Select(o => (object)string.Format("{0} {1}", o.order_code, o.customer)).ToArray());
            var ok = new Button { Text = "删除", Dock = DockStyle.Bottom };
            ok.Click += async (s, e) =>
            {
                try
                {
                    WaitHelper.StartWaiting(this);
                    foreach (var order in _orders)
                    {
                        // Each delete uses its own client, disposed right after its response is
                        // checked.
                        using (var client = MyHttpClient.GetHttpClient(""))
                        {
                            var response = await client.DeleteAsync(string.Format("api/Orders/DeleteOrder/{0}", order.id));
                            // A non-success status throws and stops the loop; orders deleted
                            // before it stay deleted.
                            response.EnsureSuccessStatusCode();
                        }
                    }
                    WaitHelper.StopWaiting();
                    OnDeleteOrder?.Invoke();
                    DialogResult = DialogResult.OK;
                }
                catch (Exception)
                {
                    // The waiting indicator is stopped on both paths, so a failure does not leave
                    // it running.
                    WaitHelper.StopWaiting();
                    XtraMessageBox.Show(string.Format(MessageInfo.DeleteErrorMsg, CommonWords.Order), Program.Vendor);
                }
            };
            Controls.Add(list);
            Controls.Add(ok);
            Size = new System.Drawing.Size(360, 300);
        }
    }
}
