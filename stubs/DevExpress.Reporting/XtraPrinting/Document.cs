// Stand-in for the built document (a renderer's output, not rebuilt): only the members that the report service calls.
namespace DevExpress.XtraPrinting {
    public partial class Document {
        public int PageCount { get; set; }
    }
}
