using DevExpress.XtraReports.UI;
using System.Collections.Generic;

namespace DevExpress.XtraReports.Service.Native.EditActionInvokers {
    class DecreaseHorizontalSpacingCommandActionInvoker : ExecuteCommandActionBaseInvoker {
        public DecreaseHorizontalSpacingCommandActionInvoker()
            : base(new System.Comparison<XRControl>(CompareControlsByLocationX)) {
        }

        /// <summary>
        /// Controls arrive sorted by X. The first control stays put, and control i moves left by up to i
        /// grid widths in total, because each pass shifts it and every control after it. A step is skipped
        /// when control i would land left of the previous control's left edge, as in the vertical version.
        /// With three controls, they move at most 0, 1 and 2 grid widths.
        /// </summary>
        protected override void ControlInvoke(XRControl primaryControl, IList<XRControl> controls) {
            for(int i = 1; i < controls.Count; i++) {
                if(controls[i].LocationF.X - GridSizeInPixels.Width < controls[i - 1].LocationF.X)
                    continue;
                controls[i].LocationF = new System.Drawing.PointF(
                    controls[i].LocationF.X - GridSizeInPixels.Width,
                    controls[i].LocationF.Y);
                for(int j = i + 1; j < controls.Count; j++) {
                    controls[j].LocationF = new System.Drawing.PointF(
                        controls[j].LocationF.X - GridSizeInPixels.Width,
                        controls[j].LocationF.Y);
                }
            }
        }
    }
}
