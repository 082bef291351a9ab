/*
 * Edits one order of a contract through five text boxes and saves it to the server. A new dialog
 * starts with a fresh OrderData; ShowOrderInfo swaps in an existing order to edit. Saving copies
 * the boxes onto that order and PUTs or POSTs it. It then replaces the order with the server's
 * reply, raises OnSaveOrderCompleted and closes with OK.
 */
using System;
using System.Windows.Forms;
using CydeTo;
using CydeTo.DataTools;
using DevExpress.XtraEditors;

namespace DesignCenter.Design
{
    /// <summary>
    /// An order of a contract entered by hand (name, window number, count, size), or one such order
    /// edited; saved to the server.
    /// </summary>
    public class MakeupEditorDlg : XtraForm
    {
        private readonly TextEdit teName = new TextEdit();
        private readonly TextEdit teCCCode = new TextEdit();
        private readonly TextEdit teCount = new TextEdit { Text = "1" };
        private readonly TextEdit teWidth = new TextEdit();
        private readonly TextEdit teHeight = new TextEdit();
        private readonly FinanceOrderGroup group;
        /// <summary>
        /// The order being edited; it is protected, so derived dialogs can reach it.
        /// </summary>
        protected OrderData order;

        public event Action OnShownCompleted;

        public event Action<OrderData> OnSaveOrderCompleted;

        public MakeupEditorDlg(FinanceOrderGroup group)
        {
            this.group = group;
            order = new OrderData { OrderTypeNote = OrderTypeNote.OrderFormExcel };
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            // The two-column table takes a label and its box in turn, so each pair lands on one
            // row.
            foreach (var row in new Tuple<string, Control>[] { Tuple.Create("名称", (Control)teName), Tuple.Create("窗号", (Control)teCCCode), Tuple.Create("数量", (Control)teCount), Tuple.Create("宽", (Control)teWidth), Tuple.Create("高", (Control)teHeight) })
            {
                table.Controls.Add(new Label { Text = row.Item1, AutoSize = true });
                table.Controls.Add(row.Item2);
            }
            var sbSave = new SimpleButton { Text = "保存", Dock = DockStyle.Bottom };
            sbSave.Click += sbSave_Click;
            Controls.Add(table);
            Controls.Add(sbSave);
            ClientSize = new System.Drawing.Size(360, 240);
            StartPosition = FormStartPosition.CenterParent;
            Text = "订单";
            Shown += (s, e) => OnShownCompleted?.Invoke();
        }

        public void ShowOrderInfo(OrderData order)
        {
            this.order = order;
            // product_name is shown in preference to name; both are set to the same text on save.
            teName.Text = order.product_name ?? order.name;
            teCCCode.Text = order.cc_code;
            teCount.Text = Convert.ToString(order.count);
            teWidth.Text = Convert.ToString(order.width);
            teHeight.Text = Convert.ToString(order.height);
        }

        private async void sbSave_Click(object sender, EventArgs e)
        {
            order.product_name = order.name = teName.Text;
            order.cc_code = teCCCode.Text;
            // A count that is not an integer becomes 1, e.g. "2.5" or blank; a width or height
            // that is not a number becomes null instead.
            order.count = int.TryParse(teCount.Text, out int count) ? count : 1;
            order.width = double.TryParse(teWidth.Text, out double width) ? width : (double?)null;
            order.height = double.TryParse(teHeight.Text, out double height) ? height : (double?)null;
            // With no group, the order gets no finance_group_id and customer_id 0.
            order.finance_group_id = group?.id;
            order.customer_id = group?.customer_id ?? 0;
            try
            {
                // An id above 0 is updated with PUT, otherwise the order is POSTed; the reply
                // replaces order, so handlers get the server's copy.
                order = order.id > 0
                    ? await MyHttpClient.PutAsJsonAsync<OrderData>(string.Format("api/Orders/Putorder/{0}", order.id), order)
                    : await MyHttpClient.PostAsJsonAsync<OrderData>("api/Orders/PostOrderData", order, true);
                OnSaveOrderCompleted?.Invoke(order);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // On failure the dialog stays open, with the box values already copied onto order.
                XtraMessageBox.Show(ex.Message, Program.Vendor);
            }
        }
    }
}
