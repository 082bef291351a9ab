/*
 * Defines an attached Template property that, when set to a non-null DataTemplate on a
 * ReportDesigner, adds a TemplatedRibbonController carrying that template to the designer's ribbon
 * controllers.
 */
using System.Windows;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Ribbon;

namespace DevExpress.Xpf.ReportDesigner {
	public static class BarManagerCustomization {
		public static readonly DependencyProperty TemplateProperty;

		static BarManagerCustomization() {
			TemplateProperty = DependencyProperty.RegisterAttached("Template", typeof(DataTemplate), typeof(BarManagerCustomization), new PropertyMetadata(null, TemplateChangedCallback));
		}

		public static DataTemplate GetTemplate(DependencyObject obj) {
			return (DataTemplate)obj.GetValue(TemplateProperty);
		}

		public static void SetTemplate(DependencyObject obj, DataTemplate value) {
			obj.SetValue(TemplateProperty, value);
		}

		static void TemplateChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			// Setting null does nothing, and controllers added earlier stay; each non-null
			// assignment adds another controller, so setting the property twice adds two.
			if (d == null || e.NewValue == null) {
				return;
			}
			var designer = d as ReportDesigner;
			if (designer == null) {
				throw new System.NotSupportedException("Dependency Property can by applied only to the DevExpress.Xpf.ReportDesigner.ReportDesigner");
			}
			designer.Ribbon.Controllers.Add(new TemplatedRibbonController() { Template = (DataTemplate)e.NewValue });
		}
	}

}
