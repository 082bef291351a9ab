/*
 * Applies edit actions sent from a report designer to a live report or one of its controls. Each
 * invoker handles one action type, reads its values and writes them onto the report, a picture box
 * or any control. The watermark and page-settings invokers turn serialized data into objects
 * through an injected serialization service. The other invokers read plain fields from the action.
 * Positions, font sizes and margin changes arrive in the inherited FromDpi resolution and are
 * converted before they are assigned.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
using DevExpress.Utils;
using DevExpress.Xpf.Printing.Service.Native.Services;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Service.Native.EditActionInvokers {
    class AssignWatermarkActionInvoker : EditActionBaseInvoker<XtraReport, AssignWatermarkAction> {
        readonly ISerializationService serializationService;

        public AssignWatermarkActionInvoker(ISerializationService serializationService) {
            Guard.ArgumentNotNull(serializationService, "serializationService");
            this.serializationService = serializationService;
        }

        protected override void ControlInvoke(XtraReport report, AssignWatermarkAction editAction) {
            // If deserialization yields null, the report keeps its current watermark. Otherwise
            // the values are copied into the report's existing Watermark object.
            Watermark watermark = serializationService.DeserializeWatermark(editAction.Watermark);
            if(watermark != null) {
                report.Watermark.CopyFrom(watermark);
            }
        }
    }

    class ChangePageSettingsActionInvoker : EditActionBaseInvoker<XtraReport, ChangePageSettingsAction> {
        readonly ISerializationService serializationService;

        public ChangePageSettingsActionInvoker(ISerializationService serializationService) {
            Guard.ArgumentNotNull(serializationService, "serializationService");
            this.serializationService = serializationService;
        }

        protected override void ControlInvoke(XtraReport report, ChangePageSettingsAction editAction) {
            // Paper kind, orientation and margins are all taken together from one deserialized
            // PageData.
            PageData pageData = serializationService.DeserializePageData(editAction.SerializedPageData);
            report.PaperKind = pageData.PaperKind;
            report.Landscape = pageData.Landscape;
            report.Margins = pageData.Margins;
        }
    }

    class ChangeFontActionInvoker : EditActionBaseInvoker<ChangeFontAction> {
        /// <summary>
        /// Converts the requested size from FromDpi to 300 dpi (the Document unit, 1/300 inch),
        /// then into the old font's unit. For example, with FromDpi at 96, a size of 12 becomes
        /// 37.5 document units, which is 9 in points.
        /// </summary>
        static float CalculateFontSize(float specifiedFontSize, GraphicsUnit unit) {
            float sizeInDocumentUnits = GraphicsUnitConverter.Convert(specifiedFontSize, FromDpi, 300f);
            return GraphicsUnitConverter.Convert(sizeInDocumentUnits, GraphicsUnit.Document, unit);
        }

        protected override void ControlInvoke(XRControl control, ChangeFontAction editAction) {
            Font oldFont = control.GetEffectiveFont();
            // A null or empty field keeps that attribute of the current effective font, so one
            // action can change only the family, size or style.
            var fontFamilyName = string.IsNullOrEmpty(editAction.FontFamilyName) ? oldFont.FontFamily.Name : editAction.FontFamilyName;
            var fontSize = editAction.FontSize == null ?
                oldFont.Size :
                CalculateFontSize(editAction.FontSize.Value, oldFont.Unit);
            var fontStyle = editAction.FontStyle == null ?
                oldFont.Style : (FontStyle)editAction.FontStyle.Value;
            control.Font = new Font(fontFamilyName, fontSize, fontStyle, oldFont.Unit);
            // Turning off UseFont lets the control's own Font win over a style's font.
            control.StylePriority.UseFont = false;
        }
    }

    class ChangeParentActionInvoker : EditActionBaseInvoker<ChangeParentAction> {
        protected override void ControlInvoke(XRControl control, ChangeParentAction editAction) {
            ReportUnit reportUnit = control.RootReport.ReportUnit;
            // The destination is looked up by name before the control is detached.
            XRControl destinationControl = FindControl(control, editAction.ParentName);
            control.Parent.Controls.Remove(control);
            // The position is converted into the report's unit before the control is attached to
            // its new parent.
            control.LocationF = ConvertTo(new PointF(editAction.Left, editAction.Top), reportUnit);
            control.Parent = destinationControl;
        }
    }

    class ChangeImageActionInvoker : EditActionBaseInvoker<XRPictureBox, ChangeImageAction> {
        protected override void ControlInvoke(XRPictureBox pictureBox, ChangeImageAction editAction) {
            // A null image is rejected rather than treated as clearing the picture.
            if(editAction.Image == null)
                throw new ArgumentNullException("editAction.Image");
            MemoryStream memoryStream = new MemoryStream(editAction.Image);
            pictureBox.Image = Image.FromStream(memoryStream);
        }
    }

    class ChangeReportMarginsActionInvoker : EditActionBaseInvoker<XtraReport, ChangeReportMarginsAction> {
        /// <summary>
        /// Target resolution for margin changes: hundredths of an inch.
        /// </summary>
        static readonly float ToDpi = 100;

        protected override void ControlInvoke(XtraReport report, ChangeReportMarginsAction editAction) {
            int reportLeftMargin = report.Margins.Left;
            int reportRightMargin = report.Margins.Right;
            // Each change is converted to hundredths of an inch and added to the current margin,
            // and the result is clamped at zero. For example, with FromDpi at 96, a left margin of
            // 10 and a change of -48 gives 10 - 50, which is clamped to 0.
            report.Margins.Left = Math.Max(0, reportLeftMargin + GraphicsUnitConverter.Convert(editAction.LeftChange, FromDpi, ToDpi));
            report.Margins.Right = Math.Max(0, reportRightMargin + GraphicsUnitConverter.Convert(editAction.RightChange, FromDpi, ToDpi));
        }
    }
}
