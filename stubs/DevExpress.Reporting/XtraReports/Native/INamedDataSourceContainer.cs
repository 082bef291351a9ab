// Stand-in for the interface of that name: only the members that the parts call.
using System.Collections.Generic;
namespace DevExpress.XtraReports.Native {
    public partial interface INamedDataSourceContainer {
        void RegisterDataSourceName(string name, object component);
        object GetDataSource(string name);
        IEnumerable<string> GetDataSourceNames();
    }
}
