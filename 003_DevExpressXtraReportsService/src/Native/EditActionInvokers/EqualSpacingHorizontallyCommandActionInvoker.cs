/*
 * Spreads controls sorted by X so that every gap between neighbours equals the average of the
 * current gaps. With lefts 0, 20 and 50 and widths of 10, the gaps 10 and 20 average 15, giving
 * lefts 0, 25 and 50.
 */
using DevExpress.XtraReports.UI;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraReports.Service.Native.EditActionInvokers {
    class EqualSpacingHorizontallyCommandActionInvoker : ExecuteCommandActionBaseInvoker {
        public EqualSpacingHorizontallyCommandActionInvoker() 
            : base(new System.Comparison<XRControl>(CompareControlsByLocationX)) {
        }
        
        protected override void ControlInvoke(XRControl primaryControl, IList<XRControl> controls) {
            float differenceSum = 0f;
            for(int i = 1; i < controls.Count; i++)
                differenceSum += controls[i].LocationF.X - (controls[i - 1].LocationF.X + controls[i - 1].SizeF.Width);
            differenceSum /= controls.Count - 1;
            // Each control is placed after the already moved previous one. The first control stays
            // put and, apart from rounding, so does the last. With a single control this loop
            // never runs.
            for(int i = 1; i < controls.Count; i++)
                controls[i].LocationF = new PointF(controls[i - 1].LocationF.X + controls[i - 1].SizeF.Width + differenceSum,
                    controls[i].LocationF.Y);
        }
    }
}
