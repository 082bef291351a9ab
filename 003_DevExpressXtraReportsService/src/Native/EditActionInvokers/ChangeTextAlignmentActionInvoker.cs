/*
 * Applies a text alignment edit to a report control by keeping the vertical part (top, middle or
 * bottom) of the control's current alignment and taking only the horizontal part (left, center,
 * right or justify) from the requested alignment. ControlInvoke reads the current value and
 * combines it with the action's value through ChangeHorizontalAlignment. It writes the result back
 * and then clears the control's UseTextAlignment style priority flag.
 */
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Service.Native.EditActionInvokers {
    class ChangeTextAlignmentActionInvoker : EditActionBaseInvoker<ChangeTextAlignmentAction> {
        /// <summary>
        /// The outer switch picks the row from the current alignment, and each inner switch maps
        /// its twelve listed values onto the four alignments of that row. For example, current
        /// BottomRight with new TopCenter gives BottomCenter, and current MiddleLeft with new
        /// BottomJustify gives MiddleJustify. Only the vertical half of the current value and the
        /// horizontal half of the new value affect the result.
        /// </summary>
        static TextAlignment ChangeHorizontalAlignment(TextAlignment currentTextAlignment, TextAlignment newTextAlignment) {
            switch(currentTextAlignment) {
                case TextAlignment.TopLeft:
                case TextAlignment.TopCenter:
                case TextAlignment.TopRight:
                case TextAlignment.TopJustify:
                    switch(newTextAlignment) {
                        case TextAlignment.TopCenter:
                        case TextAlignment.MiddleCenter:
                        case TextAlignment.BottomCenter:
                            return TextAlignment.TopCenter;
                        case TextAlignment.TopJustify:
                        case TextAlignment.MiddleJustify:
                        case TextAlignment.BottomJustify:
                            return TextAlignment.TopJustify;
                        case TextAlignment.TopLeft:
                        case TextAlignment.MiddleLeft:
                        case TextAlignment.BottomLeft:
                            return TextAlignment.TopLeft;
                        case TextAlignment.TopRight:
                        case TextAlignment.MiddleRight:
                        case TextAlignment.BottomRight:
                            return TextAlignment.TopRight;
                        // A requested alignment outside the twelve listed values throws
                        // ArgumentException. The assignment in ControlInvoke has not happened yet
                        // at that point, so the control keeps its old alignment.
                        default:
                            throw new ArgumentException("newTextAlignment");
                    }
                case TextAlignment.MiddleLeft:
                case TextAlignment.MiddleCenter:
                case TextAlignment.MiddleRight:
                case TextAlignment.MiddleJustify:
                    switch(newTextAlignment) {
                        case TextAlignment.TopCenter:
                        case TextAlignment.MiddleCenter:
                        case TextAlignment.BottomCenter:
                            return TextAlignment.MiddleCenter;
                        case TextAlignment.TopJustify:
                        case TextAlignment.MiddleJustify:
                        case TextAlignment.BottomJustify:
                            return TextAlignment.MiddleJustify;
                        case TextAlignment.TopLeft:
                        case TextAlignment.MiddleLeft:
                        case TextAlignment.BottomLeft:
                            return TextAlignment.MiddleLeft;
                        case TextAlignment.TopRight:
                        case TextAlignment.MiddleRight:
                        case TextAlignment.BottomRight:
                            return TextAlignment.MiddleRight;
                        default:
                            throw new ArgumentException("newTextAlignment");
                    }
                case TextAlignment.BottomLeft:
                case TextAlignment.BottomCenter:
                case TextAlignment.BottomRight:
                case TextAlignment.BottomJustify:
                    switch(newTextAlignment) {
                        case TextAlignment.TopCenter:
                        case TextAlignment.MiddleCenter:
                        case TextAlignment.BottomCenter:
                            return TextAlignment.BottomCenter;
                        case TextAlignment.TopJustify:
                        case TextAlignment.MiddleJustify:
                        case TextAlignment.BottomJustify:
                            return TextAlignment.BottomJustify;
                        case TextAlignment.TopLeft:
                        case TextAlignment.MiddleLeft:
                        case TextAlignment.BottomLeft:
                            return TextAlignment.BottomLeft;
                        case TextAlignment.TopRight:
                        case TextAlignment.MiddleRight:
                        case TextAlignment.BottomRight:
                            return TextAlignment.BottomRight;
                        default:
                            throw new ArgumentException("newTextAlignment");
                    }
                // A current alignment outside the listed values also throws, so the control must
                // already hold one of these twelve values for the edit to succeed.
                default:
                    throw new ArgumentException("currentTextAlignment");
            }
        }

        protected override void ControlInvoke(XRControl control, ChangeTextAlignmentAction editAction) {
            control.TextAlignment = ChangeHorizontalAlignment(control.TextAlignment, editAction.TextAlignment);
            // The flag is cleared on every successful edit, after the new alignment is assigned.
            // If ChangeHorizontalAlignment throws, neither the alignment nor the flag changes.
            control.StylePriority.UseTextAlignment = false;
        }
    }
}
