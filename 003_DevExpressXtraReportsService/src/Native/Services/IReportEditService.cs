/*
 * Runs the designer side of a session on a report object: StartDesign returns a designer page for
 * a session id, Edit applies edit actions and returns a string, and EndDesign finishes design of
 * the report.
 */
using DevExpress.XtraPrinting.XamlExport;
using DevExpress.XtraReports.UI;
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
using DevExpress.DocumentServices.ServiceModel.DataContracts;
namespace DevExpress.XtraReports.Service.Native.Services {
    /// <summary>
    /// Has the same signature as IDesignerControlService.FillCustomProperties and is handed to
    /// StartDesign and Edit to add properties for each control.
    /// </summary>
    public delegate void CustomizeXamlElementsProperties(string reportName, XRControl control, System.Collections.Generic.IDictionary<string, object> properties);
    public interface IReportEditService {
        ReportDesignerPage StartDesign(XtraReport report, string reportName, XamlCompatibility compatibility, ReportSessionId reportSessionId, CustomizeXamlElementsProperties customizeXamlElementsProperties);
        string Edit(XtraReport report, string reportName, EditActionBase[] editActions, CustomizeXamlElementsProperties customizeXamlElementsProperties);
        void EndDesign(XtraReport report);
    }
}
