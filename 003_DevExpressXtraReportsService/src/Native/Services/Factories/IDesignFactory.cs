/*
 * Exposes a settable delegate that produces a data context service for a given report.
 */
using System;
using DevExpress.Data.Browsing.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Service.Native.Services.Factories {
    public interface IDesignFactory {
        Func<XtraReport, IDataContextService> CreateDataContextService { get; set; }
    }
}
