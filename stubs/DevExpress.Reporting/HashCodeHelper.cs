// Stand-in for DevExpress `DevExpress.Utils.HashCodeHelper`: only the members that the parts call.

namespace DevExpress.Utils {
    public static partial class HashCodeHelper {
        public static int CalcHashCode(params object[] values) {
            int hash = 17;
            foreach(object value in values)
                hash = hash * 31 + (value == null ? 0 : value.GetHashCode());
            return hash;
        }
    }
}
