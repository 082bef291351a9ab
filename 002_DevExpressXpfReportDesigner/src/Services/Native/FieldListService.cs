/*
 * Builds and searches the field-list tree of data sources for the current report session. Data
 * sources are requested once through the service client. When the reply arrives, the pick manager
 * fills the root nodes, and its executor then queues three steps: inserting a fixed group of
 * control nodes, running any pending callback, and raising RootNodesPopulated. A data-member
 * search waits for that load, then tries each root node in turn until one gives a match.
 * LoadDataSources clears the loaded flag and the pick manager to force a fresh request.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using DevExpress.Data.Browsing.Design;
using DevExpress.DocumentServices.ServiceModel.DataContracts;
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
using DevExpress.Utils;
using DevExpress.Xpf.ReportDesigner.Native;
using DevExpress.Xpf.ReportDesigner.ServiceModel;
using DevExpress.XtraReports.Service.Native;

namespace DevExpress.Xpf.ReportDesigner.Services.Native {
	public class FieldListService : IFieldListService {
		public event EventHandler RootNodesPopulated;
		readonly ReportDesignerViewModel reportDesignerViewModel;
		readonly IChangeService changeService;
		/// <summary>
		/// Created lazily from the current client and cleared by LoadDataSources, so a reload gets
		/// a new manager and executor.
		/// </summary>
		FieldListPickManager pickManager;
		/// <summary>
		/// Set when the request is sent, not when the reply arrives, so it also blocks a second
		/// request while one is pending.
		/// </summary>
		bool dataSourcesIsLoaded;
		readonly ObservableCollection<IFieldListNode> rootNodes = new ObservableCollection<IFieldListNode>();
		IReportDesignerServiceClient Client { get { return reportDesignerViewModel.Client; } }
		ReportSessionId ReportSessionId { get { return reportDesignerViewModel.ReportSessionId; } }
		FieldListPickManager PickManager {
			get {
				if(pickManager == null) {
					pickManager = new FieldListPickManager(Client);
				}
				return pickManager;
			}
		}
		public FieldListService(ReportDesignerViewModel reportDesignerViewModel, IChangeService changeService) {
			Guard.ArgumentNotNull(reportDesignerViewModel, "reportDesignerViewModel");
			Guard.ArgumentNotNull(changeService, "changeService");
			this.reportDesignerViewModel = reportDesignerViewModel;
			this.changeService = changeService;
		}
		void client_GetDataSourcesForFieldListCompleted(object sender, DevExpress.Data.Utils.ServiceModel.ScalarOperationCompletedEventArgs<DataSourceInformation[]> e) {
			var callback = e.UserState as Action;
			// Unsubscribes first so this handler runs once per request. SafeLoadDataSources
			// subscribes again before the next one.
			Client.GetDataSourcesForFieldListCompleted -= new EventHandler<DevExpress.Data.Utils.ServiceModel.ScalarOperationCompletedEventArgs<DataSourceInformation[]>>(client_GetDataSourcesForFieldListCompleted);
			PickManager.FillContent(rootNodes, e.Result, true);
			// The executor runs these in queue order, so a waiting search starts after the control
			// group is inserted and before subscribers hear that the roots are populated.
			PickManager.Executor.AddAction(AddControlFields);
			if (callback != null)
				PickManager.Executor.AddAction(() => callback());
			PickManager.Executor.AddAction(() => {
				if(RootNodesPopulated != null) {
					RootNodesPopulated(this, EventArgs.Empty);
				}
			});
		}
		void AddControlFields() {
			var controlFieldsNode = new ControlFieldsNode(new ControlNode[] { new ControlLabelNode(), new ControlCheckboxNode(), new ControlPictureNode(), new ControlLineNode(), new ControlShapeNode() });
			rootNodes.Insert(0, controlFieldsNode);
		}
		void StartFindDataMemberNodeCore(string dataMember, Action<FieldListNode> callback) {
			if(dataMember == null) {
				RaiseCallback(callback, null);
				return;
			}
			FindDataMemberNodeCore(dataMember, 0, callback);
		}
		void SafeLoadDataSources(Action callback = null) {
			// Without a session id nothing is sent and the flag stays false, so a later call can
			// retry, but this call's callback is dropped.
			if(dataSourcesIsLoaded == false && ReportSessionId != null) {
				dataSourcesIsLoaded = true;
				Client.GetDataSourcesForFieldListCompleted += new EventHandler<DevExpress.Data.Utils.ServiceModel.ScalarOperationCompletedEventArgs<DataSourceInformation[]>>(client_GetDataSourcesForFieldListCompleted);
				// The callback goes out as user state and comes back in the completed event.
				Client.GetDataSourcesForFieldListAsync(ReportSessionId, callback);
			}
		}
		void FindDataMemberNodeCore(string dataMember, int index, Action<FieldListNode> callback) {
			// An index past the end, including an empty root list, reports null.
			if(index >= RootNodes.Count) {
				RaiseCallback(callback, null);
				return;
			}
			PickManager.FindDataMemberNode(RootNodes[index].ChildNodes, dataMember, node => {
				// Stops at the first match or after the last root, and otherwise moves on to the
				// next root. The control group at index 0 is searched too. Example: with three
				// roots and the member under root 1, roots 0 and 1 are searched and root 2 is not.
				if(node != null || index >= RootNodes.Count - 1)
					RaiseCallback(callback, node as FieldListNode);
				else
					FindDataMemberNodeCore(dataMember, index + 1, callback);
			});
		}
		static void RaiseCallback(Action<FieldListNode> callback, FieldListNode fieldListNode) {
			if(callback != null)
				callback(fieldListNode);
		}
		#region IFieldListService
		public ObservableCollection<IFieldListNode> RootNodes { get { return rootNodes; } }
		public void FindDataMemberNode(string dataMember, Action<FieldListNode> callback) {
			// Once loading has started, the search is queued behind the population steps.
			// Otherwise it becomes the load callback, which never runs if there is no session id.
			if(dataSourcesIsLoaded)
				PickManager.Executor.AddAction(() => StartFindDataMemberNodeCore(dataMember, callback));
			else
				SafeLoadDataSources(() => StartFindDataMemberNodeCore(dataMember, callback));
		}
		public void ApplyBinding(FrameworkElement element, FieldListNode node) {
			changeService.AssignXRBinding(element.GetDesignName(), XRBindingHelper.FromFieldListNode(node));
			changeService.CommitChanges();
		}
		public void LoadDataSources() {
			dataSourcesIsLoaded = false;
			// Clearing both lets SafeLoadDataSources send a new request and build a new pick
			// manager.
			pickManager = null;
			SafeLoadDataSources();
		}
		#endregion
	}
}
