/*
 * Code-behind for a vertical ruler that keeps its scroll container aligned with the VerticalOffset
 * dependency property. A change of the property scrolls immediately, and a resize scrolls again to
 * the same offset so the ruler stays in line with it after its size changes.
 */
using System.Windows;

namespace DevExpress.Xpf.ReportDesigner.Native
{
    public partial class VerticalRulerControl : RulerControlBase
    {
        public static readonly DependencyProperty VerticalOffsetProperty;

        static VerticalRulerControl()
        {
            VerticalOffsetProperty = Utils.DependencyPropertyManager.Register("VerticalOffset", typeof(double), typeof(VerticalRulerControl), new PropertyMetadata(0.0, VerticalOffsetChangedCallback));
        }

        public double VerticalOffset
        {
            get { return (double)GetValue(VerticalOffsetProperty); }
            set { SetValue(VerticalOffsetProperty, value); }
        }

        public VerticalRulerControl()
        {
            InitializeComponent();
            // Re-applies the current offset after each size change, because a resize can move the
            // scroll position away from VerticalOffset.
            SizeChanged += (s, e) => ScrollContainer.ScrollToVerticalOffset(VerticalOffset);
        }

        /// <summary>
        /// The static callback only casts and forwards the new value to the instance method.
        /// </summary>
        static void VerticalOffsetChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((VerticalRulerControl)d).OnVerticalOffsetChanged((double)e.NewValue);
        }

        void OnVerticalOffsetChanged(double offset)
        {
            ScrollContainer.ScrollToVerticalOffset(offset);
            // Forces a synchronous layout pass so the new scroll position takes effect at once
            // instead of on the next layout cycle.
            UpdateLayout();
        }
    }
}
