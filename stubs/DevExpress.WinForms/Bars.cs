// Stands in for DevExpress (DevExpress.XtraBars): bar items and popup menus on ToolStrip items. A popup menu shows
// as a ContextMenuStrip of its links; clicking an item raises its ItemClick (and the manager's).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    [Flags] public enum BarLinkUserDefines { None = 0, Caption = 1, Glyph = 2, PaintStyle = 4, Width = 8, KeyTip = 16 }
    public enum BarButtonStyle { Default, DropDown, Check, CheckDropDown }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarShortcut
    {
        public BarShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    /// <summary>One appearance of an item in a menu.</summary>
    public class BarItemLink
    {
        public BarItemLink(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public string UserCaption { get; set; }
        public string Caption => UserCaption ?? Item.Caption;
    }

    /// <summary>How a link was written by the designer.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle) : this(item) { UserDefine = userDefine; PaintStyle = paintStyle; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption) : this(userDefine, item, caption, false) { }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup) : this(item, beginGroup) { UserDefine = userDefine; Caption = caption; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, bool beginGroup, BarItem item, bool mostRecentlyUsed) : this(item, beginGroup) { UserDefine = userDefine; }
        public BarItem Item { get; set; }
        public bool BeginGroup { get; set; }
        public BarLinkUserDefines UserDefine { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public string Caption { get; set; }
    }

    public class LinksInfo : CollectionBase
    {
        public void AddRange(LinkPersistInfo[] links) => InnerList.AddRange(links);
        public int Add(LinkPersistInfo link) => InnerList.Add(link);
        public LinkPersistInfo this[int index] => (LinkPersistInfo)InnerList[index];
    }

    public class BarItemLinkCollection : CollectionBase, IEnumerable<BarItemLink>
    {
        public BarItemLink Add(BarItem item) => Add(item, false);
        public BarItemLink Add(BarItem item, bool beginGroup) { var l = new BarItemLink(item, beginGroup); InnerList.Add(l); return l; }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        public void Remove(BarItemLink link) => InnerList.Remove(link);
        public BarItemLink this[int index] => (BarItemLink)InnerList[index];
        IEnumerator<BarItemLink> IEnumerable<BarItemLink>.GetEnumerator() => InnerList.Cast<BarItemLink>().GetEnumerator();
    }

    /// <summary>Something a menu or bar shows and a user clicks.</summary>
    public class BarItem : Component
    {
        BarManager manager;
        public BarItem() { }
        public string Name { get; set; }
        public int Id { get; set; }
        public object Tag { get; set; }
        public string Caption { get; set; } = "";
        public string Hint { get; set; }
        public string Description { get; set; }
        public Image Glyph { get; set; }
        public int ImageIndex { get; set; } = -1;
        public int LargeImageIndex { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public BarItemVisibility Visibility { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarShortcut ItemShortcut { get; set; }
        public int GroupIndex { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public BarItemLinkCollection Links { get; } = new BarItemLinkCollection();
        public BarManager Manager { get => manager; set { manager = value; if (value != null && !value.Items.Contains(this)) value.Items.Add(this); } }
        public bool IsVisible => Visibility == BarItemVisibility.Always || Visibility == BarItemVisibility.OnlyInRuntime;

        public event ItemClickEventHandler ItemClick;
        public event ItemClickEventHandler ItemDoubleClick;
        protected internal virtual void OnClick(BarItemLink link)
        {
            if (!Enabled) return;
            var e = new ItemClickEventArgs(this, link);
            ItemClick?.Invoke(this, e);
            manager?.RaiseItemClick(e);
        }

        internal virtual ToolStripItem CreateMenuItem(BarItemLink link)
        {
            var image = Glyph ?? ImageOptions.Image ?? manager?.ImageAt(ImageIndex);
            var mi = new ToolStripMenuItem(link?.Caption ?? Caption, image) { Enabled = Enabled, ToolTipText = Hint, Tag = this };
            if (ItemShortcut != null && ItemShortcut.Key != Keys.None) mi.ShortcutKeys = ItemShortcut.Key;
            mi.Click += (s, e) => OnClick(link);
            return mi;
        }
    }

    public class BarItemImageOptions
    {
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
    }

    public class BarBaseButtonItem : BarItem
    {
        bool isChecked;
        public bool Down { get => isChecked; set => Checked = value; }
        /// <summary>
        /// ButtonStyle is only stored in this stub. Clicking a Check-style button does not toggle
        /// Down here, as it does in DevExpress. Down changes only when Down or Checked is set in
        /// code.
        /// </summary>
        public BarButtonStyle ButtonStyle { get; set; }
        public virtual bool Checked
        {
            get => isChecked;
            set { if (isChecked == value) return; isChecked = value; CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null)); DownChanged?.Invoke(this, new ItemClickEventArgs(this, null)); }
        }
        public event ItemClickEventHandler CheckedChanged;
        public event ItemClickEventHandler DownChanged;
    }

    public class BarButtonItem : BarBaseButtonItem
    {
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) { Manager = manager; Caption = caption; }
        public BarButtonItem(BarManager manager, string caption, int imageIndex) : this(manager, caption) { ImageIndex = imageIndex; }
    }

    public class BarCheckItem : BarBaseButtonItem
    {
        public bool BindableChecked { get => Checked; set => Checked = value; }
        public BarCheckItem() { }
        public BarCheckItem(BarManager manager, bool isChecked) { Manager = manager; Checked = isChecked; }
        public CheckBoxVisibility CheckBoxVisibility { get; set; }
        /// <summary>A click toggles the item; items that share a GroupIndex above 0 act as one radio group.</summary>
        protected internal override void OnClick(BarItemLink link)
        {
            if (!Enabled) return;
            if (GroupIndex > 0 && Manager != null)
            {
                foreach (var other in Manager.Items.OfType<BarCheckItem>()) if (other != this && other.GroupIndex == GroupIndex) other.Checked = false;
                Checked = true;
            }
            else Checked = !Checked;
            base.OnClick(link);
        }
        internal override ToolStripItem CreateMenuItem(BarItemLink link)
        {
            var mi = (ToolStripMenuItem)base.CreateMenuItem(link);
            mi.Checked = Checked;
            return mi;
        }
    }

    public enum CheckBoxVisibility { None, BeforeText, AfterText }

    public class BarToggleSwitchItem : BarCheckItem { }

    /// <summary>An item that shows an editor (its Edit settings) holding EditValue.</summary>
    public class BarEditItem : BarItem
    {
        object editValue;
        public RepositoryItem Edit { get; set; }
        public object EditValue { get => editValue; set { if (Equals(editValue, value)) return; editValue = value; EditValueChanged?.Invoke(this, EventArgs.Empty); } }
        public int EditWidth { get; set; } = 100;
        public event EventHandler EditValueChanged;
        internal override ToolStripItem CreateMenuItem(BarItemLink link)
        {
            var editor = Edit?.CreateEditor() ?? new XtraEditors.TextEdit();
            if (Edit != null) editor.Properties.Assign(Edit);
            editor.Width = EditWidth;
            editor.EditValue = editValue;
            editor.EditValueChanged += (s, e) => EditValue = editor.EditValue;
            return new ToolStripControlHost(editor) { Tag = this, ToolTipText = Caption };
        }
    }

    public class BarLinkContainerItem : BarItem
    {
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        internal IEnumerable<BarItemLink> AllLinks() => BarManager.Links(LinksPersistInfo, ItemLinks);
        internal override ToolStripItem CreateMenuItem(BarItemLink link)
        {
            var holder = new ToolStripMenuItem();
            BarManager.Fill(holder.DropDownItems, AllLinks());
            return holder;
        }
    }

    public class BarSubItem : BarLinkContainerItem
    {
        public BarSubItem() { }
        public BarSubItem(BarManager manager, string caption) { Manager = manager; Caption = caption; }
        public MenuDrawing MenuDrawing { get; set; }
        public OptionsMultiColumn OptionsMultiColumn { get; } = new OptionsMultiColumn();
        public event EventHandler Popup;
        public event EventHandler CloseUp;
        internal override ToolStripItem CreateMenuItem(BarItemLink link)
        {
            // This stub shows the sub-item's own Caption and Glyph and ignores the link passed in.
            // A caption set on the link through LinkPersistInfo therefore never shows for a
            // sub-menu, unlike DevExpress, where a link caption overrides the item's caption.
            var mi = new ToolStripMenuItem(Caption, Glyph) { Enabled = Enabled, Tag = this };
            BarManager.Fill(mi.DropDownItems, AllLinks());
            mi.DropDownOpening += (s, e) => Popup?.Invoke(this, EventArgs.Empty);
            mi.DropDownClosed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
            return mi;
        }
    }

    public enum MenuDrawing { Default, Office2000, Office2003 }

    public class BarMdiChildrenListItem : BarItem { }

    public class BarItems : CollectionBase, IEnumerable<BarItem>
    {
        readonly BarManager manager;
        public BarItems(BarManager manager) { this.manager = manager; }
        public int Add(BarItem item) { if (InnerList.Contains(item)) return InnerList.IndexOf(item); int i = InnerList.Add(item); item.Manager = manager; return i; }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        public void Remove(BarItem item) => InnerList.Remove(item);
        public bool Contains(BarItem item) => InnerList.Contains(item);
        public BarItem this[int index] => (BarItem)InnerList[index];
        public BarItem this[string name] => InnerList.Cast<BarItem>().FirstOrDefault(i => i.Name == name);
        IEnumerator<BarItem> IEnumerable<BarItem>.GetEnumerator() => InnerList.Cast<BarItem>().GetEnumerator();
    }

    /// <summary>A docking area for bars at one side of the form; takes no room when it holds no bar.</summary>
    public class BarDockControl : Control
    {
        public BarDockControl() { Size = Size.Empty; }
        public BarManager Manager { get; set; }
    }

    public class BarDockControls : CollectionBase
    {
        public int Add(BarDockControl control) => InnerList.Add(control);
        public BarDockControl this[int index] => (BarDockControl)InnerList[index];
    }

    /// <summary>Keeps the items of a form's menus.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        Control form; int initCount;
        public BarManager() { Items = new BarItems(this); }
        public BarManager(IContainer container) : this() { container?.Add(this); }
        public BarItems Items { get; }
        public BarDockControls DockControls { get; } = new BarDockControls();
        public Control Form { get => form; set => form = value; }
        public int MaxItemId { get; set; }
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ToolTipController ToolTipController { get; set; }
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public event ItemClickEventHandler ItemClick;
        internal void RaiseItemClick(ItemClickEventArgs e) => ItemClick?.Invoke(this, e);
        internal Image ImageAt(int index)
        {
            if (index < 0) return null;
            var list = Images as ImageList ?? (Images as ImageCollection)?.ImageList;
            return list != null && index < list.Images.Count ? list.Images[index] : null;
        }
        /// <summary>
        /// In this stub, both this pair and BeginInit/EndInit only count nesting and defer nothing.
        /// This differs from DevExpress, where changes made between the calls take effect together
        /// at the matching end call. EndUpdate and EndInit never let the count drop below zero.
        /// </summary>
        public void BeginUpdate() => initCount++;
        public void EndUpdate() { if (initCount > 0) initCount--; }
        public void BeginInit() => initCount++;
        public void EndInit() { if (initCount > 0) initCount--; }

        readonly Dictionary<Control, PopupMenuBase> contextMenus = new Dictionary<Control, PopupMenuBase>();
        void OnContextMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && sender is Control c && contextMenus.TryGetValue(c, out var m)) m.ShowPopup(c.PointToScreen(e.Location));
        }

        internal static IEnumerable<BarItemLink> Links(LinksInfo persisted, BarItemLinkCollection links)
        {
            foreach (LinkPersistInfo p in persisted) if (p.Item != null) yield return new BarItemLink(p.Item, p.BeginGroup) { PaintStyle = p.PaintStyle, UserCaption = (p.UserDefine & BarLinkUserDefines.Caption) != 0 ? p.Caption : null };
            foreach (BarItemLink l in links) yield return l;
        }

        internal static void Fill(ToolStripItemCollection target, IEnumerable<BarItemLink> links)
        {
            foreach (var link in links)
            {
                if (!link.Item.IsVisible) continue;
                if (link.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                if (link.Item is BarLinkContainerItem container && !(link.Item is BarSubItem)) { Fill(target, container.AllLinks()); continue; }
                target.Add(link.Item.CreateMenuItem(link));
            }
        }
    }

    public class PopupControl : Component { }

    /// <summary>A menu shown at a point as a ContextMenuStrip of its links.</summary>
    public partial class PopupMenuBase : PopupControl
    {
        ContextMenuStrip shown;
        public PopupMenuBase() { }
        public PopupMenuBase(BarManager manager) { Manager = manager; }
        public string Name { get; set; }
        public BarManager Manager { get; set; }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public bool Visible => shown != null && shown.Visible;
        public MenuDrawing MenuDrawing { get; set; }
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);

        public void ShowPopup(Point screenPoint)
        {
            HidePopup();
            var cancel = new CancelEventArgs();
            BeforePopup?.Invoke(this, cancel);
            if (cancel.Cancel) return;
            var strip = new ContextMenuStrip();
            BarManager.Fill(strip.Items, BarManager.Links(LinksPersistInfo, ItemLinks));
            if (strip.Items.Count == 0) { strip.Dispose(); return; }
            strip.Closed += (s, e) => { CloseUp?.Invoke(this, EventArgs.Empty); };
            shown = strip;
            Popup?.Invoke(this, EventArgs.Empty);
            strip.Show(screenPoint);
        }
        public void ShowPopup(BarManager manager, Point screenPoint) { Manager = manager ?? Manager; ShowPopup(screenPoint); }
        public void ShowPopup(Point screenPoint, object owner) => ShowPopup(screenPoint);
        public void HidePopup() { if (shown != null) { shown.Close(); shown = null; } }

        public event CancelEventHandler BeforePopup;
        public event EventHandler Popup;
        public event EventHandler CloseUp;
    }

    public partial class PopupMenu : PopupMenuBase
    {
        public PopupMenu() { }
        public PopupMenu(IContainer container) { container?.Add(this); }
        public PopupMenu(BarManager manager) : base(manager) { }
        public OptionsMultiColumn OptionsMultiColumn { get; } = new OptionsMultiColumn();
        public bool ShowCaption { get; set; }
    }

    public class OptionsMultiColumn
    {
        public DefaultBoolean LargeImages { get; set; }
        public int ColumnCount { get; set; }
        public DefaultBoolean ShowItemText { get; set; }
    }

}

namespace DevExpress.XtraBars.Ribbon
{
    /// <summary>An item of a gallery: an image with a caption.</summary>
    public partial class GalleryItem
    {
        internal GalleryItemGroup Group;
        bool isChecked;
        public GalleryItem() { }
        public GalleryItem(Image image, string caption, string description) { Image = image; Caption = caption; Description = description; }
        public GalleryItem(Image image, Image hoverImage, string caption, string description, int imageIndex, int hoverImageIndex, object tag, string hint) : this(image, caption, description) { HoverImage = hoverImage; ImageIndex = imageIndex; Tag = tag; Hint = hint; }
        public Image Image { get; set; }
        public Image HoverImage { get; set; }
        public string Caption { get; set; }
        public string Description { get; set; }
        public string Hint { get; set; }
        public int ImageIndex { get; set; } = -1;
        public object Tag { get; set; }
        public object Value { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public bool Checked { get => isChecked; set { isChecked = value; Group?.Changed(); } }
    }

    public class GalleryItemCollection : CollectionBase, IEnumerable<GalleryItem>
    {
        readonly GalleryItemGroup group;
        public GalleryItemCollection(GalleryItemGroup group) { this.group = group; }
        public int Add(GalleryItem item) { item.Group = group; int i = InnerList.Add(item); group.Changed(); return i; }
        public void AddRange(GalleryItem[] items) { foreach (var i in items) { i.Group = group; InnerList.Add(i); } group.Changed(); }
        public void Insert(int index, GalleryItem item) { item.Group = group; InnerList.Insert(index, item); group.Changed(); }
        public void Remove(GalleryItem item) { InnerList.Remove(item); group.Changed(); }
        public bool Contains(GalleryItem item) => InnerList.Contains(item);
        public GalleryItem this[int index] => (GalleryItem)InnerList[index];
        protected override void OnClearComplete() => group.Changed();
        protected override void OnRemoveComplete(int index, object value) => group.Changed();
        IEnumerator<GalleryItem> IEnumerable<GalleryItem>.GetEnumerator() => InnerList.Cast<GalleryItem>().GetEnumerator();
    }

    public class GalleryItemGroup
    {
        internal BaseGallery Gallery;
        public GalleryItemGroup() { Items = new GalleryItemCollection(this); }
        public string Caption { get; set; }
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
        public GalleryItemCollection Items { get; }
        public List<GalleryItem> GetCheckedItems() => Items.Cast<GalleryItem>().Where(i => i.Checked).ToList();
        internal void Changed() => Gallery?.Changed();
    }

    public class GalleryItemGroupCollection : CollectionBase, IEnumerable<GalleryItemGroup>
    {
        readonly BaseGallery gallery;
        public GalleryItemGroupCollection(BaseGallery gallery) { this.gallery = gallery; }
        public int Add(GalleryItemGroup group) { group.Gallery = gallery; int i = InnerList.Add(group); gallery.Changed(); return i; }
        public void AddRange(GalleryItemGroup[] groups) { foreach (var g in groups) Add(g); }
        public void Remove(GalleryItemGroup group) { InnerList.Remove(group); gallery.Changed(); }
        public GalleryItemGroup this[int index] => (GalleryItemGroup)InnerList[index];
        protected override void OnClearComplete() => gallery.Changed();
        IEnumerator<GalleryItemGroup> IEnumerable<GalleryItemGroup>.GetEnumerator() => InnerList.Cast<GalleryItemGroup>().GetEnumerator();
    }

    public enum ItemCheckMode { None, SingleCheck, SingleRadio, Multiple, SingleRadioInGroup, SingleCheckInGroup }

    public class GalleryItemClickEventArgs : EventArgs
    {
        public GalleryItemClickEventArgs(BaseGallery gallery, GalleryItem item) { Gallery = gallery; Item = item; }
        public BaseGallery Gallery { get; }
        public GalleryItem Item { get; }
    }
    public delegate void GalleryItemClickEventHandler(object sender, GalleryItemClickEventArgs e);

    public class GalleryItemEventArgs : EventArgs
    {
        public GalleryItemEventArgs(GalleryItem item) { Item = item; }
        public GalleryItem Item { get; }
    }
    public delegate void GalleryItemEventHandler(object sender, GalleryItemEventArgs e);

    public class BaseGallery
    {
        internal Action OnChanged;
        public BaseGallery() { Groups = new GalleryItemGroupCollection(this); }
        public GalleryItemGroupCollection Groups { get; }
        public Size ImageSize { get; set; } = new Size(64, 64);
        public bool ShowItemText { get; set; }
        public int ColumnCount { get; set; }
        public ItemCheckMode ItemCheckMode { get; set; } = ItemCheckMode.SingleRadio;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public event GalleryItemClickEventHandler ItemClick;
        public event GalleryItemClickEventHandler ItemDoubleClick;
        public event GalleryItemEventHandler ItemCheckedChanged;
        internal void Changed() => OnChanged?.Invoke();
        internal void RaiseItemClick(GalleryItem item) => ItemClick?.Invoke(this, new GalleryItemClickEventArgs(this, item));
        internal void RaiseItemDoubleClick(GalleryItem item) => ItemDoubleClick?.Invoke(this, new GalleryItemClickEventArgs(this, item));
        internal void RaiseItemCheckedChanged(GalleryItem item) => ItemCheckedChanged?.Invoke(this, new GalleryItemEventArgs(item));
        public List<GalleryItem> GetCheckedItems() => Groups.Cast<GalleryItemGroup>().SelectMany(g => g.GetCheckedItems()).ToList();
    }
    public class GalleryControlGallery : BaseGallery { }

    /// <summary>A gallery on a ListView of large icons; clicking an item checks it and raises ItemClick.</summary>
    public class GalleryControl : Control, ISupportInitialize
    {
        /// <summary>
        /// MultiSelect is off, so a click leaves at most one item checked whatever ItemCheckMode
        /// says. This differs from DevExpress, where Multiple lets several items be checked and
        /// None checks none.
        /// </summary>
        readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.LargeIcon, MultiSelect = false, HideSelection = false };
        readonly ImageList images = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
        bool filling;
        public GalleryControl()
        {
            Gallery.OnChanged = Fill;
            list.LargeImageList = images;
            list.SelectedIndexChanged += (s, e) =>
            {
                if (filling) return;
                foreach (ListViewItem lvi in list.Items) if (lvi.Tag is GalleryItem gi && gi.Checked != lvi.Selected) { filling = true; gi.Checked = lvi.Selected; filling = false; Gallery.RaiseItemCheckedChanged(gi); }
            };
            list.MouseClick += (s, e) => { var hit = list.HitTest(e.Location).Item; if (hit?.Tag is GalleryItem gi) Gallery.RaiseItemClick(gi); OnMouseClick(e); };
            list.MouseDoubleClick += (s, e) => { var hit = list.HitTest(e.Location).Item; if (hit?.Tag is GalleryItem gi) Gallery.RaiseItemDoubleClick(gi); };
            list.MouseDown += (s, e) => OnMouseDown(e);
            list.MouseUp += (s, e) => OnMouseUp(e);
            Controls.Add(list);
        }
        public GalleryControlGallery Gallery { get; } = new GalleryControlGallery();
        public void BeginInit() { }
        public void EndInit() => Fill();
        public GalleryItem ItemAt(Point point) => list.HitTest(point).Item?.Tag as GalleryItem;
        public RibbonHitInfo CalcHitInfo(Point point) => new RibbonHitInfo { GalleryItem = ItemAt(point) };

        void Fill()
        {
            if (filling) return;
            filling = true;
            try
            {
                list.BeginUpdate();
                list.Items.Clear();
                images.Images.Clear();
                images.ImageSize = new Size(Math.Max(1, Math.Min(256, Gallery.ImageSize.Width)), Math.Max(1, Math.Min(256, Gallery.ImageSize.Height)));
                foreach (GalleryItemGroup g in Gallery.Groups)
                    foreach (GalleryItem item in g.Items)
                    {
                        if (!item.Visible) continue;
                        int index = -1;
                        if (item.Image != null) { images.Images.Add(item.Image); index = images.Images.Count - 1; }
                        // Both branches give the caption, so this stub always shows item text.
                        // This differs from DevExpress, where ShowItemText set to false hides the
                        // captions.
                        list.Items.Add(new ListViewItem(Gallery.ShowItemText ? item.Caption ?? "" : item.Caption ?? "", index) { Tag = item, Selected = item.Checked });
                    }
                list.EndUpdate();
            }
            finally { filling = false; }
        }
        public override void Refresh() { Fill(); base.Refresh(); }
    }

    public class RibbonHitInfo
    {
        public GalleryItem GalleryItem { get; set; }
    }
}

// Stands in for DevExpress (DevExpress.XtraBars): a tool bar of a bar manager, shown as a ToolStrip
// on the top of the manager's form, its items wrapping onto more rows where they don't fit; clicking
// an item raises its ItemClick.
namespace DevExpress.XtraBars
{
    public class Bar : Component
    {
        readonly ToolStrip strip = new ToolStrip { Dock = DockStyle.Top, LayoutStyle = ToolStripLayoutStyle.Flow };

        public Bar(BarManager manager, string barName)
        {
            Manager = manager;
            BarName = barName;
        }

        public BarManager Manager { get; }
        public string BarName { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

        /// <summary>Adds the items to the bar and shows it on the manager's form.</summary>
        public void AddItems(BarItem[] items)
        {
            ItemLinks.AddRange(items);
            strip.Items.Clear();
            BarManager.Fill(strip.Items, ItemLinks);
            if (Manager.Form != null && strip.Parent == null)
                Manager.Form.Controls.Add(strip);
        }
    }
}

// Stands in for DevExpress: the initialisation a designer begins and ends on a popup menu.
namespace DevExpress.XtraBars
{
    public partial class PopupMenu : System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}

// Stands in for DevExpress (DevExpress.XtraBars): a bar item that only shows its caption.
namespace DevExpress.XtraBars
{
    public class BarStaticItem : BarItem { }
}
