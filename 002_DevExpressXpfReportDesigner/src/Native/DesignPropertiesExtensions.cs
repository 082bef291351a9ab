/*
 * Converts raw DesignProperties values on FrameworkElements into designer-ready results: names and
 * detail paths with null tolerance, page margins in document units, and binding, shape and line
 * objects parsed from their stored strings.
 */
namespace DevExpress.Xpf.ReportDesigner.Native {
	using System;
	using System.Text;
	using System.Windows;
	using DevExpress.Xpf.Utils;
	using DevExpress.Utils;
	using DevExpress.XtraPrinting;
	using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
	using DevExpress.XtraReports.Service.Native;
	using DevExpress.XtraPrinting.Native;
	public static class DesignPropertiesExtensions {
		/// <summary>
		/// A null control yields null instead of throwing.
		/// </summary>
		public static string GetDesignName(this FrameworkElement control) {
			if (control == null)
				return null;
			return DesignProperties.GetName(control);
		}
		public static string GetDetailPath(this FrameworkElement control) {
			if (control == null)
				return null;
			return DesignProperties.GetDetailPath(control);
		}
		public static MarginsF GetPageMargins(this FrameworkElement control) {
			// Unlike the name and path readers, a null control throws through Guard.
			Guard.ArgumentNotNull(control, "control");
			float left = PixelToDoc(DesignProperties.GetLeftMarginOffset(control));
			// The right and bottom offsets are line positions, so the margin is the distance to
			// the far edge; for example, ActualWidth 816 with an offset of 768 leaves 48 pixels,
			// which becomes 150.
			float right = PixelToDoc(control.ActualWidth - DesignProperties.GetRightMarginOffset(control));
			float top = PixelToDoc(DesignProperties.GetTopMarginOffset(control));
			float bottom = PixelToDoc(control.ActualHeight - DesignProperties.GetBottomMarginOffset(control));
			return new MarginsF(left, right, top, bottom);
		}
		static float PixelToDoc(double value) {
			// Scales from 96 to 300 units per inch, so 96 pixels become 300 and 48 become 150.
			return GraphicsUnitConverter.Convert((float)value, 96.0f, 300.0f);
		}
		public static XRBindingProxy GetXRBinding(this FrameworkElement control) {
			Guard.ArgumentNotNull(control, "control");
			string value = DesignProperties.GetXRBinding(control);
			// Null or empty both mean no binding, so no proxy is created.
			if (string.IsNullOrEmpty(value))
				return null;
			return XRBindingHelper.RestoreFromString(value);
		}
		public static ShapeSpecifics GetShapeCharacteristics(this FrameworkElement control) {
			return XRShapeSpecificsHelper.Split(DesignProperties.GetShapeSpecifics(control));
		}
		public static LineSpecifics GetLineCharacteristics(this FrameworkElement control) {
			return XRLineSpecificsHelper.Split(DesignProperties.GetLineSpecifics(control));
		}
	}
}
