/*
 * Extends the preview page view for the report designer: during each arrange pass it measures the
 * page border control and the named content panel inside it, and publishes their positions, sizes,
 * clipped border thickness and visible sides as read-only dependency properties. Changes to
 * PageLocation and PageVisualSize are also raised as events. While scrolling, it keeps how far the
 * viewport is from the right and bottom ends of the extent. When the page-with-margin position
 * goes negative, it restores that distance after the next layout. Model changes swap in a new
 * scroll info and page dragging helper, and page content or zoom mode changes re-apply fit zoom.
 */
namespace DevExpress.Xpf.ReportDesigner.Native {
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Automation.Peers;
    using System.Windows.Controls;
    using System.Windows.Threading;
    using DevExpress.Xpf.Core;
    using DevExpress.Xpf.Core.Native;
    using DevExpress.Xpf.Utils;
    using DevExpress.Xpf.Printing;
    using DevExpress.Xpf.Printing.Native;
    using System.Windows.Controls.Primitives;
    using DevExpress.Xpf.ReportDesigner.Services;

    public class DesignerScrollablePageView : ScrollablePageView {
        public static readonly DependencyProperty PageLocationProperty;
        public static readonly DependencyProperty PageVisualSizeProperty;
        public static readonly DependencyProperty PageBorderLocationProperty;
        public static readonly DependencyProperty PageBorderVisualSizeProperty;
        public static readonly DependencyProperty PageBorderVisualThicknessProperty;
        internal static readonly DependencyProperty PageBorderVisibleSidesProperty;
        static readonly DependencyPropertyKey PageLocationPropertyKey;
        static readonly DependencyPropertyKey PageVisualSizePropertyKey;
        static readonly DependencyPropertyKey PageBorderLocationPropertyKey;
        static readonly DependencyPropertyKey PageBorderVisualSizePropertyKey;
        static readonly DependencyPropertyKey PageBorderVisualThicknessPropertyKey;
        static readonly DependencyPropertyKey PageBorderVisibleSidesPropertyKey;
        /// <summary>
        /// Distance from the right edge of the viewport to the right end of the extent. Example:
        /// extent 1000, viewport 400, offset 500 gives 100. It is 0 whenever nothing scrolls
        /// horizontally. bottomOffset is the same measure vertically.
        /// </summary>
        double rightOffset;
        double bottomOffset;
        /// <summary>
        /// Private backing delegates for the public events. They are invoked only from the
        /// dependency property callbacks, so a handler fires once per actual value change.
        /// </summary>
        event EventHandler<PageLocationChangedEventArgs> pageLocationChanged;
        event EventHandler<PageVisualSizeChangedEventArgs> pageVisualSizeChanged;

        public event EventHandler<PageLocationChangedEventArgs> PageLocationChanged {
            add { pageLocationChanged += value; }
            remove { pageLocationChanged -= value; }
        }
        public event EventHandler<PageVisualSizeChangedEventArgs> PageVisualSizeChanged {
            add { pageVisualSizeChanged += value; }
            remove { pageVisualSizeChanged -= value; }
        }
        public Point PageLocation {
            get { return (Point)GetValue(PageLocationProperty); }
            private set { SetValue(PageLocationPropertyKey, value); }
        }
        public Size PageVisualSize {
            get { return (Size)GetValue(PageVisualSizeProperty); }
            private set { SetValue(PageVisualSizePropertyKey, value); }
        }
        public Point PageBorderLocation {
            get { return (Point)GetValue(PageBorderLocationProperty); }
            private set { SetValue(PageBorderLocationPropertyKey, value); }
        }
        public Size PageBorderVisualSize {
            get { return (Size)GetValue(PageBorderVisualSizeProperty); }
            private set { SetValue(PageBorderVisualSizePropertyKey, value); }
        }
        public Thickness PageBorderVisualThickness {
            get { return (Thickness)GetValue(PageBorderVisualThicknessProperty); }
            private set { SetValue(PageBorderVisualThicknessPropertyKey, value); }
        }
        internal PageSide PageBorderVisibleSides {
            get { return (PageSide)GetValue(PageBorderVisibleSidesProperty); }
            private set { SetValue(PageBorderVisibleSidesPropertyKey, value); }
        }

        /// <summary>
        /// Each public property is paired with a key, so only this class can set it. Only
        /// PageLocation and PageVisualSize register change callbacks, which is why only those two
        /// have events. The default style key points at ScrollablePageView, so this view reuses the
        /// base template.
        /// </summary>
        static DesignerScrollablePageView() {
            PageLocationPropertyKey = DependencyPropertyManager.RegisterReadOnly("PageLocation", typeof (Point), typeof (DesignerScrollablePageView),
                new FrameworkPropertyMetadata(default(Point), PageLocationChangedCallback));

            PageLocationProperty = PageLocationPropertyKey.DependencyProperty;
            PageVisualSizePropertyKey = DependencyPropertyManager.RegisterReadOnly("PageVisualSize", typeof (Size), typeof (DesignerScrollablePageView),
                new PropertyMetadata(default(Size), PageVisualSizeChangedCallback));
            PageVisualSizeProperty = PageVisualSizePropertyKey.DependencyProperty;
            PageBorderLocationPropertyKey = DependencyPropertyManager.RegisterReadOnly("PageBorderLocation", typeof (Point), typeof (DesignerScrollablePageView),
                new PropertyMetadata(default(Point)));
            PageBorderLocationProperty = PageBorderLocationPropertyKey.DependencyProperty;
            PageBorderVisualSizePropertyKey = DependencyPropertyManager.RegisterReadOnly("PageBorderVisualSize", typeof (Size), typeof (DesignerScrollablePageView),
                new PropertyMetadata(default(Size)));
            PageBorderVisualSizeProperty = PageBorderVisualSizePropertyKey.DependencyProperty;
            PageBorderVisualThicknessPropertyKey = DependencyPropertyManager.RegisterReadOnly("PageBorderVisualThickness", typeof (Thickness), typeof (DesignerScrollablePageView),
                new PropertyMetadata(default(Thickness)));
            PageBorderVisualThicknessProperty = PageBorderVisualThicknessPropertyKey.DependencyProperty;
            PageBorderVisibleSidesPropertyKey = DependencyPropertyManager.RegisterReadOnly("PageBorderVisibleSides", typeof (PageSide), typeof (DesignerScrollablePageView), new PropertyMetadata(PageSide.All));
            PageBorderVisibleSidesProperty = PageBorderVisibleSidesPropertyKey.DependencyProperty;
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(DesignerScrollablePageView), new FrameworkPropertyMetadata(typeof(ScrollablePageView)));
        }
        /// <summary>
        /// The lookup is deferred through OnLoadedScheduler rather than run here, because in the
        /// constructor no template has been applied and the page border control does not exist yet.
        /// </summary>
        public DesignerScrollablePageView() {
            new OnLoadedScheduler().Schedule(() => {
                var pageBorderControl = (PageBorderControl)GetPageBorderControl();
                pageBorderControl.IsPageShadowVisible = false;
            },this);
        }
        static void PageVisualSizeChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
            var pageView = (DesignerScrollablePageView)sender;
            if(pageView.pageVisualSizeChanged != null)
                pageView.pageVisualSizeChanged(sender, new PageVisualSizeChangedEventArgs((Size)e.NewValue));
        }
        static void PageLocationChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
            var pageView = (DesignerScrollablePageView)sender;
            if(pageView.pageLocationChanged != null)
                pageView.pageLocationChanged(sender, new PageLocationChangedEventArgs((Point)e.NewValue));
        }
        /// <summary>
        /// Offsets are reset when the extent fits inside the viewport, so a stale distance is not
        /// reapplied later.
        /// </summary>
        public override void UpdatePagePosition() {
            InvalidateArrange();
            if(scrollInfo.ExtentWidth <= scrollInfo.ViewportWidth)
                rightOffset = 0;
            if(scrollInfo.ExtentHeight <= scrollInfo.ViewportHeight)
                bottomOffset = 0;
            var pageWithMarginPosition = scrollInfo.PageWithMarginPosition;
            // A negative page position means the page has moved past the viewport origin. The
            // handler is attached for one layout pass and detaches itself, so the correction runs
            // once per call.
            if(pageWithMarginPosition.X < 0 || scrollInfo.PageWithMarginPosition.Y < 0)
                LayoutUpdated += ScrollablePageView_LayoutUpdated;
        }
        protected override void OnModelChanged(DependencyPropertyChangedEventArgs e) {
            // The old ScrollOwner is captured first because a new scroll info replaces the old one
            // below, and the owner must carry over to it. Handlers are removed from the old model
            // and scroll info before base processing.
            var oldScrollOwner = scrollInfo.ScrollOwner;
            if(e.OldValue != null) {
                UnsubscribeFromPageContentChanged(e.OldValue as ReportDesignerViewModel);
                scrollInfo.HorizontalOffsetChanged -= scrollInfo_HorizontalOffsetChanged;
                scrollInfo.VerticalOffsetChanged -= scrollInfo_VerticalOffsetChanged;
            }
            base.OnModelChanged(e);
            if(e.NewValue != null) {
                // Casting to ReportDesignerViewModel with "as" yields null for other models. The
                // subscribe and unsubscribe helpers then return early, so page content syncing
                // applies only to designer models.
                var model = (IPreviewModel)e.NewValue;
                pageDraggingImplementer = new PageDraggingImplementer(model, this, PageDraggingType.DragViaScrollBars);
                scrollInfo = new DraggingSimpleScrollInfo(this, model, PageMargin);
                scrollInfo.HorizontalOffsetChanged += scrollInfo_HorizontalOffsetChanged;
                scrollInfo.VerticalOffsetChanged += scrollInfo_VerticalOffsetChanged;
                SubscribeToPageContentChanged(e.NewValue as ReportDesignerViewModel);
            }
            // When the new model is null, no new scroll info is created, and the captured owner is
            // assigned back to the current one.
            scrollInfo.ScrollOwner = oldScrollOwner;
        }
        /// <summary>
        /// Resolves IPageContentProvider from the model's design services. Nothing is subscribed if
        /// either the model or the service is missing. Unsubscribing resolves the same service, so
        /// it has to be resolvable again when the model is replaced.
        /// </summary>
        void SubscribeToPageContentChanged(ReportDesignerViewModel model) {
            if(model == null)
                return;
            var service = model.DesignServices.Resolve(typeof(IPageContentProvider)) as IPageContentProvider;
            if(service == null)
                return;
            service.PageContentChanged += PageContentProvider_PageContentChanged;
        }

        void PageContentProvider_PageContentChanged(object sender, EventArgs e) {
            SynchronizeZoom();
        }
        void UnsubscribeFromPageContentChanged(ReportDesignerViewModel model) {
            if(model == null)
                return;
            var service = model.DesignServices.Resolve(typeof (IPageContentProvider)) as IPageContentProvider;
            if(service == null)
                return;
            service.PageContentChanged -= PageContentProvider_PageContentChanged;
        }
        protected override Size ArrangeOverride(Size arrangeBounds) {
            var res = base.ArrangeOverride(arrangeBounds);
            // pageWithMarginPositionX and pageWithMarginPositionY are copied into scrollInfo after
            // the base arrange, so UpdatePagePosition and the LayoutUpdated handler read the
            // position from this pass.
            scrollInfo.PageWithMarginPosition = new Point(pageWithMarginPositionX, pageWithMarginPositionY);
            var pageBorderControl = GetPageBorderControl();
            PageBorderLocation = GetPageBorderLocation(pageBorderControl);
            PageBorderVisualSize = GetPageBorderVisualSize(pageBorderControl);
            PageBorderVisibleSides = GetPageBorderVisibleSides(pageBorderControl);
            var pageContentViewContainer = GetPageContentViewContainer(pageBorderControl);
            PageLocation = GetPageLocation(pageContentViewContainer);
            // Order matters: GetPageBorderVisualThickness reads PageLocation and
            // PageBorderLocation, so both must already hold this pass's values.
            PageBorderVisualThickness = GetPageBorderVisualThickness(pageBorderControl, pageContentViewContainer);
            PageVisualSize = GetPageVisualSize(pageContentViewContainer);
            return res;
        }
        Control GetPageBorderControl() {
            return (Control)LayoutHelper.FindElement(this, element => element is PageBorderControl);
        }
        /// <summary>
        /// The content panel is found by type and the exact name pageContentViewContainer inside
        /// the border control's content. A template without that name would not be found.
        /// </summary>
        static Panel GetPageContentViewContainer(Control pageBorderControl) {
            var pagePanel = (FrameworkElement)((ContentControl)pageBorderControl).Content;
            return (Panel) LayoutHelper.FindElement(pagePanel, element => element is Panel && element.Name == "pageContentViewContainer");
        }
        Point GetPageLocation(Panel pageContentViewContainer) {
            return pageContentViewContainer.GetPosition(this);
        }
        Point GetPageBorderLocation(Control pageBorderControl) {
            return pageBorderControl.GetPosition(this);
        }
        Thickness GetPageBorderVisualThickness(Control pageBorderControl, Panel pageContentViewContainer) {
            var thisBounds = this.GetBounds();
            var pageBorderControlBounds = pageBorderControl.GetBounds(this);
            var pageContentBounds = pageContentViewContainer.GetBounds(this);
            // For a non-negative view width the inner Max reduces to PageLocation.X. So leftClip
            // is the gap between page and border, with the border's left clamped at 0. Example:
            // border at 20 and page at 30 give 10. A border scrolled to -50 with the page at -40
            // gives max(0, -40 - 0) = 0. topClip works the same vertically.
            double leftClip = Math.Max(0d, Math.Max(PageLocation.X - thisBounds.Width, PageLocation.X) - Math.Max(0d, PageBorderLocation.X));
            double topClip = Math.Max(0d, Math.Max(PageLocation.Y - thisBounds.Height, PageLocation.Y) - Math.Max(0d, PageBorderLocation.Y));
            // The inner expression simplifies to the content's right edge. So rightClip is the
            // visible border right (capped at the view width) minus the content right. Example:
            // view 800, border right 600, content right 590 give 10. A border right of 1000 with
            // content right 990 gives max(0, 800 - 990) = 0.
            double rightClip = Math.Max(0d, Math.Min(thisBounds.Width, pageBorderControlBounds.Right) - Math.Max(0d, pageBorderControlBounds.Right - (pageBorderControlBounds.Right - pageContentBounds.Right)));
            double bottomClip = Math.Max(0d, Math.Min(thisBounds.Height, pageBorderControlBounds.Bottom) - Math.Max(0d, pageBorderControlBounds.Bottom - (pageBorderControlBounds.Bottom - pageContentBounds.Bottom)));
            return new Thickness(leftClip, topClip, rightClip, bottomClip);
        }
        Size GetPageVisualSize(Panel pageContentViewContainer) {
            return pageContentViewContainer.GetVisualBounds(this).Size();
        }
        /// <summary>
        /// If the viewport has no size yet, the clipped visual size is used. If that is empty, the
        /// previous value is kept. Otherwise each dimension uses the clipped size only when the
        /// control is larger than the viewport. Example: viewport width 400, control width 600, so
        /// the visual width is used. A negative result keeps the previous value.
        /// </summary>
        Size GetPageBorderVisualSize(Control pageBorderControl) {
            var pageBorderControlVisualSize = pageBorderControl.GetVisualBounds(this).Size();
            var pageBorderControlSize = pageBorderControl.GetBounds().Size();
            if(scrollInfo.ViewportWidth == 0 || scrollInfo.ViewportHeight == 0) {
                if(!pageBorderControlVisualSize.IsEmpty) {
                    return pageBorderControlVisualSize;
                }
                return PageBorderVisualSize;
            }
            var width = scrollInfo.ViewportWidth < pageBorderControlSize.Width ? pageBorderControlVisualSize.Width : pageBorderControlSize.Width;
            var height = scrollInfo.ViewportHeight < pageBorderControlSize.Height ? pageBorderControlVisualSize.Height : pageBorderControlSize.Height;
            if(!(height < 0) && !(width < 0)) {
                return new Size(width, height);
            }
            return PageBorderVisualSize;
        }
        /// <summary>
        /// A side counts as visible only when its edge lies strictly between 0 and the view's width
        /// or height. Example: in an 800-wide view, Left = -10 is excluded and Right = 790 is
        /// included. An edge exactly at 0 or at the view's size is excluded.
        /// </summary>
        PageSide GetPageBorderVisibleSides(Control pageBorderControl) {
            var pageBorderControlBounds = pageBorderControl.GetBounds(this);
            var thisBounds = this.GetBounds();
            var pageSide = PageSide.None;
            if(pageBorderControlBounds.Left > 0 && pageBorderControlBounds.Left < thisBounds.Width)
                pageSide |= PageSide.Left;
            if(pageBorderControlBounds.Right > 0 && pageBorderControlBounds.Right < thisBounds.Width)
                pageSide |= PageSide.Right;
            if(pageBorderControlBounds.Top > 0 && pageBorderControlBounds.Top < thisBounds.Height)
                pageSide |= PageSide.Top;
            if(pageBorderControlBounds.Bottom > 0 && pageBorderControlBounds.Bottom < thisBounds.Height)
                pageSide |= PageSide.Bottom;
            return pageSide;
        }
        /// <summary>
        /// Sets the offset so the remembered distance to the far end is kept. Example: extent 1000,
        /// viewport 400, rightOffset 100 gives 500. The result is clamped at 0.
        /// </summary>
        void ScrollablePageView_LayoutUpdated(object sender, EventArgs e) {
            LayoutUpdated -= ScrollablePageView_LayoutUpdated;
            var pageWithMarginPosition = scrollInfo.PageWithMarginPosition;
            if(pageWithMarginPosition.X < 0)
                scrollInfo.SetHorizontalOffset(Math.Max(0, scrollInfo.ExtentWidth - scrollInfo.ViewportWidth - rightOffset));
            if(scrollInfo.PageWithMarginPosition.Y < 0)
                scrollInfo.SetVerticalOffset(Math.Max(0, scrollInfo.ExtentHeight - scrollInfo.ViewportHeight - bottomOffset));
        }
        /// <summary>
        /// Stores extent - viewport - offset. Example: 1000 - 400 - 500 = 100. That is the value
        /// ScrollablePageView_LayoutUpdated subtracts back.
        /// </summary>
        void UpdateRightOffset() {
            rightOffset = (scrollInfo.ExtentWidth > scrollInfo.ViewportWidth) ? scrollInfo.ExtentWidth - scrollInfo.ViewportWidth - scrollInfo.HorizontalOffset : 0;
        }
        void UpdateBottomOffset() {
            bottomOffset = (scrollInfo.ExtentHeight > scrollInfo.ViewportHeight) ? scrollInfo.ExtentHeight - scrollInfo.ViewportHeight - scrollInfo.VerticalOffset : 0;
        }
        void scrollInfo_HorizontalOffsetChanged(object sender, EventArgs e) {
            UpdateRightOffset();
        }
        void scrollInfo_VerticalOffsetChanged(object sender, EventArgs e) {
            UpdateBottomOffset();
        }
        /// <summary>
        /// Size or content changes refresh the arrange, then recompute both offsets once the new
        /// page content has loaded and its extent reflects the new size. Zoom mode and IsCreating
        /// changes re-apply fit zoom.
        /// </summary>
        protected override void Model_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            if(e.PropertyName == "PageViewWidth" || e.PropertyName == "PageViewHeight" || e.PropertyName == "PageContent") {
                if(Model.PageContent != null) {
                    InvalidateArrange();
                    new OnLoadedScheduler().Schedule(() => {
                        UpdateRightOffset();
                        UpdateBottomOffset();
                    },Model.PageContent);
                }
            }
            if(e.PropertyName == "ZoomMode" || e.PropertyName == "IsCreating") {
                SynchronizeZoom();
            }
        }

        /// <summary>
        /// Only fit-type zoom modes (ZoomFitModeItem) are re-synchronized. Any other zoom mode item
        /// leaves the zoom as it is.
        /// </summary>
        void SynchronizeZoom() {
            var zoomFitModeItem = Model.ZoomMode as ZoomFitModeItem;
            if(zoomFitModeItem == null)
                return;
            SyncZoom(zoomFitModeItem.ZoomFitMode);
        }
    }
}
