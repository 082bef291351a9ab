// Stand-in for DevExpress `DevExpress.XtraPrinting.Native.XtraPageSettingsBase`: only the members that the parts call.

namespace DevExpress.XtraPrinting.Native {
    public partial class XtraPageSettingsBase {
        public MarginsF MarginsF { get; } = new MarginsF();
    public System.Drawing.Printing.PaperKind PaperKind { get; set; }
    public bool Landscape { get; set; }
    }
}
