/*
 * Behaviour a host can override, passed to the intermediate report service as a parameter: layout
 * saving and loading, data source registration and filling, report creation by name or by
 * identity, control properties, report clearing, and wizard report naming.
 * TryCustomProcessInstanceIdentity follows the Try pattern, giving the report through its out
 * parameter.
 */
using DevExpress.XtraReports.UI;
using System.Collections.Generic;
using DevExpress.DocumentServices.ServiceModel.DataContracts;

namespace DevExpress.XtraReports.Service.Native {
    public interface IDelegateOverriddenFunctionalityReportService {
        void SaveReportLayout(string reportName, byte[] layoutData);
        byte[] LoadReportLayout(string reportName);
        void RegisterDataSources(XtraReport report, string reportName);
        void FillDataSources(XtraReport report, string reportName, bool isDesignActive);
        XtraReport CreateReportByName(string reportName);
        bool TryCustomProcessInstanceIdentity(InstanceIdentity identity, out XtraReport result);
        void FillCustomProperties(string reportName, XRControl control, IDictionary<string, object> properties);
        void ClearReport(XtraReport report, string reportName);
        string CreateNewWizardGeneratedReportName();
        bool IsWizardGeneratedReportName(string reportName);
    }
}
