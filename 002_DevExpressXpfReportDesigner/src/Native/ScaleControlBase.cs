/*
 * Base for the horizontal and vertical scale controls: assigning ViewInfo also makes it the
 * control's DataContext, so bindings in the derived XAML resolve against the ScaleViewInfo.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Utils;

namespace DevExpress.Xpf.ReportDesigner.Native
{
    public class ScaleControlBase : UserControl
    {
        public static readonly DependencyProperty ViewInfoProperty =
            DependencyPropertyManager.Register("ViewInfo", typeof(ScaleViewInfo), typeof(ScaleControlBase),
                new PropertyMetadata(null, OnViewInfoChanged));

        public ScaleViewInfo ViewInfo
        {
            get { return (ScaleViewInfo)GetValue(ViewInfoProperty); }
            set { SetValue(ViewInfoProperty, value); }
        }

        static void OnViewInfoChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ScaleControlBase control = (ScaleControlBase)sender;
            // A null ViewInfo sets DataContext locally to null rather than clearing it, so the
            // control stops inheriting its parent's DataContext.
            control.DataContext = e.NewValue;
        }
    }
}
