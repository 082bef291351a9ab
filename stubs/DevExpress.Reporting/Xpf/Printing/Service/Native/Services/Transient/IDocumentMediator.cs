// Stand-in for the interface of that name: only the members that the parts call.
using System;
using DevExpress.DocumentServices.ServiceModel.DataContracts;
namespace DevExpress.Xpf.Printing.Service.Native.Services.Transient {
    public partial interface IDocumentMediator : IEntityMediator<DocumentId, StoredDocument>, IDisposable {
        RequestingAction DocumentRequestingAction { get; set; }
    }
}
