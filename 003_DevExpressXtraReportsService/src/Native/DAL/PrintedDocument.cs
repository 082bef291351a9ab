using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.DocumentServices.ServiceModel.DataContracts;
using DevExpress.Xpo;
namespace DevExpress.XtraReports.Service.Native.DAL {
    /// <summary>
    /// The stored record of a print job: its status, when it was made, and the key of its content in
    /// the binary storage.
    /// </summary>
    public class PrintedDocument {
        public PrintId Id { get; set; }
        public TaskStatus Status { get; set; }
        public DateTime Created { get; set; }
        public string ExternalKey { get; set; }
        /// <summary>
        /// Print records made before criteria.
        /// </summary>
        public static IList<PrintedDocument> FindOutdated(DateTime criteria, UnitOfWork session) {
            return session.Query<PrintedDocument>().Where(x => x.Created < criteria).ToList();
        }
    }
}
