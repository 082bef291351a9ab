// Stand-in for the event data of that name: only the members that the parts call.
using System;
namespace DevExpress.Data.Browsing.Design {
    public partial class GetDataSourceDisplayNameEventArgs : EventArgs {
        public GetDataSourceDisplayNameEventArgs(string dataSourceDisplayName) {
            DataSourceDisplayName = dataSourceDisplayName;
        }
        public string DataSourceDisplayName { get; private set; }
    }
}
