/*
 * Collects one mark text and saves it on every given order by PUTting each order's id with
 * mark_name in turn. It then reports the text through OnSaveComp and closes with OK. Any failure
 * shows the error message and keeps the dialog open.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CydeTo;
using DevExpress.XtraEditors;

namespace DesignCenter.MainForm
{
    /// <summary>
    /// Marks orders: the mark is stored on each order (api/Orders/Putorder/{id}).
    /// </summary>
    public class OrderMarkDlg : XtraForm
    {
        private readonly int[] ids;
        private readonly TextEdit teMark = new TextEdit { Dock = DockStyle.Top };

        /// <summary>
        /// The saved mark.
        /// </summary>
        public event Action<string> OnSaveComp;

        public OrderMarkDlg(int id)
            : this(id.ToString())
        {
        }

        /// <summary>
        /// The orders' ids, joined by commas.
        /// </summary>
        public OrderMarkDlg(string ids)
        {
            // Empty pieces are dropped and the rest are parsed as integers: "3,,5" gives 3 and 5;
            // a non-numeric piece makes int.Parse throw here.
            this.ids = ids.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray();
            Text = "订单标记";
            Size = new System.Drawing.Size(320, 120);
            StartPosition = FormStartPosition.CenterParent;
            var sbOK = new SimpleButton { Text = "保存", Dock = DockStyle.Bottom };
            sbOK.Click += sbOK_Click;
            Controls.Add(teMark);
            Controls.Add(sbOK);
        }

        private async void sbOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Orders are saved one at a time; if one fails, those before it keep the new mark
                // and OnSaveComp is not raised.
                foreach (var id in ids)
                    await MyHttpClient.PutAsJsonAsync(string.Format("api/Orders/Putorder/{0}", id), new { id, mark_name = teMark.Text });
                OnSaveComp?.Invoke(teMark.Text);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Program.Vendor);
            }
        }
    }
}
