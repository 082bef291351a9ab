// Stand-in for DevExpress `DevExpress.Data.Browsing.Design.IPropertiesProvider`: only the members that the parts call.
using System;

namespace DevExpress.Data.Browsing.Design {
    public partial interface IPropertiesProvider {
        void GetDataSourceDisplayName(object dataSource, string dataMember, EventHandler<GetDataSourceDisplayNameEventArgs> callback);
        void GetItemProperties(object dataSource, string dataMember, EventHandler<GetPropertiesEventArgs> callback);
        void GetListItemProperties(object dataSource, string dataMember, EventHandler<GetPropertiesEventArgs> callback);
    }
}
