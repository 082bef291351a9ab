// Stand-in for DevExpress.Xpf.Printing.Native (document preview internals): plain types with the members 002 calls.
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Windows.Media;
using System.Collections.Generic;
using DevExpress.XtraPrinting.Native;
using DevExpress.Xpf.Core.Native;

namespace DevExpress.Xpf.Printing.Native {
    public class CursorContainer : Control { }
    public class ZoomFitModeItem {
        public DevExpress.Xpf.Printing.Native.Zoom.ZoomFitMode ZoomFitMode { get; set; }
    }
    public static class PrintingElementExtensions {
        public static DependencyObject FindLayoutOrVisualParentObject(this DependencyObject child, Predicate<DependencyObject> predicate) {
            return LayoutHelper.FindLayoutOrVisualParentObject(child, predicate);
        }
        public static Rect GetBounds(this FrameworkElement element, UIElement relativeTo = null) {
            var origin = relativeTo == null ? new Point() : element.TranslatePoint(new Point(), relativeTo);
            return new Rect(origin, new Size(element.ActualWidth, element.ActualHeight));
        }
        public static Rect GetVisualBounds(this FrameworkElement element, UIElement relativeTo) {
            return element.GetBounds(relativeTo);
        }
        public static Point GetPosition(this FrameworkElement element, UIElement relativeTo) {
            return element.TranslatePoint(new Point(), relativeTo);
        }
        public static bool IsReallyLoaded(this FrameworkElement element) {
            return element.IsLoaded && PresentationSource.FromVisual(element) != null;
        }
        public static Point Location(this Rect rect) { return rect.Location; }
        public static Size Size(this Rect rect) { return rect.Size; }
    }

    public class PageBorderControl : ContentControl {
        public bool IsPageShadowVisible { get; set; }
    }
    public enum PageDraggingType { None, DragViaScrollBars }
    public class PageDraggingImplementer {
        public PageDraggingImplementer(IPreviewModel model, FrameworkElement view, PageDraggingType type) { }
    }
    public class PageLocationChangedEventArgs : EventArgs {
        public PageLocationChangedEventArgs(Point location) { Location = location; }
        public Point Location { get; }
    }
    public class PageVisualSizeChangedEventArgs : EventArgs {
        public PageVisualSizeChangedEventArgs(Size size) { Size = size; }
        public Size Size { get; }
    }
    /// <summary>Runs an action once an element is loaded (at once, when it already is).</summary>
    public class OnLoadedScheduler {
        public static bool IsReallyLoaded(FrameworkElement element) { return element.IsLoaded; }
        public void Schedule(Action action, FrameworkElement element) {
            if(element == null || element.IsLoaded) { action(); return; }
            RoutedEventHandler handler = null;
            handler = (s, e) => { element.Loaded -= handler; action(); };
            element.Loaded += handler;
        }
    }
    public class SimpleScrollInfo {
        protected readonly FrameworkElement scrollablePageView;
        protected readonly IPreviewModel model;
        public SimpleScrollInfo(FrameworkElement scrollablePageView, IPreviewModel model, Thickness pageMargin) {
            this.scrollablePageView = scrollablePageView;
            this.model = model;
        }
        public ScrollViewer ScrollOwner { get; set; }
        public double HorizontalOffset { get; protected set; }
        public double VerticalOffset { get; protected set; }
        public double ViewportWidth { get { return scrollablePageView.ActualWidth; } }
        public double ViewportHeight { get { return scrollablePageView.ActualHeight; } }
        public double ScrollablePageViewWidth { get { return scrollablePageView.DesiredSize.Width; } }
        public double ScrollablePageViewHeight { get { return scrollablePageView.DesiredSize.Height; } }
        public virtual double ExtentWidth { get { return ScrollablePageViewWidth; } }
        public virtual double ExtentHeight { get { return ScrollablePageViewHeight; } }
        public virtual Point PageWithMarginPosition { get; set; }
        public virtual double GetTransformX() { return -HorizontalOffset; }
        public virtual double GetTransformY() { return -VerticalOffset; }
        public event EventHandler HorizontalOffsetChanged;
        public event EventHandler VerticalOffsetChanged;
        public void SetHorizontalOffset(double offset) { HorizontalOffset = offset; HorizontalOffsetChanged?.Invoke(this, EventArgs.Empty); }
        public void SetVerticalOffset(double offset) { VerticalOffset = offset; VerticalOffsetChanged?.Invoke(this, EventArgs.Empty); }
        public void InvalidateScrollInfo() { if(ScrollOwner != null) ScrollOwner.InvalidateScrollInfo(); }
    }
    public class ScrollablePageView : ContentControl {
        public static readonly DependencyProperty ModelProperty = DependencyProperty.Register("Model", typeof(IPreviewModel), typeof(ScrollablePageView),
            new PropertyMetadata(null, (d, e) => ((ScrollablePageView)d).OnModelChanged(e)));
        protected SimpleScrollInfo scrollInfo;
        protected PageDraggingImplementer pageDraggingImplementer;
        protected double pageWithMarginPositionX, pageWithMarginPositionY;
        public double ViewportWidth { get { return scrollInfo == null ? ActualWidth : scrollInfo.ViewportWidth; } }
        public double ViewportHeight { get { return scrollInfo == null ? ActualHeight : scrollInfo.ViewportHeight; } }
        public IPreviewModel Model { get { return (IPreviewModel)GetValue(ModelProperty); } set { SetValue(ModelProperty, value); } }
        public Thickness PageMargin { get; set; }
        public virtual void UpdatePagePosition() { InvalidateArrange(); }
        protected virtual void OnModelChanged(DependencyPropertyChangedEventArgs e) {
            var oldModel = e.OldValue as IPreviewModel;
            if(oldModel != null) oldModel.PropertyChanged -= Model_PropertyChanged;
            var newModel = e.NewValue as IPreviewModel;
            if(newModel != null) {
                newModel.PropertyChanged += Model_PropertyChanged;
                scrollInfo = new SimpleScrollInfo(this, newModel, PageMargin);
            }
        }
        protected virtual void Model_PropertyChanged(object sender, PropertyChangedEventArgs e) { }
        protected void SyncZoom(DevExpress.Xpf.Printing.Native.Zoom.ZoomFitMode mode) { }
    }
    public static class FontManager {
        public static IEnumerable<string> GetFontFamilyNames() {
            foreach(var family in Fonts.SystemFontFamilies) yield return family.Source;
        }
        public static IEnumerable<int> GetPredefinedFontSizes() {
            return new int[] { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };
        }
    }
    public static class XamlReaderHelper {
        public static FrameworkElement Load(string xaml) { return (FrameworkElement)XamlReader.Parse(xaml); }
    }
}
namespace DevExpress.Xpf.Printing.Native.Zoom {
    public enum ZoomFitMode { PageWidth, WholePage }
}
namespace DevExpress.XtraPrinting.Native {
    public static class Helper {
        public static bool IsEmpty(System.Collections.IEnumerable items) {
            return items == null || !items.GetEnumerator().MoveNext();
        }
        public static byte[] SerializePageSettings(XtraPageSettingsBase pageSettings) {
            using(var stream = new System.IO.MemoryStream())
            using(var writer = new System.IO.BinaryWriter(stream)) {
                var m = pageSettings.MarginsF;
                writer.Write(m.Left); writer.Write(m.Right); writer.Write(m.Top); writer.Write(m.Bottom);
                writer.Write((int)pageSettings.PaperKind); writer.Write(pageSettings.Landscape);
                writer.Flush();
                return stream.ToArray();
            }
        }
        public static void DeserializePageSettings(XtraPageSettingsBase pageSettings, byte[] data) {
            using(var reader = new System.IO.BinaryReader(new System.IO.MemoryStream(data))) {
                var m = pageSettings.MarginsF;
                m.Left = reader.ReadSingle(); m.Right = reader.ReadSingle(); m.Top = reader.ReadSingle(); m.Bottom = reader.ReadSingle();
                pageSettings.PaperKind = (System.Drawing.Printing.PaperKind)reader.ReadInt32(); pageSettings.Landscape = reader.ReadBoolean();
            }
        }
    }
}
namespace DevExpress.Data.XtraReports.Wizard.Views {
    public static class TreeViewExtensions {
        public static TreeViewItem FindItem(this ItemsControl parent, Func<TreeViewItem, bool> predicate) {
            foreach(object item in parent.Items) {
                var container = parent.ItemContainerGenerator.ContainerFromItem(item) as TreeViewItem;
                if(container == null) continue;
                if(predicate(container)) return container;
                var child = container.FindItem(predicate);
                if(child != null) return child;
            }
            return null;
        }
        public static TreeViewItem FindSelectedItem(this TreeView treeView) {
            return treeView.FindItem(x => x.IsSelected);
        }
    }
}
