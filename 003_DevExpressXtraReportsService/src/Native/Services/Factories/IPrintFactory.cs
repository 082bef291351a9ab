/*
 * Creates the objects behind one print job: a mediator bound to a PrintId with its initialization
 * settings, and a printer that prepares the pages of a built document.
 */
using DevExpress.DocumentServices.ServiceModel.DataContracts;
using DevExpress.XtraReports.Service.Native.Services.Transient;
using DevExpress.Xpf.Printing.Service.Native.Services.Transient;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Service.Native.Services.Factories {
    public interface IPrintFactory {
        IPrintMediator CreatePrintMediator(PrintId printId, MediatorInitialization init);
        IDocumentPrinter CreateDocumentPrinter();
    }
}
