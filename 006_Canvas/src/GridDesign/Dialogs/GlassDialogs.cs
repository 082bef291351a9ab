/*
 * Glass editing forms built on EditorForm, each given the selected glasses and writing to them in
 * Apply. They set fixed width and height, free-form name=value variables, and ratio sizing across
 * columns or rows. Only GlassRatioDlg re-lays the frame itself, through AdjustGlassByFixed; the
 * other two only change glass properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Canvas.UiTools.FrameUi;
using DevExpress.XtraEditors;
using GridCanvas;

namespace Canvas.GridDesign.GlassUi
{
    /// <summary>
    /// 玻璃定宽、定高；空着的一项不定
    /// </summary>
    public class GlassPropertyDlg : EditorForm
    {
        private readonly List<GridGlass> m_glasses;
        private readonly TextEdit teWidth;
        private readonly TextEdit teHeight;

        public GlassPropertyDlg(List<GridGlass> glasses) : base(glasses.Count > 1 ? "批量设置" : "设置")
        {
            m_glasses = glasses;
            var first = glasses.FirstOrDefault();
            // Shows the first glass's values with at most two decimals; an unset value shows as
            // empty.
            teWidth = AddRow("定宽", new TextEdit { Text = first?.FixedWidth?.ToString("0.##") ?? "" });
            teHeight = AddRow("定高", new TextEdit { Text = first?.FixedHeight?.ToString("0.##") ?? "" });
            AddButtons();
        }

        private static bool TryOptional(TextEdit edit, out double? value)
        {
            value = null;
            // Blank input is valid and means not fixed.
            if (string.IsNullOrWhiteSpace(edit.Text)) return true;
            double v;
            if (!TryNumber(edit, out v)) return false;
            value = v;
            return true;
        }

        protected override bool Apply()
        {
            double? width, height;
            // Both values go to every glass, so leaving a box blank clears that fixed size on all
            // of them.
            if (!TryOptional(teWidth, out width) || !TryOptional(teHeight, out height)) return false;
            m_glasses.ForEach(g =>
            {
                g.FixedWidth = width;
                g.FixedHeight = height;
            });
            return true;
        }
    }

    /// <summary>
    /// 玻璃的变量：一行一个“名字=值”
    /// </summary>
    public class GlassVarsDlg : EditorForm
    {
        private readonly List<GridGlass> m_glasses;
        private readonly TextBox teVars;

        public GlassVarsDlg(List<GridGlass> glasses, GridFrame frame) : base("变量设置")
        {
            m_glasses = glasses;
            var vars = glasses.FirstOrDefault()?.Vars ?? new Dictionary<string, string>();
            teVars = AddRow("变量", new TextBox { Multiline = true, Height = 120, Text = string.Join(Environment.NewLine, vars.Select(v => v.Key + "=" + v.Value)) });
            AddButtons();
        }

        protected override bool Apply()
        {
            var vars = new Dictionary<string, string>();
            foreach (var line in teVars.Lines.Where(l => !string.IsNullOrWhiteSpace(l)))
            {
                int eq = line.IndexOf('=');
                // A line with no '=' or an empty name (eq 0) rejects the whole input. Values may
                // hold more '=' signs: "a=b=c" gives key a and value b=c.
                if (eq <= 0)
                {
                    XtraMessageBox.Show("参数有误，请重新输入！");
                    return false;
                }
                // A repeated name keeps its last value.
                vars[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
            // Each glass gets its own copy of the dictionary.
            m_glasses.ForEach(g => g.Vars = new Dictionary<string, string>(vars));
            return true;
        }
    }

    /// <summary>
    /// 设置比例：选中的玻璃在同一行时按比例分它们各列的总宽，否则按比例分各行的总高(如 1:2:1)
    /// </summary>
    public class GlassRatioDlg : EditorForm
    {
        private readonly GridFrame m_frame;
        private readonly List<GridGlass> m_glasses;
        private readonly TextEdit teRatio;

        public GlassRatioDlg(GridFrame frame, List<GridGlass> glasses) : base("设置比例")
        {
            m_frame = frame;
            m_glasses = glasses;
            teRatio = AddRow("比例", new TextEdit { Text = string.Join(":", Enumerable.Repeat("1", ByColumn ? Columns.Count : Rows.Count)) });
            AddButtons();
        }

        private bool ByColumn
        {
            // True when every selected glass is in one row; the ratio then splits widths across
            // their columns.
            get { return m_glasses.Select(g => g.Locator.Row).Distinct().Count() == 1; }
        }

        private List<int> Columns
        {
            get { return m_glasses.Select(g => g.Locator.Col).Distinct().OrderBy(c => c).ToList(); }
        }

        private List<int> Rows
        {
            get { return m_glasses.Select(g => g.Locator.Row).Distinct().OrderBy(r => r).ToList(); }
        }

        protected override bool Apply()
        {
            var lines = ByColumn ? Columns : Rows;
            // Accepts ASCII or full-width colons. The number of parts must equal the number of
            // distinct selected columns or rows, and each part must be a positive number.
            var parts = teRatio.Text.Split(':', '：');
            double[] ratio = new double[parts.Length];
            if (parts.Length != lines.Count || parts.Where((p, i) => !double.TryParse(p, out ratio[i]) || ratio[i] <= 0).Any())
            {
                XtraMessageBox.Show("参数有误，请重新输入！");
                return false;
            }
            Func<GridGlass, double> size = g => ByColumn ? g.TotalWidth : g.TotalHeight;
            // The total is the current size of the first glass in each selected line, so only
            // those lines' combined size is redistributed. Example: columns 0 and 2 at 300 and 500
            // give 800, and ratio 1:3 sets 200 and 600.
            double total = lines.Sum(l => m_frame.AllGlasses.Where(g => (ByColumn ? g.Locator.Col : g.Locator.Row) == l).Select(size).First());
            for (int i = 0; i < lines.Count; i++)
            {
                double value = total * ratio[i] / ratio.Sum();
                // The value goes to every glass of the frame in that line, not only the selected
                // ones, so the line keeps one consistent fixed size.
                foreach (var g in m_frame.AllGlasses.Where(g => (ByColumn ? g.Locator.Col : g.Locator.Row) == lines[i]))
                {
                    if (ByColumn) g.FixedWidth = value;
                    else g.FixedHeight = value;
                }
            }
            m_frame.AdjustGlassByFixed();
            return true;
        }
    }
}
