/*
 * Holds the bindable state behind a ruler: a collection of Shadow rectangles, a ScaleViewInfo with
 * tick items, a GuideMarkViewInfo, and the extent width and height. Every property setter skips
 * unchanged values and otherwise raises PropertyChanged through PropertyExtensions, so bound views
 * refresh only on real changes.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using DevExpress.Xpf.Core;

namespace DevExpress.Xpf.ReportDesigner.Native
{
    public class RulerViewInfo : INotifyPropertyChanged
    {
        ScaleViewInfo scaleViewInfo;
        GuideMarkViewInfo guideMarkViewInfo;
        double extentWidth;
        double extentHeight;

        /// <summary>
        /// Bound views observe additions and removals here; edits to a Shadow's own properties are
        /// reported by that Shadow's PropertyChanged instead.
        /// </summary>
        public ObservableCollection<Shadow> Source { get; private set; }

        public static double DefaultSizeValue { get { return 20; } }

        public RulerViewInfo()
        {
            Source = new ObservableCollection<Shadow>();
            ScaleViewInfo = new ScaleViewInfo();
            GuideMarkViewInfo = new GuideMarkViewInfo();
        }

        public ScaleViewInfo ScaleViewInfo
        {
            get { return scaleViewInfo; }
            // Only the constructor assigns this, before any handler can subscribe, so its
            // notification there reaches no one.
            private set
            {
                if (scaleViewInfo == value) { return; }
                scaleViewInfo = value;
                RaisePropertyChanged(() => ScaleViewInfo);
            }
        }

        public GuideMarkViewInfo GuideMarkViewInfo
        {
            get { return guideMarkViewInfo; }
            private set
            {
                if (guideMarkViewInfo == value) { return; }
                guideMarkViewInfo = value;
                RaisePropertyChanged(() => GuideMarkViewInfo);
            }
        }

        public double ExtentWidth
        {
            get { return extentWidth; }
            set
            {
                // Exact double comparison: NaN never equals itself, so assigning NaN again still
                // raises PropertyChanged.
                if (extentWidth == value) { return; }
                extentWidth = value;
                RaisePropertyChanged(() => ExtentWidth);
            }
        }

        public double ExtentHeight
        {
            get { return extentHeight; }
            set
            {
                if (extentHeight == value) { return; }
                extentHeight = value;
                RaisePropertyChanged(() => ExtentHeight);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        void RaisePropertyChanged<T>(System.Linq.Expressions.Expression<System.Func<T>> property)
        {
            PropertyExtensions.RaisePropertyChanged(this, PropertyChanged, property);
        }
    }
}
