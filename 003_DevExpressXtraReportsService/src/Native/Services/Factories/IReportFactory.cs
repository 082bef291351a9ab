/*
 * Creates report instances from a type name or a Type, and reads a created report's parameters and
 * parameter lookup values.
 */
using System;
using DevExpress.DocumentServices.ServiceModel.DataContracts;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Service.Native.Services.Factories {
    public interface IReportFactory {
        XtraReport Create(string reportTypeName);
        XtraReport Create(Type reportType);
        ReportParameterContainer GetReportParameters(XtraReport report);
        ParameterLookUpValues[] GetLookUpValues(XtraReport report, string[] requiredParameterPaths);
    }
}
