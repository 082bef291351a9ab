/*
 * Only one overlay exists at a time, held in the static _overlay, so StartWaiting on any control
 * first removes the previous overlay.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CydeTo
{
    /// <summary>
    /// A wait overlay: StartWaiting covers a control with a "please wait" panel until StopWaiting.
    /// </summary>
    public static class WaitHelper
    {
        private static Control _overlay;

        public static void StartWaiting(this Control owner)
        {
            StopWaiting();
            if (owner == null || owner.IsDisposed)
                return;
            var label = new Label
            {
                Text = "请稍候...",
                TextAlign = ContentAlignment.MiddleCenter,
                Dock = DockStyle.Fill,
                BackColor = SystemColors.Control
            };
            owner.Controls.Add(label);
            // BringToFront lifts the label above the owner's other children, and Refresh paints it
            // at once, before the caller goes on with its work.
            label.BringToFront();
            label.Refresh();
            owner.Cursor = Cursors.WaitCursor;
            _overlay = label;
        }

        public static void StopWaiting()
        {
            var overlay = _overlay;
            // _overlay is cleared before disposing, so a second call returns at once. Disposing
            // the label also takes it out of its parent.
            _overlay = null;
            if (overlay == null || overlay.IsDisposed)
                return;
            if (overlay.Parent != null)
                overlay.Parent.Cursor = Cursors.Default;
            overlay.Dispose();
        }

        public static void ShowAlert(Control owner, string message)
        {
            // The alert goes to the owner itself when it is a Form, otherwise to the form that
            // holds it.
            XWidgets.XAlertControl.Alert(owner as Form ?? owner?.FindForm(), message, string.Empty, XWidgets.XAlertPos.ScreenCenter);
        }
    }
}
