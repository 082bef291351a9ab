// Stand-in for DevExpress `DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer.ExecuteCommandAction`: only the members that the parts call.
using System;
using System.Runtime.Serialization;
using DevExpress.XtraPrinting;
using DevExpress.Printing.Core;

namespace DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer {
    [DataContract]
    public partial class ExecuteCommandAction : EditActionBase {
        [DataMember] public string[] ControlNames { get; set; }
    }
}
