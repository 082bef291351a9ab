// Stand-in for the identifier contract of that name: only the members that the parts call.
using System;
using System.Runtime.Serialization;
namespace DevExpress.DocumentServices.ServiceModel.DataContracts {
    [DataContract]
    public partial class PrintId {
        public PrintId() { }
        public PrintId(string value) { Value = value; }
        [DataMember]
        public string Value { get; set; }
        public static PrintId GenerateNew() { return new PrintId(Guid.NewGuid().ToString("N")); }
        public override bool Equals(object obj) { PrintId other = obj as PrintId; return other != null && other.Value == Value; }
        public override int GetHashCode() { return Value == null ? 0 : Value.GetHashCode(); }
    }
}
