// Stand-in for DevExpress `DevExpress.Utils.Pair`: only the members that the parts call.

namespace DevExpress.Utils {
    public partial class Pair<TFirst, TSecond> {
        public Pair(TFirst first, TSecond second) { First = first; Second = second; }
        public TFirst First { get; set; }
        public TSecond Second { get; set; }
    }
}
