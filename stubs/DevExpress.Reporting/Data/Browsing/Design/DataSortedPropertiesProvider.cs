// Stand-in for the sorted property provider of the field list: only the members that the report service calls.
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
namespace DevExpress.Data.Browsing.Design {
    public partial class DataSortedPropertiesProvider : IPropertiesProvider, IDisposable {
        readonly DataContext dataContext;
        public DataSortedPropertiesProvider(DataContext dataContext, IDataContextService dataContextService) {
            this.dataContext = dataContext;
        }
        PropertyDescriptor[] GetSortedProperties(object dataSource, string dataMember) {
            return dataContext.GetItemProperties(dataSource, dataMember).Cast<PropertyDescriptor>().OrderBy(p => p.DisplayName).ToArray();
        }
        public void GetItemProperties(object dataSource, string dataMember, EventHandler<GetPropertiesEventArgs> callback) {
            callback(this, new GetPropertiesEventArgs(GetSortedProperties(dataSource, dataMember)));
        }
        public void GetListItemProperties(object dataSource, string dataMember, EventHandler<GetPropertiesEventArgs> callback) {
            PropertyDescriptor[] lists = GetSortedProperties(dataSource, dataMember).Where(p => typeof(IEnumerable).IsAssignableFrom(p.PropertyType) && p.PropertyType != typeof(string)).ToArray();
            callback(this, new GetPropertiesEventArgs(lists));
        }
        public void GetDataSourceDisplayName(object dataSource, string dataMember, EventHandler<GetDataSourceDisplayNameEventArgs> callback) {
            callback(this, new GetDataSourceDisplayNameEventArgs(dataContext.GetDataSourceDisplayName(dataSource, dataMember)));
        }
        public void Dispose() { }
    }
}
