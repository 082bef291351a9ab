/*
 * View model behind the editors popup: it owns the list of named editors shown as tabs and
 * rebuilds it from editor creators for a chosen target element. Each creator receives a
 * ReportControlInfo describing the target, the shared EditorServices instance and the target's
 * custom properties. EmptyImageControl is a plain user control with no logic of its own.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.ReportDesigner.Services;
using DevExpress.Xpf.Printing;
using DevExpress.Utils;
using System.Linq.Expressions;

namespace DevExpress.Xpf.ReportDesigner.Native {
	public class EditorsPopupViewModel : INotifyPropertyChanged {
		public class NamedEditor {
			public NamedEditor(string name, Control editor) {
				Name = name;
				Editor = editor;
			}
			public string Name { get; private set; }
			public Control Editor { get; private set; }
		}

		public ObservableCollection<NamedEditor> Editors { get { return editors; } }
		/// <summary>
		/// Created on first access and then reused, so every editor built by this model shares one
		/// EditorServices instance.
		/// </summary>
		public EditorServices EditorServices {
			get {
				if(designServices == null) {
					designServices = new EditorServices(changeService, dialogService, editorsPopupService);
				}
				return designServices;
			}
		}

		internal bool AreEditorsAssigned { get; private set; }
		readonly ObservableCollection<NamedEditor> editors = new ObservableCollection<NamedEditor>();
		readonly IChangeService changeService;
		readonly IDialogService dialogService;
		readonly EditorsPopupService editorsPopupService;
		EditorServices designServices;

		public EditorsPopupViewModel(IChangeService changeService, IDialogService dialogService, EditorsPopupService editorsPopupService) {
			Guard.ArgumentNotNull(changeService, "changeService");
			Guard.ArgumentNotNull(dialogService, "dialogService");
			Guard.ArgumentNotNull(editorsPopupService, "editorsPopupService");
			this.changeService = changeService;
			this.dialogService = dialogService;
			this.editorsPopupService = editorsPopupService;
		}

		/// <summary>
		/// AreEditorsAssigned is false while the list is cleared and refilled, which makes
		/// EditorsPopup ignore tab selection changes during the rebuild; a single Editors change
		/// notification follows at the end.
		/// </summary>
		public void AssignTargetAndEditorCreators(FrameworkElement target, IEnumerable<IReportControlEditorCreator> editorCreators) {
			Guard.ArgumentNotNull(target, "target");
			AreEditorsAssigned = false;
			editors.Clear();
			// A null editorCreators throws on enumeration after the list has already been cleared,
			// leaving AreEditorsAssigned false.
			foreach(IReportControlEditorCreator editorCreator in editorCreators) {
				editors.Add(new NamedEditor(editorCreator.Caption, 
					editorCreator.CreateEditor(new ReportControlInfo(target, target.GetDesignName(), DesignProperties.GetXRControlTypeName(target)),
					                           EditorServices, 
					                           XRControlCustomPropertiesProvider.GetProperties(target))));
			}
			AreEditorsAssigned = true;
			RaisePropertyChanged(() => Editors);
		}

		public event PropertyChangedEventHandler PropertyChanged;
		void RaisePropertyChanged<T>(Expression<Func<T>> property) {
			PropertyExtensions.RaisePropertyChanged(this, PropertyChanged, property);
		}
	}
	public partial class EmptyImageControl : UserControl {
		public EmptyImageControl() {
			InitializeComponent();
		}
	}

	
}
