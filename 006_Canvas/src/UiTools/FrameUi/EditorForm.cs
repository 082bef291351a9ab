/*
 * Base class for the small property dialogs: it lays out a two-column table with one label and one
 * editor per row, then a button row. Subclasses add their rows with AddRow, call AddButtons last,
 * and implement Apply. OK runs Confirm, which closes the dialog only when Apply returns true.
 * Cancel closes it through its DialogResult without calling Apply.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Canvas.UiTools.FrameUi
{
    /// <summary>
    /// 属性编辑窗口：一行一个说明和编辑框，下面是确定、取消；确定时 Apply 通过才关闭
    /// </summary>
    public abstract class EditorForm : XtraForm
    {
        private readonly TableLayoutPanel m_table;
        /// <summary>
        /// Maps each editor to its label so that HideRow can hide both controls of a row.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<Control, Label> m_labels = new System.Collections.Generic.Dictionary<Control, Label>();

        protected EditorForm(string caption)
        {
            Text = caption;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowIcon = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // With two columns, adding a label and then an editor fills exactly one row, so AddRow
            // must always add them in that order.
            m_table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(8) };
            Controls.Add(m_table);
        }

        protected T AddRow<T>(string caption, T editor) where T : Control
        {
            // Editors are widened to at least 160 pixels and never narrowed. For example, a width
            // of 100 becomes 160, and 200 stays 200.
            editor.Width = Math.Max(editor.Width, 160);
            var label = new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left };
            m_labels[editor] = label;
            m_table.Controls.Add(label);
            m_table.Controls.Add(editor);
            return editor;
        }

        /// <summary>
        /// 藏起一行：编辑框连同它的说明
        /// </summary>
        protected void HideRow(Control editor)
        {
            editor.Visible = m_labels[editor].Visible = false;
        }

        /// <summary>
        /// 编辑框都加好之后放上确定、取消
        /// </summary>
        protected void AddButtons()
        {
            var ok = new SimpleButton { Text = "确定" };
            var cancel = new SimpleButton { Text = "取消", DialogResult = DialogResult.Cancel };
            // OK gets no DialogResult, so pressing it, or Enter through AcceptButton, always goes
            // through Confirm and its validation.
            ok.Click += (s, e) => Confirm();
            var buttons = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            m_table.Controls.Add(buttons);
            // The button row spans both columns, so it must be added after the last editor row or
            // it will sit in the middle of the table.
            m_table.SetColumnSpan(buttons, 2);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// 确定：输入有效时交出结果并关闭
        /// </summary>
        public void Confirm()
        {
            // When Apply fails, the dialog stays open with the user's input as it was.
            if (!Apply()) return;
            DialogResult = DialogResult.OK;
            Close();
        }

        protected abstract bool Apply();

        protected static bool TryNumber(TextEdit edit, out double value)
        {
            // On a parse failure it shows the error box and focuses the bad field, so callers only
            // need to return false.
            if (double.TryParse(edit.Text, out value)) return true;
            XtraMessageBox.Show("参数有误，请重新输入！");
            edit.Focus();
            return false;
        }
    }
}
