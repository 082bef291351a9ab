// Stand-in for DevExpress `DevExpress.Data.Utils.ServiceModel.ScalarOperationCompletedEventArgs`: only the members that the parts call.
using System;
using System.ComponentModel;

namespace DevExpress.Data.Utils.ServiceModel {
    public partial class ScalarOperationCompletedEventArgs<T> : AsyncCompletedEventArgs {
        readonly T result;
        public ScalarOperationCompletedEventArgs(T result, Exception error, bool cancelled, object userState) : base(error, cancelled, userState) { this.result = result; }
        public T Result { get { return result; } }
    }
}
