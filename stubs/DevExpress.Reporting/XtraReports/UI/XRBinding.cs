// Stand-in for the data binding of a report control: only the members that the parts call.
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
namespace DevExpress.XtraReports.UI {
    public partial class XRBinding : IXRBinding {
        public XRBinding(string propertyName, object dataSource, string dataMember, string formatString) {
            PropertyName = propertyName; DataSource = dataSource; DataMember = dataMember; FormatString = formatString;
        }
        public string PropertyName { get; private set; }
        public object DataSource { get; private set; }
        public string DataMember { get; private set; }
        public string FormatString { get; private set; }
    }
}
