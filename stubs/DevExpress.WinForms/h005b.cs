// Stands in for DevExpress: the initialisation a designer begins and ends on a popup menu.

namespace DevExpress.XtraBars
{
    public partial class PopupMenu : System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}
