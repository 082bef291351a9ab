using System;
using System.Collections.Generic;
using System.Linq;
using Canvas.MyDrawTools;
using DevExpress.XtraEditors;

namespace Canvas.UiTools.FrameUi
{
    /// <summary>
    /// 折叠百叶扇的执手：每一扇装不装执手，和执手离地高度
    /// </summary>
    public class FoldLouverHandleEditor : EditorForm
    {
        private readonly List<Tuple<Leaf, CheckEdit, TextEdit>> m_rows = new List<Tuple<Leaf, CheckEdit, TextEdit>>();

        public event Action OnFoldHandleCompleted;

        public FoldLouverHandleEditor(IEnumerable<Leaf> leafs) : base("执手设置")
        {
            int n = 0;
            foreach (var leaf in leafs)
            {
                n++;
                var check = AddRow(string.Format("第{0}扇执手", n), new CheckEdit { Checked = !leaf.HideHandle });
                var height = AddRow("执手离地高", new TextEdit { Text = leaf.HandleHeightToGround.ToString("0.##") });
                m_rows.Add(Tuple.Create(leaf, check, height));
            }
            AddButtons();
        }

        protected override bool Apply()
        {
            var heights = new List<double>();
            foreach (var row in m_rows)
            {
                double h;
                if (!TryNumber(row.Item3, out h)) return false;
                heights.Add(h);
            }
            for (int i = 0; i < m_rows.Count; i++)
            {
                m_rows[i].Item1.HideHandle = !m_rows[i].Item2.Checked;
                m_rows[i].Item1.HandleHeightToGround = heights[i];
            }
            OnFoldHandleCompleted?.Invoke();
            return true;
        }
    }
}
