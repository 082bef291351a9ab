// Stand-in for the data-context options: only the members that the parts call.
namespace DevExpress.Data.Native {
    public partial class DataContextOptions {
        public DataContextOptions(bool suppressListFilling, bool useDisplayName) {
            SuppressListFilling = suppressListFilling; UseDisplayName = useDisplayName;
        }
        public bool SuppressListFilling { get; private set; }
        public bool UseDisplayName { get; private set; }
    }
}
