/*
 * Frame property dialog. It edits a FrameSetProperty: the caller's instance, or a new one seeded
 * from the base frame. Enum fields are shown as combo boxes of their descriptions and mapped back
 * by matching the text. The join-related rows are hidden when there is nothing to join to. Apply
 * validates all four number fields, writes every field back into the same property object, and
 * raises OnFrameSizeDetermined with it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Canvas.MyDrawTools;
using CydeTo.DataTools;
using CydeTo.Extensions;
using DevExpress.XtraEditors;

namespace Canvas.UiTools.FrameUi
{
    /// <summary>
    /// 框的属性：形状、门窗、尺寸，和接到基准框上的位置、连接方式、转角、墙厚或浮框
    /// </summary>
    public class FramePropertyDlg : EditorForm
    {
        private readonly ComboBoxEdit cbShape;
        private readonly ComboBoxEdit cbDoorWindowType;
        private readonly TextEdit teWidth;
        private readonly TextEdit teHeight;
        private readonly ComboBoxEdit cbJoinLocation;
        private readonly ComboBoxEdit cbJoinType;
        private readonly TextEdit teCornerAngle;
        private readonly TextEdit teVisualWallWidth;
        private readonly CheckEdit ceFloatFrame;
        /// <summary>
        /// Either the caller's object or a new one. Apply writes into this instance, so a
        /// caller-supplied property is changed in place.
        /// </summary>
        private readonly FrameSetProperty m_property;

        public event Action<FrameSetProperty> OnFrameSizeDetermined;

        /// <param name="baseFrame">新框要接上的框，没有时新框不接</param>
        /// <param name="location">接在基准框的哪一边(左、右、上、下)</param>
        /// <param name="property">预设的属性，没有时取基准框的尺寸</param>
        /// <param name="joinToBase">显示接框的各项</param>
        public FramePropertyDlg(Frame baseFrame, string location, FrameSetProperty property, bool joinToBase) : base("框属性")
        {
            // Without a preset, the size is copied from the base frame, or 1500×1500 when there is
            // none. For example, baseFrame null and location "左" give 1500×1500 with
            // FrameJoinLocation.Left.
            m_property = property ?? new FrameSetProperty
            {
                Width = baseFrame?.TotalWidth ?? 1500,
                Height = baseFrame?.TotalHeight ?? 1500,
                ScriptId = baseFrame?.ScriptId,
                FrameJoinLocation = ParseLocation(location),
            };
            cbShape = AddRow("形状", Combo(typeof(FrameShape), m_property.FrameShape));
            cbDoorWindowType = AddRow("门窗", Combo(typeof(DoorWindowType), m_property.DoorWindowType));
            teWidth = AddRow("宽", new TextEdit { Text = m_property.Width.ToString("0.##") });
            teHeight = AddRow("高", new TextEdit { Text = m_property.Height.ToString("0.##") });
            cbJoinLocation = AddRow("拼接位置", Combo(typeof(FrameJoinLocation), m_property.FrameJoinLocation));
            cbJoinType = AddRow("连接方式", Combo(typeof(FrameJoinType), m_property.FrameJoinType));
            teCornerAngle = AddRow("转角", new TextEdit { Text = m_property.CornerAngle.ToString("0.##") });
            teVisualWallWidth = AddRow("墙厚", new TextEdit { Text = m_property.VisualWallWidth.ToString("0.##") });
            ceFloatFrame = AddRow("浮框", new CheckEdit { Checked = m_property.IsFloatFrame });
            AddButtons();
            // Hidden rows are still read by Apply, so their preset values are written back
            // unchanged.
            if (!joinToBase || baseFrame == null)
                foreach (var row in new System.Windows.Forms.Control[] { cbJoinLocation, cbJoinType, teCornerAngle, teVisualWallWidth, ceFloatFrame })
                    HideRow(row);
        }

        /// <summary>
        /// 只留拼接的各项：位置、连接方式、转角、墙厚、浮框
        /// </summary>
        public void HideExceptJoinCoupleInfo()
        {
            // The four hidden editors keep their preset text, which Apply still has to parse.
            HideRow(cbShape);
            HideRow(cbDoorWindowType);
            HideRow(teWidth);
            HideRow(teHeight);
        }

        /// <summary>
        /// 按名字(Left …)或边的字(左、右、上、下)认出位置；认不出时接在右边
        /// </summary>
        private static FrameJoinLocation ParseLocation(string location)
        {
            FrameJoinLocation result;
            // Accepts enum names without regard to case, such as "left" or "Top". Enum.TryParse
            // also accepts numeric strings.
            if (Enum.TryParse(location, true, out result)) return result;
            var byChar = new Dictionary<string, FrameJoinLocation> { { "左", FrameJoinLocation.Left }, { "右", FrameJoinLocation.Right }, { "上", FrameJoinLocation.Top }, { "顶", FrameJoinLocation.Top }, { "下", FrameJoinLocation.Bottom }, { "底", FrameJoinLocation.Bottom } };
            // Falls back to a substring match: "左侧" contains "左" and gives Left, and null or empty
            // input matches nothing.
            var hit = byChar.FirstOrDefault(p => !string.IsNullOrEmpty(location) && location.Contains(p.Key));
            // When nothing matches, FirstOrDefault returns a default pair whose Key is null, which
            // is what selects the Right fallback.
            return hit.Key == null ? FrameJoinLocation.Right : hit.Value;
        }

        private static ComboBoxEdit Combo(Type enumType, Enum value)
        {
            var combo = new ComboBoxEdit();
            foreach (Enum v in Enum.GetValues(enumType))
                combo.Properties.Items.Add(v.GetDescription());
            // The current value is shown by its description, so the combo text always matches one
            // of the listed descriptions.
            combo.EditValue = value.GetDescription();
            return combo;
        }

        private static T Selected<T>(ComboBoxEdit combo)
        {
            // Maps the combo text back to the enum whose description equals it. If the text
            // matches no description, FirstOrDefault returns default(T), the zero value of that
            // enum.
            return Enum.GetValues(typeof(T)).Cast<Enum>().Where(v => v.GetDescription() == combo.Text).Cast<T>().FirstOrDefault();
        }

        protected override bool Apply()
        {
            double width, height, angle, wall;
            // All four numbers must parse before any field is written, so a bad entry leaves
            // m_property untouched.
            if (!TryNumber(teWidth, out width) || !TryNumber(teHeight, out height) || !TryNumber(teCornerAngle, out angle) || !TryNumber(teVisualWallWidth, out wall))
                return false;
            m_property.FrameShape = Selected<FrameShape>(cbShape);
            m_property.DoorWindowType = Selected<DoorWindowType>(cbDoorWindowType);
            m_property.Width = width;
            m_property.Height = height;
            m_property.FrameJoinLocation = Selected<FrameJoinLocation>(cbJoinLocation);
            m_property.FrameJoinType = Selected<FrameJoinType>(cbJoinType);
            m_property.CornerAngle = angle;
            m_property.VisualWallWidth = wall;
            m_property.IsFloatFrame = ceFloatFrame.Checked;
            OnFrameSizeDetermined?.Invoke(m_property);
            return true;
        }
    }
}
