/*
 * Shows a fixed-size dialog with a multiline note box. OK raises SaveOrderLog with the typed text
 * and Cancel raises Cancel with true. Each button's DialogResult also closes the dialog when it is
 * shown modally.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DesignCenter.Design
{
    /// <summary>
    /// Asks for the note logged with a change to a saved order: SaveOrderLog gets the note,
    /// Cancel tells that none was given.
    /// </summary>
    public class OrderLogDlg : XtraForm
    {
        public event Action<string> SaveOrderLog;
        public event Action<bool> Cancel;

        public OrderLogDlg()
        {
            Text = "修改订单备注";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(360, 170);
            var note = new TextBox { Multiline = true, Location = new Point(12, 12), Size = new Size(336, 110) };
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Location = new Point(192, 134) };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(273, 134) };
            // The text is read at click time, so it is the final note, possibly empty.
            ok.Click += (s, e) => SaveOrderLog?.Invoke(note.Text);
            cancel.Click += (s, e) => Cancel?.Invoke(true);
            Controls.Add(note);
            Controls.Add(ok);
            Controls.Add(cancel);
            // Pressing Esc clicks the cancel button, so the Cancel event fires then too.
            CancelButton = cancel;
        }
    }
}
