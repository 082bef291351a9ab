// Stand-in for the nested-control enumerator of that name: only the members that the parts call.
using System.Collections.Generic;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Native {
    public partial class NestedComponentEnumerator {
        readonly Stack<IEnumerator<XRControl>> stack = new Stack<IEnumerator<XRControl>>();
        public NestedComponentEnumerator(IEnumerable<XRControl> controls) {
            stack.Push(new List<XRControl>(controls).GetEnumerator());
        }
        public XRControl Current { get; private set; }
        public bool MoveNext() {
            while(stack.Count > 0) {
                IEnumerator<XRControl> top = stack.Peek();
                if(top.MoveNext()) {
                    Current = top.Current;
                    stack.Push(new List<XRControl>(Current.Controls).GetEnumerator());
                    return true;
                }
                stack.Pop();
            }
            return false;
        }
    }
}
