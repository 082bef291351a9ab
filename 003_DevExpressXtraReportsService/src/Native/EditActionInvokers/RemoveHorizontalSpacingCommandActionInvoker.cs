/*
 * Closes all horizontal gaps between controls sorted by X. Each left edge is set to the previous
 * control's right edge, chaining from the unmoved first control. Lefts 0, 25 and 40 with widths 10
 * and 5 become 0, 10 and 15.
 */
using DevExpress.XtraReports.UI;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraReports.Service.Native.EditActionInvokers {
    class RemoveHorizontalSpacingCommandActionInvoker : ExecuteCommandActionBaseInvoker {
        public RemoveHorizontalSpacingCommandActionInvoker()
            : base(new System.Comparison<XRControl>(CompareControlsByLocationX)) {
        }
        
        protected override void ControlInvoke(XRControl primaryControl, IList<XRControl> controls) {
            for(int i = 1; i < controls.Count; i++)
                controls[i].LocationF = new PointF(
                    controls[i - 1].LocationF.X + controls[i - 1].SizeF.Width,
                    controls[i].LocationF.Y);
        }
    }
}
