// Stand-in for the data contract of that name: only the members that the parts call.
using System.Runtime.Serialization;
using DevExpress.XtraPrinting;
using DevExpress.Printing.Core;
namespace DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer {
    [DataContract]
    public partial class ChangeParentAction : EditActionBase {
        [DataMember]
        public string ParentName { get; set; }
        [DataMember]
        public float Left { get; set; }
        [DataMember]
        public float Top { get; set; }
    }
}
