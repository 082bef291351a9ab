// Stand-in for the data context (reads properties through the framework list binding helper): only the members that the report service calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace DevExpress.Data.Browsing {
    public partial class DataContext : IDisposable {
        public PropertyDescriptorCollection GetItemProperties(object dataSource, string dataMember) {
            return ListBindingHelper.GetListItemProperties(dataSource, dataMember, null);
        }
        public string GetDataSourceDisplayName(object dataSource, string dataMember) {
            string name = ListBindingHelper.GetListName(dataSource, null);
            if(string.IsNullOrEmpty(name)) name = dataSource.GetType().Name;
            return string.IsNullOrEmpty(dataMember) ? name : name + "." + dataMember;
        }
        public void Dispose() { }
    }
}
