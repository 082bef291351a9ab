/*
 * Event data pairing a target element with a list of report control editor creators; both are set
 * once in the constructor and stored without copying.
 */
using System.Collections.Generic;
using System.Windows;
using DevExpress.Xpf.ReportDesigner.Native;

namespace DevExpress.Xpf.ReportDesigner {
	public class CustomizeReportControlEditorEventArgs : System.EventArgs {
		public IList<IReportControlEditorCreator> EditorCreators { get; private set; }
		public FrameworkElement Target { get; private set; }
		public CustomizeReportControlEditorEventArgs(FrameworkElement target, IList<IReportControlEditorCreator> editorCreators) {
			EditorCreators = editorCreators;
			Target = target;
		}
	}
}
