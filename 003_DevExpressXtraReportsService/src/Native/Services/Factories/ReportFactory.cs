using System;
using DevExpress.DocumentServices.ServiceModel.DataContracts;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Service.Native.Services.Factories {
    /// <summary>
    /// Makes a report from its class: a type name is resolved by the type resolver, and a name that
    /// names no report class gives null.
    /// </summary>
    public class ReportFactory : IReportFactory {
        readonly ITypeResolver typeResolver = new SpecificNameTypeResolver();
        public XtraReport Create(string reportTypeName) {
            Type reportType = typeResolver.Resolve(reportTypeName);
            return reportType != null ? Create(reportType) : null;
        }
        public XtraReport Create(Type reportType) {
            if(!typeof(XtraReport).IsAssignableFrom(reportType))
                return null;
            return (XtraReport)Activator.CreateInstance(reportType);
        }
        public ReportParameterContainer GetReportParameters(XtraReport report) {
            return new ReportParameterContainer();
        }
        public ParameterLookUpValues[] GetLookUpValues(XtraReport report, string[] requiredParameterPaths) {
            return new ParameterLookUpValues[0];
        }
    }
}
