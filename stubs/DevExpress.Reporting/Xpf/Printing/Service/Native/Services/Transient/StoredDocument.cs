// Stand-in for the stored-document record of the export service: only the members that the parts call.
using DevExpress.DocumentServices.ServiceModel.DataContracts;
namespace DevExpress.Xpf.Printing.Service.Native.Services.Transient {
    public partial class StoredDocument {
        public DocumentId Id { get; set; }
        public TaskStatus Status { get; set; }
        public RequestingAction RequestingAction { get; set; }
        public string Fault { get; set; }
    }
}
