// Stand-in for the page settings contract of that name: only the members that the parts call.
using System.Drawing.Printing;
using System.Runtime.Serialization;
namespace DevExpress.XtraPrinting.Native {
    [DataContract]
    public partial class PageData {
        public PageData() { }
        public PageData(MarginsF margins, PaperKind paperKind, bool landscape) {
            Margins = margins; PaperKind = paperKind; Landscape = landscape;
        }
        [DataMember]
        public MarginsF Margins { get; set; }
        [DataMember]
        public PaperKind PaperKind { get; set; }
        [DataMember]
        public bool Landscape { get; set; }
    }
}
