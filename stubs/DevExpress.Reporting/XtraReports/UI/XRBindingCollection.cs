// Stand-in for the binding collection of a report control: only the members that the parts call.
using System.Collections.ObjectModel;
using System.Linq;
namespace DevExpress.XtraReports.UI {
    public partial class XRBindingCollection : Collection<XRBinding> {
        public XRBinding this[string propertyName] {
            get { return this.FirstOrDefault(binding => binding.PropertyName == propertyName); }
        }
    }
}
