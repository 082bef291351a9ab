/*
 * A templated ribbon controller whose template is set at construction to
 * ReportDesignerRibbonControllerResources.Template.
 */
using DevExpress.Xpf.Ribbon;

namespace DevExpress.Xpf.ReportDesigner {
	public class ReportDesignerRibbonController : TemplatedRibbonController {
		public ReportDesignerRibbonController()
			: base() {
			Template = ReportDesignerRibbonControllerResources.Template;
		}
	}
}
