using System.Collections.Generic;
using System.Windows.Controls;
using DevExpress.Xpf.ReportDesigner.Native;

namespace DevExpress.Xpf.ReportDesigner {
	/// <summary>
	/// Creates one tab of the editors popup for a report control.
	/// </summary>
	public interface IReportControlEditorCreator {
		string Caption { get; }
		Control CreateEditor(ReportControlInfo controlInfo, EditorServices services, IDictionary<string, object> customProperties);
	}
}
