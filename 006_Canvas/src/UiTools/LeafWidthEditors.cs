/*
 * Leaf property dialogs. The base form shows a width field that accepts arithmetic expressions and
 * a fixed-width checkbox. Depending on the constructor flags it also shows an opening-direction
 * combo and a hide-handle checkbox. On OK the width is evaluated, turned into 0 when not fixed,
 * and passed to the virtual Determined. Each subclass raises its own event with the values it
 * needs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Canvas.MyDrawTools;
using DevExpress.XtraEditors;

namespace Canvas.UiTools
{
    /// <summary>
    /// 扇宽编辑框：勾上"固定宽度"时按输入的宽度(可写算式，如 600/2+10)固定这一扇，不勾时回到自动分配(宽度报 0)；
    /// 需要时还可改开向、隐藏执手
    /// </summary>
    public class LeafWidthEditor : XtraForm
    {
        private readonly TextEdit teWidth = new TextEdit();
        private readonly CheckEdit ceFixed = new CheckEdit { Text = "固定宽度" };
        protected readonly ComboBoxEdit cbOpenWay = new ComboBoxEdit();
        protected readonly CheckEdit ceHideHandle = new CheckEdit { Text = "隐藏执手" };
        private readonly Leaf m_leaf;

        protected LeafWidthEditor(Leaf leaf, bool isFixed, bool editOpenWay, bool editHandle)
        {
            m_leaf = leaf;
            Text = "扇属性";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 150);
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(10) };
            // Shows the width as a positive number, so an ActualWidth of -600 displays as "600".
            teWidth.Text = Math.Abs(leaf.ActualWidth).ToString("0.##");
            ceFixed.Checked = isFixed;
            panel.Controls.Add(teWidth);
            panel.Controls.Add(ceFixed);
            if (editOpenWay)
            {
                // Enum.GetValues lists every named member, so aliased values would appear twice;
                // Distinct keeps one entry per value.
                cbOpenWay.Properties.Items.AddRange(Enum.GetValues(typeof(LeafOpenWay)).Cast<object>().Distinct().ToArray());
                cbOpenWay.EditValue = leaf.LeafOpenWay;
                panel.Controls.Add(cbOpenWay);
            }
            if (editHandle)
            {
                ceHideHandle.Checked = leaf.HideHandle;
                panel.Controls.Add(ceHideHandle);
            }
            var ok = new SimpleButton { Text = "确定" };
            ok.Click += (s, e) => OnOk();
            panel.Controls.Add(ok);
            Controls.Add(panel);
        }

        protected LeafOpenWay OpenWay
        {
            // Falls back to the leaf's current direction whenever EditValue is not a LeafOpenWay,
            // for example when the combo is empty or holds text.
            get { return cbOpenWay.EditValue is LeafOpenWay ? (LeafOpenWay)cbOpenWay.EditValue : m_leaf.LeafOpenWay; }
        }

        private void OnOk()
        {
            double width;
            try
            {
                // DataTable.Compute evaluates the text as an expression: "600/2+10" gives 310, and
                // an empty field gives 0. Text it cannot evaluate throws, and the catch handles
                // it.
                width = string.IsNullOrEmpty(teWidth.Text) ? 0 : Convert.ToDouble(new DataTable().Compute(teWidth.Text, string.Empty));
            }
            catch (Exception)
            {
                XtraMessageBox.Show("参数有误，请重新输入！");
                // On a bad expression the form stays open and Determined is not called.
                return;
            }
            // An unchecked fixed-width box always reports 0, whatever was typed. For example,
            // "450" with the box cleared gives Determined(0).
            Determined(ceFixed.Checked ? width : 0);
            Close();
        }

        protected virtual void Determined(double width)
        {
        }
    }

    /// <summary>
    /// 百叶推拉扇的一扇：宽度和开向
    /// </summary>
    public class LouverSashPropertyEditor : LeafWidthEditor
    {
        public LouverSashPropertyEditor(LouverWindow leaf, bool isFix)
            : base(leaf, isFix, true, false)
        {
        }

        /// <summary>
        /// Receives the width (0 when not fixed) and the opening direction.
        /// </summary>
        public event Action<double, LeafOpenWay> OnFixedWidthDetermined;

        protected override void Determined(double width)
        {
            OnFixedWidthDetermined?.Invoke(width, OpenWay);
        }
    }

    /// <summary>
    /// 对开百叶扇的一扇：宽度、开向和是否隐藏执手
    /// </summary>
    public class DoubleLeafPropertyEditor : LeafWidthEditor
    {
        public DoubleLeafPropertyEditor(DoubleLouverLeaf owner, LouverWindow leaf)
            : base(leaf, true, true, true)
        {
        }

        /// <summary>
        /// Receives the width, the opening direction and whether the handle is hidden.
        /// </summary>
        public event Action<double, LeafOpenWay, bool> OnFixedWidthDetermined;

        protected override void Determined(double width)
        {
            OnFixedWidthDetermined?.Invoke(width, OpenWay, ceHideHandle.Checked);
        }
    }

    /// <summary>
    /// 折叠百叶扇的一扇：宽度
    /// </summary>
    public class FoldLouverLeafWidthPropertyEditor : LeafWidthEditor
    {
        /// <summary>
        /// This form always opens with fixed width checked and shows only the width editors.
        /// </summary>
        public FoldLouverLeafWidthPropertyEditor(LouverWindow leaf)
            : base(leaf, true, false, false)
        {
        }

        public event Action<double> OnFixedWidthDetermined;

        protected override void Determined(double width)
        {
            OnFixedWidthDetermined?.Invoke(width);
        }
    }
}
