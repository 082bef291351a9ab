// Stand-in for DevExpress `DevExpress.Utils.Localization.XtraLocalizer`: only the members that the parts call.
using System.Collections.Generic;
using DevExpress.Utils.Localization.Internal;

namespace DevExpress.Utils.Localization {
    /// <summary>A string table keyed by an enum, with one active localizer per enum.</summary>
    public abstract partial class XtraLocalizer<T> where T : struct {
        static ActiveLocalizerProvider<T> provider;
        readonly Dictionary<T, string> strings = new Dictionary<T, string>();
        bool populated;
        public static XtraLocalizer<T> Active { get { return provider == null ? null : provider.GetActiveLocalizer(); } }
        public static void SetActiveLocalizerProvider(ActiveLocalizerProvider<T> value) { provider = value; }
        protected abstract void PopulateStringTable();
        public abstract XtraLocalizer<T> CreateResXLocalizer();
        protected void AddString(T id, string value) { strings[id] = value; }
        public virtual string GetLocalizedString(T id) {
            if(!populated) { populated = true; PopulateStringTable(); }
            string value;
            return strings.TryGetValue(id, out value) ? value : string.Empty;
        }
    }
}
