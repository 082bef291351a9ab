/*
 * Converts workspace sizes and device-independent pixel lengths into a pixel ratio, centimetres or
 * inches.
 */
using System.Windows;

namespace DevExpress.Xpf.ReportDesigner.Native {
	public static class ConvertHelper {
		public static double PixelsPerMeasureUnit(Size WorkspaceSize, Size WorkspaceSizeInPixels) {
			// Only the widths are used; a zero workspace width yields 0 instead of dividing by
			// zero.
			return WorkspaceSize.Width != 0 ? WorkspaceSizeInPixels.Width / WorkspaceSize.Width : 0;
		}
		public static double DeviceIndependentPixelToCm(double length) {
			return length * 2.54 / 96;
		}
		public static double DeviceIndependentPixelToInch(double length) {
			return length / 96;
		}
	}
}
