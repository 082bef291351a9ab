/*
 * Checks whether a designer element is a shape by comparing its stored control type name with the
 * shape type name. It also builds a shape editor whose view model wraps the given control info,
 * editor services and custom properties.
 */
using System.Collections.Generic;
using System.Windows;

namespace DevExpress.Xpf.ReportDesigner.Native {
    public class ShapeControlEditorCreator : IReportControlEditorCreator {
        public static bool CheckIsShape(DependencyObject obj) {
            var type = DesignProperties.GetXRControlTypeName(obj);
            return type == XRControlTypeNames.XRShapeTypeName;
        }
        #region IReportControlEditorCreator Members
        public string Caption {
            get {
                return ReportDesignerLocalizer.GetString(ReportDesignerStringId.ShapeEditorCaption);
            }
        }
        public System.Windows.Controls.Control CreateEditor(ReportControlInfo controlInfo, EditorServices services, IDictionary<string, object> customProperties) {
            return new ShapeControlEditor() { ViewModel = new ShapeControlEditorViewModel(controlInfo, services, customProperties) }; 
        }
        #endregion
    }
}
