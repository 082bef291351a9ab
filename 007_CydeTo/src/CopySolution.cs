/*
 * Asks for the name and sort number of a solution's copy in a dialog; the OK button closes it with
 * DialogResult.OK, and the caller then reads Name and Sort. Top-docked controls are added from the
 * bottom up, because a control added later is docked above the ones before it.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace CydeTo
{
    /// <summary>
    /// Asks the name and the sort number of a solution's copy.
    /// </summary>
    public class CopySolution : XtraForm
    {
        private readonly TextEdit teName = new TextEdit { Dock = DockStyle.Top };
        private readonly NumericUpDown seSort = new NumericUpDown { Dock = DockStyle.Top, Maximum = int.MaxValue };

        public CopySolution()
        {
            Text = "复制方案";
            ClientSize = new System.Drawing.Size(280, 110);
            StartPosition = FormStartPosition.CenterParent;
            var ok = new SimpleButton { Text = "确定", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(seSort);
            Controls.Add(new LabelControl { Text = "排序", Dock = DockStyle.Top });
            Controls.Add(teName);
            Controls.Add(new LabelControl { Text = "方案名称", Dock = DockStyle.Top });
            Controls.Add(ok);
            AcceptButton = ok;
        }

        /// <summary>
        /// `new` hides Control.Name, so this returns the typed text only when read through a
        /// CopySolution reference.
        /// </summary>
        public new string Name => teName.Text;

        /// <summary>
        /// The cast stays in range because Maximum is int.MaxValue.
        /// </summary>
        public int Sort => (int)seSort.Value;
    }
}
