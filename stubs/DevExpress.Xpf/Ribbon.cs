// Stand-in for DevExpress.Xpf.Ribbon: plain WPF types with the members 002 calls.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Ribbon {
    public class RibbonPopupMenuShowingEventArgs : EventArgs {
        public bool Cancel { get; set; }
    }
    public delegate void RibbonPopupMenuShowingEventHandler(object sender, RibbonPopupMenuShowingEventArgs e);
    public class RibbonControl : Control {
        public List<object> Controllers { get; } = new List<object>();
        /// <summary>
        /// This event is never raised in this stub, whereas the DevExpress ribbon raises it before
        /// opening a popup menu.
        /// </summary>
        public event RibbonPopupMenuShowingEventHandler RibbonPopupMenuShowing;
    }
    public class TemplatedRibbonController : FrameworkElement {
        public DataTemplate Template { get; set; }
    }
}
