// Stand-in for the event data of that name: only the members that the report service calls.
using System;
using System.ComponentModel;
namespace DevExpress.Data.Browsing.Design {
    public partial class GetPropertiesEventArgs : EventArgs {
        public GetPropertiesEventArgs(PropertyDescriptor[] properties) {
            Properties = properties;
        }
        public PropertyDescriptor[] Properties { get; private set; }
    }
}
