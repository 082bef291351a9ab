/*
 * Computes where the balloon popup goes and how its pointer pin is drawn. Setup receives a target
 * rectangle, its margins, the available area and the target corner. The balloon is placed to the
 * right of the target when there is room and the corner is a right corner; otherwise it goes to
 * the left. Vertically it lines the pin up with the target corner. If that would overflow the
 * bottom of the available area, it slides the balloon up and moves the pin down by the same
 * amount. The stored inputs raise no change notifications themselves; Setup raises every dependent
 * property once all inputs are assigned.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using DevExpress.Mvvm;
using System.Windows;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Xpf.Core;
using System.Windows.Media;
namespace DevExpress.Xpf.ReportDesigner.Native {
    public class BalloonPopupViewModel : INotifyPropertyChanged {
        const double pinWidth = 10;
        const double pinHeight = 20;

        /// <summary>
        /// Gap kept between the pin and the content's top and bottom edges. It is also subtracted
        /// when placing the popup, so the pin sits this far below the popup's top.
        /// </summary>
        double verticalPinMargin;
        double contentWidth, contentHeight;

        Rect targetRect;
        Rect availableRect;
        Thickness targetMargins, contentMargins;
        ContentAlignment targetCornerPosition;

        /// <summary>
        /// True when the right edge of the available area lies beyond the target's right edge plus
        /// content width plus right margin. For example, with available right 1000, target right
        /// 600, width 280 and margin 10, 890 &lt; 1000 gives true.
        /// </summary>
        internal bool OnRight { get { return AvailableRect.Right > TargetRect.Right + ContentWidth + TargetMargins.Right; } }

        /// <summary>
        /// Exactly one of the two pins is visible, chosen by OnRight.
        /// </summary>
        public Visibility LeftPinVisibility { get { return OnRight ? Visibility.Visible : Visibility.Collapsed; } }
        public Visibility RightPinVisibility { get { return OnRight ? Visibility.Collapsed : Visibility.Visible; } }

        public static double PinWidth { get { return pinWidth; } }

        public static double PinHeight { get { return pinHeight; } }

        public double VerticalPinMargin {
            get { return verticalPinMargin; }
            // The pin margins are derived from this value, so they are re-raised with it.
            set {
                if (verticalPinMargin == value)
                    return;
                verticalPinMargin = value;
                RaisePropertyChanged(() => VerticalPinMargin);
                RaisePropertyChanged(() => LeftPinMargins);
                RaisePropertyChanged(() => RightPinMargins);
            }
        }

        /// <summary>
        /// The top margin adds VerticalPinPosition, so the pin moves down when the balloon was
        /// pushed up. The negative side margin equals the content margin on that side.
        /// </summary>
        public Thickness LeftPinMargins { get { return new Thickness(0, VerticalPinMargin + VerticalPinPosition, -ContentMargins.Left, VerticalPinMargin); } }
        public Thickness RightPinMargins { get { return new Thickness(-ContentMargins.Right, VerticalPinMargin + VerticalPinPosition, 0, VerticalPinMargin); } }

        public double ContentWidth {
            get { return contentWidth; }
            private set {
                if(contentWidth == value)
                    return;
                contentWidth = value;
                RaisePropertyChanged(() => ContentWidth);
            }
        }
        public double ContentHeight {
            get { return contentHeight; }
            private set {
                if(contentHeight == value)
                    return;
                contentHeight = value;
                RaisePropertyChanged(() => ContentHeight);
            }
        }
        /// <summary>
        /// These setters store silently. Setup raises their notifications after all of them are
        /// assigned, so listeners never see a half-updated set.
        /// </summary>
        public Rect TargetRect {
            get { return targetRect; }
            private set {
                if(targetRect == value)
                    return;
                targetRect = value;
            }
        }
        public Rect AvailableRect {
            get { return availableRect; }
            private set {
                if(availableRect == value)
                    return;
                availableRect = value;
            }
        }
        public Thickness TargetMargins {
            get { return targetMargins; }
            private set {
                if(targetMargins == value)
                    return;
                targetMargins = value;
            }
        }
        public double HorizontalOffset {
            get {
                // The right side is used only when there is room and the corner is TopRight or
                // BottomRight. Otherwise the balloon ends at the target's left edge, minus the pin
                // width and margins. For example, left 600 minus pin 10, width 280, margin 5 and
                // content margin 1 gives 304.
                if (OnRight && (targetCornerPosition == ContentAlignment.TopRight || targetCornerPosition == ContentAlignment.BottomRight))
                    return TargetRect.Right + TargetMargins.Right - ContentMargins.Left; //(TopRight - On the right side) or (BottomRight - On the right side)
                return TargetRect.Left - PinWidth - ContentWidth - TargetMargins.Left - ContentMargins.Right;
            }
        }
        public double VerticalOffset {
            get {
                // If the balloon would pass the available bottom, its bottom edge is aligned with
                // that bottom instead. For example, bottom 700, height 300 and margins 1+1 give
                // 398.
                if (AvailableRect.Bottom < PopupBottom)
                    return AvailableRect.Bottom - ContentHeight - ContentMargins.Top - ContentMargins.Bottom;
                return PopupTop;
            }
        }

        public Thickness ContentMargins {
            get { return contentMargins; }
            private set {
                if(contentMargins == value)
                    return;
                contentMargins = value;
                RaisePropertyChanged(() => ContentMargins);
            }
        }
        double PopupTop { get {
            double yPosition;
            // The anchor y is the target's top for the top corners and its bottom for the bottom
            // corners. It is raised by half the pin height and the pin margin, then clamped to the
            // available top. For example, top 200 gives 200-10-50=140.
            if (targetCornerPosition == ContentAlignment.TopLeft || targetCornerPosition == ContentAlignment.TopRight) 
                yPosition = TargetRect.Top; //TopLeft or TopRight
            else 
                yPosition = TargetRect.Bottom; //BottomLeft or BottomRight
            return Math.Max(yPosition - PinHeight / 2 - VerticalPinMargin, AvailableRect.Top);
        } }
        double PopupBottom { get { return PopupTop + ContentHeight + ContentMargins.Top + ContentMargins.Bottom; } }

        double VerticalPinPosition {
            get {
                // The shift is zero when the balloon fits. Otherwise the pin moves down by the
                // overflow, which equals how far VerticalOffset moved the balloon up, capped so
                // the pin stays within the content. For example, overflow 40 against a cap of
                // 300-100-20=180 gives 40.
                if(AvailableRect.Bottom >= PopupBottom)
                    return 0;
                double delta = PopupBottom - AvailableRect.Bottom;
                double limit = ContentHeight - VerticalPinMargin * 2 - PinHeight;
                return Math.Min(delta, limit);
            }
        }
        /// <summary>
        /// A new brush is built on each read. It is dark grey for the MetropolisDark theme and
        /// white otherwise.
        /// </summary>
        public SolidColorBrush BackgroundBrush { get { return new SolidColorBrush(ThemeManager.ActualApplicationThemeName == "MetropolisDark" ? System.Windows.Media.Color.FromArgb(255, 51, 51, 51) : System.Windows.Media.Colors.White); } }
        public BalloonPopupViewModel() {
            // Defaults used until Setup: a 50 pin margin, 280x300 content and a 1-unit content
            // margin.
            VerticalPinMargin = 50;
            ContentWidth = 280;
            ContentHeight = 300;
            ContentMargins = new Thickness(1);
            ThemeManager.ThemeChanged += OnThemeChanged;
        }

        public void Setup(Rect targetRect, Thickness targetMargins, Rect availableRect, ContentAlignment targetCornerPosition) {
            Guard.ArgumentNotNull(targetRect, "targetRect");
            Guard.ArgumentNotNull(targetMargins, "targetMargins");
            Guard.ArgumentNotNull(availableRect, "availableRect");
            Guard.ArgumentNotNull(targetCornerPosition, "targetCornerPosition");

            TargetRect = targetRect;
            TargetMargins = targetMargins;
            AvailableRect = availableRect;
            // The corner is stored straight into the field. Nothing bound to it is notified except
            // through the notifications raised below.
            this.targetCornerPosition = targetCornerPosition;

            RaisePropertyChanged(() => LeftPinMargins);
            RaisePropertyChanged(() => RightPinMargins);

            RaisePropertyChanged(() => AvailableRect);
            RaisePropertyChanged(() => TargetRect);
            RaisePropertyChanged(() => TargetMargins);
            RaisePropertyChanged(() => OnRight);
            RaisePropertyChanged(() => LeftPinVisibility);
            RaisePropertyChanged(() => RightPinVisibility);
            RaisePropertyChanged(() => VerticalOffset);
            RaisePropertyChanged(() => HorizontalOffset);
        }

        /// <summary>
        /// An explicit backing delegate, so the handler list can be passed to the shared raise
        /// helper.
        /// </summary>
        PropertyChangedEventHandler propertyChanged;
        public event PropertyChangedEventHandler PropertyChanged {
            add { propertyChanged += value; }
            remove { propertyChanged -= value; }
        }

        /// <summary>
        /// Passes the lambda that names the property, together with the current handlers, to the
        /// DevExpress property helper.
        /// </summary>
        void RaisePropertyChanged<T>(Expression<Func<T>> property) {
            PropertyExtensions.RaisePropertyChanged(this, propertyChanged, property);
        }
        /// <summary>
        /// A theme switch affects only the background brush, so only that property is re-raised.
        /// </summary>
        void OnThemeChanged(DependencyObject s, Xpf.Core.ThemeChangedRoutedEventArgs e) {
            RaisePropertyChanged(() => BackgroundBrush);
        }
    }
}
