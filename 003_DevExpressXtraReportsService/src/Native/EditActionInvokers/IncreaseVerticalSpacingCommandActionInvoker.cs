/*
 * Widens vertical spacing of controls sorted by Y by one grid height per gap, with no overlap
 * check. Each pass shifts control i and every later control down, so control i ends i grid heights
 * lower. With grid height 8 and tops 0, 10 and 30, the tops become 0, 18 and 46.
 */
using DevExpress.XtraReports.UI;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraReports.Service.Native.EditActionInvokers {
    class IncreaseVerticalSpacingCommandActionInvoker : ExecuteCommandActionBaseInvoker {
        public IncreaseVerticalSpacingCommandActionInvoker()
            : base(new System.Comparison<XRControl>(CompareControlsByLocationY)) {
        }

        protected override void ControlInvoke(XRControl primaryControl, IList<XRControl> controls) {
            for(int i = 1; i < controls.Count; i++) {
                controls[i].LocationF = new PointF(
                    controls[i].LocationF.X,
                    controls[i].LocationF.Y + GridSizeInPixels.Height);
                for(int j = i + 1; j < controls.Count; j++) {
                    controls[j].LocationF = new PointF(
                        controls[j].LocationF.X,
                        controls[j].LocationF.Y + GridSizeInPixels.Height);
                }
            }
        }
    }
}
