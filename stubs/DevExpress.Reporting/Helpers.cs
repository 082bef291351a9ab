// Stand-in for DevExpress `DevExpress.Data.Utils.Helpers`: only the members that the parts call.
using System;

namespace DevExpress.Data.Utils {
    public static partial class Helpers {
        public static T[] GetEnumValues<T>() { return (T[])Enum.GetValues(typeof(T)); }
    }
}
