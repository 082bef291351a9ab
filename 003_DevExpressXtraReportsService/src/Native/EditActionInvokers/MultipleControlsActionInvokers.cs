/*
 * Applies z-order, alignment and size-matching commands to a selection of report controls. Each
 * class overrides only ControlInvoke, which gets the primary control and the list of controls to
 * change. The reference value is read from the primary control once, before the loop, so it stays
 * fixed even if the primary control is also in the list and gets moved or resized. Z-order
 * commands ignore the primary control. Alignments move only one coordinate and keep each control's
 * size. Size commands keep the location.
 */
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Service.Native.EditActionInvokers {
    class BringToFrontCommandActionInvoker : ExecuteCommandActionBaseInvoker {
        protected override void ControlInvoke(XRControl primaryControl, IList<XRControl> controls) {
            // Controls are changed one at a time in list order, so their relative stacking follows
            // the order of the list.
            foreach(var control in controls) {
                control.BringToFront();
            }
        }
    }

    class SendToBackCommandActionInvoker : ExecuteCommandActionBaseInvoker {
        protected override void ControlInvoke(XRControl primaryControl, IList<XRControl> controls) {
            foreach(var control in controls) {
                control.SendToBack();
            }
        }
    }

    class AlignLeftCommandActionInvoker : ExecuteCommandActionBaseInvoker {
        protected override void ControlInvoke(XRControl primaryControl, IList<XRControl> controls) {
            // Only X changes, so each control keeps its own vertical position.
            var alignedValue = primaryControl.LocationF.X;
            foreach(var control in controls) {
                control.LocationF = new PointF(alignedValue, control.LocationF.Y);
            }
        }
    }

    class AlignTopCommandActionInvoker : ExecuteCommandActionBaseInvoker {
        protected override void ControlInvoke(XRControl primaryControl, IList<XRControl> controls) {
            var alignedValue = primaryControl.LocationF.Y;
            foreach(var control in controls) {
                control.LocationF = new PointF(control.LocationF.X, alignedValue);
            }
        }
    }

    class AlignBottomCommandActionInvoker : ExecuteCommandActionBaseInvoker {
        protected override void ControlInvoke(XRControl primaryControl, IList<XRControl> controls) {
            // Bottom edge of the primary control. Example: Y 10 and height 20 give 30, so a
            // control of height 5 is moved to Y 25.
            var alignedValue = primaryControl.LocationF.Y + primaryControl.SizeF.Height;
            foreach(var control in controls) {
                control.LocationF = new PointF(control.LocationF.X, alignedValue - control.SizeF.Height);
            }
        }
    }

    class AlignRightCommandActionInvoker : ExecuteCommandActionBaseInvoker {
        protected override void ControlInvoke(XRControl primaryControl, IList<XRControl> controls) {
            // Right edge of the primary control. Each control's X is set to that edge minus its
            // own width, so their right edges line up.
            var alignedValue = primaryControl.LocationF.X + primaryControl.SizeF.Width;
            foreach(var control in controls) {
                control.LocationF = new PointF(alignedValue - control.SizeF.Width, control.LocationF.Y);
            }
        }
    }

    class AlignHorizontalCenterCommandActionInvoker : ExecuteCommandActionBaseInvoker {
        protected override void ControlInvoke(XRControl primaryControl, IList<XRControl> controls) {
            // Uses Y and Height, so this lines up vertical midpoints along a shared horizontal
            // line. Example: Y 10 and height 20 give 20, so a control of height 6 gets Y 17.
            var alignedValue = primaryControl.LocationF.Y + primaryControl.SizeF.Height / 2;
            foreach(var control in controls) {
                control.LocationF = new PointF(control.LocationF.X, alignedValue - control.SizeF.Height / 2);
            }
        }
    }

    class AlignVerticalCenterCommandActionInvoker : ExecuteCommandActionBaseInvoker {
        protected override void ControlInvoke(XRControl primaryControl, IList<XRControl> controls) {
            // Uses X and Width, so this lines up horizontal midpoints along a shared vertical
            // line. Example: X 40 and width 60 give 70, so a control of width 20 gets X 60.
            var alignedValue = primaryControl.LocationF.X + primaryControl.SizeF.Width / 2;
            foreach(var control in controls) {
                control.LocationF = new PointF(alignedValue - control.SizeF.Width / 2, control.LocationF.Y);
            }
        }
    }

    class AlignInSizeCommandActionInvoker : ExecuteCommandActionBaseInvoker {
        protected override void ControlInvoke(XRControl primaryControl, IList<XRControl> controls) {
            // The whole SizeF is copied, so every control takes both the width and the height of
            // the primary control, and its location does not change.
            var alignedValue = primaryControl.SizeF;
            foreach(var control in controls) {
                control.SizeF = alignedValue;
            }
        }
    }

    class AlignInWidthCommandActionInvoker : ExecuteCommandActionBaseInvoker {
        protected override void ControlInvoke(XRControl primaryControl, IList<XRControl> controls) {
            // The full size is read, but only its Width is used below. Each control keeps its own
            // height.
            var alignedValue = primaryControl.SizeF;
            foreach(var control in controls) {
                control.SizeF = new SizeF(alignedValue.Width, control.SizeF.Height);
            }
        }
    }

    class AlignInHeightCommandActionInvoker : ExecuteCommandActionBaseInvoker {
        protected override void ControlInvoke(XRControl primaryControl, IList<XRControl> controls) {
            // Only Height is used below. Each control keeps its own width.
            var alignedValue = primaryControl.SizeF;
            foreach(var control in controls) {
                control.SizeF = new SizeF(control.SizeF.Width, alignedValue.Height);
            }
        }
    }
}
