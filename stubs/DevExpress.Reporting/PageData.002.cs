// Stand-in for DevExpress `DevExpress.XtraPrinting.Native.PageData`: only the members that the parts call.
using System.Drawing.Printing;

namespace DevExpress.XtraPrinting.Native {
    public partial class PageData {
        public PageData(MarginsF margins, PaperKind paperKind, bool landscape) { Margins = margins; PaperKind = paperKind; Landscape = landscape; }
        public MarginsF Margins { get; }
        public PaperKind PaperKind { get; }
        public bool Landscape { get; }
    }
}
