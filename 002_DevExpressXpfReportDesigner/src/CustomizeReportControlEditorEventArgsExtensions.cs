/*
 * Extension methods that read the design-time name and type name of the event's target element
 * through DesignProperties, after checking the event args with Guard.ArgumentNotNull.
 */
using DevExpress.Utils;
using DevExpress.Xpf.ReportDesigner.Native;

namespace DevExpress.Xpf.ReportDesigner {
	public static class CustomizeReportControlEditorEventArgsExtensions {
		public static string GetXRControlName(this CustomizeReportControlEditorEventArgs e) {
			Guard.ArgumentNotNull(e, "e");
			return DesignProperties.GetName(e.Target);
		}
		public static string GetXRControlTypeName(this CustomizeReportControlEditorEventArgs e) {
			Guard.ArgumentNotNull(e, "e");
			return DesignProperties.GetXRControlTypeName(e.Target);
		}
	}
}
