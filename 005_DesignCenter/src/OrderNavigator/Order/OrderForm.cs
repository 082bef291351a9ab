/*
 * Edits one order in a small form. SetEdit loads an order into four editors laid out as caption
 * and editor rows. The save button writes the editors back into that same object, sends a PUT to
 * api/Orders/Putorder/{id} through MyHttpClient, then raises OnSaveOrderCompleted. Saving does
 * nothing until SetEdit has supplied an order. Any exception from the request is shown in a
 * message box, and the event is not raised.
 */
using System;
using System.Windows.Forms;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.MainFrame;
using DevExpress.XtraEditors;

namespace DesignCenter.OrderNavigator.Order
{
    /// <summary>
    /// A production order's form: its name, window code, count and note; saving stores them
    /// (api/Orders/Putorder/{id}).
    /// </summary>
    public class OrderForm : MdiBaseModule
    {
        private readonly TextEdit teName = new TextEdit();
        private readonly TextEdit teCCCode = new TextEdit();
        private readonly TextEdit teCount = new TextEdit();
        private readonly MemoEdit meNote = new MemoEdit();
        private OrderData order;

        public event Action<OrderData> OnSaveOrderCompleted;

        /// <summary>
        /// Raised when the order's review status changed here.
        /// </summary>
        public event Action<OrderData> OnCheckStatusOrderCompleted;

        public OrderForm()
        {
            Size = new System.Drawing.Size(420, 300);
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            AddRow(table, "名称", teName);
            AddRow(table, "窗号", teCCCode);
            AddRow(table, "数量", teCount);
            AddRow(table, "备注", meNote);
            var sbSave = new SimpleButton { Text = "保存", Dock = DockStyle.Bottom };
            sbSave.Click += sbSave_Click;
            Controls.Add(table);
            Controls.Add(sbSave);
        }

        // Shown comes from the message loop, after the opener has attached its handlers: Mono raises
        // it inside Show().
        protected override void OnShown(EventArgs e)
        {
            BeginInvoke(new Action(() => base.OnShown(e)));
        }

        /// <summary>
        /// With ColumnCount 2 the panel fills cells left to right, so each call puts the caption in
        /// column 0 and the editor in column 1 of the next row; the order of the calls sets the
        /// order of the rows.
        /// </summary>
        private static void AddRow(TableLayoutPanel table, string caption, Control editor)
        {
            editor.Dock = DockStyle.Fill;
            table.Controls.Add(new Label { Text = caption, AutoSize = true });
            table.Controls.Add(editor);
        }

        /// <summary>
        /// Shows the order to edit.
        /// </summary>
        public void SetEdit(OrderData order)
        {
            // The reference is kept, not copied: saving writes into this same object, which the
            // caller then receives through OnSaveOrderCompleted.
            this.order = order;
            Text = order.order_code;
            teName.Text = order.name;
            teCCCode.Text = order.cc_code;
            teCount.Text = Convert.ToString(order.count);
            meNote.Text = order.discount_note;
        }

        private async void sbSave_Click(object sender, EventArgs e)
        {
            if (order == null)
                return;
            try
            {
                order.name = teName.Text;
                order.cc_code = teCCCode.Text;
                // Text that is not an integer keeps the current count: with count 5, "12" gives 12
                // and "abc" leaves 5.
                order.count = int.TryParse(teCount.Text, out int count) ? count : order.count;
                order.discount_note = meNote.Text;
                // The edited values are already in the order object before this call, so they stay
                // there even if the request throws; only the five members listed in the anonymous
                // object are sent.
                await MyHttpClient.PutAsJsonAsync(string.Format("api/Orders/Putorder/{0}", order.id), new { order.id, order.name, order.cc_code, order.count, order.discount_note });
                OnSaveOrderCompleted?.Invoke(order);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Program.Vendor);
            }
        }
    }
}
