// Stand-in for the built document (a renderer's output, not rebuilt): only the members that the parts call.
namespace DevExpress.XtraPrinting {
    public partial class Document {
        public int PageCount { get; set; }
    }
}
