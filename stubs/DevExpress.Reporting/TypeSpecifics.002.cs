// Stand-in for DevExpress `DevExpress.Data.Browsing.Design.TypeSpecifics`: only the members that the parts call.

namespace DevExpress.Data.Browsing.Design {
    public enum TypeSpecifics { None, Default, String, Int, Float, Bool, DateTime, Image, Simple, Key, KeyValue, Bag, List, ListSource, Array, Parameters, CalcDefault, CalcString, CalcInt, CalcFloat, CalcBool, CalcDateTime }
}
