/*
 * A fixed-size dialog titled with the vendor name that shows a message, a question and two
 * buttons. Each button raises its event and then ends the modal dialog with its own DialogResult:
 * OK for yes, No for no.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DesignCenter.General
{
    /// <summary>
    /// Tells the user something and asks a yes/no question after it: OnOk runs on yes, OnNo on no.
    /// </summary>
    public class AlertDlg : XtraForm
    {
        public event Action OnOk;
        public event Action OnNo;

        public AlertDlg(string message, string question)
        {
            Text = CydeTo.Program.Vendor;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(320, 110);
            Controls.Add(new Label { Text = message, Location = new Point(12, 12), AutoSize = true });
            Controls.Add(new Label { Text = question, Location = new Point(12, 38), AutoSize = true });
            var ok = new Button { Text = "是", DialogResult = DialogResult.OK, Location = new Point(152, 76) };
            var no = new Button { Text = "否", DialogResult = DialogResult.No, Location = new Point(233, 76) };
            ok.Click += (s, e) => OnOk?.Invoke();
            no.Click += (s, e) => OnNo?.Invoke();
            Controls.Add(ok);
            Controls.Add(no);
            // Enter presses yes and Escape presses no, so Escape also raises OnNo. Closing from
            // the title bar raises neither event.
            AcceptButton = ok;
            CancelButton = no;
        }
    }
}
