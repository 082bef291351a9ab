// Stand-in for DevExpress.Xpf.Bars (bar manager and bar items): plain WPF types with the members 002 calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Bars {
    public class BarManager : ContentControl {
        public static bool CheckBarItemNames { get; set; }
    }
    public delegate T CreateObjectMethod<T>(object arg);
    public class BarItemLinkControlCreator {
        public static BarItemLinkControlCreator Default { get; } = new BarItemLinkControlCreator();
        readonly Dictionary<Type, CreateObjectMethod<BarItemLinkControlBase>> creators = new Dictionary<Type, CreateObjectMethod<BarItemLinkControlBase>>();
        public void RegisterObject(Type linkType, Type controlType, CreateObjectMethod<BarItemLinkControlBase> create) { creators[linkType] = create; }
    }
    public class BarItem : FrameworkContentElement {
        public ObservableCollection<BarItemLinkBase> Links { get; } = new ObservableCollection<BarItemLinkBase>();
    }
    public class BarCheckItem : BarItem {
        public bool? IsChecked { get; set; }
    }
    public class BarSplitButtonItem : BarItem { }
    public class BarItemLinkBase : FrameworkContentElement { }
    public class BarItemLinkInfo {
        public BarItemLinkControlBase LinkControl { get; set; }
    }
    public class BarItemLink : BarItemLinkBase {
        public ObservableCollection<BarItemLinkInfo> LinkInfos { get; } = new ObservableCollection<BarItemLinkInfo>();
        protected virtual BarItemLinkControlBase CreateBarItemLinkControl() { return null; }
    }
    public class BarSplitButtonItemLink : BarItemLink { }
    public class BarItemLinkControlBase : Control {
        protected BarItemLinkControlBase(BarItemLinkBase link) { Link = link; }
        public BarItemLinkBase Link { get; }
    }
    public class BarSplitButtonItemLinkControl : BarItemLinkControlBase {
        public BarSplitButtonItemLinkControl(BarSplitButtonItemLink link) : base(link) { }
        protected void UpdateActualProperties() { }
        protected void ClosePopup() { }
    }
}
