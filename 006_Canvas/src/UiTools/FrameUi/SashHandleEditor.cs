/*
 * Handle dialog for sliding louver sashes. Each leaf gets a combo of the HandleVisible
 * descriptions, and the chosen entry sets the leaf's handle position and whether its handle is
 * hidden. OnSashHookCompleted fires after all leaves are updated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Canvas.MyDrawTools;
using CydeTo.Extensions;
using DevExpress.XtraEditors;

namespace Canvas.UiTools.FrameUi
{
    /// <summary>
    /// 推拉百叶扇的执手(勾)：每一扇执手在哪一边(无、左、右、全部)，和执手离地高度
    /// </summary>
    public class SashHandleEditor : LeafHandleEditor<ComboBoxEdit>
    {
        public event Action OnSashHookCompleted;

        public SashHandleEditor(IEnumerable<Leaf> leafs) : base(leafs, PositionEditor)
        {
        }

        private static ComboBoxEdit PositionEditor(Leaf leaf)
        {
            var position = new ComboBoxEdit();
            foreach (HandleVisible v in Enum.GetValues(typeof(HandleVisible)))
                position.Properties.Items.Add(v.GetDescription());
            // Preselects the leaf's current position by its description, so the text always
            // matches a listed item at the start.
            position.EditValue = leaf.HandlePosition.GetDescription();
            return position;
        }

        protected override void ApplyHandle(Leaf leaf, ComboBoxEdit editor)
        {
            // Text that matches no description yields default(HandleVisible), the zero value of
            // the enum.
            leaf.HandlePosition = Enum.GetValues(typeof(HandleVisible)).Cast<HandleVisible>().FirstOrDefault(v => v.GetDescription() == editor.Text);
            // HideHandle is derived from the position, so choosing None hides the handle and any
            // other value shows it.
            leaf.HideHandle = leaf.HandlePosition == HandleVisible.None;
        }

        protected override void Completed()
        {
            OnSashHookCompleted?.Invoke();
        }
    }
}
