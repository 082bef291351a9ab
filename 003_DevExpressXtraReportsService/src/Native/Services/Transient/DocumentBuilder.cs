/*
 * Builds a report's document under a given document id and records the outcome in storage through
 * a document mediator. Build marks the document as in progress and runs every build interceptor
 * before and after. It drives the page build through a strategy whose ticks run a background
 * service over the mediator, then adds the printing document to the document store. Any exception
 * becomes a faulted status with its message, and the status is saved either way.
 */
using System;
using DevExpress.DocumentServices.ServiceModel.DataContracts;
using DevExpress.Utils;
using DevExpress.Xpf.Printing.Service.Native.Services;
using DevExpress.Xpf.Printing.Service.Native.Services.Factories;
using DevExpress.Xpf.Printing.Service.Native.Services.Transient;
using DevExpress.XtraReports.Service.Extensions;
using DevExpress.XtraReports.Service.Native.Services.Domain;
using DevExpress.XtraReports.Service.Native.Services.Factories;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Service.Native.Services.Transient {
    /// <summary>
    /// Builds one report's document and keeps its state in the document's mediator: in progress while
    /// it builds, then complete, or a fault with its message. A stop that the mediator asks for is
    /// passed to the report at each tick of the page build.
    /// </summary>
    public class DocumentBuilder : IDocumentBuilder {
        readonly IDocumentMediatorFactory documentMediatorFactory;
        readonly IDocumentBuildFactory documentBuildFactory;
        readonly IXRExtensionsFactory extensionsFactory;
        readonly XRDocumentStoreService documentStoreService;
        public DocumentBuilder(IDocumentMediatorFactory documentMediatorFactory, IDocumentBuildFactory documentBuildFactory, IXRExtensionsFactory extensionsFactory, XRDocumentStoreService documentStoreService) {
            Guard.ArgumentNotNull(documentMediatorFactory, "documentMediatorFactory");
            Guard.ArgumentNotNull(documentBuildFactory, "documentBuildFactory");
            Guard.ArgumentNotNull(extensionsFactory, "extensionsFactory");
            Guard.ArgumentNotNull(documentStoreService, "documentStoreService");
            this.documentMediatorFactory = documentMediatorFactory;
            this.documentBuildFactory = documentBuildFactory;
            this.extensionsFactory = extensionsFactory;
            this.documentStoreService = documentStoreService;
        }
        public bool ProcessPageRequests { get; set; }
        public void Build(DocumentId documentId, XtraReport report, ReportConfiguration reportConfiguration) {
            // Interceptors get the build args' CustomArgs, or null when no build args were given.
            object customArgs = reportConfiguration.BuildArgs != null ? reportConfiguration.BuildArgs.CustomArgs : null;
            using(IDocumentMediator mediator = documentMediatorFactory.Create(documentId)) {
                mediator.Entity.Status = TaskStatus.InProgress;
                // Saving here, before any work, lets a status request already see the build as in
                // progress.
                mediator.Save();
                try {
                    foreach(IReportBuildInterceptor interceptor in extensionsFactory.GetReportBuildInterceptors())
                        interceptor.InvokeBefore(report, customArgs);
                    WebBackgroundPageBuildEngineStrategy strategy = documentBuildFactory.CreatePageBuildStrategy();
                    BackgroundService backgroundService = new BackgroundService(mediator, report);
                    // Every tick of the strategy, including the one forced below, runs the
                    // background service over this mediator and report.
                    strategy.Tick += (s, e) => backgroundService.PerformAction();
                    // One tick runs before the build, and the build starts only if the mediator's
                    // requested action is not Stop after that tick.
                    strategy.DoTick();
                    if(mediator.DocumentRequestingAction != RequestingAction.Stop)
                        strategy.BeginInvoke(report.CreateDocument);
                    // The store keeps the printing system's document under the same id that the
                    // mediator uses.
                    documentStoreService.AddDocument(documentId, report.PrintingSystem.Document);
                    foreach(IReportBuildInterceptor interceptor in extensionsFactory.GetReportBuildInterceptors())
                        interceptor.InvokeAfter(report, customArgs);
                    mediator.Entity.Status = TaskStatus.Complete;
                } catch(Exception e) {
                    // Only the message is logged and stored; the exception is not rethrown, so the
                    // save below still runs.
                    DefaultLogger.Current.Error(e.Message);
                    mediator.Entity.Status = TaskStatus.Fault;
                    mediator.Entity.Fault = e.Message;
                }
                mediator.Save();
            }
        }
    }
}
