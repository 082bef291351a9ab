// Stands in for DevExpress (DevExpress.XtraEditors.Repository, .Controls, .Mask, .DXErrorProvider): the editors' settings
// (repository items), their collections and event data, masks and the error provider.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings of an editor. Set on an editor's Properties, a change shows in that editor;
    /// held by a grid column or a bar item, they say how its cells or edit box behave.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        bool readOnly; int initCount;
        internal BaseEdit OwnerEdit;
        public RepositoryItem()
        {
            Appearance.Changed += (s, e) => Changed();
        }
        protected void Changed() { if (initCount == 0) OwnerEdit?.PropertiesChanged(); }
        public string Name { get; set; }
        public object Tag { get; set; }
        public bool ReadOnly { get => readOnly; set { readOnly = value; Changed(); } }
        public bool AutoHeight { get; set; } = true;
        public bool AllowMouseWheel { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public string NullText { get; set; } = "";

        public virtual string GetDisplayText(object editValue)
        {
            var text = editValue == null || editValue == DBNull.Value ? NullText : DisplayFormat.GetDisplayText(editValue);
            if (customDisplayText == null) return text;
            var e = new CustomDisplayTextEventArgs(editValue, text);
            customDisplayText(OwnerEdit ?? (object)this, e);
            return e.DisplayText;
        }
        /// <summary>
        /// The format argument is ignored in this stub, which formats the value with the item's own
        /// DisplayFormat; DevExpress formats it with the FormatInfo that is passed in.
        /// </summary>
        public virtual string GetDisplayText(FormatInfo format, object editValue) => GetDisplayText(editValue);

        CustomDisplayTextEventHandler customDisplayText;
        public event CustomDisplayTextEventHandler CustomDisplayText { add { customDisplayText += value; Changed(); } remove => customDisplayText -= value; }
        public event EventHandler EditValueChanged;
        /// <summary>
        /// This stub never raises EditValueChanging or the Click, KeyDown, KeyPress, Leave and
        /// Enter events below, because C# lets only the declaring class raise an event and this
        /// class has no code that does. In DevExpress the editor raises these events through its
        /// settings.
        /// </summary>
        public event ChangingEventHandler EditValueChanging;
        public event EventHandler Click;
        public event KeyEventHandler KeyDown;
        public event KeyPressEventHandler KeyPress;
        public event EventHandler Leave;
        public event EventHandler Enter;
        internal void RaiseEditValueChanged(object sender) => EditValueChanged?.Invoke(sender, EventArgs.Empty);

        /// <summary>
        /// Assign copies only NullText, the read-only flag and Tag here, and the subclasses add a
        /// few fields of their own. DevExpress copies all of the item's settings.
        /// </summary>
        public virtual void Assign(RepositoryItem item) { NullText = item.NullText; readOnly = item.readOnly; Tag = item.Tag; }
        public virtual RepositoryItem Clone() { var c = (RepositoryItem)Activator.CreateInstance(GetType()); c.Assign(this); return c; }
        public virtual BaseEdit CreateEditor() => new TextEdit();
        public void BeginInit() => initCount++;
        public void EndInit() { if (initCount > 0 && --initCount == 0) Changed(); }
        public void BeginUpdate() => BeginInit();
        public void EndUpdate() => EndInit();
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        int maxLength; char passwordChar; bool useSystemPasswordChar;
        public RepositoryItemTextEdit() { Mask.Changed += (s, e) => Changed(); }
        public MaskProperties Mask { get; } = new MaskProperties();
        public int MaxLength { get => maxLength; set { maxLength = value; Changed(); } }
        public char PasswordChar { get => passwordChar; set { passwordChar = value; Changed(); } }
        public bool UseSystemPasswordChar { get => useSystemPasswordChar; set { useSystemPasswordChar = value; Changed(); } }
        public string NullValuePrompt { get; set; }
        public bool ValidateOnEnterKey { get; set; }
        public bool HideSelection { get; set; } = true;
        public CharacterCasing CharacterCasing { get; set; }
        public HorzAlignment HorizontalAlignment { get; set; }
        public override BaseEdit CreateEditor() => new TextEdit();
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemTextEdit t) { maxLength = t.maxLength; Mask.MaskType = t.Mask.MaskType; Mask.EditMask = t.Mask.EditMask; }
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        ScrollBars scrollBars = ScrollBars.Vertical; bool wordWrap = true;
        public ScrollBars ScrollBars { get => scrollBars; set { scrollBars = value; Changed(); } }
        public bool WordWrap { get => wordWrap; set { wordWrap = value; Changed(); } }
        public bool AcceptsReturn { get; set; } = true;
        public override BaseEdit CreateEditor() => new MemoEdit();
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles textEditStyle;
        public RepositoryItemButtonEdit()
        {
            Buttons.Changed += (s, e) => Changed();
        }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get => textEditStyle; set { textEditStyle = value; Changed(); } }
        public bool ShowClearButton { get; set; }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) => ButtonClick?.Invoke(sender, e);
        internal void RaiseButtonPressed(object sender, ButtonPressedEventArgs e) => ButtonPressed?.Invoke(sender, e);
        public override BaseEdit CreateEditor() => new ButtonEdit();
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public ShowDropDown ShowDropDown { get; set; }
        /// <summary>
        /// Popup, QueryPopUp, CloseUp and Closed are never raised in this stub, since nothing in
        /// this class invokes them. DevExpress raises them as the drop-down opens and closes.
        /// </summary>
        public event EventHandler Popup;
        public event EventHandler QueryPopUp;
        public event CloseUpEventHandler CloseUp;
        public event ClosedEventHandler Closed;
    }

    public enum ShowDropDown { SingleClick, DoubleClick, Never }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        int dropDownRows = 7;
        public RepositoryItemComboBox()
        {
            Items.Changed += (s, e) => Changed();
        }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public int DropDownRows { get => dropDownRows; set { dropDownRows = value; Changed(); } }
        public bool AutoComplete { get; set; } = true;
        public bool Sorted { get; set; }
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        internal void RaiseSelectedIndexChanged(object sender) { SelectedIndexChanged?.Invoke(sender, EventArgs.Empty); SelectedValueChanged?.Invoke(sender, EventArgs.Empty); }
        public override BaseEdit CreateEditor() => new ComboBoxEdit();
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemComboBox c) { Items.Clear(); Items.AddRange(c.Items.Cast<object>().ToArray()); }
        }
    }

    /// <summary>Settings of a drop-down of a data source's rows: which member is shown and which is the value.</summary>
    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        object dataSource; string displayMember = "", valueMember = "";
        public RepositoryItemLookUpEditBase() { }
        public object DataSource { get => dataSource; set { dataSource = value; Changed(); } }
        public string DisplayMember { get => displayMember; set { displayMember = value ?? ""; Changed(); } }
        public string ValueMember { get => valueMember; set { valueMember = value ?? ""; Changed(); } }
        public bool ShowFooter { get; set; }
        public BestFitMode BestFitMode { get; set; }
        public SearchMode SearchMode { get; set; }
        public int DropDownRows { get; set; } = 7;
        public event ProcessNewValueEventHandler ProcessNewValue;
        internal void RaiseProcessNewValue(object sender, ProcessNewValueEventArgs e) => ProcessNewValue?.Invoke(sender, e);

        /// <summary>The rows of the data source.</summary>
        public IEnumerable<object> Rows()
        {
            object source = dataSource;
            if (source is IListSource ls) source = ls.GetList();
            if (source is IEnumerable e && !(source is string)) foreach (var row in e) yield return row;
        }
        public static object GetValue(object row, string member)
        {
            if (row == null) return null;
            if (string.IsNullOrEmpty(member)) return row;
            if (row is System.Data.DataRowView drv) return drv.Row.Table.Columns.Contains(member) ? drv[member] : null;
            if (row is System.Data.DataRow dr) return dr.Table.Columns.Contains(member) ? dr[member] : null;
            var p = TypeDescriptor.GetProperties(row).Find(member, true);
            // A path such as "Customer.name" reads a member of a member.
            int dot = member.IndexOf('.');
            if (p == null && dot > 0) return GetValue(GetValue(row, member.Substring(0, dot)), member.Substring(dot + 1));
            return p?.GetValue(row);
        }
        public object GetKeyValue(object row) => GetValue(row, valueMember);
        public string GetDisplayValue(object row) => GetValue(row, displayMember)?.ToString() ?? "";
        public object GetRowByKeyValue(object keyValue) => Rows().FirstOrDefault(r => Equals(GetKeyValue(r), keyValue));
        public override string GetDisplayText(object editValue)
        {
            var row = editValue == null ? null : GetRowByKeyValue(editValue);
            return row != null ? GetDisplayValue(row) : base.GetDisplayText(editValue);
        }
        public override BaseEdit CreateEditor() => new GridLookUpEdit();
    }

    public class RepositoryItemGridLookUpEditBase : RepositoryItemLookUpEditBase
    {
        XtraGrid.Views.Grid.GridView view;
        public XtraGrid.Views.Grid.GridView View { get => view ?? (view = new XtraGrid.Views.Grid.GridView()); set => view = value; }
        public bool AutoComplete { get; set; }
        public XtraEditors.Controls.PopupFilterMode PopupFilterMode { get; set; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public override BaseEdit CreateEditor() => new GridLookUpEdit();
    }

    public class RepositoryItemGridLookUpEdit : RepositoryItemGridLookUpEditBase { }

    public class RepositoryItemSearchLookUpEdit : RepositoryItemGridLookUpEditBase
    {
        public override BaseEdit CreateEditor() => new SearchLookUpEdit();
    }

    public class RepositoryItemTreeListLookUpEdit : RepositoryItemLookUpEditBase
    {
        XtraTreeList.TreeList treeList;
        public XtraTreeList.TreeList TreeList { get => treeList ?? (treeList = new XtraTreeList.TreeList()); set => treeList = value; }
        public override BaseEdit CreateEditor() => new TreeListLookUpEdit();
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        public RepositoryItemCheckedComboBoxEdit() { Items.Changed += (s, e) => Changed(); }
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public char SeparatorChar { get; set; } = ',';
        public string SelectAllItemCaption { get; set; }
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public int DropDownRows { get; set; } = 7;
        public string GetCheckedItems() => string.Join(SeparatorChar + " ", Items.Cast<CheckedListBoxItem>().Where(i => i.CheckState == CheckState.Checked).Select(i => i.Value?.ToString()));
        public override BaseEdit CreateEditor() => new CheckedComboBoxEdit();
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = ""; bool allowGrayed;
        public string Caption { get => caption; set { caption = value ?? ""; Changed(); } }
        public bool AllowGrayed { get => allowGrayed; set { allowGrayed = value; Changed(); } }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;
        internal void RaiseCheckedChanged(object sender) { CheckedChanged?.Invoke(sender, EventArgs.Empty); CheckStateChanged?.Invoke(sender, EventArgs.Empty); }
        public override BaseEdit CreateEditor() => new CheckEdit();
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        int columns;
        public RepositoryItemRadioGroup() { Items.Changed += (s, e) => Changed(); }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get => columns; set { columns = value; Changed(); } }
        public RadioGroupItemsLayout ItemsLayout { get; set; }
        public event EventHandler SelectedIndexChanged;
        internal void RaiseSelectedIndexChanged(object sender) => SelectedIndexChanged?.Invoke(sender, EventArgs.Empty);
        public override BaseEdit CreateEditor() => new RadioGroup();
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        PictureSizeMode sizeMode;
        public PictureSizeMode SizeMode { get => sizeMode; set { sizeMode = value; Changed(); } }
        public int CustomHeight { get; set; }
        public PictureEditCaption Caption { get; } = new PictureEditCaption();
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public PictureStoreMode PictureStoreMode { get; set; }
        public override BaseEdit CreateEditor() => new PictureEdit();
    }

    public enum PictureStoreMode { Default, Image, ByteArray }

    /// <summary>A caption drawn over a picture editor's image.</summary>
    public class PictureEditCaption
    {
        public string Text { get; set; } = "";
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public ContentAlignment Alignment { get; set; }
    }

    /// <summary>Rich text in grid cells: shown as its plain text.</summary>
    public class RepositoryItemRichTextEdit : RepositoryItemMemoEdit
    {
        public override string GetDisplayText(object editValue)
        {
            var text = editValue?.ToString() ?? "";
            if (!text.TrimStart().StartsWith("{\\rtf")) return base.GetDisplayText(editValue);
            using (var box = new RichTextBox { Rtf = text }) return box.Text;
        }
        public DocumentFormat DocumentFormat { get; set; }
    }

    public enum DocumentFormat { Undefined, PlainText, Rtf, Html }

    public class RepositoryItemImageEdit : RepositoryItemPopupBase
    {
        public PictureSizeMode SizeMode { get; set; }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        public string Caption { get; set; }
        public bool SingleClick { get; set; }
        public event OpenLinkEventHandler OpenLink;
        internal void RaiseOpenLink(object sender, OpenLinkEventArgs e) => OpenLink?.Invoke(sender, e);
    }

    public class RepositoryItemCollection : CollectionBase
    {
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) InnerList.Add(i); }
        public int Add(RepositoryItem item) => InnerList.Add(item);
        public RepositoryItem this[int index] => (RepositoryItem)InnerList[index];
        public RepositoryItem this[string name] => InnerList.Cast<RepositoryItem>().FirstOrDefault(i => i.Name == name);
        public void Remove(RepositoryItem item) => InnerList.Remove(item);
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Ellipsis, Delete, Close, Right, Left, Up, Down, OK, Plus, Minus, Redo, Undo, Combo, SpinUp, SpinDown, SpinRight, SpinLeft, DropDown, Search, Clear, Separator }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }
    public enum CameraMenuItemVisibility { Auto, Always, Never }
    public enum BestFitMode { None, BestFit, BestFitResizePopup }
    public enum SearchMode { OnlyInPopup, AutoComplete, AutoFilter, AutoSearch }
    public enum PopupFilterMode { Default, StartsWith, Contains }
    public enum PopupCloseMode { Normal, Cancel, Immediate, CloseUpKey, ButtonClick }

    /// <summary>A button of a button editor.</summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public EditorButton(ButtonPredefines kind, string caption) : this(kind) { Caption = caption; }
        public EditorButton(object tag, ButtonPredefines kind) : this(kind) { Tag = tag; }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public object Tag { get; set; }
        public int Width { get; set; } = -1;
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public string ToolTip { get; set; }
        public Image Image { get; set; }
        public int Index { get; internal set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class EditorButtonCollection : CollectionBase
    {
        public event EventHandler Changed;
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Add(b); }
        public int Add(EditorButton button) { button.Index = Count; int i = InnerList.Add(button); Changed?.Invoke(this, EventArgs.Empty); return i; }
        /// <summary>
        /// Insert and Remove leave every button's Index unchanged in this stub, so Index can stop
        /// matching the button's place in the list. In DevExpress, Index always follows the
        /// button's position in the collection.
        /// </summary>
        public void Insert(int index, EditorButton button) { InnerList.Insert(index, button); Changed?.Invoke(this, EventArgs.Empty); }
        public void Remove(EditorButton button) { InnerList.Remove(button); Changed?.Invoke(this, EventArgs.Empty); }
        public EditorButton this[int index] => (EditorButton)InnerList[index];
        protected override void OnClearComplete() => Changed?.Invoke(this, EventArgs.Empty);
        protected override void OnRemoveComplete(int index, object value) => Changed?.Invoke(this, EventArgs.Empty);
    }

    public class ComboBoxItemCollection : CollectionBase
    {
        int updating;
        public event EventHandler Changed;
        void OnChanged() { if (updating == 0) Changed?.Invoke(this, EventArgs.Empty); }
        public int Add(object item) { int i = InnerList.Add(item); OnChanged(); return i; }
        public void AddRange(object[] items) { InnerList.AddRange(items); OnChanged(); }
        public void AddRange(ICollection items) { InnerList.AddRange(items); OnChanged(); }
        public void Insert(int index, object item) { InnerList.Insert(index, item); OnChanged(); }
        public void Remove(object item) { InnerList.Remove(item); OnChanged(); }
        public bool Contains(object item) => InnerList.Contains(item);
        public int IndexOf(object item) => InnerList.IndexOf(item);
        public object this[int index] { get => InnerList[index]; set { InnerList[index] = value; OnChanged(); } }
        public void BeginUpdate() => updating++;
        public void EndUpdate() { if (--updating <= 0) { updating = 0; OnChanged(); } }
        protected override void OnClearComplete() => OnChanged();
        protected override void OnRemoveComplete(int index, object value) => OnChanged();
    }

    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public RadioGroupItem(object value, string description, bool enabled) : this(value, description) { Enabled = enabled; }
        public RadioGroupItem(object value, string description, bool enabled, object tag) : this(value, description, enabled) { Tag = tag; }
        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public override string ToString() => Description;
    }

    public class RadioGroupItemCollection : CollectionBase
    {
        public event EventHandler Changed;
        void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
        public int Add(RadioGroupItem item) { int i = InnerList.Add(item); OnChanged(); return i; }
        public void AddRange(RadioGroupItem[] items) { InnerList.AddRange(items); OnChanged(); }
        public void Insert(int index, RadioGroupItem item) { InnerList.Insert(index, item); OnChanged(); }
        public void Remove(RadioGroupItem item) { InnerList.Remove(item); OnChanged(); }
        public RadioGroupItem this[int index] => (RadioGroupItem)InnerList[index];
        public int GetItemIndexByValue(object value)
        {
            for (int i = 0; i < Count; i++) if (Equals(this[i].Value, value)) return i;
            if (value != null) for (int i = 0; i < Count; i++) if (this[i].Value != null && Equals(this[i].Value.ToString(), value.ToString())) return i;
            return -1;
        }
        protected override void OnClearComplete() => OnChanged();
        protected override void OnRemoveComplete(int index, object value) => OnChanged();
    }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) { Value = value; }
        public CheckedListBoxItem(object value, bool isChecked) : this(value) { CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked; }
        public CheckedListBoxItem(object value, string description) : this(value) { Description = description; }
        public CheckedListBoxItem(object value, string description, CheckState checkState) : this(value, description) { CheckState = checkState; }
        public CheckedListBoxItem(object value, string description, CheckState checkState, bool enabled) : this(value, description, checkState) { Enabled = enabled; }
        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public override string ToString() => Description ?? Value?.ToString() ?? "";
    }

    public class CheckedListBoxItemCollection : CollectionBase
    {
        public event EventHandler Changed;
        void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
        public int Add(CheckedListBoxItem item) { int i = InnerList.Add(item); OnChanged(); return i; }
        public int Add(object value) => Add(value as CheckedListBoxItem ?? new CheckedListBoxItem(value));
        public int Add(object value, bool isChecked) => Add(new CheckedListBoxItem(value, isChecked));
        public int Add(object value, string description) => Add(new CheckedListBoxItem(value, description));
        public int Add(object value, string description, CheckState checkState, bool enabled) => Add(new CheckedListBoxItem(value, description, checkState, enabled));
        public void AddRange(CheckedListBoxItem[] items) { InnerList.AddRange(items); OnChanged(); }
        public CheckedListBoxItem this[int index] => (CheckedListBoxItem)InnerList[index];
        public CheckedListBoxItem this[object value] => InnerList.Cast<CheckedListBoxItem>().FirstOrDefault(i => Equals(i.Value, value));
        protected override void OnClearComplete() => OnChanged();
        protected override void OnRemoveComplete(int index, object value) => OnChanged();
    }

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string displayText) { Value = value; DisplayText = displayText; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }
    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

    public class OpenLinkEventArgs : EventArgs
    {
        public OpenLinkEventArgs(object editValue) { EditValue = editValue; }
        public object EditValue { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);

    public class ProcessNewValueEventArgs : EventArgs
    {
        public ProcessNewValueEventArgs(object displayValue) { DisplayValue = displayValue; }
        public object DisplayValue { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void ProcessNewValueEventHandler(object sender, ProcessNewValueEventArgs e);

    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public PopupCloseMode CloseMode { get; set; }
    }
    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

    public class ClosedEventArgs : EventArgs
    {
        public ClosedEventArgs(PopupCloseMode mode) { CloseMode = mode; }
        public PopupCloseMode CloseMode { get; }
    }
    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);

    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state) { Index = index; State = state; }
        public int Index { get; }
        public CheckState State { get; }
    }

    /// <summary>Turns images into bytes and back (PNG).</summary>
    public static class ByteImageConverter
    {
        public static byte[] ToByteArray(Image image, System.Drawing.Imaging.ImageFormat format)
        {
            if (image == null) return null;
            using (var ms = new MemoryStream()) { image.Save(ms, format); return ms.ToArray(); }
        }
        public static Image FromByteArray(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0) return null;
            using (var ms = new MemoryStream(bytes)) return new Bitmap(Image.FromStream(ms));
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    public class MaskProperties
    {
        MaskType maskType; string editMask = "";
        public event EventHandler Changed;
        public MaskType MaskType { get => maskType; set { maskType = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public string EditMask { get => editMask; set { editMask = value ?? ""; Changed?.Invoke(this, EventArgs.Empty); } }
        public AutoCompleteType AutoComplete { get; set; }
    }

    public enum AutoCompleteType { Default, None, Strong, Optimistic }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical, User1, User2 }

    /// <summary>Shows an editor's error beside it through a WinForms ErrorProvider.</summary>
    public class DXErrorProvider : Component, ISupportInitialize
    {
        readonly ErrorProvider provider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
        readonly Dictionary<Control, string> errors = new Dictionary<Control, string>();
        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) { container?.Add(this); }
        public ContainerControl ContainerControl { get => provider.ContainerControl; set => provider.ContainerControl = value; }
        public object DataSource { get; set; }
        public void SetError(Control control, string text) => SetError(control, text, ErrorType.Default);
        /// <summary>
        /// The error type is ignored in this stub, so every error shows the standard WinForms error
        /// icon. DevExpress picks the icon (information, warning, critical and so on) from the
        /// type.
        /// </summary>
        public void SetError(Control control, string text, ErrorType type)
        {
            if (string.IsNullOrEmpty(text)) errors.Remove(control); else errors[control] = text;
            provider.SetError(control, text ?? "");
        }
        public void SetIconAlignment(Control control, ErrorIconAlignment alignment) => provider.SetIconAlignment(control, alignment);
        public void BeginInit() { }
        public void EndInit() { }
        protected override void Dispose(bool disposing) { if (disposing) provider.Dispose(); base.Dispose(disposing); }
    }
}

// Stands in for DevExpress (XtraEditors.Repository): a grid cell's text shown as a link, which the
// grid opens (OpenLink) when the cell is clicked.
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemHypertextLabel : RepositoryItemHyperLinkEdit
    {
    }
}
