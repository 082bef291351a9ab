// Stands in for DevExpress (DevExpress.XtraNavBar, DevExpress.XtraTab): a navigation bar of collapsible groups, each a
// header button over its control container or its item links, and a tab control on a TabControl.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraNavBar
{
    public enum NavBarGroupStyle { Default, SmallIconsText, SmallIconsList, LargeIconsText, LargeIconsList, ControlContainer }

    public class NavBarGroupEventArgs : EventArgs
    {
        public NavBarGroupEventArgs(NavBarGroup group) { Group = group; }
        public NavBarGroup Group { get; }
    }
    public delegate void NavBarGroupEventHandler(object sender, NavBarGroupEventArgs e);

    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }
        public NavBarItemLink Link { get; }
    }
    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    public class NavElement : Component
    {
        string caption = "";
        internal NavBarControl NavBar;
        public string Name { get; set; }
        public object Tag { get; set; }
        public string Caption { get => caption; set { caption = value ?? ""; NavBar?.PerformLayout(); } }
        public string Hint { get; set; }
        public Image SmallImage { get; set; }
        public int SmallImageIndex { get; set; } = -1;
        public int LargeImageIndex { get; set; } = -1;
        public Size SmallImageSize { get; set; }
        public Size LargeImageSize { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool Visible { get; set; } = true;
    }

    public class NavBarItem : NavElement
    {
        public NavBarItem() { }
        public NavBarItem(string caption) { Caption = caption; }
        public bool Enabled { get; set; } = true;
        public bool CanDrag { get; set; } = true;
        /// <summary>
        /// This collection stays empty in this stub, because adding the item to a group's ItemLinks
        /// never registers the link here. In DevExpress it lists every link that points to the
        /// item.
        /// </summary>
        public NavBarItemLinkCollection Links { get; } = new NavBarItemLinkCollection();
        public event NavBarLinkEventHandler LinkClicked;
        public event NavBarLinkEventHandler LinkPressed;
        /// <summary>
        /// A click raises LinkPressed and then LinkClicked together in this stub, unlike
        /// DevExpress, where LinkPressed comes when the mouse button goes down and LinkClicked when
        /// it is released over the link.
        /// </summary>
        internal void RaiseClicked(NavBarItemLink link) { LinkPressed?.Invoke(this, new NavBarLinkEventArgs(link)); LinkClicked?.Invoke(this, new NavBarLinkEventArgs(link)); NavBar?.RaiseLinkClicked(link); }
    }

    public class NavBarSeparatorItem : NavBarItem { public NavBarSeparatorItem() { CanDrag = false; } }

    public class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem item) { Item = item; }
        public NavBarItem Item { get; }
        public NavBarGroup Group { get; internal set; }
        public string Caption => Item.Caption;
        public bool Visible { get => Item.Visible; set => Item.Visible = value; }
        public bool Enabled { get => Item.Enabled; set => Item.Enabled = value; }
    }

    public partial class NavBarItemLinkCollection : CollectionBase, IEnumerable<NavBarItemLink>
    {
        internal NavBarGroup Group;
        public NavBarItemLink Add(NavBarItem item) { var l = new NavBarItemLink(item) { Group = Group }; InnerList.Add(l); Group?.NavBar?.PerformLayout(); return l; }
        public void AddRange(NavBarItemLink[] links) { foreach (var l in links) { l.Group = Group; InnerList.Add(l); } Group?.NavBar?.PerformLayout(); }
        public void Remove(NavBarItemLink link) { InnerList.Remove(link); Group?.NavBar?.PerformLayout(); }
        public void Remove(NavBarItem item) { foreach (var l in InnerList.Cast<NavBarItemLink>().Where(l => l.Item == item).ToList()) InnerList.Remove(l); Group?.NavBar?.PerformLayout(); }
        public NavBarItemLink this[int index] => (NavBarItemLink)InnerList[index];
        IEnumerator<NavBarItemLink> IEnumerable<NavBarItemLink>.GetEnumerator() => InnerList.Cast<NavBarItemLink>().GetEnumerator();
    }

    /// <summary>A group: a header that expands or collapses its content.</summary>
    public class NavBarGroup : NavElement
    {
        bool expanded; NavBarGroupControlContainer container;
        public NavBarGroup() { ItemLinks = new NavBarItemLinkCollection { Group = this }; }
        public NavBarGroup(string caption) : this() { Caption = caption; }
        public NavBarItemLinkCollection ItemLinks { get; }
        /// <summary>
        /// Only ControlContainer changes anything in this stub; every other style draws its links
        /// as plain text without images. DevExpress lays the links out with small or large icons.
        /// </summary>
        public NavBarGroupStyle GroupStyle { get; set; }
        public int GroupClientHeight { get; set; } = 80;
        public NavBarGroupControlContainer ControlContainer
        {
            get => container;
            set { container = value; if (value != null) { value.OwnerGroup = this; if (NavBar != null && value.Parent != NavBar) NavBar.Controls.Add(value); } NavBar?.PerformLayout(); }
        }
        public bool Expanded
        {
            get => expanded;
            set
            {
                if (expanded == value) return;
                expanded = value;
                NavBar?.PerformLayout();
                NavBar?.RaiseGroupExpandedChanged(this);
            }
        }
        public NavBarItemLink AddItem() { var item = new NavBarItem(); NavBar?.Items.Add(item); return ItemLinks.Add(item); }
    }

    public class NavBarGroupControlContainer : ContainerControl
    {
        internal NavBarGroup OwnerGroup;
        public NavBarGroupControlContainer() { BackColor = SystemColors.Window; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public NavBarGroup Group => OwnerGroup;
    }

    public class NavBarGroupCollection : CollectionBase, IEnumerable<NavBarGroup>
    {
        readonly NavBarControl nav;
        public NavBarGroupCollection(NavBarControl nav) { this.nav = nav; }
        public NavBarGroup Add(NavBarGroup group) { nav.Attach(group); InnerList.Add(group); nav.PerformLayout(); return group; }
        public NavBarGroup Add() => Add(new NavBarGroup());
        public void AddRange(NavBarGroup[] groups) { foreach (var g in groups) { nav.Attach(g); InnerList.Add(g); } nav.PerformLayout(); }
        public void Remove(NavBarGroup group) { InnerList.Remove(group); nav.PerformLayout(); }
        public int IndexOf(NavBarGroup group) => InnerList.IndexOf(group);
        public NavBarGroup this[int index] => (NavBarGroup)InnerList[index];
        public NavBarGroup this[string caption] => InnerList.Cast<NavBarGroup>().FirstOrDefault(g => g.Caption == caption);
        protected override void OnClearComplete() => nav.PerformLayout();
        IEnumerator<NavBarGroup> IEnumerable<NavBarGroup>.GetEnumerator() => InnerList.Cast<NavBarGroup>().GetEnumerator();
    }

    public class NavBarItemCollection : CollectionBase, IEnumerable<NavBarItem>
    {
        readonly NavBarControl nav;
        public NavBarItemCollection(NavBarControl nav) { this.nav = nav; }
        public NavBarItem Add(NavBarItem item) { item.NavBar = nav; InnerList.Add(item); return item; }
        public NavBarItem Add() => Add(new NavBarItem());
        public void AddRange(NavBarItem[] items) { foreach (var i in items) Add(i); }
        public void Remove(NavBarItem item) => InnerList.Remove(item);
        public NavBarItem this[int index] => (NavBarItem)InnerList[index];
        IEnumerator<NavBarItem> IEnumerable<NavBarItem>.GetEnumerator() => InnerList.Cast<NavBarItem>().GetEnumerator();
    }

    public class OptionsNavPane
    {
        public int ExpandedWidth { get; set; }
        /// <summary>
        /// NavPaneState and ExpandedWidth are only stored, and the bar never collapses or resizes
        /// in this stub, unlike the DevExpress navigation pane.
        /// </summary>
        public NavPaneState NavPaneState { get; set; }
    }
    public enum NavPaneState { Expanded, Collapsed }

    /// <summary>The navigation bar: groups stacked top-down, each header a button that expands or collapses it.</summary>
    public class NavBarControl : ContainerControl, ISupportInitialize
    {
        const int HeaderHeight = 24, LinkHeight = 22;
        readonly Dictionary<NavBarGroup, Button> headers = new Dictionary<NavBarGroup, Button>();
        readonly Dictionary<NavBarItemLink, Control> links = new Dictionary<NavBarItemLink, Control>();
        int initCount;
        public NavBarControl()
        {
            Groups = new NavBarGroupCollection(this);
            Items = new NavBarItemCollection(this);
            AutoScroll = true;
            BackColor = SystemColors.Control;
        }
        public NavBarGroupCollection Groups { get; }
        public NavBarItemCollection Items { get; }
        public OptionsNavPane OptionsNavPane { get; } = new OptionsNavPane();
        public NavBarGroup ActiveGroup { get; set; }
        public object LargeImages { get; set; }
        /// <summary>
        /// View is only stored: the bar is always drawn as stacked expandable groups, whatever view
        /// is assigned. In DevExpress the view sets how the bar is painted.
        /// </summary>
        public object View { get; set; }
        public NavBarAppearances Appearance { get; } = new NavBarAppearances();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public event NavBarGroupEventHandler GroupExpanded;
        public event NavBarGroupEventHandler GroupCollapsed;
        public event NavBarLinkEventHandler LinkClicked;
        public event NavBarLinkEventHandler LinkPressed;
        public event EventHandler ActiveGroupChanged;

        internal void Attach(NavBarGroup group)
        {
            group.NavBar = this;
            if (group.ControlContainer != null && group.ControlContainer.Parent != this) Controls.Add(group.ControlContainer);
        }
        internal void RaiseGroupExpandedChanged(NavBarGroup group)
        {
            if (group.Expanded) GroupExpanded?.Invoke(this, new NavBarGroupEventArgs(group));
            else GroupCollapsed?.Invoke(this, new NavBarGroupEventArgs(group));
        }
        internal void RaiseLinkClicked(NavBarItemLink link) { LinkPressed?.Invoke(this, new NavBarLinkEventArgs(link)); LinkClicked?.Invoke(this, new NavBarLinkEventArgs(link)); }

        public void BeginInit() => initCount++;
        public void EndInit() { if (initCount > 0) initCount--; PerformLayout(); }
        public void BeginUpdate() => initCount++;
        public void EndUpdate() => EndInit();

        Button Header(NavBarGroup g)
        {
            if (!headers.TryGetValue(g, out var b))
            {
                b = new Button { FlatStyle = FlatStyle.Flat, TextAlign = ContentAlignment.MiddleLeft, Height = HeaderHeight, TabStop = false };
                b.Click += (s, e) => { ActiveGroup = g; ActiveGroupChanged?.Invoke(this, EventArgs.Empty); g.Expanded = !g.Expanded; };
                headers[g] = b;
                Controls.Add(b);
            }
            b.Text = (g.Expanded ? "▾ " : "▸ ") + g.Caption;
            b.Image = g.SmallImage;
            b.ImageAlign = ContentAlignment.MiddleRight;
            b.Font = g.Appearance.Options.UseFont ? g.Appearance.Font : new Font(Font, FontStyle.Bold);
            return b;
        }

        Control Link(NavBarItemLink link)
        {
            if (!links.TryGetValue(link, out var c))
            {
                if (link.Item is NavBarSeparatorItem) c = new Label { Height = 6, Text = "" };
                else
                {
                    var ll = new LinkLabel { AutoSize = false, Height = LinkHeight, TextAlign = ContentAlignment.MiddleLeft };
                    ll.LinkClicked += (s, e) => { if (link.Item.Enabled) link.Item.RaiseClicked(link); };
                    c = ll;
                }
                links[link] = c;
                Controls.Add(c);
            }
            c.Text = link.Item is NavBarSeparatorItem ? "" : link.Caption;
            c.Enabled = link.Item.Enabled;
            return c;
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (initCount > 0) return;
            int y = AutoScrollPosition.Y, w = ClientSize.Width;
            var live = new HashSet<Control>();
            foreach (NavBarGroup g in Groups)
            {
                if (!g.Visible) { if (headers.TryGetValue(g, out var hb)) hb.Visible = false; if (g.ControlContainer != null) g.ControlContainer.Visible = false; continue; }
                var header = Header(g);
                header.SetBounds(0, y, w, HeaderHeight);
                header.Visible = true;
                live.Add(header);
                y += HeaderHeight;
                if (g.GroupStyle == NavBarGroupStyle.ControlContainer && g.ControlContainer != null)
                {
                    var cc = g.ControlContainer;
                    if (cc.Parent != this) Controls.Add(cc);
                    cc.Visible = g.Expanded;
                    live.Add(cc);
                    if (g.Expanded) { cc.SetBounds(0, y, w, g.GroupClientHeight); y += g.GroupClientHeight; }
                }
                else
                {
                    foreach (NavBarItemLink link in g.ItemLinks)
                    {
                        var c = Link(link);
                        live.Add(c);
                        c.Visible = g.Expanded && link.Item.Visible;
                        // Links stand indented by their bounds: Mono's LinkLabel drops the first character of a padded text.
                        if (c.Visible) { c.SetBounds(12, y, w - 12, c.Height); y += c.Height; }
                    }
                }
            }
            foreach (var stale in headers.Values.Concat(links.Values).Where(c => !live.Contains(c))) stale.Visible = false;
            AutoScrollMinSize = new Size(0, y - AutoScrollPosition.Y);
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); PerformLayout(); }
    }

    public class NavBarAppearances
    {
        public AppearanceObject Item { get; } = new AppearanceObject();
    }
}

namespace DevExpress.XtraTab
{
    public enum ClosePageButtonShowMode { Default, InActiveTabPageHeader, InAllTabPageHeaders, InActiveTabPageAndTabControlHeader, InAllTabPagesAndTabControlHeader, InTabControlHeader, InActiveTabPageHeaderAndOnMouseHover, InAllTabPagesAndOnMouseHover }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangingEventArgs : TabPageChangedEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }
        public bool Cancel { get; set; }
    }
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    public class XtraTabPage : TabPage
    {
        bool pageVisible = true; int index = -1;
        public XtraTabPage() { UseVisualStyleBackColor = true; }
        public XtraTabPage(string text) : this() { Text = text; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// Image and Tooltip are only stored here and never reach the tab header, unlike
        /// DevExpress, where the header shows them.
        /// </summary>
        public Image Image { get; set; }
        public DefaultBoolean ShowCloseButton { get; set; }
        public string Tooltip { get; set; }

        /// <summary>Hides the page's header by taking it out of its tab control (and puts it back in its place).</summary>
        public bool PageVisible
        {
            get => pageVisible;
            set
            {
                if (pageVisible == value) return;
                pageVisible = value;
                var owner = (Parent as XtraTabControl) ?? hiddenFrom;
                if (owner == null) return;
                // Hiding takes the page out of TabPages, so the Count and indices of later pages
                // shift and the hidden page can't be reached through the collection. In DevExpress
                // a hidden page stays in TabPages and only its header disappears. Showing it again
                // inserts it at its old index, clamped to the current count.
                if (!value) { index = owner.TabPages.IndexOf(this); hiddenFrom = owner; owner.TabPages.Remove(this); }
                else { owner.TabPages.Insert(Math.Max(0, Math.Min(index, owner.TabPages.Count)), this); hiddenFrom = null; }
            }
        }
        XtraTabControl hiddenFrom;
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage prev;
        public XtraTabControl()
        {
            Selecting += (s, e) =>
            {
                var a = new TabPageChangingEventArgs(prev, e.TabPage as XtraTabPage);
                SelectedPageChanging?.Invoke(this, a);
                e.Cancel = a.Cancel;
            };
            SelectedIndexChanged += (s, e) =>
            {
                var now = SelectedTab as XtraTabPage;
                var old = prev;
                prev = now;
                SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(old, now));
            };
        }
        public XtraTabPage SelectedTabPage { get => SelectedTab as XtraTabPage; set => SelectedTab = value; }
        /// <summary>
        /// This mode is only stored: this stub draws no close button in any mode, unlike
        /// DevExpress.
        /// </summary>
        public ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;
        public void BeginInit() { }
        public void EndInit() { prev = SelectedTabPage; }
    }
}
