// Stand-in for the control collection of a report control: only the members that the parts call.
using System.Collections.ObjectModel;
namespace DevExpress.XtraReports.UI {
    public partial class XRControlCollection : Collection<XRControl> {
        readonly XRControl owner;
        public XRControlCollection(XRControl owner) {
            this.owner = owner;
        }
        public void AddRange(XRControl[] controls) {
            foreach(XRControl control in controls) Add(control);
        }
        protected override void InsertItem(int index, XRControl item) {
            if(item.parent != null && item.parent != owner) item.parent.Controls.Remove(item);
            item.parent = owner;
            base.InsertItem(index, item);
        }
        protected override void RemoveItem(int index) {
            this[index].parent = null;
            base.RemoveItem(index);
        }
    }
}
