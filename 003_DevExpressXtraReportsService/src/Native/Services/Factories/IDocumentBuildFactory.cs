/*
 * Creates document builders, holds a settable delegate that produces page build strategies, and
 * exposes a SyncRoot object for locking.
 */
using System;
using DevExpress.XtraReports.Service.Native.Services.Transient;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Service.Native.Services.Factories {
    public interface IDocumentBuildFactory {
        Func<WebBackgroundPageBuildEngineStrategy> CreatePageBuildStrategy { get; set; }
        IDocumentBuilder CreateDocumentBuilder();
        object SyncRoot { get; }
    }
}
