/*
 * Code-behind for a scale control that only loads its XAML layout.
 */
namespace DevExpress.Xpf.ReportDesigner.Native
{
    public partial class VerticalScaleControl : ScaleControlBase
    {
        public VerticalScaleControl()
        {
            InitializeComponent();
        }
    }
}
