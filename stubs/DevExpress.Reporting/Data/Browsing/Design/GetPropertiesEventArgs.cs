// Stand-in for the event data of that name: only the members that the parts call.
using System;
namespace DevExpress.Data.Browsing.Design {
    public partial class GetPropertiesEventArgs : EventArgs {
        public GetPropertiesEventArgs(IPropertyDescriptor[] properties) {
            Properties = properties;
        }
        public IPropertyDescriptor[] Properties { get; private set; }
    }
}
