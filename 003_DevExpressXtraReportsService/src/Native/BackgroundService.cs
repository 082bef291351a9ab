/*
 * Stops page building of a report once the document mediator's requested action is Stop. After the
 * first stop, isStopping makes later PerformAction calls return at once, so StopPageBuilding runs
 * at most once per instance.
 */
namespace DevExpress.XtraReports.Service.Native {
    using DevExpress.Xpf.Printing.Service.Native.Services.Transient;
    using DevExpress.XtraPrinting.Preview;
    using DevExpress.XtraReports.UI;
    class BackgroundService : IBackgroundService {
        readonly IDocumentMediator mediator;
        readonly XtraReport report;
        bool isStopping;
        public BackgroundService(IDocumentMediator mediator, XtraReport report) {
            this.mediator = mediator;
            this.report = report;
        }
        public virtual void PerformAction() {
            if(isStopping)
                return;
            if(mediator.DocumentRequestingAction == RequestingAction.Stop) {
                report.StopPageBuilding();
                isStopping = true;
            }
        }
    }
}
