using DevExpress.Xpf.Core;

namespace DevExpress.Xpf.ReportDesigner {
    public class ReportDesignerResourceImageExtension : ResourceImageExtension{
        /// <summary>
        /// Only forwards to the base constructor, like the implicit default constructor would.
        /// </summary>
        public ReportDesignerResourceImageExtension() : base() { }
    }
}
