/*
 * A wait handle that does no waiting: Raise and Dispose do nothing, and Wait returns true at once
 * for any timeout.
 */
namespace DevExpress.XtraReports.Service.Native {
    using System;
    class FakeDuplexEventWaitHandle : IDuplexEventWaitHandle {
        public void Raise() {
            // does nothing
        }
        public bool Wait(TimeSpan timeout) {
            return true;
        }
        public void Dispose() {
            // does nothing
        }
    }
}
