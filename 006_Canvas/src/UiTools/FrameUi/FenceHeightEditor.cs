/*
 * Dialog with one number field for the fence height. On confirm the text must parse as a double,
 * and that value, including -1 for a full cell, goes to OnDataDetermined subscribers.
 */
using System;
using DevExpress.XtraEditors;

namespace Canvas.UiTools.FrameUi
{
    /// <summary>
    /// 护栏高度：-1 表示护栏占满格子
    /// </summary>
    public class FenceHeightEditor : EditorForm
    {
        private readonly TextEdit teHeight;

        public event Action<double> OnDataDetermined;

        public FenceHeightEditor(double height) : base("护栏高度")
        {
            teHeight = AddRow("高度(-1 为满格)", new TextEdit { Text = height.ToString("0.##") });
            AddButtons();
        }

        protected override bool Apply()
        {
            double height;
            // Every parsable number is accepted here; no range check is made, so a value such as
            // -5 passes through unchanged.
            if (!TryNumber(teHeight, out height)) return false;
            OnDataDetermined?.Invoke(height);
            return true;
        }
    }
}
