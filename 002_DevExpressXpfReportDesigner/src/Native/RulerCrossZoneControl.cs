/*
 * Code-behind for a user control that loads its XAML and exposes a single bindable Position point;
 * the Position property defaults to (0,0) and has no change callback, so any reaction to it comes
 * from bindings.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Utils;

namespace DevExpress.Xpf.ReportDesigner.Native
{
    public partial class RulerCrossZoneControl : UserControl
    {
        public static readonly DependencyProperty PositionProperty =
            DependencyPropertyManager.Register("Position", typeof(Point), typeof(RulerCrossZoneControl),
                                               new FrameworkPropertyMetadata(new Point()));

        public Point Position
        {
            get { return (Point) GetValue(PositionProperty); }
            set { SetValue(PositionProperty, value); }
        }

        public RulerCrossZoneControl()
        {
            InitializeComponent();
        }
    }
}
