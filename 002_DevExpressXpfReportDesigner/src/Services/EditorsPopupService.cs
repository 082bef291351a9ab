/*
 * ClosePopup raises the internal Closing event with empty arguments, and does nothing when no
 * handler is attached.
 */
using System;

namespace DevExpress.Xpf.ReportDesigner.Services {
    public class EditorsPopupService {
        internal event EventHandler Closing;
        public void ClosePopup() {
            if (Closing != null)
                Closing(this, System.EventArgs.Empty);
        }
    }
}
