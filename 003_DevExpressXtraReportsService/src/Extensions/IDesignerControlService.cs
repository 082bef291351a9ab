/*
 * Extension point that fills a caller-supplied property dictionary for one control of a named
 * report.
 */
using DevExpress.XtraReports.UI;
using System.Collections.Generic;

namespace DevExpress.XtraReports.Service.Extensions {
    public interface IDesignerControlService {
        void FillCustomProperties(string reportName, XRControl control, IDictionary<string, object> properties);
    }
}
