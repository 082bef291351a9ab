/*
 * Recognizes line controls by their control type name and builds a line editor bound to a new view
 * model for the given control.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.ReportDesigner.Native {
	public class LineControlEditorCreator : IReportControlEditorCreator {
		/// <summary>
		/// True only when the stored type name equals the line type name.
		/// </summary>
		public static bool CheckIsLine(DependencyObject obj) {
			string typeName = DesignProperties.GetXRControlTypeName(obj);
			return typeName == XRControlTypeNames.XRLineTypeName;
		}
		public string Caption {
			get { return ReportDesignerLocalizer.GetString(ReportDesignerStringId.LineEditorCaption); }
		}
		/// <summary>
		/// The control info, services and custom properties all go to the new view model.
		/// </summary>
		public Control CreateEditor(ReportControlInfo controlInfo, EditorServices services, IDictionary<string, object> customProperties) {
			return new LineControlEditor() {
				ViewModel = new LineControlEditorViewModel(controlInfo, services, customProperties)
			};
		}
	}
}
