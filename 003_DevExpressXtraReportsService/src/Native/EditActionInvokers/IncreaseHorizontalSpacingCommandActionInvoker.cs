/*
 * Widens horizontal spacing of controls sorted by X by one grid width per gap, with no overlap
 * check. Each pass shifts control i and every later control right, so control i moves i grid
 * widths in total and the first control never moves. With grid width 10 and lefts 0, 20 and 40,
 * the lefts become 0, 30 and 60.
 */
using DevExpress.XtraReports.UI;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraReports.Service.Native.EditActionInvokers {
    class IncreaseHorizontalSpacingCommandActionInvoker : ExecuteCommandActionBaseInvoker {
        public IncreaseHorizontalSpacingCommandActionInvoker()
            : base(new System.Comparison<XRControl>(CompareControlsByLocationX)) {
        }

        protected override void ControlInvoke(XRControl primaryControl, IList<XRControl> controls) {
            for(int i = 1; i < controls.Count; i++) {
                controls[i].LocationF = new PointF(
                    controls[i].LocationF.X + GridSizeInPixels.Width,
                    controls[i].LocationF.Y);
                for(int j = i + 1; j < controls.Count; j++) {
                    controls[j].LocationF = new PointF(
                        controls[j].LocationF.X + GridSizeInPixels.Width,
                        controls[j].LocationF.Y);
                }
            }
        }
    }
}
