// Stand-in for DevExpress `DevExpress.Utils.Localization.XtraResXLocalizer`: only the members that the parts call.
using System.Resources;

namespace DevExpress.Utils.Localization {
    /// <summary>Reads each string from a resource set, falling back to the embedded localizer's table where the resource has none.</summary>
    public abstract partial class XtraResXLocalizer<T> : XtraLocalizer<T> where T : struct {
        readonly XtraLocalizer<T> embedded;
        ResourceManager manager;
        protected XtraResXLocalizer(XtraLocalizer<T> embedded) { this.embedded = embedded; }
        protected abstract ResourceManager CreateResourceManagerCore();
        protected override void PopulateStringTable() { }
        public override XtraLocalizer<T> CreateResXLocalizer() { return this; }
        public override string GetLocalizedString(T id) {
            string value = null;
            try { value = (manager ?? (manager = CreateResourceManagerCore())).GetString(id.ToString()); }
            catch(MissingManifestResourceException) { }
            return value ?? embedded.GetLocalizedString(id);
        }
    }
}
