/*
 * Shows two versions of a record side by side, the earlier on the left and the later on the right,
 * and marks in red every line that does not occur anywhere on the other side. FillData splits both
 * texts on a background task and then paints each box against the other's lines; the painting
 * after the await touches the RichTextBox controls, so it relies on resuming on the UI thread that
 * made the call.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Canvas.UiTools
{
    /// <summary>
    /// 订单日志详情：修改前(左)与修改后(右)的两份数据并排，对方没有的行标红
    /// </summary>
    public class OrderLogDetailPanel : UserControl
    {
        private readonly RichTextBox m_before = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true, WordWrap = false };
        private readonly RichTextBox m_after = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true, WordWrap = false };

        public OrderLogDetailPanel()
        {
            var split = new SplitContainer { Dock = DockStyle.Fill };
            split.Panel1.Controls.Add(m_before);
            split.Panel2.Controls.Add(m_after);
            Controls.Add(split);
        }

        public string[] BeforeLines { get; private set; } = new string[0];
        public string[] AfterLines { get; private set; } = new string[0];

        public async Task FillData(string before, string after)
        {
            // Both texts are split in one background task, so the two results come back together
            // as a two-element array.
            var lines = await Task.Run(() => new[] { ToLines(before), ToLines(after) });
            BeforeLines = lines[0];
            AfterLines = lines[1];
            Show(m_before, BeforeLines, AfterLines);
            Show(m_after, AfterLines, BeforeLines);
        }

        /// <summary>
        /// JSON 数据按缩进格式逐行展开，其他文本原样分行
        /// </summary>
        private static string[] ToLines(string data)
        {
            string text = data;
            try
            {
                // Text that parses as JSON is re-emitted with indentation, one property per line,
                // so a changed property shows up as one changed line; text that is not JSON is
                // kept unchanged.
                text = JToken.Parse(data).ToString(Formatting.Indented);
            }
            catch (JsonException)
            {
            }
            // Turning CRLF into LF before the split keeps a stray '\r' from making two otherwise
            // equal lines look different.
            return text.Replace("\r\n", "\n").Split('\n');
        }

        private static void Show(RichTextBox box, string[] lines, string[] other)
        {
            box.Clear();
            // The lookup serves only as a set, and line counts are ignored: a line that appears
            // twice on one side and once on the other is black both times.
            var otherSet = other.ToLookup(l => l);
            foreach (string line in lines)
            {
                // The colour is set before AppendText, so it applies to the line about to be
                // appended.
                box.SelectionColor = otherSet.Contains(line) ? Color.Black : Color.Red;
                box.AppendText(line + Environment.NewLine);
            }
        }
    }
}
