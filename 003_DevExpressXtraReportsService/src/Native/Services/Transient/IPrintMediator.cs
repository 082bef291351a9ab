/*
 * Per-print-job state holder that is an entity mediator for PrintId and PrintedDocument. It
 * carries any fault, the output stream and a stop flag, and it is disposable.
 */
using System;
using System.IO;
using DevExpress.DocumentServices.ServiceModel.DataContracts;
using DevExpress.Xpf.Printing.Service.Native.Services.Transient;
using DevExpress.XtraReports.Service.Native.DAL;

namespace DevExpress.XtraReports.Service.Native.Services.Transient {
    public interface IPrintMediator : IEntityMediator<PrintId, PrintedDocument>, IDisposable {
        DevExpress.DocumentServices.ServiceModel.DataContracts.ServiceFault Fault { get; set; }
        Stream Content { get; set; }
        bool ShouldStop { get; set; }
    }
}
