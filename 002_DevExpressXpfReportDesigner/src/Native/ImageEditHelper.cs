/*
 * Loads a new image into a designer element, or clears its image, through the change service,
 * addressing the element by its design name. Each change is committed at once, and the editor
 * popup is closed if a popup service was supplied.
 */
namespace DevExpress.Xpf.ReportDesigner.Native {
    using System.IO;
    using System.Windows;
    using DevExpress.Utils;
    using DevExpress.Xpf.Printing;
    using DevExpress.Xpf.ReportDesigner.Services;
    public class ImageEditHelper {
        public static void Edit(FrameworkElement element, IDialogService dialogService, IChangeService changeService) {
            // Passes a null popup service, so no popup is closed after loading.
            Edit(element, dialogService, changeService, null);
        }
        public static void Edit(FrameworkElement element, IDialogService dialogService, IChangeService changeService, EditorsPopupService editorsPopupService) {
            Guard.ArgumentNotNull(element, "element");
            Guard.ArgumentNotNull(dialogService, "dialogService");
            Guard.ArgumentNotNull(changeService, "changeService");
            string caption = ReportDesignerLocalizer.GetString(ReportDesignerStringId.LoadImage);
            // A null stream from the dialog leaves the element unchanged and the popup open.
            Stream content = dialogService.ShowOpenFileDialog(caption, "Image files (*.jpg,*.png,*.tif,*.bmp,*.gif,*.dib)|*.jpg;*.png;*.tif;*.bmp;*.gif;*.dib");
            if(content != null) {
                // The buffer is sized from the stream's Length, so the stream must report its
                // length.
                var imageData = new byte[content.Length];
                content.Read(imageData, 0, imageData.Length);
                string fieldName = element.GetDesignName();
                // The change is applied by design name and then committed before the popup closes.
                changeService.ChangeImage(fieldName, imageData);
                changeService.CommitChanges();
                ClosePopup(editorsPopupService);
            }
        }
        /// <summary>
        /// Clearing needs no dialog, only the change service, and it commits immediately like
        /// loading.
        /// </summary>
        public static void Clear(FrameworkElement element, IChangeService changeService, EditorsPopupService editorsPopupService) {
            Guard.ArgumentNotNull(element, "element");
            Guard.ArgumentNotNull(changeService, "changeService");
            changeService.ClearImage(element.GetDesignName());
            changeService.CommitChanges();
            ClosePopup(editorsPopupService);
        }
        /// <summary>
        /// A null popup service is allowed and simply skips closing.
        /// </summary>
        static void ClosePopup(EditorsPopupService editorsPopupService) {
            if(editorsPopupService != null)
                editorsPopupService.ClosePopup();
        }
    }
}
