// Stand-in for DevExpress `DevExpress.Utils.EmptyReadonlyDictionary`: only the members that the parts call.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DevExpress.Utils {
    public partial class EmptyReadonlyDictionary<TKey, TValue> : ReadOnlyDictionary<TKey, TValue> {
        public static readonly EmptyReadonlyDictionary<TKey, TValue> Instance = new EmptyReadonlyDictionary<TKey, TValue>();
        EmptyReadonlyDictionary() : base(new Dictionary<TKey, TValue>()) { }
    }
}
