// Stand-in for the event data of the exporter: only the members that the parts call.
using System;
namespace DevExpress.XtraPrinting.XamlExport {
    public partial class CustomPropertiesEventArgs : EventArgs {
        public object Obj { get; set; }
        public XamlWriter Writer { get; set; }
    }
}
