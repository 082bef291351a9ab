using System;
using System.Collections.Generic;
using Canvas.MyDrawTools;
using CydeTo.Extensions;
using DevExpress.XtraEditors;

namespace Canvas.UiTools.FrameUi
{
    /// <summary>
    /// 推拉百叶扇的执手(勾)：每一扇执手在哪一边，和执手离地高度
    /// </summary>
    public class SashHandleEditor : EditorForm
    {
        private readonly List<Tuple<Leaf, ComboBoxEdit, TextEdit>> m_rows = new List<Tuple<Leaf, ComboBoxEdit, TextEdit>>();

        public event Action OnSashHookCompleted;

        public SashHandleEditor(IEnumerable<Leaf> leafs) : base("执手设置")
        {
            int n = 0;
            foreach (var leaf in leafs)
            {
                n++;
                var position = AddRow(string.Format("第{0}扇执手", n), new ComboBoxEdit());
                foreach (HandleVisible v in Enum.GetValues(typeof(HandleVisible)))
                    position.Properties.Items.Add(v.GetDescription());
                position.EditValue = leaf.HandlePosition.GetDescription();
                var height = AddRow("执手离地高", new TextEdit { Text = leaf.HandleHeightToGround.ToString("0.##") });
                m_rows.Add(Tuple.Create(leaf, position, height));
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
                var leaf = m_rows[i].Item1;
                foreach (HandleVisible v in Enum.GetValues(typeof(HandleVisible)))
                    if (v.GetDescription() == m_rows[i].Item2.Text) leaf.HandlePosition = v;
                leaf.HideHandle = leaf.HandlePosition == HandleVisible.None;
                leaf.HandleHeightToGround = heights[i];
            }
            OnSashHookCompleted?.Invoke();
            return true;
        }
    }
}
