using DevExpress.DocumentServices.ServiceModel.DataContracts;
namespace DevExpress.XtraReports.Service.Native.Services {
    /// <summary>
    /// What a document build is asked for, passed from StartBuild to the build service.
    /// </summary>
    public class ReportConfiguration {
        public ReportBuildArgs BuildArgs { get; set; }
    }
}
