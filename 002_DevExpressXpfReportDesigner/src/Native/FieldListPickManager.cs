/*
 * Connects the shared pick-manager tree logic to an asynchronous report designer service client.
 * The manager's factory overrides build the field list node types. Data member and data source
 * nodes are wired so that their child requests go to OnNodeExpand, and each request's completion
 * callback is then queued on Executor. FieldListPropertiesProvider turns provider queries into
 * async client calls, passing a CallbackInfo as user state. Its completion handlers hand each
 * result back to the stored callback only when that state names the same provider instance.
 */
namespace DevExpress.Xpf.ReportDesigner.Native {
    using System;
    using System.Collections.ObjectModel;
    using DevExpress.Data.Browsing.Design;
    using DevExpress.XtraPrinting.Native;
    using DevExpress.Data.Utils.ServiceModel;
    using DevExpress.Data.XtraReports.ServiceModel.DataContracts;
    using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
    using DevExpress.Utils;
    public class FieldListPickManager : PickManagerBase {
        readonly DevExpress.Xpf.ReportDesigner.ServiceModel.IReportDesignerServiceClient client;
        public FieldListPickManager(DevExpress.Xpf.ReportDesigner.ServiceModel.IReportDesignerServiceClient client) {
            this.client = client;
        }
        FieldListNode SubscribeToNode(FieldListNode node) {
            // Only data member and data source nodes are subscribed; dummy and none nodes never
            // raise child requests.
            node.RequestChildNodesEvent += node_RequestEventChildNodes;
            return node;
        }
        /// <summary>
        /// The sender must be a FieldListNode. OnNodeExpand runs first, and the node's callback is
        /// only queued, so the node's isExpanding flag stays set until Executor runs the action.
        /// </summary>
        void node_RequestEventChildNodes(object sender, RequestChildNodesEventArgs e) {
            var node = (FieldListNode)sender;
            OnNodeExpand(node.DataSource, node);
            if(e.Callback != null)
                Executor.AddAction(() => e.Callback(this, EventArgs.Empty));
        }
        protected override INode CreateDataMemberNode(object dataSource, string dataMember, string displayName, bool isList, object owner, IPropertyDescriptor property) {
            // The data source must be a DataSourceInformation, or the cast throws
            // InvalidCastException.
            return SubscribeToNode(new FieldListNode((DataSourceInformation)dataSource, dataMember, displayName, property));
        }
        protected override INode CreateDataSourceNode(object dataSource, string dataMember, string name, object owner) {
            return SubscribeToNode(new FieldListRootNode((DataSourceInformation)dataSource, name));
        }
        protected override INode CreateDummyNode(object owner) {
            return new DummyFieldListNode();
        }
        protected override object CreateNoneNode(object owner) {
            return new FieldListNoneNode();
        }
        protected override IPropertiesProvider CreateProvider() {
            return new FieldListPropertiesProvider(client);
        }
        /// <summary>
        /// A node is empty when both its source and its member are null, as for placeholder and
        /// none nodes.
        /// </summary>
        protected override bool NodeIsEmpty(INode node) {
            return node.IsEmpty;
        }
        /// <summary>
        /// Every data source is returned unfiltered.
        /// </summary>
        protected override Collection<Pair<object, string>> FilterDataSources(Collection<Pair<object, string>> dataSources) {
            return dataSources;
        }
    }
    /// <summary>
    /// A new instance is created on each CreateProvider call, and each one subscribes to the same
    /// client's completion events.
    /// </summary>
    class FieldListPropertiesProvider : IPropertiesProvider, IDisposable {
        public FieldListPropertiesProvider(DevExpress.Xpf.ReportDesigner.ServiceModel.IReportDesignerServiceClient client) {
            Guard.ArgumentNotNull(client, "client");
            this.client = client;
            this.client.GetItemPropertiesForFieldListCompleted += GetPropertiesCompleted;
            // Item and list-item property queries share one handler; the CallbackInfo in the user
            // state carries the callback to run.
            this.client.GetListItemPropertiesForFieldListCompleted += GetPropertiesCompleted;
            this.client.GetDataSourceDisplayNameForFieldListCompleted += GetDataSourceDisplayNameForFieldListCompleted;
        }
        readonly DevExpress.Xpf.ReportDesigner.ServiceModel.IReportDesignerServiceClient client;
        /// <summary>
        /// The struct is boxed as the call's user state, and Context records which provider issued
        /// the call.
        /// </summary>
        CallbackInfo<T> CreateContext<T>(EventHandler<T> callback) where T : EventArgs {
            return new CallbackInfo<T> { Context = this, Callback = callback };
        }
        /// <summary>
        /// Every provider on the client receives every completion, so the Context check passes the
        /// result only to the issuing provider; a user state that is not a matching CallbackInfo
        /// throws InvalidCastException.
        /// </summary>
        void GetDataSourceDisplayNameForFieldListCompleted(object sender, ScalarOperationCompletedEventArgs<string> e) {
            var invokeData = (CallbackInfo<GetDataSourceDisplayNameEventArgs>)e.UserState;
            if(this == invokeData.Context)
                invokeData.Callback(this, new GetDataSourceDisplayNameEventArgs(e.Result));
        }
        void GetPropertiesCompleted(object sender, ScalarOperationCompletedEventArgs<PropertyDescriptorProxy[]> e) {
            var invokeData = (CallbackInfo<GetPropertiesEventArgs>)e.UserState;
            if(this == invokeData.Context)
                invokeData.Callback(this, new GetPropertiesEventArgs(e.Result));
        }
        /// <summary>
        /// Only the Id of the DataSourceInformation is sent to the service; other source types
        /// throw on the cast.
        /// </summary>
        static DataSourceId GetIdFromDataSource(object dataSource) {
            return ((DataSourceInformation)dataSource).Id;
        }
        public void GetDataSourceDisplayName(object dataSource, string dataMember, EventHandler<GetDataSourceDisplayNameEventArgs> callback) {
            client.GetDataSourceDisplayNameForFieldListAsync(GetIdFromDataSource(dataSource), dataMember, CreateContext(callback));
        }
        public void GetItemProperties(object dataSource, string dataMember, EventHandler<GetPropertiesEventArgs> callback) {
            client.GetItemPropertiesForFieldListAsync(GetIdFromDataSource(dataSource), dataMember, CreateContext(callback));
        }
        public void GetListItemProperties(object dataSource, string dataMember, EventHandler<GetPropertiesEventArgs> callback) {
            client.GetListItemPropertiesForFieldListAsync(GetIdFromDataSource(dataSource), dataMember, CreateContext(callback));
        }
        /// <summary>
        /// Unsubscribing stops the client's events from reaching this provider and referencing it.
        /// </summary>
        public void Dispose() {
            client.GetItemPropertiesForFieldListCompleted -= GetPropertiesCompleted;
            client.GetListItemPropertiesForFieldListCompleted -= GetPropertiesCompleted;
            client.GetDataSourceDisplayNameForFieldListCompleted -= GetDataSourceDisplayNameForFieldListCompleted;
        }
        struct CallbackInfo<T> where T : EventArgs {
            public EventHandler<T> Callback { get; set; }
            public FieldListPropertiesProvider Context { get; set; }
        }
    }
}
