/*
 * View model for a field list that shows the data-source tree, preselects the node bound to the
 * current element and, when allowed, binds the element to a newly chosen field. Root nodes come
 * from IFieldListService through a CollectionViewSource whose filtering is delegated to
 * FilterRootNode subscribers. Setting Element asks the service to find the node for the element's
 * data member and pass it to SelectNode. A user selection through SelectedNode may apply the
 * binding and close the editors popup.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Data;
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
using DevExpress.Utils;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.ReportDesigner.Services;
using DevExpress.Xpf.ReportDesigner.Services.Native;

namespace DevExpress.Xpf.ReportDesigner.Native {
	public class FieldListControlViewModel : INotifyPropertyChanged {
		private readonly IFieldListService fieldListService;
		private readonly EditorsPopupService editorsPopupService;
		private readonly CollectionViewSource collectionViewSource = new CollectionViewSource();
		private FrameworkElement element;
		private IFieldListNode selectedNode;
		private bool canExpandRootNodes;

		public event FilterEventHandler FilterRootNode;

		public FieldListControlViewModel(IFieldListService fieldListService, EditorsPopupService editorsPopupService) {
			Guard.ArgumentNotNull(fieldListService, "fieldListService");
			Guard.ArgumentNotNull(editorsPopupService, "editorsPopupService");
			this.fieldListService = fieldListService;
			this.editorsPopupService = editorsPopupService;
			collectionViewSource.Filter += collectionViewSource_Filter;
			// If roots already exist, expansion is allowed at once; otherwise it waits for
			// RootNodesPopulated.
			if(fieldListService.RootNodes.Any()) {
				CanExpandRootNodes = true;
			} else {
				fieldListService.RootNodesPopulated += fieldListService_RootNodesPopulated;
			}
		}

		public FrameworkElement Element {
			get { return element; }
			set {
				element = value;
				XRBindingProxy binding = element.GetXRBinding();
				// An element without an XR binding searches with a null data member.
				fieldListService.FindDataMemberNode(binding == null ? null : binding.DataMember, SelectNode);
			}
		}

		public IFieldListNode SelectedNode {
			get { return selectedNode; }
			set {
				// Assigning the current node again does nothing, so it never reapplies the
				// binding.
				if(selectedNode == value)
					return;
				SelectNode(value);
				FieldListNode fieldListNode = selectedNode as FieldListNode;
				// The binding is applied only when CanApplyBinding is on, Element is set, the node
				// is a FieldListNode and its type can be bound to Element.
				bool canApplyBindingRequired = (CanApplyBinding && Element != null && fieldListNode != null &&
					FieldListTypeSpecificsHelper.CanBeBound(Element, fieldListNode.TypeSpecifics));
				if(canApplyBindingRequired) {
					fieldListService.ApplyBinding(Element, fieldListNode);
					editorsPopupService.ClosePopup();
				}
			}
		}

		public INotifyCollectionChanged RootNodes {
			get {
				// The source is reassigned on each read, so raising RootNodes after
				// LoadDataSources makes bindings pick up the reloaded roots.
				collectionViewSource.Source = fieldListService.RootNodes;
				return collectionViewSource.View;
			}
		}

		public bool CanExpandRootNodes {
			get { return canExpandRootNodes; }
			private set {
				canExpandRootNodes = value;
				RaisePropertyChanged(() => CanExpandRootNodes);
			}
		}

		private void collectionViewSource_Filter(object sender, FilterEventArgs e) {
			if(FilterRootNode != null) {
				FilterRootNode(this, e);
			}
		}

		public bool CanApplyBinding { get; set; }

		public void LoadDataSources() {
			fieldListService.LoadDataSources();
			RaisePropertyChanged(() => RootNodes);
		}

		void SelectNode(IFieldListNode value) {
			// A null value falls back to the first node in the filtered view whose IsEmpty is set;
			// if no such node exists, the selection stays null.
			selectedNode = value ?? GetNoneNode();
			RaisePropertyChanged(() => SelectedNode);
		}

		IFieldListNode GetNoneNode() {
			IFieldListNode fieldListNode = null;
			foreach(IFieldListNode node in collectionViewSource.View) {
				if(node.IsEmpty) {
					fieldListNode = node;
					break;
				}
			}
			return fieldListNode;
		}

		/// <summary>
		/// Setting false and then true raises two notifications, so bound controls see a fresh
		/// change to true.
		/// </summary>
		private void fieldListService_RootNodesPopulated(object sender, EventArgs e) {
			CanExpandRootNodes = false;
			CanExpandRootNodes = true;
		}

		public event PropertyChangedEventHandler PropertyChanged;

		void RaisePropertyChanged<T>(Expression<Func<T>> property) {
			PropertyExtensions.RaisePropertyChanged(this, PropertyChanged, property);
		}
	}
}
