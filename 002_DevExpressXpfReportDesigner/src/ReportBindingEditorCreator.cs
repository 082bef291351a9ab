/*
 * Supplies the binding editor for a report control as a field list control, and decides separately
 * whether that editor should be offered at all. CheckCanXRBindOnClient requires the element's
 * CanXRBindOnClient design property and at least one root field list node left after filtering.
 * CreateEditor builds the view model and control and hooks the editor services' closing event,
 * whose handler unhooks itself and prepares the control for closing.
 */
namespace DevExpress.Xpf.ReportDesigner {
	using System;
	using System.Collections.Generic;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Data;
	using System.Windows.Threading;
	using DevExpress.Utils;
	using DevExpress.Xpf.ReportDesigner.Native;
	using DevExpress.XtraPrinting.Native;

	public class ReportBindingEditorCreator : IReportControlEditorCreator {
		readonly DevExpress.Xpf.ReportDesigner.Services.Native.IFieldListService fieldListService;
		readonly DevExpress.Xpf.ReportDesigner.Services.IChangeService changeService;
		FieldListControl fieldListControl;
		FrameworkElement element;

		public ReportBindingEditorCreator(DevExpress.Xpf.ReportDesigner.Services.Native.IFieldListService fieldListService, DevExpress.Xpf.ReportDesigner.Services.IChangeService changeService) {
			Guard.ArgumentNotNull(fieldListService, "fieldListService");
			Guard.ArgumentNotNull(changeService, "changeService");
			this.fieldListService = fieldListService;
			this.changeService = changeService;
		}

		/// <summary>
		/// Builds a filtered view over the root nodes only to test whether anything survives the
		/// filter; the view is not kept.
		/// </summary>
		internal static bool CheckCanXRBindOnClient(DependencyObject obj, DevExpress.Xpf.ReportDesigner.Services.Native.IFieldListService fieldListService) {
			if(!DesignProperties.GetCanXRBindOnClient(obj))
				return false;
			var cvs = new CollectionViewSource();
			cvs.Filter += FilterToCheckIsEditorVisible;
			cvs.Source = fieldListService.RootNodes;
			return !Helper.IsEmpty(cvs.View);
		}
		/// <summary>
		/// Stricter than FilterRootNodes: a FieldListNoneNode does not count as something to bind
		/// to, so it is rejected before the control node rule applies.
		/// </summary>
		static void FilterToCheckIsEditorVisible(object sender, FilterEventArgs e) {
			if(e.Item is FieldListNoneNode) {
				e.Accepted = false;
				return;
			}
			FilterRootNodes(sender, e);
		}
		static void FilterRootNodes(object sender, FilterEventArgs e) {
			e.Accepted = !(e.Item is ControlNode);
		}

		#region IReportControlEditorCreator
		public string Caption {
			get { return ReportDesignerLocalizer.GetString(ReportDesignerStringId.BindingEditorCaption); }
		}
		public Control CreateEditor(ReportControlInfo controlInfo, EditorServices services, IDictionary<string, object> customProperties) {
			element = controlInfo.Element;
			var viewModel = new Native.FieldListControlViewModel(fieldListService, services.EditorsPopupService) { CanApplyBinding = true };
			// The same control node rule hides control nodes from the editor's root list.
			viewModel.FilterRootNode += FilterRootNodes;
			fieldListControl = new FieldListControl { ViewModel = viewModel };
			services.EditorBeforeClose += services_EditorBeforeClose;
			// Element is assigned on the dispatcher at Loaded priority, after this method has
			// returned the control, rather than during construction.
			fieldListControl.Dispatcher.BeginInvoke((Action)(() => viewModel.Element = controlInfo.Element), DispatcherPriority.Loaded);
			return fieldListControl;
		}
		void services_EditorBeforeClose(object sender, EventArgs e) {
			var services = (EditorServices)sender;
			// Unsubscribing inside the handler makes it run once for each subscription made by
			// CreateEditor.
			services.EditorBeforeClose -= services_EditorBeforeClose;
			fieldListControl.PrepareForClosing();
		}
		#endregion
	}

	public class ReportControlInfo {
		public FrameworkElement Element { get; private set; }
		public String DesignName { get; private set; }
		public String TypeName { get; private set; }

		public ReportControlInfo(FrameworkElement element, String name, String typeName) {
			this.Element = element;
			this.DesignName = name;
			this.TypeName = typeName;
		}
	}
}
