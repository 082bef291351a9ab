/*
 * Implements IKeyboardService by reading the Ctrl and Alt state and the focused element from the
 * static KeyboardHelper on each access.
 */
using System.Windows;
using DevExpress.Xpf.ReportDesigner.Native;
using DevExpress.Xpf.Utils;

namespace DevExpress.Xpf.ReportDesigner.Services.Native
{
    public class KeyboardService : IKeyboardService
    {
        public bool IsControlPressed { get { return KeyboardHelper.IsControlPressed; } }
        public bool IsAltPressed { get { return KeyboardHelper.IsAltPressed; } }
        public DependencyObject FocusedElement { get { return KeyboardHelper.FocusedElement; } }
    }
}
