// Stand-in for the named data-source registry of a report: only the members that the parts call.
using System.Collections.Generic;
namespace DevExpress.XtraReports.Native {
    public partial class NamedDataSourceContainer : INamedDataSourceContainer {
        readonly Dictionary<string, object> dataSources = new Dictionary<string, object>();
        public void RegisterDataSourceName(string name, object component) {
            dataSources[name] = component;
        }
        public object GetDataSource(string name) {
            object component;
            dataSources.TryGetValue(name, out component);
            return component;
        }
        public IEnumerable<string> GetDataSourceNames() {
            return dataSources.Keys;
        }
    }
}
