// Stand-in for DevExpress `DevExpress.Data.Browsing.Design.GetDataSourceDisplayNameEventArgs`: only the members that the parts call.
using System;

namespace DevExpress.Data.Browsing.Design {
    public partial class GetDataSourceDisplayNameEventArgs : EventArgs {
        public GetDataSourceDisplayNameEventArgs(string displayName) { DisplayName = displayName; }
        public string DisplayName { get; }
    }
}
