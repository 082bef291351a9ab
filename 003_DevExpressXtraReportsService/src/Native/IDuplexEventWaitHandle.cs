/*
 * Disposable signal that one side raises and another waits on with a timeout.
 */
using System;

namespace DevExpress.XtraReports.Service.Native {
    public interface IDuplexEventWaitHandle : System.IDisposable {
        void Raise();
        bool Wait(TimeSpan timeout);
    }
}
