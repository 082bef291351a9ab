// Stand-in for DevExpress `DevExpress.Data.Utils.ServiceModel.FaultEventArgs`: only the members that the parts call.
using System;

namespace DevExpress.Data.Utils.ServiceModel {
    public partial class FaultEventArgs : EventArgs {
        public FaultEventArgs(Exception fault) { Fault = fault; }
        public Exception Fault { get; }
    }
}
