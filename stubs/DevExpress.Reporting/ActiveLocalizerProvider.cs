// Stand-in for DevExpress `DevExpress.Utils.Localization.Internal.ActiveLocalizerProvider`: only the members that the parts call.
using DevExpress.Utils.Localization;

namespace DevExpress.Utils.Localization.Internal {
    public partial class ActiveLocalizerProvider<T> where T : struct {
        readonly XtraLocalizer<T> localizer;
        public ActiveLocalizerProvider(XtraLocalizer<T> localizer) { this.localizer = localizer; }
        public virtual XtraLocalizer<T> GetActiveLocalizer() { return localizer; }
    }
}
