/*
 * Handle dialog for folding louver leaves, with one checkbox per leaf. Checked means the handle is
 * shown. The base class reads the heights, and this class maps each box onto its leaf's
 * HideHandle.
 */
using System;
using System.Collections.Generic;
using Canvas.MyDrawTools;
using DevExpress.XtraEditors;

namespace Canvas.UiTools.FrameUi
{
    /// <summary>
    /// 折叠百叶扇的执手：每一扇装不装执手，和执手离地高度
    /// </summary>
    public class FoldLouverHandleEditor : LeafHandleEditor<CheckEdit>
    {
        public event Action OnFoldHandleCompleted;

        public FoldLouverHandleEditor(IEnumerable<Leaf> leafs) : base(leafs, leaf => new CheckEdit { Checked = !leaf.HideHandle })
        {
        }

        protected override void ApplyHandle(Leaf leaf, CheckEdit editor)
        {
            // The checkbox is the inverse of HideHandle: checked gives HideHandle = false.
            leaf.HideHandle = !editor.Checked;
        }

        protected override void Completed()
        {
            OnFoldHandleCompleted?.Invoke();
        }
    }
}
