/*
 * Adapts the designer's scrollable page view, rulers and view model into two small providers.
 * VisiblePageAreaProvider forwards page location, visual size and zoom changes as plain events,
 * and it reports the page location relative to the rulers along with the viewport size.
 * ZoomFactorProvider turns the view model's percentage zoom into a factor and raises its own event
 * when Zoom changes. Both subscribe to their sources in the constructor and do not unsubscribe.
 */
using System;
using System.ComponentModel;
using System.Windows;
using DevExpress.Utils;
using DevExpress.Xpf.Printing.Native;
using DevExpress.Xpf.ReportDesigner.Native;

namespace DevExpress.Xpf.ReportDesigner.Services.Native {
    public class VisiblePageAreaProvider : IVisiblePageAreaProvider {
        readonly DesignerScrollablePageView designerScrollablePageView;
        readonly HorizontalRulerControl horizontalRulerControl;
        readonly VerticalRulerControl verticalRulerControl;
        public VisiblePageAreaProvider(DesignerScrollablePageView designerScrollablePageView, ReportDesignerViewModel reportDesignerViewModel, HorizontalRulerControl horizontalRulerControl, VerticalRulerControl verticalRulerControl) {
            Guard.ArgumentNotNull(designerScrollablePageView, "designerScrollablePageView");
            // The view model is only subscribed to, not stored.
            Guard.ArgumentNotNull(reportDesignerViewModel, "reportDesignerViewModel");
            Guard.ArgumentNotNull(horizontalRulerControl, "horizontalRulerControl");
            Guard.ArgumentNotNull(verticalRulerControl, "verticalRulerControl");

            this.designerScrollablePageView = designerScrollablePageView;
            this.horizontalRulerControl = horizontalRulerControl;
            this.verticalRulerControl = verticalRulerControl;
            designerScrollablePageView.PageLocationChanged += scrollablePageView_PageLocationChanged;
            designerScrollablePageView.PageVisualSizeChanged += scrollablePageView_PageVisualSizeChanged;
            reportDesignerViewModel.PropertyChanged += reportDesignerViewModel_PropertyChanged;
        }

        void reportDesignerViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            // Only a change of the Zoom property is forwarded, and the sender passed on is the
            // view model, not this provider.
            if(e.PropertyName == "Zoom" && ZoomChanged != null)
                ZoomChanged(sender, EventArgs.Empty);
        }

        void scrollablePageView_PageVisualSizeChanged(object sender, PageVisualSizeChangedEventArgs e) {
            if(SizeChanged != null)
                SizeChanged(sender, EventArgs.Empty);
        }

        void scrollablePageView_PageLocationChanged(object sender, PageLocationChangedEventArgs e) {
            if(LocationChanged != null)
                LocationChanged(sender, EventArgs.Empty);
        }

        /// <summary>
        /// The page location minus the vertical ruler's width and the horizontal ruler's height.
        /// For example, a location of (120, 80) with a 20-wide vertical ruler and a 16-high
        /// horizontal ruler gives (100, 64).
        /// </summary>
        public Point Location {
            get {
                var result = designerScrollablePageView.PageLocation;
                result.X -= verticalRulerControl.ActualWidth;
                result.Y -= horizontalRulerControl.ActualHeight;
                return result;
            }
        }

        public Size AvailableSize {
            get { return new Size(designerScrollablePageView.ViewportWidth, designerScrollablePageView.ViewportHeight); }
        }

        #region IVisiblePageAreaProvider Members


        public event EventHandler LocationChanged;

        public event EventHandler SizeChanged;

        public event EventHandler ZoomChanged;
        #endregion
    }

    public class ZoomFactorProvider : IZoomFactorProvider {
        readonly ReportDesignerViewModel viewModel;
        public ZoomFactorProvider(ReportDesignerViewModel viewModel) {
            Guard.ArgumentNotNull(viewModel, "viewModel");

            this.viewModel = viewModel;
            // Unlike VisiblePageAreaProvider, this raises its event with itself as the sender.
            viewModel.PropertyChanged += (o, e) => { if(e.PropertyName == "Zoom" && ZoomFactorChanged != null) ZoomFactorChanged(this, EventArgs.Empty); };
        }
        public double ZoomFactor {
            get {
                // Zoom is a percentage, so 150 gives a factor of 1.5.
                return viewModel.Zoom / 100.0;
            }
        }

        public event EventHandler ZoomFactorChanged;
    }
}
