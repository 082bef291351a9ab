/*
 * Code-behind for a scale control that only loads its XAML layout.
 */
namespace DevExpress.Xpf.ReportDesigner.Native
{
    public partial class HorizontalScaleControl : ScaleControlBase
    {
        public HorizontalScaleControl()
        {
            InitializeComponent();
        }
    }
}
