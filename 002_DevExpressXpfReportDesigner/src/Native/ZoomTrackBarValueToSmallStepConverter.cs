/*
 * Computes how far a zoom track bar moves for one small step, using one step size below a middle
 * zoom value and another above it. The position is mapped to a zoom value and back through the
 * wrapped converter, and the result also absorbs any drift from that round trip. Only the forward
 * direction is supported.
 */
namespace DevExpress.Xpf.ReportDesigner.Native {
    using System;
    using System.Globalization;
    using System.Windows.Data;
    public class ZoomTrackBarValueToSmallStepConverter : IValueConverter {
        enum ChangeType {
            Increment,
            Decrement
        }
        public ZoomTrackBarValueConverter ZoomTrackBarValueConverter { get; set; }
        public double Maximum { get; set; }
        public double Minimum { get; set; }
        public double MiddleValue { get; set; }
        public double MinimumStep { get; set; }
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // With no position or no wrapped converter, the plain MinimumStep is returned.
            if(value == null || ZoomTrackBarValueConverter == null) return MinimumStep;
            // The binding parameter must be the text Increment or Decrement, in any letter case;
            // other text makes Enum.Parse throw.
            var changeType = (ChangeType)Enum.Parse(typeof(ChangeType), (string)parameter, true);
            var old = (double)value;
            var zoom = ConvertTrackBarValueToZoomValue(old);
            // At exactly MiddleValue the direction picks the half: moving up uses the upper half's
            // step and moving down the lower half's.
            var realStep = (zoom == MiddleValue && changeType == ChangeType.Increment) || zoom > MiddleValue ?
                    CalculateRealStep(MiddleValue, Maximum) :
                (zoom == MiddleValue && changeType == ChangeType.Decrement) || zoom < MiddleValue ?
                    CalculateRealStep(Minimum, MiddleValue) :
                    throw new NotSupportedException("Unexpected value changing type");
            // If the round trip shifts the position, say old 50 to current 50.5, moved is 0.5; an
            // increment with real step 6.125 returns 6.625, so the bar lands at 56.625, which is
            // current plus the real step.
            var current = ConvertZoomValueToTrackBarValue(zoom);
            var moved = current - old;
            switch(changeType) {
                case ChangeType.Increment:
                    return realStep + moved;
                case ChangeType.Decrement:
                    return realStep - moved;
                default:
                    throw new NotSupportedException("Unexpected value changing type");
            }
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Counts roughly MinimumStep-sized steps in start..finish and spreads half of Maximum
        /// minus Minimum over them. With Minimum 10, Maximum 500, MiddleValue 100, MinimumStep 10,
        /// the upper half gives 245/40 = 6.125 and the lower half 245/9 ≈ 27.2.
        /// </summary>
        double CalculateRealStep(double start, double finish) {
            var range = finish - start;
            var minimumCount = System.Convert.ToInt32(range / MinimumStep);
            var middleRange = (Maximum - Minimum) / 2;
            return middleRange / minimumCount;
        }
        double ConvertTrackBarValueToZoomValue(double trackBarValue) {
            return (double)ZoomTrackBarValueConverter.ConvertBack(trackBarValue, typeof(double), null, null);
        }
        double ConvertZoomValueToTrackBarValue(double trackBarValue) {
            return (double)ZoomTrackBarValueConverter.Convert(trackBarValue, typeof(double), null, null);
        }
    }
}
