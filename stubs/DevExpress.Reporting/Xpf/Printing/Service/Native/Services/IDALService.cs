// Stand-in for the export-service interface of that name: only the members that the report service calls.
using System;
using System.Drawing;
using DevExpress.Xpo;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraPrinting.Native;
namespace DevExpress.Xpf.Printing.Service.Native.Services {
    public partial interface IDALService {
        UnitOfWork CreateUnitOfWork();
    }
}
