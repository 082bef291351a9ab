// Stand-in for DevExpress `DevExpress.Utils.Localization.Internal.DefaultActiveLocalizerProvider`: only the members that the parts call.
using DevExpress.Utils.Localization;

namespace DevExpress.Utils.Localization.Internal {
    public partial class DefaultActiveLocalizerProvider<T> : ActiveLocalizerProvider<T> where T : struct {
        public DefaultActiveLocalizerProvider(XtraLocalizer<T> localizer) : base(localizer) { }
    }
}
