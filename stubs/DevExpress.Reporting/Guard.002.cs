// Stand-in for DevExpress `DevExpress.Utils.Guard`: only the members that the parts call.
using System;

namespace DevExpress.Utils {
    public static partial class Guard {
        public static void ArgumentNotNull(object value, string name) {
            if(value == null) throw new ArgumentNullException(name);
        }
    }
}
