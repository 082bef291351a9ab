/*
 * Dialog for a folding leaf set: the left and right leaf counts, the opening direction and the
 * coupling flag. Apply checks the counts and hands all four values to OnFoldLeafDetermined.
 */
using System;
using DevExpress.XtraEditors;

namespace Canvas.UiTools.FrameUi
{
    /// <summary>
    /// 折叠扇的属性：左右两组的扇数、内开或外开、两组之间有没有拼管
    /// </summary>
    public class FoldLeafPropertyEditor : EditorForm
    {
        private readonly TextEdit teLeftCount;
        private readonly TextEdit teRightCount;
        private readonly ComboBoxEdit cbOpenWay;
        private readonly CheckEdit ceHasCouple;

        public event Action<int, int, string, bool> OnFoldLeafDetermined;

        public FoldLeafPropertyEditor(int leftCount, int rightCount, string openWay, bool hasCouple) : base("折叠扇属性")
        {
            teLeftCount = AddRow("左扇数", new TextEdit { Text = leftCount.ToString() });
            teRightCount = AddRow("右扇数", new TextEdit { Text = rightCount.ToString() });
            cbOpenWay = AddRow("开启方向", new ComboBoxEdit());
            cbOpenWay.Properties.Items.AddRange(new object[] { "内开", "外开" });
            // The opening direction is preset from the caller's string and read back from the
            // combo text, so the value that comes out is the combo's text, not an index.
            cbOpenWay.EditValue = openWay;
            ceHasCouple = AddRow("拼管", new CheckEdit { Checked = hasCouple });
            AddButtons();
        }

        protected override bool Apply()
        {
            int left, right;
            // Both counts must be whole numbers, neither may be negative, and at least one must be
            // above zero. For example, 0 and 3 pass, 0 and 0 fail, and 2.5 fails because it is not
            // an integer.
            if (!int.TryParse(teLeftCount.Text, out left) || !int.TryParse(teRightCount.Text, out right) || left < 0 || right < 0 || left + right == 0)
            {
                XtraMessageBox.Show("参数有误，请重新输入！");
                return false;
            }
            OnFoldLeafDetermined?.Invoke(left, right, cbOpenWay.Text, ceHasCouple.Checked);
            return true;
        }
    }
}
