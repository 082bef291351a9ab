/*
 * Redraws design borders for the current page content. It first erases all painted borders, then
 * waits until the page content is loaded, walks its tree, and paints each element that has a brick
 * owner type. Band elements are passed with the band flag set.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.Printing.Native;
using DevExpress.Xpf.ReportDesigner.Native;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.Xpf.ReportDesigner.Services.Native {
    public class ControlDesignBorderPaintService : IControlDesignBorderPaintService
    {
        readonly IControlDesignBorderPainter controlDesignBorderPainter;
        readonly IPageContentProvider pageContentProvider;
        System.Windows.FrameworkElement PageContent { get { return pageContentProvider.PageContent; } }

        public ControlDesignBorderPaintService(IControlDesignBorderPainter controlDesignBorderPainter, IPageContentProvider pageContentProvider) {
            Guard.ArgumentNotNull(controlDesignBorderPainter, "controlDesignBorderPainter");
            Guard.ArgumentNotNull(pageContentProvider, "pageContentProvider");
            this.controlDesignBorderPainter = controlDesignBorderPainter;
            this.pageContentProvider = pageContentProvider;
        }
        /// <summary>
        /// Any element with a brick owner type value counts as a control, and that includes bands.
        /// </summary>
        static bool IsControl(System.Windows.FrameworkElement element) {
            return DesignProperties.GetBrickOwnerType(element).HasValue;
        }
        static bool IsBandControl(System.Windows.FrameworkElement element) {
            return IsControl(element) && DesignProperties.GetBrickOwnerType(element) == BrickOwnerType.Band;
        }

        public void RepaintAll() {
            // Erasing happens at once, even when PageContent is null; painting is deferred, and
            // the lambda reads PageContent again when it runs.
            controlDesignBorderPainter.EraseAll();
            if (PageContent != null)
                new OnLoadedScheduler().Schedule(() => LayoutHelper.ForEachElement(PageContent, element => {
                    if (ControlDesignBorderPaintService.IsControl(element))
                        controlDesignBorderPainter.Paint(element, IsBandControl(element));
                }), PageContent);
        }
        public void EraseAll() {
            controlDesignBorderPainter.EraseAll();
        }
    }
}
