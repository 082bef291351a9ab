// Stand-in for the sorted property provider of the field list: only the members that the parts call.
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data.XtraReports.ServiceModel.DataContracts;
using DevExpress.XtraReports.Native;
namespace DevExpress.Data.Browsing.Design {
    public partial class DataSortedPropertiesProvider : IPropertiesProvider, IDisposable {
        readonly DataContext dataContext;
        public DataSortedPropertiesProvider(DataContext dataContext, IDataContextService dataContextService) {
            this.dataContext = dataContext;
        }
        IPropertyDescriptor[] GetSortedProperties(object dataSource, string dataMember, bool listsOnly) {
            XRTypeSpecificService typeSpecificService = new XRTypeSpecificService();
            return dataContext.GetItemProperties(dataSource, dataMember).Cast<PropertyDescriptor>()
                .Where(p => !listsOnly || typeof(IEnumerable).IsAssignableFrom(p.PropertyType) && p.PropertyType != typeof(string))
                .OrderBy(p => p.DisplayName)
                .Select(p => new PropertyDescriptorProxy { Name = p.Name, DisplayName = p.DisplayName, Specifics = typeSpecificService.GetTypeSpecifics(p.PropertyType) })
                .ToArray();
        }
        public void GetItemProperties(object dataSource, string dataMember, EventHandler<GetPropertiesEventArgs> callback) {
            callback(this, new GetPropertiesEventArgs(GetSortedProperties(dataSource, dataMember, false)));
        }
        public void GetListItemProperties(object dataSource, string dataMember, EventHandler<GetPropertiesEventArgs> callback) {
            callback(this, new GetPropertiesEventArgs(GetSortedProperties(dataSource, dataMember, true)));
        }
        public void GetDataSourceDisplayName(object dataSource, string dataMember, EventHandler<GetDataSourceDisplayNameEventArgs> callback) {
            callback(this, new GetDataSourceDisplayNameEventArgs(dataContext.GetDataSourceDisplayName(dataSource, dataMember)));
        }
        public void Dispose() { }
    }
}
