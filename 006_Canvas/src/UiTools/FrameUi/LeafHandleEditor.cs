/*
 * Base dialog for setting the handles of a group of leaves. Each leaf gets two rows: a handle
 * editor of type T built by the caller's factory, and a text field for the handle height above the
 * floor. Apply checks every height first, then lets the subclass copy each handle setting onto its
 * leaf, sets the heights, and calls Completed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Canvas.MyDrawTools;
using DevExpress.XtraEditors;

namespace Canvas.UiTools.FrameUi
{
    /// <summary>
    /// 一组扇的执手：每一扇一行执手的设定(T)和执手离地高度
    /// </summary>
    public abstract class LeafHandleEditor<T> : EditorForm where T : Control
    {
        /// <summary>
        /// Each tuple is one leaf, its handle editor and its height field, in the order the leaves
        /// were listed.
        /// </summary>
        private readonly List<Tuple<Leaf, T, TextEdit>> m_rows = new List<Tuple<Leaf, T, TextEdit>>();

        protected LeafHandleEditor(IEnumerable<Leaf> leafs, Func<Leaf, T> editor) : base("执手设置")
        {
            // Leaves are numbered from 1 in the row captions, so the first leaf reads as leaf 1.
            int n = 0;
            foreach (var leaf in leafs)
            {
                n++;
                var handle = AddRow(string.Format("第{0}扇执手", n), editor(leaf));
                var height = AddRow("执手离地高", new TextEdit { Text = leaf.HandleHeightToGround.ToString("0.##") });
                m_rows.Add(Tuple.Create(leaf, handle, height));
            }
            AddButtons();
        }

        /// <summary>
        /// 把一行执手的设定交给它的扇
        /// </summary>
        protected abstract void ApplyHandle(Leaf leaf, T editor);

        protected abstract void Completed();

        protected override bool Apply()
        {
            var heights = new List<double>();
            // All heights are parsed before any leaf is changed. A bad value in, say, the third
            // row leaves every leaf as it was.
            foreach (var row in m_rows)
            {
                double h;
                if (!TryNumber(row.Item3, out h)) return false;
                heights.Add(h);
            }
            for (int i = 0; i < m_rows.Count; i++)
            {
                // The handle setting is applied before the height, so a subclass's ApplyHandle
                // cannot override the entered height.
                ApplyHandle(m_rows[i].Item1, m_rows[i].Item2);
                m_rows[i].Item1.HandleHeightToGround = heights[i];
            }
            Completed();
            return true;
        }
    }
}
