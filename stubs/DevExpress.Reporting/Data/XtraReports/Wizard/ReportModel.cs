// Stand-in for the data contract of that name: only the members that the parts call.
using System.Runtime.Serialization;
namespace DevExpress.Data.XtraReports.Wizard {
    [DataContract]
    public partial class ReportModel {
    }
}
