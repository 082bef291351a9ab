// Stand-in for the interface of that name: only the members that the parts call.
using System;
namespace DevExpress.Data.Browsing.Design {
    public partial interface IPropertiesProvider {
        void GetItemProperties(object dataSource, string dataMember, EventHandler<GetPropertiesEventArgs> callback);
        void GetListItemProperties(object dataSource, string dataMember, EventHandler<GetPropertiesEventArgs> callback);
        void GetDataSourceDisplayName(object dataSource, string dataMember, EventHandler<GetDataSourceDisplayNameEventArgs> callback);
    }
}
