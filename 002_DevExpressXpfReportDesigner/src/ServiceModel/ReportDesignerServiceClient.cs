/*
 * Implements the designer's report service client over WCF with one shared channel to a single
 * HTTP address. Every ...Async method hands a synchronous channel call to Run. Run performs the
 * call on a thread-pool task, catches any exception, and posts the result or error to the
 * synchronization context captured at construction, where the matching Completed event is raised.
 * The known-types method lets derived types cross the wire, and the factory makes a new client for
 * each Create.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.Data.Utils.ServiceModel;
using DevExpress.Data.XtraReports.ServiceModel.DataContracts;
using DevExpress.Data.XtraReports.Wizard;
using DevExpress.DocumentServices.ServiceModel.DataContracts;
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
using DevExpress.XtraPrinting.XamlExport;

namespace DevExpress.Xpf.ReportDesigner.ServiceModel {
	/// <summary>
	/// The operations of the report service that the designer calls.
	/// </summary>
	[ServiceContract(Name = "IReportService")]
	[ServiceKnownType("GetKnownTypes", typeof(ReportDesignerServiceClient))]
	public interface IReportDesignerServiceChannel {
		[OperationContract] ReportDesignerPage StartDesign(InstanceIdentity identity, XamlCompatibility compatibility);
		[OperationContract] void SaveReport(ReportSessionId reportId);
		[OperationContract] string InvokeReportEditing(ReportSessionId reportId, EditActionBase[] editActions);
		[OperationContract] void ClearReport(ReportSessionId reportId);
		[OperationContract] DataSourceInformation[] GetDataSourcesForFieldList(ReportSessionId reportId);
		[OperationContract] PropertyDescriptorProxy[] GetItemPropertiesForFieldList(DataSourceId dataSourceId, string dataMember);
		[OperationContract] PropertyDescriptorProxy[] GetListItemPropertiesForFieldList(DataSourceId dataSourceId, string dataMember);
		[OperationContract] string GetDataSourceDisplayNameForFieldList(DataSourceId dataSourceId, string dataMember);
		/// <summary>
		/// Reached only through AddNewReportAsync on the class, because
		/// IReportDesignerServiceClient does not declare it.
		/// </summary>
		[OperationContract] string AddNewReport(ReportModel model);
	}

	/// <summary>
	/// Calls the report service on a worker thread and raises each Completed event on the caller's context.
	/// </summary>
	public class ReportDesignerServiceClient : IReportDesignerServiceClient {
		/// <summary>
		/// Created once and used by every call; closing the factory in CloseAsync also closes the
		/// channel it made.
		/// </summary>
		readonly ChannelFactory<IReportDesignerServiceChannel> factory;
		readonly IReportDesignerServiceChannel channel;
		/// <summary>
		/// Captured when the client is constructed, so events are raised on the constructing
		/// thread's context, such as a UI dispatcher. When there is none, the default context posts
		/// to the thread pool.
		/// </summary>
		readonly SynchronizationContext context = SynchronizationContext.Current ?? new SynchronizationContext();

		public ReportDesignerServiceClient(string serviceUri) {
			// WCF's default limit of 65536 bytes would reject large replies, so the receive limit
			// is raised to the maximum.
			var binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue };
			factory = new ChannelFactory<IReportDesignerServiceChannel>(binding, new EndpointAddress(serviceUri));
			channel = factory.CreateChannel();
		}

		/// <summary>
		/// Named by ServiceKnownType on the channel contract. It yields every non-abstract type
		/// assignable to EditActionBase or InstanceIdentity in their declaring assemblies, so
		/// derived actions inside EditActionBase[] and derived identities can be serialized. A new
		/// action type in that assembly needs no registration.
		/// </summary>
		public static IEnumerable<Type> GetKnownTypes(System.Reflection.ICustomAttributeProvider provider) {
			return typeof(EditActionBase).Assembly.GetTypes().Where(t => typeof(EditActionBase).IsAssignableFrom(t) && !t.IsAbstract)
				.Concat(typeof(InstanceIdentity).Assembly.GetTypes().Where(t => typeof(InstanceIdentity).IsAssignableFrom(t) && !t.IsAbstract));
		}

		public event EventHandler<ScalarOperationCompletedEventArgs<ReportDesignerPage>> StartDesignCompleted;
		public event EventHandler<ScalarOperationCompletedEventArgs<string>> InvokeReportEditingCompleted;
		public event EventHandler<AsyncCompletedEventArgs> SaveReportCompleted;
		public event EventHandler<ScalarOperationCompletedEventArgs<DataSourceInformation[]>> GetDataSourcesForFieldListCompleted;
		public event EventHandler<ScalarOperationCompletedEventArgs<PropertyDescriptorProxy[]>> GetItemPropertiesForFieldListCompleted;
		public event EventHandler<ScalarOperationCompletedEventArgs<PropertyDescriptorProxy[]>> GetListItemPropertiesForFieldListCompleted;
		public event EventHandler<ScalarOperationCompletedEventArgs<string>> GetDataSourceDisplayNameForFieldListCompleted;
		public event EventHandler<ScalarOperationCompletedEventArgs<string>> AddNewReportCompleted;

		/// <summary>
		/// The handler is read only when the outcome is posted, so subscribers added after the call
		/// starts are still notified. Errors never escape: on failure the result stays default(T)
		/// and the exception goes into the args, whose Cancelled flag is always false.
		/// </summary>
		void Run<T>(Func<T> call, object asyncState, Func<EventHandler<ScalarOperationCompletedEventArgs<T>>> handler) {
			Task.Run(() => {
				T result = default(T);
				Exception error = null;
				try { result = call(); }
				catch(Exception e) { error = e; }
				context.Post(_ => {
					var h = handler();
					if(h != null) h(this, new ScalarOperationCompletedEventArgs<T>(result, error, false, asyncState));
				}, null);
			});
		}

		public void StartDesignAsync(InstanceIdentity instanceIdentity, XamlCompatibility compatibility, object asyncState) {
			Run(() => channel.StartDesign(instanceIdentity, compatibility), asyncState, () => StartDesignCompleted);
		}
		public void InvokeReportEditingAsync(ReportSessionId sessionId, EditActionBase[] actions, object asyncState) {
			Run(() => channel.InvokeReportEditing(sessionId, actions), asyncState, () => InvokeReportEditingCompleted);
		}
		public void SaveReportAsync(ReportSessionId sessionId, object asyncState) {
			// Goes through the generic path with a bool result, then rewraps the args as
			// AsyncCompletedEventArgs with the same error, cancelled flag and user state. The
			// lambda is never null, so SaveReportCompleted is checked inside it.
			Run(() => { channel.SaveReport(sessionId); return true; }, asyncState,
				() => (s, e) => { if(SaveReportCompleted != null) SaveReportCompleted(s, new AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState)); });
		}
		public void ClearReportAsync(ReportSessionId sessionId, object asyncState) {
			// The handler function yields null, so nothing is raised when clearing finishes,
			// whether it succeeded or failed.
			Run(() => { channel.ClearReport(sessionId); return true; }, asyncState, () => null);
		}
		public void GetDataSourcesForFieldListAsync(ReportSessionId sessionId, object asyncState) {
			Run(() => channel.GetDataSourcesForFieldList(sessionId), asyncState, () => GetDataSourcesForFieldListCompleted);
		}
		public void GetItemPropertiesForFieldListAsync(DataSourceId dataSourceId, string dataMember, object asyncState) {
			Run(() => channel.GetItemPropertiesForFieldList(dataSourceId, dataMember), asyncState, () => GetItemPropertiesForFieldListCompleted);
		}
		public void GetListItemPropertiesForFieldListAsync(DataSourceId dataSourceId, string dataMember, object asyncState) {
			Run(() => channel.GetListItemPropertiesForFieldList(dataSourceId, dataMember), asyncState, () => GetListItemPropertiesForFieldListCompleted);
		}
		public void GetDataSourceDisplayNameForFieldListAsync(DataSourceId dataSourceId, string dataMember, object asyncState) {
			Run(() => channel.GetDataSourceDisplayNameForFieldList(dataSourceId, dataMember), asyncState, () => GetDataSourceDisplayNameForFieldListCompleted);
		}
		public void AddNewReportAsync(ReportModel model, object asyncState) {
			Run(() => channel.AddNewReport(model), asyncState, () => AddNewReportCompleted);
		}
		public void CloseAsync() {
			// Runs off the caller's thread. If a graceful Close throws a CommunicationException,
			// the factory is aborted instead; other exceptions stay inside the task.
			Task.Run(() => { try { factory.Close(); } catch(CommunicationException) { factory.Abort(); } });
		}
	}

	/// <summary>
	/// Makes clients of the report service at one address.
	/// </summary>
	public class ReportDesignerServiceClientFactory : IReportDesignerServiceClientFactory {
		readonly string serviceUri;
		public ReportDesignerServiceClientFactory(string serviceUri) {
			this.serviceUri = serviceUri;
		}
		/// <summary>
		/// Each call builds a fresh client, which captures the calling thread's synchronization
		/// context.
		/// </summary>
		public IReportDesignerServiceClient Create() {
			return new ReportDesignerServiceClient(serviceUri);
		}
	}
}
