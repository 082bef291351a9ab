/*
 * Bundles the change, dialog and editors-popup services handed to editors, and exposes an
 * EditorBeforeClose event that internal code fires through RaiseEditorBeforeClose.
 */
using System;
using DevExpress.Utils;
using DevExpress.Xpf.Printing;
using DevExpress.Xpf.ReportDesigner.Services;

namespace DevExpress.Xpf.ReportDesigner {
	public class EditorServices {
		readonly IChangeService changeService;
		readonly IDialogService dialogService;
		readonly EditorsPopupService editorsPopupService;

		public event EventHandler EditorBeforeClose;
		internal EditorServices(IChangeService changeService, IDialogService dialogService, EditorsPopupService editorsPopupService) {
			// Each service passes through Guard.ArgumentNotNull and is stored in a readonly field,
			// so an instance holds three non-null services for its lifetime.
			Guard.ArgumentNotNull(changeService, "changeService");
			Guard.ArgumentNotNull(dialogService, "dialogService");
			Guard.ArgumentNotNull(editorsPopupService, "editorsPopupService");
			this.changeService = changeService;
			this.dialogService = dialogService;
			this.editorsPopupService = editorsPopupService;
		}
		public IChangeService ChangeService {
			get { return changeService; }
		}
		public IDialogService DialogService {
			get { return dialogService; }
		}
		public EditorsPopupService EditorsPopupService {
			get { return editorsPopupService; }
		}
		internal void RaiseEditorBeforeClose() {
			// With no subscribers nothing is raised; handlers receive EventArgs.Empty.
			if (EditorBeforeClose != null)
				EditorBeforeClose(this, EventArgs.Empty);
		}
	}
}
