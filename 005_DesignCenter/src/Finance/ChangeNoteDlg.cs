/*
 * Shows a contract's note for editing. On save it PUTs the id, the new note and notes_edited = 1
 * to the contract's endpoint. Only after that call returns are the same values set on the group
 * object, OnSaveComplete raised and the dialog closed with OK.
 */
using System;
using System.Windows.Forms;
using CydeTo;
using CydeTo.DataTools;
using DevExpress.XtraEditors;

namespace DesignCenter.Finance
{
    /// <summary>
    /// Edits a contract's note (api/FinanceOrderGroup/Putfinance_order_group/{id}).
    /// </summary>
    public class ChangeNoteDlg : XtraForm
    {
        private readonly FinanceOrderGroup group;
        private readonly MemoEdit meNote = new MemoEdit { Dock = DockStyle.Fill };

        public event Action OnSaveComplete;

        public ChangeNoteDlg(FinanceOrderGroup group)
        {
            this.group = group;
            Text = "备注 " + group.group_code;
            Size = new System.Drawing.Size(400, 240);
            StartPosition = FormStartPosition.CenterParent;
            meNote.Text = group.Note;
            var sbOK = new SimpleButton { Text = "保存", Dock = DockStyle.Bottom };
            sbOK.Click += sbOK_Click;
            Controls.Add(meNote);
            Controls.Add(sbOK);
        }

        private async void sbOK_Click(object sender, EventArgs e)
        {
            try
            {
                await MyHttpClient.PutAsJsonAsync(string.Format("api/FinanceOrderGroup/Putfinance_order_group/{0}", group.id), new { id = group.id, Note = meNote.Text, notes_edited = 1 });
                group.Note = meNote.Text;
                group.notes_edited = 1;
                OnSaveComplete?.Invoke();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Program.Vendor);
            }
        }
    }
}
