// Stand-in for DevExpress `DevExpress.XtraPrinting.XamlExport.XamlCompatibility`: only the members that the parts call.
using System;

namespace DevExpress.XtraPrinting.XamlExport {
    public enum XamlCompatibility { WPF, Silverlight }
}
