/*
 * Offers the image editor for a report control. Its caption is localized, and each editor is a new
 * ImageLoader tied to the control's element and to the dialog, change and popup services.
 */
using System.Collections.Generic;
using System.Windows.Controls;

namespace DevExpress.Xpf.ReportDesigner.Native {
	public class ReportImageEditorCreator : IReportControlEditorCreator {
		public string Caption {
			get { return ReportDesignerLocalizer.GetString(ReportDesignerStringId.ImageEditorCaption); }
		}
		public Control CreateEditor(ReportControlInfo controlInfo, EditorServices services, IDictionary<string, object> customProperties) {
			return new ImageLoader(controlInfo.Element, services.DialogService, services.ChangeService, services.EditorsPopupService);
		}
	}
}
