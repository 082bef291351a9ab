// Stand-in for DevExpress `DevExpress.Data.Browsing.Design.GetPropertiesEventArgs`: only the members that the parts call.
using System;

namespace DevExpress.Data.Browsing.Design {
    public partial class GetPropertiesEventArgs : EventArgs {
        public GetPropertiesEventArgs(IPropertyDescriptor[] properties) { Properties = properties; }
        public IPropertyDescriptor[] Properties { get; }
    }
}
