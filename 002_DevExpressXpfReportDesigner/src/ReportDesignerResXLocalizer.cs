/*
 * Supplies report designer strings from the LocalizationRes resources in this assembly, built on a
 * ReportDesignerLocalizer.
 */
using DevExpress.Utils.Localization;
using DevExpress.Xpf.Core;
using System.Reflection;
using System.Resources;

namespace DevExpress.Xpf.ReportDesigner {
    public class ReportDesignerResXLocalizer : DXResXLocalizer<ReportDesignerStringId> {
        public ReportDesignerResXLocalizer()
            : base(new ReportDesignerLocalizer()) {
        }

        protected override ResourceManager CreateResourceManagerCore() {
            // The resource base name is looked up in the assembly that defines this localizer.
            return new ResourceManager("DevExpress.Xpf.ReportDesigner.LocalizationRes", typeof(ReportDesignerResXLocalizer).Assembly);
        }
    }
}
