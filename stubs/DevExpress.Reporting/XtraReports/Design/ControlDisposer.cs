// Stand-in for the designer helper that deletes a control: only the members that the parts call.
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Design {
    public static partial class ControlDisposer {
        public static void ProcessControl(XRControl control) {
            control.Parent = null;
            control.Dispose();
        }
    }
}
