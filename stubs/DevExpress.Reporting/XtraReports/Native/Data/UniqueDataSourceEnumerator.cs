// Stand-in for the data-source enumerator of that name: only the members that the parts call.
using System.Collections.Generic;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Native.Data {
    public partial class UniqueDataSourceEnumerator {
        public IEnumerable<object> EnumerateDataContainers(XtraReport report, bool includeParameters) {
            List<object> result = new List<object>();
            if(report.DataSource != null) result.Add(report.DataSource);
            NestedComponentEnumerator en = new NestedComponentEnumerator(report.Bands);
            while(en.MoveNext())
                foreach(XRBinding binding in en.Current.DataBindings)
                    if(binding.DataSource != null && !result.Contains(binding.DataSource)) result.Add(binding.DataSource);
            return result;
        }
    }
}
