/*
 * Small editor forms built on EditorForm. Each adds its rows and buttons in the constructor, and
 * in Apply either parses the input into a result property or writes it straight to the objects it
 * was given. BarNormalPropertyDlg yields an angle, BarSettingDlg a BarCutType, and CrossPointDlg
 * sets the through direction on a list of cross points.
 */
using System;
using Canvas.UiTools.FrameUi;
using DevExpress.XtraEditors;
using GridCanvas.MyDrawTools;

namespace Canvas.GridDesign.BarUi
{
    /// <summary>
    /// 任意方向格条的角度(度，与水平线)
    /// </summary>
    public class BarNormalPropertyDlg : EditorForm
    {
        private readonly TextEdit teAngle;

        public BarNormalPropertyDlg() : base("格条角度")
        {
            // The box starts at 45, but BarAngle stays 0 until Apply accepts a number.
            teAngle = AddRow("角度", new TextEdit { Text = "45" });
            AddButtons();
        }

        public double BarAngle { get; private set; }

        protected override bool Apply()
        {
            double angle;
            if (!TryNumber(teAngle, out angle)) return false;
            BarAngle = angle;
            return true;
        }
    }

    /// <summary>
    /// 格条切割设置：斜格条两头的切法
    /// </summary>
    public class BarSettingDlg : EditorForm
    {
        private readonly ComboBoxEdit cbCutType;

        public BarSettingDlg() : base("格条切割设置")
        {
            cbCutType = AddRow("切割方式", new ComboBoxEdit());
            cbCutType.Properties.Items.AddRange(Enum.GetNames(typeof(BarCutType)));
            // CutType still holds its default here, so the combo starts on the enum's default
            // name.
            cbCutType.EditValue = CutType.ToString();
            AddButtons();
        }

        public BarCutType CutType { get; private set; }

        protected override bool Apply()
        {
            BarCutType cutType;
            // Matches the combo text against the enum names; text that doesn't parse returns false
            // and leaves CutType unchanged.
            if (!Enum.TryParse(cbCutType.Text, out cutType)) return false;
            CutType = cutType;
            return true;
        }
    }
}

namespace Canvas.GridDesign.FrameUi
{
    using System.Collections.Generic;
    using GridCanvas;

    /// <summary>
    /// 结点设置：交点处横条通过还是竖条通过
    /// </summary>
    public class CrossPointDlg : EditorForm
    {
        private readonly ComboBoxEdit cbThrough;
        private List<CrossPoint> m_crossPoints = new List<CrossPoint>();

        public CrossPointDlg() : base("结点设置")
        {
            cbThrough = AddRow("通过", new ComboBoxEdit());
            cbThrough.Properties.Items.AddRange(new object[] { "横通", "竖通" });
            cbThrough.EditValue = "横通";
            AddButtons();
        }

        /// <summary>
        /// The combo shows only the first cross point's direction.
        /// </summary>
        public void SetCrossPointList(List<CrossPoint> crossPoints)
        {
            m_crossPoints = crossPoints;
            if (crossPoints.Count > 0)
                cbThrough.EditValue = crossPoints[0].ThroughDir == BarDirType.Vertical ? "竖通" : "横通";
        }

        protected override bool Apply()
        {
            // Only the vertical option maps to Vertical, and any other text means Horizontal. An
            // empty list changes nothing.
            var dir = cbThrough.Text == "竖通" ? BarDirType.Vertical : BarDirType.Horizontal;
            m_crossPoints.ForEach(cp => cp.ThroughDir = dir);
            return true;
        }
    }
}
