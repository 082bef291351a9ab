// Stand-in for DevExpress `DevExpress.XtraPrinting.PrintingSystemBase`: only the members that the parts call.
using System;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraPrinting {
    public partial class PrintingSystemBase {
        public XtraPageSettingsBase PageSettings { get; } = new XtraPageSettingsBase();
        public event EventHandler PageSettingsChanged;
    }
}
