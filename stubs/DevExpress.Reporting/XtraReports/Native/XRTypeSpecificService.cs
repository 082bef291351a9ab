// Stand-in for the type classifier of the field list: only the members that the parts call.
using System;
using System.Collections;
using System.ComponentModel;
using DevExpress.Data.Browsing.Design;
namespace DevExpress.XtraReports.Native {
    public partial class XRTypeSpecificService {
        public TypeSpecifics GetTypeSpecifics(Type type) {
            if(type == typeof(string)) return TypeSpecifics.String;
            if(type == typeof(bool)) return TypeSpecifics.Bool;
            if(type == typeof(DateTime)) return TypeSpecifics.DateTime;
            if(type.IsEnum) return TypeSpecifics.Enum;
            if(type.IsPrimitive || type == typeof(decimal)) return type == typeof(float) || type == typeof(double) || type == typeof(decimal) ? TypeSpecifics.Float : TypeSpecifics.Int;
            if(typeof(IListSource).IsAssignableFrom(type)) return TypeSpecifics.ListSource;
            if(typeof(IList).IsAssignableFrom(type)) return TypeSpecifics.List;
            return TypeSpecifics.Default;
        }
    }
}
