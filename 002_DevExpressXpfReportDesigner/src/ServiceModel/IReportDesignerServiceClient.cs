/*
 * Declares the asynchronous contract the designer uses to reach the report service, and the
 * factory that makes such clients. Each ...Async method starts one call and returns at once. Its
 * outcome arrives through the matching ...Completed event, with asyncState passed along as the
 * user state. Editing, saving and clearing name a ReportSessionId, and the field-list lookups name
 * a DataSourceId and a data member.
 */
using System;
using System.ComponentModel;
using DevExpress.Data.Utils.ServiceModel;
using DevExpress.Data.XtraReports.ServiceModel;
using DevExpress.Data.XtraReports.ServiceModel.DataContracts;
using DevExpress.DocumentServices.ServiceModel.DataContracts;
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
using DevExpress.XtraPrinting.XamlExport;

namespace DevExpress.Xpf.ReportDesigner.ServiceModel {
	/// <summary>
	/// The designer's asynchronous client of the report service: each call reports through its Completed event.
	/// </summary>
	public interface IReportDesignerServiceClient : IReportWizardServiceClient {
		event EventHandler<ScalarOperationCompletedEventArgs<ReportDesignerPage>> StartDesignCompleted;
		event EventHandler<ScalarOperationCompletedEventArgs<string>> InvokeReportEditingCompleted;
		event EventHandler<AsyncCompletedEventArgs> SaveReportCompleted;
		event EventHandler<ScalarOperationCompletedEventArgs<DataSourceInformation[]>> GetDataSourcesForFieldListCompleted;
		event EventHandler<ScalarOperationCompletedEventArgs<PropertyDescriptorProxy[]>> GetItemPropertiesForFieldListCompleted;
		event EventHandler<ScalarOperationCompletedEventArgs<PropertyDescriptorProxy[]>> GetListItemPropertiesForFieldListCompleted;
		event EventHandler<ScalarOperationCompletedEventArgs<string>> GetDataSourceDisplayNameForFieldListCompleted;
		void StartDesignAsync(InstanceIdentity instanceIdentity, XamlCompatibility compatibility, object asyncState);
		void InvokeReportEditingAsync(ReportSessionId sessionId, EditActionBase[] actions, object asyncState);
		void SaveReportAsync(ReportSessionId sessionId, object asyncState);
		/// <summary>
		/// ClearReportAsync and CloseAsync have no matching Completed event, so callers get no
		/// notice when they finish.
		/// </summary>
		void ClearReportAsync(ReportSessionId sessionId, object asyncState);
		void GetDataSourcesForFieldListAsync(ReportSessionId sessionId, object asyncState);
		void GetItemPropertiesForFieldListAsync(DataSourceId dataSourceId, string dataMember, object asyncState);
		void GetListItemPropertiesForFieldListAsync(DataSourceId dataSourceId, string dataMember, object asyncState);
		void GetDataSourceDisplayNameForFieldListAsync(DataSourceId dataSourceId, string dataMember, object asyncState);
		void CloseAsync();
	}
	/// <summary>
	/// Adds nothing to IServiceClientFactory; it only fixes the client type to
	/// IReportDesignerServiceClient.
	/// </summary>
	public interface IReportDesignerServiceClientFactory : IServiceClientFactory<IReportDesignerServiceClient> {
	}
}
