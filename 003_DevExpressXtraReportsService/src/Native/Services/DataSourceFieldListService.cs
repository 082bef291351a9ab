/*
 * Keeps a registry of each report's data sources under generated DataSourceId values, so that
 * remote callers can refer to a data source by id and ask for its display name and field
 * properties. RegisterDataSources fills four concurrent maps from one report, the lookup methods
 * read them, and ClearByReport removes a report's entries and disposes its disposable data
 * sources. The three property queries go through DoDataContextAction. It builds a data context for
 * the owning report through the injected factory, runs the request against a sorted properties
 * provider, then disposes both. A report must be registered before its ids can be queried.
 */
namespace DevExpress.XtraReports.Service.Native.Services {
    using System;
    using System.Collections.Concurrent;
    using System.ServiceModel;
    using System.Linq;
    using DevExpress.Data.Browsing;
    using DevExpress.Data.Browsing.Design;
    using DevExpress.Data.Native;
    using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
    using DevExpress.Utils;
    using DevExpress.XtraReports.Native;
    using DevExpress.XtraReports.Native.Data;
    using DevExpress.XtraReports.Native.Parameters;
    using DevExpress.XtraReports.Service.Native.Services.Factories;
    using DevExpress.XtraReports.UI;
    using DevExpress.Data.XtraReports.ServiceModel.DataContracts;

    class DataSourceFieldListService : IDataSourceFieldListService {
        /// <summary>
        /// Wraps each property the provider reported into a PropertyDescriptorProxy, keeping the
        /// provider's order.
        /// </summary>
        static PropertyDescriptorProxy[] GetProperties(GetPropertiesEventArgs args) {
            return args.Properties.Select(p => PropertyDescriptorProxy.CreateFrom(p)).ToArray();
        }
        static object[] CollectDataSources(XtraReport report) {
            // The enumerator is asked for unique data containers, so a data source reached through
            // several parts of the report yields one entry and one id.
            return new UniqueDataSourceEnumerator().EnumerateDataContainers(report, false).ToArray();
        }
        /// <summary>
        /// Accepts any object that is not a ParametersDataSource; a ParametersDataSource passes
        /// only when it holds at least one parameter.
        /// </summary>
        static bool ValidateDataSource(object dataSource) {
            ParametersDataSource parametersDataSource = dataSource as ParametersDataSource;
            if (parametersDataSource == null)
                return true;
            return parametersDataSource.Parameters.Any();
        }

        XRTypeSpecificService typeSpecificService;
        /// <summary>
        /// Created on first access and reused afterwards.
        /// </summary>
        XRTypeSpecificService TypeSpecificService {
            get {
                if (typeSpecificService == null)
                    typeSpecificService = new XRTypeSpecificService();
                return typeSpecificService;
            }
        }

        /// <summary>
        /// Four lookups kept in step: report to its info, id to data source, id to owning report
        /// info, and data source back to its id; RegisterDataSources adds each id to the last
        /// three, and ClearByReport removes it from all three.
        /// </summary>
        readonly ConcurrentDictionary<XtraReport, ReportDataSourceInfo> infoByReport = new ConcurrentDictionary<XtraReport, ReportDataSourceInfo>();
        readonly ConcurrentDictionary<DataSourceId, object> dataSources = new ConcurrentDictionary<DataSourceId, object>();
        readonly ConcurrentDictionary<DataSourceId, ReportDataSourceInfo> infoByDataSourceId = new ConcurrentDictionary<DataSourceId, ReportDataSourceInfo>();
        readonly ConcurrentDictionary<object, DataSourceId> idByDataSource = new ConcurrentDictionary<object, DataSourceId>();

        readonly IDesignFactory designFactory;
        public DataSourceFieldListService(IDesignFactory designFactory) {
            Guard.ArgumentNotNull(designFactory, "designFactory");
            this.designFactory = designFactory;
        }

        #region IDataSourceFieldListService
        /// <summary>
        /// All ids of one report share one ReportDataSourceInfo, whose array follows enumeration
        /// order; for example, a report with two data sources gets two fresh ids, listed in that
        /// order. Registering the same report again replaces its entry and maps each data source to
        /// a new id.
        /// </summary>
        public virtual void RegisterDataSources(XtraReport report) {
            object[] dataSources = CollectDataSources(report);
            ReportDataSource[] reportDataSources = new ReportDataSource[dataSources.Length];
            ReportDataSourceInfo info = new ReportDataSourceInfo() { Report = report, DataSources = reportDataSources };
            for (int i = 0; i < reportDataSources.Length; i++) {
                DataSourceId id = DataSourceId.GenerateNew();
                object dataSource = dataSources[i];
                // The info struct is stored before the array is filled, but every copy holds the
                // same array reference, so the entries written later are visible through all of
                // them.
                this.infoByDataSourceId[id] = info;
                this.dataSources[id] = dataSource;
                this.idByDataSource[dataSource] = id;
                reportDataSources[i] = new ReportDataSource() {
                    DataSource = dataSource,
                    DataSourceId = id
                };
            }
            this.infoByReport[report] = info;
        }
        /// <summary>
        /// Returns null when the data source was never registered or has been cleared.
        /// </summary>
        public virtual DataSourceId GetDataSourceId(object dataSource) {
            DataSourceId dataSourceId = null;
            this.idByDataSource.TryGetValue(dataSource, out dataSourceId);
            return dataSourceId;
        }
        /// <summary>
        /// Returns null for an unknown or cleared id.
        /// </summary>
        public virtual object GetDataSource(DataSourceId dataSourceId) {
            object dataSource;
            this.dataSources.TryGetValue(dataSourceId, out dataSource);
            return dataSource;
        }
        /// <summary>
        /// Returns null, not an empty array, for an unregistered report; otherwise it returns one
        /// entry per data source, with specifics taken from the data source's runtime type.
        /// </summary>
        public virtual DataSourceInformation[] GetDataSources(XtraReport report) {
            ReportDataSourceInfo info;
            if (!infoByReport.TryGetValue(report, out info))
                return null;
            DataSourceInformation[] dataSources = new DataSourceInformation[info.DataSources.Length];
            for (int i = 0; i < dataSources.Length; i++) {
                ReportDataSource dataSource = info.DataSources[i];
                dataSources[i] = new DataSourceInformation() {
                    Id = dataSource.DataSourceId,
                    Specifics = TypeSpecificService.GetTypeSpecifics(dataSource.DataSource.GetType()),
                };
            }
            return dataSources;
        }

        /// <summary>
        /// The provider reports its result through the callback, which stores it in args; the value
        /// is read only after DoDataContextAction has disposed the provider and the service.
        /// </summary>
        public string GetDataSourceDisplayName(DataSourceId dataSourceId, string dataMember) {
            GetDataSourceDisplayNameEventArgs args = null;
            DoDataContextAction(dataSourceId, (provider, dataSource) => provider.GetDataSourceDisplayName(dataSource, dataMember, (s, e) => args = e));
            return args.DataSourceDisplayName;
        }
        /// <summary>
        /// Same pattern as GetDataSourceDisplayName, with the reported properties converted by
        /// GetProperties.
        /// </summary>
        public PropertyDescriptorProxy[] GetItemProperties(DataSourceId dataSourceId, string dataMember) {
            GetPropertiesEventArgs args = null;
            DoDataContextAction(dataSourceId, (provider, dataSource) => provider.GetItemProperties(dataSource, dataMember, (s, e) => args = e));
            return GetProperties(args);
        }
        public PropertyDescriptorProxy[] GetListItemProperties(DataSourceId dataSourceId, string dataMember) {
            GetPropertiesEventArgs args = null;
            DoDataContextAction(dataSourceId, (provider, dataSource) => provider.GetListItemProperties(dataSource, dataMember, (s, e) => args = e));
            return GetProperties(args);
        }
        #endregion
        #region IReportDisposable
        /// <summary>
        /// Does nothing for a report that is not registered. Otherwise it removes every id of the
        /// report and disposes each data source that implements IDisposable, so those ids and
        /// objects must not be used afterwards.
        /// </summary>
        public void ClearByReport(XtraReport report) {
            ReportDataSourceInfo info;
            if (!infoByReport.TryRemove(report, out info))
                return;
            foreach (ReportDataSource dataSource in info.DataSources) {
                object removedDataSource;
                ReportDataSourceInfo removedInfo;
                dataSources.TryRemove(dataSource.DataSourceId, out removedDataSource);
                infoByDataSourceId.TryRemove(dataSource.DataSourceId, out removedInfo);
                DataSourceId removedId;
                idByDataSource.TryRemove(dataSource.DataSource, out removedId);
                if (dataSource.DataSource is IDisposable)
                    ((IDisposable)dataSource.DataSource).Dispose();
            }
        }
        #endregion

        /// <summary>
        /// Unknown ids are turned into a FaultException, which WCF returns to the client as a
        /// fault. The provider is disposed by using, and the service is disposed in finally when it
        /// implements IDisposable, even if the action throws.
        /// </summary>
        void DoDataContextAction(DataSourceId dataSourceId, Action<IPropertiesProvider, object> action) {
            ReportDataSourceInfo info;
            if (!infoByDataSourceId.TryGetValue(dataSourceId, out info))
                throw new FaultException("There is no such data source");
            IDataContextService dataContextService = designFactory.CreateDataContextService(info.Report);
            IDisposable disposeService = dataContextService as IDisposable;
            try {
                DataContext dataContext = dataContextService.CreateDataContext(new DataContextOptions(true, true));
                using(DataSortedPropertiesProvider propertyProvider = new DataSortedPropertiesProvider(dataContext, dataContextService)) {
                    object dataSource = dataSources[dataSourceId];
                    action(propertyProvider, dataSource);
                }
            } finally {
                if (disposeService != null)
                    disposeService.Dispose();
            }
        }

        /// <summary>
        /// Pairs a registered data source with the id it was given.
        /// </summary>
        struct ReportDataSource {
            public object DataSource { get; set; }
            public DataSourceId DataSourceId { get; set; }
        }
        /// <summary>
        /// A struct, but the DataSources array inside it is shared by every copy stored in the
        /// maps.
        /// </summary>
        struct ReportDataSourceInfo {
            public XtraReport Report { get; set; }
            public ReportDataSource[] DataSources { get; set; }
        }
    }
}
