// Stand-in for DevExpress `DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer.AlignInWidthCommandAction`: only the members that the parts call.
using System;
using System.Runtime.Serialization;
using DevExpress.XtraPrinting;
using DevExpress.Printing.Core;

namespace DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer {
    [DataContract]
    public partial class AlignInWidthCommandAction : ExecuteCommandAction {
    }
}
