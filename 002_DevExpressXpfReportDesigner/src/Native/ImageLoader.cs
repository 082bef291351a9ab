/*
 * An image editor that passes its load and clear actions to ImageEditHelper for a target designer
 * element instead of changing its own Source. It also scales down images that would not fit in the
 * control. All four dependencies are required at construction.
 */
namespace DevExpress.Xpf.ReportDesigner.Native {
    using System.Windows;
    using System.Windows.Markup;
    using System.Windows.Media.Imaging;
    using DevExpress.Utils;
    using DevExpress.Xpf.Editors;
    using DevExpress.Xpf.Printing;
    using DevExpress.Xpf.ReportDesigner.Services;
    public partial class ImageLoader : ImageEdit {
        readonly FrameworkElement target;
        readonly IDialogService dialogService;
        readonly IChangeService changeService;
        readonly EditorsPopupService editorsPopupService;
        public ImageLoader(FrameworkElement target, IDialogService dialogService, IChangeService changeService, EditorsPopupService editorsPopupService) {
            Guard.ArgumentNotNull(target, "target");
            Guard.ArgumentNotNull(dialogService, "dialogService");
            Guard.ArgumentNotNull(changeService, "changeService");
            Guard.ArgumentNotNull(editorsPopupService, "editorsPopupService");
            InitializeComponent();
            this.target = target;
            this.dialogService = dialogService;
            this.changeService = changeService;
            this.editorsPopupService = editorsPopupService;
            // Hides the editor's built-in menu.
            ShowMenuMode = ShowMenuMode.Never;
            // The stretch mode is recomputed on every layout pass, so it follows both new images
            // and size changes.
            LayoutUpdated += (o, e) => MakeSqueeze();
        }
        protected override void LoadCore() {
            // Loading goes through the open-file dialog and change service for the target, not
            // into this editor's Source.
            ImageEditHelper.Edit(target, dialogService, changeService, editorsPopupService);
        }
        public override void Clear() {
            ImageEditHelper.Clear(target, changeService, editorsPopupService);
        }
        /// <summary>
        /// Compares the bitmap's pixel size with the control's actual size; an 800x600 image in a
        /// 400x300 control gets Uniform, and a 200x100 image gets None at natural size.
        /// </summary>
        void MakeSqueeze() {
            var bitmap = Source as BitmapSource;
            // Skips work when no bitmap is shown or before layout has given the control a size.
            if(bitmap == null || ActualWidth == 0 || ActualHeight == 0)
                return;
            Stretch = bitmap.PixelHeight > ActualHeight || bitmap.PixelWidth > ActualWidth ?
                System.Windows.Media.Stretch.Uniform :
                System.Windows.Media.Stretch.None;
        }
    }
}
