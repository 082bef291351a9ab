/*
 * Holds one print job's state in a PrintedDocument record. The constructor finds the record with
 * the given id in the session or, with MediatorInitialization.Create, makes a new InProgress one.
 * The other members read and write that record. The content is not kept in the record: writing it
 * stores the bytes in the binary storage and keeps only the returned key in ExternalKey, and
 * reading it loads them back by that key.
 */
using System;
using System.IO;
using System.Linq;
using DevExpress.DocumentServices.ServiceModel.DataContracts;
using DevExpress.Xpf.Printing.Service.Native.Services.BinaryStore;
using DevExpress.Xpf.Printing.Service.Native.Services.Transient;
using DevExpress.Xpo;
using DevExpress.XtraReports.Service.Native.DAL;
namespace DevExpress.XtraReports.Service.Native.Services.Transient {
    /// <summary>
    /// The state of one print job in its PrintedDocument record; the printed content itself is kept
    /// in the binary storage under the record's external key.
    /// </summary>
    class PrintMediator : IPrintMediator {
        readonly UnitOfWork session;
        readonly IBinaryDataStorageService binaryDataStorageService;
        public PrintMediator(PrintId printId, MediatorInitialization init, UnitOfWork session, IBinaryDataStorageService binaryDataStorageService) {
            this.session = session;
            this.binaryDataStorageService = binaryDataStorageService;
            Entity = session.Query<PrintedDocument>().FirstOrDefault(x => printId.Equals(x.Id));
            // Without Create, or when the id already exists, no record is made, so Entity and Id
            // can stay null and Save then does nothing.
            if(Entity == null && init == MediatorInitialization.Create)
                Entity = new PrintedDocument { Id = printId, Status = TaskStatus.InProgress, Created = DateTime.Now };
        }
        public PrintId Id { get { return Entity != null ? Entity.Id : null; } }
        public PrintedDocument Entity { get; private set; }
        public ServiceFault Fault { get; set; }
        public bool ShouldStop { get; set; }
        public Stream Content {
            get {
                // This returns null when there is no record, no stored key yet, or nothing comes
                // back from the storage. Otherwise each read gives a fresh stream over the loaded
                // bytes.
                byte[] data = Entity != null && Entity.ExternalKey != null ? binaryDataStorageService.Load(Entity.ExternalKey) : null;
                return data != null ? new MemoryStream(data) : null;
            }
            set {
                // The incoming stream is copied from its current position to its end, and Entity
                // must exist here.
                using(MemoryStream stream = new MemoryStream()) {
                    value.CopyTo(stream);
                    Entity.ExternalKey = binaryDataStorageService.Save(stream.ToArray());
                }
            }
        }
        public void Save() {
            if(Entity != null)
                session.Save(Entity);
        }
        /// <summary>
        /// Disposing releases nothing, and the session passed in stays open.
        /// </summary>
        public void Dispose() { }
    }
}
