/*
 * Supplies the current page element to designer services by calling a delegate on every read, and
 * lets its owner announce page changes through PageContentChanged.
 */
using System;
using System.Windows;
using DevExpress.Xpf.Utils;
namespace DevExpress.Xpf.ReportDesigner.Services.Native {
    public class PageContentProvider : IPageContentProvider {
        /// <summary>
        /// Attached flag, false by default, for marking an element as decorated.
        /// </summary>
        public static readonly DependencyProperty IsDecoratedProperty =
            DependencyPropertyManager.RegisterAttached("IsDecorated", typeof(bool), typeof(PageContentProvider), new PropertyMetadata(false));
        /// <summary>
        /// Z-order for designer overlays: design borders sit below selection, and smart tags sit
        /// above both.
        /// </summary>
        public const Int32 DesignBorderControlZIndex = 99;
        public const Int32 SelectionControlZIndex = 100;
        public const Int32 SmartTagControlZIndex = 101;
        readonly Func<FrameworkElement> getPageContent;
        #region IPageContentProvider Members
        public PageContentProvider(Func<FrameworkElement> getPageContent) {
            // The delegate is invoked on each PageContent read, so the page element is never
            // cached here.
            this.getPageContent = getPageContent;
        }
        public FrameworkElement PageContent {
            get {
                return getPageContent();
            }
        }
        public event EventHandler PageContentChanged;
        /// <summary>
        /// The provider does not watch the delegate's result, so a page change is announced only by
        /// calling this.
        /// </summary>
        public void RaisePageContentChanged() {
            if(PageContentChanged != null) {
                PageContentChanged(this, EventArgs.Empty);
            }
        }
        #endregion
        public static bool GetIsDecorated(DependencyObject obj) {
            return (bool)obj.GetValue(IsDecoratedProperty);
        }
        public static void SetIsDecorated(DependencyObject obj, bool value) {
            obj.SetValue(IsDecoratedProperty, value);
        }
    }
}
