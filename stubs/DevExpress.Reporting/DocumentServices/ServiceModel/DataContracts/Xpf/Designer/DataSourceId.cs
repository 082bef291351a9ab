// Stand-in for the identifier contract of that name: only the members that the parts call.
using System;
using System.Runtime.Serialization;
namespace DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer {
    [DataContract]
    public partial class DataSourceId {
        public DataSourceId() { }
        public DataSourceId(string value) { Value = value; }
        [DataMember]
        public string Value { get; set; }
        public static DataSourceId GenerateNew() { return new DataSourceId(Guid.NewGuid().ToString("N")); }
        public override bool Equals(object obj) { DataSourceId other = obj as DataSourceId; return other != null && other.Value == Value; }
        public override int GetHashCode() { return Value == null ? 0 : Value.GetHashCode(); }
        public override string ToString() { return Value; }
    }
}
