/*
 * Supplies the document build pipeline with a document builder from the service provider and a
 * page build strategy. The strategy delegate makes a new strategy on every call by default and can
 * be replaced through CreatePageBuildStrategy.
 */
using System;
using DevExpress.Utils;
using DevExpress.XtraReports.Service.Native.Services.Transient;
namespace DevExpress.XtraReports.Service.Native.Services.Factories {
    public class DocumentBuildFactory : IDocumentBuildFactory {
        readonly IServiceProvider serviceProvider;
        readonly object syncRoot = new object();
        Func<WebBackgroundPageBuildEngineStrategy> createPageBuildStrategy = () => new WebBackgroundPageBuildEngineStrategy();
        public DocumentBuildFactory(IServiceProvider serviceProvider) {
            Guard.ArgumentNotNull(serviceProvider, "serviceProvider");
            this.serviceProvider = serviceProvider;
        }
        public Func<WebBackgroundPageBuildEngineStrategy> CreatePageBuildStrategy {
            get { return createPageBuildStrategy; }
            // Null is rejected, so callers can always invoke the delegate without checking it.
            set {
                Guard.ArgumentNotNull(value, "CreatePageBuildStrategy");
                createPageBuildStrategy = value;
            }
        }
        public IDocumentBuilder CreateDocumentBuilder() {
            return (IDocumentBuilder)serviceProvider.GetService(typeof(DocumentBuilder));
        }
        /// <summary>
        /// One lock object per factory, offered to callers; nothing in this class locks on it.
        /// </summary>
        public object SyncRoot { get { return syncRoot; } }
    }
}
