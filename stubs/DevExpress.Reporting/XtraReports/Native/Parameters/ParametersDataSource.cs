// Stand-in for the parameter data source of that name: only the members that the parts call.
using System.Collections.Generic;
namespace DevExpress.XtraReports.Native.Parameters {
    public partial class ParametersDataSource {
        public ParametersDataSource() {
            Parameters = new List<object>();
        }
        public IList<object> Parameters { get; private set; }
    }
}
