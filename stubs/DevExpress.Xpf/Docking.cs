// Stand-in for DevExpress.Xpf.Docking: plain WPF containers.
using System.Windows.Controls;

namespace DevExpress.Xpf.Docking {
    public class DockLayoutManager : ContentControl { }
    public class LayoutGroup : StackPanel { }
    public class LayoutPanel : ContentControl { }
}
