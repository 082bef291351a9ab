// Stands in for DevExpress (DevExpress.XtraEditors): forms, message box, buttons, labels, panels and the editors,
// each built on the WinForms control that does the same work.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Imitates the DevExpress WinForms editors and containers by wrapping the matching WinForms
    /// control. BaseControl hosts one inner control that fills it and passes the inner control's
    /// input and focus events on as its own. BaseEdit keeps EditValue and shows it through
    /// ShowValue while the showing flag is set, so the inner control's change events ignore that
    /// write; edits made in the inner control come back through SetValueFromInner. Each editor
    /// makes its Properties item on first use, and PropertiesChanged reaches OnPropertiesChanged
    /// unless a value is being shown. Message boxes go to the WinForms MessageBox, and skins,
    /// look-and-feel and many image and layout options are only stored.
    /// </summary>
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum RadioGroupItemsLayout { Default, Column, Columns, Flow }

    public class XtraForm : Form
    {
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public Appearance.FormAppearance Appearance { get; } = new Appearance.FormAppearance();
    }

    public static partial class XtraMessageBox
    {
        /// <summary>
        /// The value is stored but never read, and every Show overload goes to the WinForms
        /// MessageBox, which draws no HTML. DevExpress, by contrast, draws the HTML-like tags in
        /// the text when this is set.
        /// </summary>
        public static bool AllowHtmlText { get; set; }
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);
        public static DialogResult Show(IWin32Window owner, string text) => MessageBox.Show(owner, text);
        public static DialogResult Show(IWin32Window owner, string text, string caption) => MessageBox.Show(owner, text, caption);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(text, caption, buttons);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(owner, text, caption, buttons);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(owner, text, caption, buttons, icon);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => MessageBox.Show(text, caption, buttons, icon, defaultButton);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
    }

    public interface IStyleController
    {
        AppearanceObject Appearance { get; }
    }

    public class StyleController : Component, IStyleController, ISupportInitialize
    {
        public StyleController() { }
        public StyleController(IContainer container) { container?.Add(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public BorderStyles BorderStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A control that shows one inner WinForms control filling it and passes the inner control's
    /// mouse and key events on as its own.</summary>
    public class BaseControl : Control, ISupportInitialize
    {
        Control inner;
        public BaseControl()
        {
            Appearance.Changed += (s, e) => ApplyAppearance();
        }

        protected Control Inner
        {
            get => inner;
            set
            {
                if (inner != null) Controls.Remove(inner);
                inner = value;
                if (inner == null) return;
                inner.Dock = DockStyle.Fill;
                inner.Click += (s, e) => OnClick(e);
                inner.DoubleClick += (s, e) => OnDoubleClick(e);
                inner.MouseDown += (s, e) => OnMouseDown(e);
                inner.MouseUp += (s, e) => OnMouseUp(e);
                inner.MouseMove += (s, e) => OnMouseMove(e);
                inner.MouseEnter += (s, e) => OnMouseEnter(e);
                inner.MouseLeave += (s, e) => OnMouseLeave(e);
                inner.KeyDown += (s, e) => OnKeyDown(e);
                inner.KeyUp += (s, e) => OnKeyUp(e);
                inner.KeyPress += (s, e) => OnKeyPress(e);
                inner.GotFocus += (s, e) => OnGotFocus(e);
                inner.LostFocus += (s, e) => OnLostFocus(e);
                inner.Enter += (s, e) => OnEnter(e);
                inner.Leave += (s, e) => OnLeave(e);
                Controls.Add(inner);
                ApplyAppearance();
            }
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public IStyleController StyleController { get; set; }
        /// <summary>
        /// ToolTip, ToolTipTitle and SuperTip are only stored, and nothing in this stub reads them.
        /// DevExpress, by contrast, shows them as a hint when the pointer rests on the control.
        /// </summary>
        public string ToolTip { get; set; }
        public string ToolTipTitle { get; set; }
        ToolTipController toolTipController;
        public ToolTipController ToolTipController { get => toolTipController; set { toolTipController = value; value?.Attach(this); } }
        public SuperToolTip SuperTip { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }
        public object MenuManager { get; set; }

        protected virtual void ApplyAppearance()
        {
            if (inner == null) return;
            if (Appearance.Options.UseFont) inner.Font = Appearance.Font;
            if (Appearance.Options.UseForeColor) inner.ForeColor = Appearance.ForeColor;
            if (Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty) inner.BackColor = Appearance.BackColor;
        }

        public override bool Focused => base.Focused || (inner != null && inner.ContainsFocus);
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); if (inner != null && !inner.ContainsFocus) inner.Focus(); }
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }

    /// <summary>Base of the editors: one value (EditValue) shown by the inner control, and the events of its change.</summary>
    public partial class BaseEdit : BaseControl
    {
        object editValue;
        RepositoryItem properties;
        internal bool showing;

        public BaseEdit() { Size = new Size(100, 20); }

        public RepositoryItem Properties
        {
            get
            {
                if (properties == null) { properties = CreateRepositoryItem(); properties.OwnerEdit = this; }
                return properties;
            }
        }
        protected virtual RepositoryItem CreateRepositoryItem() => new RepositoryItem();
        internal void PropertiesChanged() { if (!showing) OnPropertiesChanged(); }
        bool framed;
        public override Rectangle DisplayRectangle => framed ? Rectangle.Inflate(ClientRectangle, -2, -2) : base.DisplayRectangle;
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (framed) using (var pen = new Pen(Properties.Appearance.BorderColor, 2)) e.Graphics.DrawRectangle(pen, 1, 1, Width - 2, Height - 2);
        }
        protected virtual void OnPropertiesChanged()
        {
            var a = Properties.Appearance;
            if (Inner != null)
            {
                if (a.Options.UseFont) Inner.Font = a.Font;
                if (a.Options.UseForeColor) Inner.ForeColor = a.ForeColor;
                if (a.Options.UseBackColor && !a.BackColor.IsEmpty) Inner.BackColor = a.BackColor;
            }
            // A border colour shows as a frame around the inner control.
            if (a.Options.UseBorderColor && Inner != null)
            {
                framed = true;
                if (Inner is TextBoxBase box) box.BorderStyle = System.Windows.Forms.BorderStyle.None;
                BackColor = Inner.BackColor;
                PerformLayout();
                Invalidate();
            }
            ShowEditValue();
        }

        public virtual object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value)) return;
                var e = new ChangingEventArgs(editValue, value);
                EditValueChanging?.Invoke(this, e);
                if (e.Cancel) { ShowEditValue(); return; }
                editValue = e.NewValue;
                ShowEditValue();
                OnEditValueChanged();
            }
        }

        /// <summary>Sets the value from the inner control, where the display already shows it.</summary>
        internal void SetValueFromInner(object value)
        {
            if (showing || Equals(editValue, value)) return;
            var e = new ChangingEventArgs(editValue, value);
            EditValueChanging?.Invoke(this, e);
            if (e.Cancel) { ShowEditValue(); return; }
            editValue = e.NewValue;
            IsModified = true;
            OnEditValueChanged();
        }

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseEditValueChanged(this);
        }

        protected void ShowEditValue()
        {
            if (showing) return;
            showing = true;
            try { ShowValue(editValue); } finally { showing = false; }
        }
        protected virtual void ShowValue(object value) { }

        public virtual string DisplayText => Properties.GetDisplayText(editValue);
        public bool IsModified { get; set; }
        /// <summary>Enter moves the focus to the next control.</summary>
        public bool EnterMoveNextControl { get; set; }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (EnterMoveNextControl && e.KeyCode == Keys.Enter && !e.Handled && !(Inner is TextBox t && t.Multiline))
            {
                e.Handled = true;
                Parent?.SelectNextControl(this, true, true, true, true);
            }
        }
        public bool ReadOnly { get => Properties.ReadOnly; set => Properties.ReadOnly = value; }
        public virtual void SelectAll() { (Inner as TextBoxBase)?.SelectAll(); }
        public virtual void Reset() { EditValue = null; }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event CustomDisplayTextEventHandler CustomDisplayText { add => Properties.CustomDisplayText += value; remove => Properties.CustomDisplayText -= value; }
    }

    /// <summary>A one-line text editor on a TextBox.</summary>
    public class TextEdit : BaseEdit
    {
        public TextEdit()
        {
            Inner = CreateInner();
            Inner.TextChanged += (s, e) => { if (!showing) { SetValueFromInner(InnerValue()); OnTextChanged(EventArgs.Empty); } };
        }
        protected virtual Control CreateInner() => new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;
        protected TextBox TextBox => Inner as TextBox;

        /// <summary>The value the text now typed stands for.</summary>
        protected virtual object InnerValue() =>
            Properties.Mask.MaskType == Mask.MaskType.Numeric && decimal.TryParse(Inner.Text, out var number) ? number : (object)Inner.Text;

        protected override void ShowValue(object value)
        {
            var text = value == null || value == DBNull.Value ? "" : Properties.GetDisplayText(value);
            if (Inner.Text != text) Inner.Text = text;
        }

        protected override void OnPropertiesChanged()
        {
            if (TextBox != null)
            {
                TextBox.ReadOnly = Properties.ReadOnly;
                // A MaxLength of 0 or less becomes the TextBox's 32767-character cap here. In
                // DevExpress, 0 means the length is not limited.
                TextBox.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
                if (Properties.PasswordChar != '\0') TextBox.PasswordChar = Properties.PasswordChar;
                TextBox.UseSystemPasswordChar = Properties.UseSystemPasswordChar;
            }
            base.OnPropertiesChanged();
        }

        public override string Text
        {
            get => Inner.Text;
            set
            {
                value = value ?? "";
                if (Inner.Text == value) return;
                Inner.Text = value;
            }
        }

        public int SelectionStart { get => TextBox?.SelectionStart ?? 0; set { if (TextBox != null) TextBox.SelectionStart = value; } }
        public int SelectionLength { get => TextBox?.SelectionLength ?? 0; set { if (TextBox != null) TextBox.SelectionLength = value; } }
        public string SelectedText { get => TextBox?.SelectedText ?? ""; set { if (TextBox != null) TextBox.SelectedText = value; } }
        public void DeselectAll() => TextBox?.DeselectAll();
        public void Select(int start, int length) => TextBox?.Select(start, length);
        public void ScrollToCaret() => TextBox?.ScrollToCaret();
    }

    /// <summary>A multi-line text editor.</summary>
    public class MemoEdit : TextEdit
    {
        protected override Control CreateInner() => new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, AcceptsReturn = true, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoEdit();
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
        public string[] Lines { get => TextBox.Lines; set => TextBox.Lines = value; }
        protected override void OnPropertiesChanged()
        {
            TextBox.ScrollBars = Properties.ScrollBars;
            TextBox.WordWrap = Properties.WordWrap;
            base.OnPropertiesChanged();
        }
    }

    /// <summary>A text editor with buttons at its right; a click raises ButtonClick.</summary>
    public class ButtonEdit : TextEdit
    {
        readonly FlowLayoutPanel buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Margin = Padding.Empty, Padding = Padding.Empty };
        public ButtonEdit()
        {
            Controls.Add(buttonPanel);
            buttonPanel.SendToBack();
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        protected override void OnPropertiesChanged()
        {
            buttonPanel.Controls.Clear();
            if (Properties.TextEditStyle != TextEditStyles.HideTextEditor)
                foreach (EditorButton b in Properties.Buttons)
                {
                    if (!b.Visible || (Inner is ComboBox && (b.Kind == ButtonPredefines.Combo || b.Kind == ButtonPredefines.DropDown))) continue;
                    var button = new Button { Text = ButtonText(b), Width = b.Width > 0 ? b.Width : 20, Height = Height, Margin = Padding.Empty, Enabled = b.Enabled, Image = b.Image, FlatStyle = FlatStyle.Flat };
                    button.Click += (s, e) => OnButtonClick(b);
                    buttonPanel.Controls.Add(button);
                }
            if (TextBox != null) TextBox.ReadOnly = Properties.ReadOnly || Properties.TextEditStyle != TextEditStyles.Standard;
            base.OnPropertiesChanged();
        }

        protected virtual string ButtonText(EditorButton b) =>
            !string.IsNullOrEmpty(b.Caption) ? b.Caption : b.Kind == ButtonPredefines.Combo || b.Kind == ButtonPredefines.DropDown ? "▾" : b.Kind == ButtonPredefines.Delete || b.Kind == ButtonPredefines.Close ? "×" : b.Kind == ButtonPredefines.Plus ? "+" : b.Kind == ButtonPredefines.Minus ? "-" : "…";

        protected virtual void OnButtonClick(EditorButton button)
        {
            var e = new ButtonPressedEventArgs(button);
            Properties.RaiseButtonPressed(this, e);
            Properties.RaiseButtonClick(this, e);
        }
        public event ButtonPressedEventHandler ButtonClick { add => Properties.ButtonClick += value; remove => Properties.ButtonClick -= value; }
        public event ButtonPressedEventHandler ButtonPressed { add => Properties.ButtonPressed += value; remove => Properties.ButtonPressed -= value; }
    }

    public class PopupBaseEdit : ButtonEdit
    {
        public virtual void ShowPopup() { }
        public virtual void ClosePopup() { }
        public bool IsPopupOpen { get; protected set; }
        public event EventHandler Popup;
        public event EventHandler QueryPopUp;
        public event ClosedEventHandler Closed;
        public event CloseUpEventHandler CloseUp;
        protected void RaisePopup() { QueryPopUp?.Invoke(this, EventArgs.Empty); Popup?.Invoke(this, EventArgs.Empty); }
        protected void RaiseClosed() { CloseUp?.Invoke(this, new CloseUpEventArgs(EditValue)); Closed?.Invoke(this, new ClosedEventArgs(PopupCloseMode.Normal)); }
    }

    /// <summary>A drop-down list of items on a ComboBox; EditValue is the chosen item (or the typed text).</summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        public ComboBoxEdit()
        {
            Combo.SelectedIndexChanged += (s, e) =>
            {
                if (showing) return;
                SetValueFromInner(Combo.SelectedIndex >= 0 ? Combo.SelectedItem : (object)Combo.Text);
                OnSelectedIndexChanged();
            };
            Combo.DropDown += (s, e) => { IsPopupOpen = true; RaisePopup(); };
            Combo.DropDownClosed += (s, e) => { IsPopupOpen = false; RaiseClosed(); };
        }
        protected override Control CreateInner() => new ComboBox { FlatStyle = FlatStyle.Flat, IntegralHeight = false };
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemComboBox();
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;
        protected ComboBox Combo => (ComboBox)Inner;

        protected override void OnPropertiesChanged()
        {
            var items = Properties.Items.Cast<object>().ToArray();
            if (!Combo.Items.Cast<object>().SequenceEqual(items)) { Combo.Items.Clear(); Combo.Items.AddRange(items); }
            Combo.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            // ReadOnly disables the whole ComboBox here, which greys it out and stops focus and
            // selection. DevExpress keeps a read-only editor enabled and only blocks changes.
            Combo.Enabled = !Properties.ReadOnly;
            Combo.MaxDropDownItems = Math.Max(1, Properties.DropDownRows);
            base.OnPropertiesChanged();
        }

        protected override object InnerValue() => Combo.SelectedIndex >= 0 ? Combo.SelectedItem : Combo.Text;

        protected override void ShowValue(object value)
        {
            int index = value == null ? -1 : Combo.Items.IndexOf(value);
            if (index < 0 && value != null) index = Combo.Items.Cast<object>().ToList().FindIndex(i => Equals(i?.ToString(), value.ToString()));
            if (index >= 0) Combo.SelectedIndex = index;
            else
            {
                Combo.SelectedIndex = -1;
                if (Combo.DropDownStyle == ComboBoxStyle.DropDown) Combo.Text = value == null ? "" : Properties.GetDisplayText(value);
            }
        }

        /// <summary>The shown text; a list without a text box shows the value even when no item holds it.</summary>
        public override string Text
        {
            get => Combo.DropDownStyle != ComboBoxStyle.DropDownList || Combo.SelectedIndex >= 0 ? Combo.Text : EditValue == null ? "" : Properties.GetDisplayText(EditValue);
            set { if (Combo.DropDownStyle == ComboBoxStyle.DropDownList) EditValue = value; else base.Text = value; }
        }

        public int SelectedIndex
        {
            get => Combo.SelectedIndex;
            set { if (value >= -1 && value < Combo.Items.Count) EditValue = value < 0 ? null : Combo.Items[value]; }
        }
        public object SelectedItem { get => SelectedIndex < 0 ? null : Combo.Items[SelectedIndex]; set => EditValue = value; }
        public override void ShowPopup() => Combo.DroppedDown = true;
        public override void ClosePopup() => Combo.DroppedDown = false;

        protected virtual void OnSelectedIndexChanged()
        {
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            SelectedValueChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseSelectedIndexChanged(this);
        }
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
    }

    /// <summary>A drop-down of a data source's rows: shows DisplayMember, EditValue is the ValueMember of the chosen row; a value of no row shows NullText.</summary>
    public class LookUpEditBase : PopupBaseEdit
    {
        public LookUpEditBase()
        {
            Combo.SelectedIndexChanged += (s, e) =>
            {
                if (showing) return;
                SetValueFromInner(InnerValue());
            };
            Combo.DropDown += (s, e) => { IsPopupOpen = true; RaisePopup(); };
            Combo.DropDownClosed += (s, e) => { IsPopupOpen = false; RaiseClosed(); };
            Combo.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter && Properties.ValidateOnEnterKey) AcceptTypedText(); };
            Combo.Validating += (s, e) => AcceptTypedText();
        }
        protected override Control CreateInner() => new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, FlatStyle = FlatStyle.Flat, IntegralHeight = false };
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEditBase();
        public new RepositoryItemLookUpEditBase Properties => (RepositoryItemLookUpEditBase)base.Properties;
        protected ComboBox Combo => (ComboBox)Inner;
        object boundSource; string boundDisplay;
        bool Typing => Properties.TextEditStyle == TextEditStyles.Standard;

        protected override void OnPropertiesChanged()
        {
            var p = Properties;
            if (!ReferenceEquals(boundSource, p.DataSource) || boundDisplay != p.DisplayMember)
            {
                showing = true;
                try
                {
                    boundSource = p.DataSource; boundDisplay = p.DisplayMember;
                    Combo.DataSource = null;
                    Combo.Items.Clear();
                    foreach (var row in p.Rows()) Combo.Items.Add(new RowItem(row, p.GetDisplayValue(row)));
                }
                finally { showing = false; }
            }
            Combo.DropDownStyle = Typing ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            // As in ComboBoxEdit, ReadOnly disables the ComboBox. DevExpress keeps the lookup
            // enabled and only blocks changes to its value.
            Combo.Enabled = !p.ReadOnly;
            base.OnPropertiesChanged();
        }

        sealed class RowItem
        {
            public RowItem(object row, string text) { Row = row; Text = text; }
            public object Row { get; }
            public string Text { get; }
            public override string ToString() => Text;
        }

        /// <summary>The value the chosen row stands for; typing alone keeps the value until the text is accepted.</summary>
        protected override object InnerValue() => Combo.SelectedItem is RowItem r ? Properties.GetKeyValue(r.Row) : EditValue;

        int IndexOfKey(object value)
        {
            for (int i = 0; i < Combo.Items.Count; i++)
            {
                var key = Properties.GetKeyValue(((RowItem)Combo.Items[i]).Row);
                if (Equals(key, value) || (value != null && Equals(key?.ToString(), value.ToString()))) return i;
            }
            return -1;
        }

        protected override void ShowValue(object value)
        {
            if (boundSource == null && Properties.DataSource != null) OnPropertiesChanged();
            int index = IndexOfKey(value);
            Combo.SelectedIndex = index;
            if (index < 0 && Typing) Combo.Text = Properties.NullText;
        }

        /// <summary>Takes typed text: a row shown by that text is chosen; other text goes to ProcessNewValue,
        /// and becomes the value when a handler takes it.</summary>
        void AcceptTypedText()
        {
            if (!Typing || showing || Combo.SelectedItem is RowItem chosen && chosen.Text == Combo.Text) return;
            var text = Combo.Text;
            if (Equals(EditValue?.ToString() ?? "", text)) return;
            for (int i = 0; i < Combo.Items.Count; i++)
                if (((RowItem)Combo.Items[i]).Text == text) { Combo.SelectedIndex = i; return; }
            var e = new ProcessNewValueEventArgs(text);
            Properties.RaiseProcessNewValue(this, e);
            if (!e.Handled) { ShowEditValue(); return; }
            boundSource = null;
            OnPropertiesChanged();
            int found = -1;
            for (int i = 0; i < Combo.Items.Count; i++) if (((RowItem)Combo.Items[i]).Text == text) found = i;
            EditValue = found >= 0 ? Properties.GetKeyValue(((RowItem)Combo.Items[found]).Row) : e.DisplayValue;
        }

        public object GetSelectedDataRow() => Combo.SelectedItem is RowItem r ? r.Row : null;
        public override string Text { get => Combo.Text; set { if (Typing && !Combo.Items.Cast<RowItem>().Any(r => r.Text == value)) Combo.Text = value ?? ""; } }
        public event ProcessNewValueEventHandler ProcessNewValue { add => Properties.ProcessNewValue += value; remove => Properties.ProcessNewValue -= value; }
        public override void ShowPopup() => Combo.DroppedDown = true;
        public override void ClosePopup() => Combo.DroppedDown = false;
    }

    public class GridLookUpEditBase : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemGridLookUpEdit();
        public new RepositoryItemGridLookUpEditBase Properties => (RepositoryItemGridLookUpEditBase)base.Properties;
    }

    public class GridLookUpEdit : GridLookUpEditBase
    {
        public new RepositoryItemGridLookUpEdit Properties => (RepositoryItemGridLookUpEdit)base.Properties;
    }

    public class SearchLookUpEdit : GridLookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSearchLookUpEdit();
        public new RepositoryItemSearchLookUpEdit Properties => (RepositoryItemSearchLookUpEdit)base.Properties;
    }

    public class TreeListLookUpEdit : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTreeListLookUpEdit();
        public new RepositoryItemTreeListLookUpEdit Properties => (RepositoryItemTreeListLookUpEdit)base.Properties;
    }

    /// <summary>A drop-down of check boxes; EditValue is the checked values joined by the separator.</summary>
    public class CheckedComboBoxEdit : PopupBaseEdit
    {
        readonly ToolStripDropDown dropDown = new ToolStripDropDown { AutoClose = true, Padding = Padding.Empty };
        readonly CheckedListBox list = new CheckedListBox { CheckOnClick = true, BorderStyle = System.Windows.Forms.BorderStyle.None };
        public CheckedComboBoxEdit()
        {
            dropDown.Items.Add(new ToolStripControlHost(list) { AutoSize = false, Margin = Padding.Empty, Padding = Padding.Empty });
            list.ItemCheck += (s, e) => BeginInvoke((Action)ReadChecks);
            dropDown.Closed += (s, e) => { IsPopupOpen = false; RaiseClosed(); };
            Inner.Click += (s, e) => ShowPopup();
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckedComboBoxEdit();
        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;
        protected override void OnButtonClick(EditorButton button) { ShowPopup(); base.OnButtonClick(button); }

        public override void ShowPopup()
        {
            list.Items.Clear();
            foreach (CheckedListBoxItem item in Properties.Items) list.Items.Add(item, item.CheckState == CheckState.Checked);
            var host = (ToolStripControlHost)dropDown.Items[0];
            host.Size = new Size(Math.Max(Width, 120), Math.Min(300, Math.Max(1, list.Items.Count) * list.ItemHeight + 8));
            IsPopupOpen = true;
            RaisePopup();
            dropDown.Show(this, new Point(0, Height));
        }
        public override void ClosePopup() => dropDown.Close();

        void ReadChecks()
        {
            for (int i = 0; i < list.Items.Count; i++) ((CheckedListBoxItem)list.Items[i]).CheckState = list.GetItemCheckState(i);
            SetValueFromInner(CheckedText());
            ShowEditValue();
        }

        string CheckedText() => string.Join(Properties.SeparatorChar + " ", Properties.Items.Cast<CheckedListBoxItem>().Where(i => i.CheckState == CheckState.Checked).Select(i => i.Value?.ToString()));

        protected override object InnerValue() => EditValue;
        protected override void ShowValue(object value)
        {
            var parts = (value?.ToString() ?? "").Split(Properties.SeparatorChar).Select(p => p.Trim()).Where(p => p != "").ToList();
            foreach (CheckedListBoxItem item in Properties.Items) item.CheckState = parts.Contains(item.Value?.ToString()) ? CheckState.Checked : CheckState.Unchecked;
            Inner.Text = string.Join(Properties.SeparatorChar + " ", Properties.Items.Cast<CheckedListBoxItem>().Where(i => i.CheckState == CheckState.Checked).Select(i => i.ToString()));
        }
    }

    /// <summary>A check box; EditValue is the checked value (true/false unless ValueChecked/ValueUnchecked say other).</summary>
    public class CheckEdit : BaseEdit
    {
        public CheckEdit()
        {
            Inner = new CheckBox { AutoSize = false };
            Box.CheckStateChanged += (s, e) =>
            {
                if (showing) return;
                SetValueFromInner(Box.CheckState == CheckState.Checked ? Properties.ValueChecked : Box.CheckState == CheckState.Unchecked ? Properties.ValueUnchecked : Properties.ValueGrayed);
            };
            base.EditValue = false;
        }
        CheckBox Box => (CheckBox)Inner;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckEdit();
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;

        protected override void OnPropertiesChanged()
        {
            Box.Text = Properties.Caption;
            Box.ThreeState = Properties.AllowGrayed;
            Box.AutoCheck = !Properties.ReadOnly;
            base.OnPropertiesChanged();
        }

        protected override void ShowValue(object value)
        {
            Box.CheckState = Equals(value, Properties.ValueChecked) || (value is bool b && b && Properties.ValueChecked is bool) ? CheckState.Checked
                : Properties.AllowGrayed && (value == null || Equals(value, Properties.ValueGrayed)) ? CheckState.Indeterminate : CheckState.Unchecked;
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
            CheckStateChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseCheckedChanged(this);
        }

        public bool Checked { get => Box.CheckState == CheckState.Checked; set => EditValue = value ? Properties.ValueChecked : Properties.ValueUnchecked; }
        public CheckState CheckState
        {
            get => Box.CheckState;
            set => EditValue = value == CheckState.Checked ? Properties.ValueChecked : value == CheckState.Unchecked ? Properties.ValueUnchecked : Properties.ValueGrayed;
        }
        public override string Text { get => Properties.Caption; set => Properties.Caption = value; }
        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;
    }

    /// <summary>A set of radio buttons, one a Properties.Items item; EditValue is the chosen item's Value.</summary>
    public class RadioGroup : BaseEdit
    {
        readonly TableLayoutPanel panel = new TableLayoutPanel { Margin = Padding.Empty, Padding = Padding.Empty };
        int selectedIndex = -1;
        public RadioGroup()
        {
            Inner = panel;
            Size = new Size(100, 96);
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemRadioGroup();
        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;

        protected override void OnPropertiesChanged()
        {
            panel.SuspendLayout();
            panel.Controls.Clear();
            var items = Properties.Items;
            int columns = Properties.Columns > 0 ? Properties.Columns : Math.Max(1, items.Count);
            int rows = Math.Max(1, (items.Count + columns - 1) / columns);
            panel.ColumnStyles.Clear(); panel.RowStyles.Clear();
            panel.ColumnCount = columns; panel.RowCount = rows;
            for (int c = 0; c < columns; c++) panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / columns));
            for (int r = 0; r < rows; r++) panel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f / rows));
            for (int i = 0; i < items.Count; i++)
            {
                int index = i;
                // Drawn in the system style, Mono's radio button keeps a caption taller than its row, which it drops otherwise.
                var rb = new RadioButton { Text = items[i].Description, Enabled = items[i].Enabled && !Properties.ReadOnly, Dock = DockStyle.Fill, AutoSize = false, Margin = Padding.Empty, FlatStyle = FlatStyle.System };
                rb.CheckedChanged += (s, e) => { if (rb.Checked && !showing) Select(index); };
                rb.Click += (s, e) => OnClick(e);
                panel.Controls.Add(rb, i % columns, i / columns);
            }
            panel.ResumeLayout();
            base.OnPropertiesChanged();
        }

        void Select(int index)
        {
            if (selectedIndex == index) return;
            selectedIndex = index;
            SetValueFromInner(index >= 0 && index < Properties.Items.Count ? Properties.Items[index].Value : null);
            OnSelectedIndexChanged();
        }

        protected override void ShowValue(object value)
        {
            int index = Properties.Items.GetItemIndexByValue(value);
            bool changed = index != selectedIndex;
            selectedIndex = index;
            for (int i = 0; i < panel.Controls.Count; i++) ((RadioButton)panel.Controls[i]).Checked = i == index;
            if (changed) OnSelectedIndexChanged();
        }

        void OnSelectedIndexChanged()
        {
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseSelectedIndexChanged(this);
        }

        public int SelectedIndex
        {
            get => selectedIndex;
            set { if (value < 0 || value >= Properties.Items.Count) { EditValue = null; } else EditValue = Properties.Items[value].Value; }
        }
        public event EventHandler SelectedIndexChanged;
    }

    /// <summary>An image editor on a PictureBox; EditValue is the Image (or its bytes).</summary>
    public class PictureEdit : BaseEdit
    {
        public PictureEdit()
        {
            Inner = new PictureBox { SizeMode = PictureBoxSizeMode.Zoom };
        }
        PictureBox Box => (PictureBox)Inner;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPictureEdit();
        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;

        protected override void OnPropertiesChanged()
        {
            var m = Properties.SizeMode;
            // Squeeze becomes Zoom here, so a small image is enlarged to fill the box. DevExpress
            // only shrinks an image that is too large under Squeeze. Every mode not named here,
            // such as Zoom or the one-way stretches, also becomes Zoom.
            Box.SizeMode = m == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage : m == PictureSizeMode.Clip ? PictureBoxSizeMode.Normal : m == PictureSizeMode.Squeeze ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.Zoom;
            base.OnPropertiesChanged();
        }

        protected override void ShowValue(object value)
        {
            Box.Image = value as Image ?? (value is byte[] bytes && bytes.Length > 0 ? ByteImageConverter.FromByteArray(bytes) : null);
        }
        public Image Image { get => Box.Image; set => EditValue = value; }
    }

    /// <summary>A push button.</summary>
    public class SimpleButton : BaseControl, IButtonControl
    {
        public SimpleButton()
        {
            // Laid out as under an image, Mono's button keeps a caption that is taller than its text area
            // (Chinese in a 22-pixel button), which it drops when the text stands alone.
            Inner = new Button { UseVisualStyleBackColor = true, TextImageRelation = TextImageRelation.ImageAboveText };
            Size = new Size(75, 23);
        }
        Button Button => (Button)Inner;
        public override string Text { get => Button.Text; set => Button.Text = value; }
        public Image Image { get => Button.Image; set { Button.Image = value; Button.TextImageRelation = TextImageRelation.ImageBeforeText; } }
        public int ImageIndex { get; set; }
        public object ImageList { get; set; }
        public ImageLocation ImageLocation { get; set; }
        /// <summary>
        /// ImageOptions, ImageIndex, ImageList, ImageLocation and ButtonStyle are only stored; the
        /// inner Button never reads them. Only Image reaches the Button. DevExpress, by contrast,
        /// draws ImageOptions.Image on the button.
        /// </summary>
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        public BorderStyles ButtonStyle { get; set; }
        public DialogResult DialogResult { get => Button.DialogResult; set => Button.DialogResult = value; }
        public void NotifyDefault(bool value) => ((IButtonControl)Button).NotifyDefault(value);
        public void PerformClick() => OnClick(EventArgs.Empty);
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            var form = FindForm();
            if (form != null && DialogResult != DialogResult.None) form.DialogResult = DialogResult;
        }
    }

    public class SimpleButtonImageOptions
    {
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
        public object ImageList { get; set; }
        public ImageLocation Location { get; set; }
    }

    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }

    /// <summary>A caption on a Label.</summary>
    public class LabelControl : BaseControl
    {
        public LabelControl()
        {
            Inner = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft, BackColor = Color.Transparent };
            Size = new Size(63, 14);
        }
        Label Label => (Label)Inner;
        /// <summary>
        /// Any mode but None sizes the label to its text on one unwrapped line, both in width and
        /// height. In DevExpress, Vertical keeps the width and grows the height while the text
        /// wraps. ImageOptions below is stored but never shown.
        /// </summary>
        public override string Text { get => Label.Text; set { Label.Text = value; if (AutoSizeMode != LabelAutoSizeMode.None) Size = Label.GetPreferredSize(Size.Empty); } }
        public LabelAutoSizeMode AutoSizeMode { get; set; }
        public Image Image { get => Label.Image; set => Label.Image = value; }
        public int ImageIndex { get; set; }
        public object ImageList { get; set; }
        public ImageAlignToText ImageAlignToText { get; set; }
        public ImageLocation ImageLocation { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public LineOrientation LineOrientation { get; set; }
        public LabelControlImageOptions ImageOptions { get; } = new LabelControlImageOptions();
        protected override void ApplyAppearance()
        {
            base.ApplyAppearance();
            var h = Appearance.TextOptions.HAlignment;
            var v = Appearance.TextOptions.VAlignment;
            int col = h == HorzAlignment.Center ? 1 : h == HorzAlignment.Far ? 2 : 0;
            int row = v == VertAlignment.Top ? 0 : v == VertAlignment.Bottom ? 2 : 1;
            Label.TextAlign = (ContentAlignment)(1 << (row * 4 + col));
        }
    }

    public class LabelControlImageOptions
    {
        public Image Image { get; set; }
        public ImageAlignToText Alignment { get; set; }
    }

    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }
    public enum LineOrientation { Default, Horizontal, Vertical }

    public class HyperlinkLabelControl : LabelControl
    {
        public HyperlinkLabelControl()
        {
            ForeColor = Color.Blue;
            Cursor = Cursors.Hand;
        }
        Label Label => (Label)Inner;
        public event HyperlinkClickEventHandler HyperlinkClick;
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // The event fires on a click anywhere on the label, and Link is the whole Text.
            // DevExpress raises it only for a link written with an href tag and passes that link's
            // target.
            HyperlinkClick?.Invoke(this, new HyperlinkClickEventArgs { Text = Text, Link = Text });
        }
    }

    public class HyperlinkClickEventArgs : EventArgs
    {
        public string Text { get; set; }
        public string Link { get; set; }
    }
    public delegate void HyperlinkClickEventHandler(object sender, HyperlinkClickEventArgs e);

    /// <summary>A panel with a border.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        BorderStyles borderStyle;
        public PanelControl() { Appearance.Changed += (s, e) => { if (Appearance.Options.UseBackColor) BackColor = Appearance.BackColor; Invalidate(); }; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public new BorderStyles BorderStyle { get => borderStyle; set { borderStyle = value; Invalidate(); } }
        public bool ShowCaption { get; set; }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (borderStyle != BorderStyles.NoBorder) ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A panel with a caption bar and header buttons; a header button's click raises CustomButtonClick.</summary>
    public class GroupControl : PanelControl
    {
        const int CaptionHeight = 22;
        readonly FlowLayoutPanel headerButtons = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, BackColor = Color.Transparent };
        public GroupControl()
        {
            Padding = new Padding(2, CaptionHeight, 2, 2);
            ShowCaption = true;
            Controls.Add(headerButtons);
            CustomHeaderButtons.Changed += (s, e) => BuildHeaderButtons();
        }
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public ButtonsPanelControl.BaseButtonCollection CustomHeaderButtons { get; } = new ButtonsPanelControl.BaseButtonCollection();
        public GroupElementLocation CustomHeaderButtonsLocation { get; set; }
        /// <summary>
        /// CaptionLocation and CustomHeaderButtonsLocation are only stored. OnPaint always draws
        /// the caption bar along the top, and LayoutHeader always puts the header buttons at the
        /// right. DevExpress can place the caption on any side.
        /// </summary>
        public Locations CaptionLocation { get; set; }
        public event XtraBars.Docking2010.BaseButtonEventHandler CustomButtonClick;
        public event XtraBars.Docking2010.BaseButtonEventHandler CustomButtonChecked;

        void BuildHeaderButtons()
        {
            headerButtons.Controls.Clear();
            foreach (ButtonPanel.IBaseButton b in CustomHeaderButtons)
            {
                if (!b.Properties.Visible) continue;
                var button = new Button { Text = b.Properties.Caption, AutoSize = true, Height = CaptionHeight - 4, Margin = new Padding(1), Enabled = b.Properties.Enabled, Image = b.Properties.Image, FlatStyle = FlatStyle.Flat };
                button.Click += (s, e) =>
                {
                    var args = new XtraBars.Docking2010.BaseButtonEventArgs(b);
                    if (b.Properties.Style == XtraBars.Docking2010.ButtonStyle.CheckButton) { b.Properties.Checked = !b.Properties.Checked; CustomButtonChecked?.Invoke(this, args); }
                    CustomButtonClick?.Invoke(this, args);
                };
                headerButtons.Controls.Add(button);
            }
            LayoutHeader();
        }
        void LayoutHeader() => headerButtons.Location = new Point(Math.Max(0, Width - headerButtons.Width - 4), 1);
        protected override void OnResize(EventArgs eventargs) { base.OnResize(eventargs); LayoutHeader(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!ShowCaption) return;
            var bar = new Rectangle(0, 0, Width, CaptionHeight);
            using (var b = new SolidBrush(SystemColors.ControlLight)) e.Graphics.FillRectangle(b, bar);
            var font = AppearanceCaption.Options.UseFont ? AppearanceCaption.Font : Font;
            TextRenderer.DrawText(e.Graphics, Text, font, new Rectangle(6, 0, Width - 12, CaptionHeight), AppearanceCaption.Options.UseForeColor ? AppearanceCaption.ForeColor : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
    }

    public class ButtonsPanelControl
    {
        public class BaseButtonCollection : CollectionBase
        {
            public event EventHandler Changed;
            public void AddRange(ButtonPanel.IBaseButton[] buttons) { foreach (var b in buttons) InnerList.Add(b); Changed?.Invoke(this, EventArgs.Empty); }
            public void Add(ButtonPanel.IBaseButton button) { InnerList.Add(button); Changed?.Invoke(this, EventArgs.Empty); }
            public ButtonPanel.IBaseButton this[int index] => (ButtonPanel.IBaseButton)InnerList[index];
        }

        public class GroupBoxButton : ButtonPanel.IBaseButton
        {
            public GroupBoxButton() { }
            public GroupBoxButton(string caption, Image image, int imageIndex, ButtonPanel.ImageLocation imageLocation, XtraBars.Docking2010.ButtonStyle style,
                string toolTip, bool useCaption, int visibleIndex, bool enabled, SuperToolTip superTip, bool isChecked, bool isLeft, bool visible, object image2, object tag, int groupIndex)
            {
                Properties.Caption = caption; Properties.Image = image; Properties.Style = style; Properties.ToolTip = toolTip;
                Properties.Enabled = enabled; Properties.Visible = visible; Properties.Checked = isChecked; Properties.Tag = tag;
            }
            public ButtonPanel.ButtonProperties Properties { get; } = new ButtonPanel.ButtonProperties();
            public string Caption { get => Properties.Caption; set => Properties.Caption = value; }
            public object Tag { get => Properties.Tag; set => Properties.Tag = value; }
            public bool Visible { get => Properties.Visible; set => Properties.Visible = value; }
            public bool Enabled { get => Properties.Enabled; set => Properties.Enabled = value; }
        }
    }
}

namespace DevExpress.XtraEditors.ButtonPanel
{
    public enum ImageLocation { Default, AboveText, BelowText, BeforeText, AfterText }

    public class ButtonProperties
    {
        public string Caption { get; set; }
        public Image Image { get; set; }
        public XtraBars.Docking2010.ButtonStyle Style { get; set; }
        public string ToolTip { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool Checked { get; set; }
        public object Tag { get; set; }
    }

    public interface IBaseButton
    {
        ButtonProperties Properties { get; }
    }
}

namespace DevExpress.XtraBars.Docking2010
{
    public enum ButtonStyle { PushButton, CheckButton }

    public class BaseButtonEventArgs : EventArgs
    {
        public BaseButtonEventArgs(XtraEditors.ButtonPanel.IBaseButton button) { Button = button; }
        public XtraEditors.ButtonPanel.IBaseButton Button { get; }
    }
    public delegate void BaseButtonEventHandler(object sender, BaseButtonEventArgs e);
}

namespace DevExpress.XtraEditors.Appearance
{
    public class FormAppearance : AppearanceObject { }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new Design.UserLookAndFeelDefault();
        public LookAndFeelStyle Style { get; set; }
        public string SkinName { get; set; }
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
        public void SetStyle(LookAndFeelStyle style, bool useWindowsXPTheme, bool useDefaultLookAndFeel) { Style = style; UseWindowsXPTheme = useWindowsXPTheme; UseDefaultLookAndFeel = useDefaultLookAndFeel; }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>What an XtraMessageBoxForm shows: owner, text, caption, buttons, icon and the default button's index.</summary>
    public class XtraMessageBoxArgs
    {
        public XtraMessageBoxArgs() { }
        public XtraMessageBoxArgs(IWin32Window owner, string text, string caption, DialogResult[] buttons, Icon icon, int defaultButtonIndex)
            : this(owner, text, caption, buttons, icon?.ToBitmap(), defaultButtonIndex) { }
        public XtraMessageBoxArgs(IWin32Window owner, string text, string caption, DialogResult[] buttons, Image image, int defaultButtonIndex)
        {
            Owner = owner; Text = text; Caption = caption; Buttons = buttons; Image = image; DefaultButtonIndex = defaultButtonIndex;
        }
        public IWin32Window Owner { get; set; }
        public string Text { get; set; }
        public string Caption { get; set; }
        public DialogResult[] Buttons { get; set; }
        public Image Image { get; set; }
        public int DefaultButtonIndex { get; set; }
    }

    /// <summary>A message box form: the text beside the image, a button for each result.</summary>
    public class XtraMessageBoxForm : XtraForm
    {
        protected XtraMessageBoxArgs Message { get; private set; }

        public virtual DialogResult ShowMessageBoxDialog(XtraMessageBoxArgs message)
        {
            Message = message;
            Text = message.Caption ?? "";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = message.Owner != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Padding = new Padding(6) };
            var results = message.Buttons ?? new[] { DialogResult.OK };
            for (int i = results.Length - 1; i >= 0; i--)
            {
                var b = new Button { Text = ButtonText(results[i]), DialogResult = results[i], AutoSize = true };
                buttons.Controls.Add(b);
                if (i == message.DefaultButtonIndex) AcceptButton = b;
            }
            var body = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(12), AutoSize = true };
            if (message.Image != null) body.Controls.Add(new PictureBox { Image = message.Image, SizeMode = PictureBoxSizeMode.Zoom, Size = new Size(48, 48) }, 0, 0);
            body.Controls.Add(new Label { Text = message.Text ?? "", AutoSize = true, MaximumSize = new Size(480, 0) }, 1, 0);
            Controls.Add(body);
            Controls.Add(buttons);
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            return message.Owner != null ? ShowDialog(message.Owner) : ShowDialog();
        }

        protected virtual string ButtonText(DialogResult result)
        {
            switch (result)
            {
                // The captions are fixed strings in one language, and any result not listed falls
                // back to its enum name. DevExpress takes button captions from its localizer.
                case DialogResult.OK: return "确定";
                case DialogResult.Cancel: return "取消";
                case DialogResult.Yes: return "是";
                case DialogResult.No: return "否";
                case DialogResult.Abort: return "中止";
                case DialogResult.Retry: return "重试";
                case DialogResult.Ignore: return "忽略";
                default: return result.ToString();
            }
        }
    }
}

namespace DevExpress.Skins
{
    /// <summary>Keeps the skins registered by name; a skin changes no drawing here.</summary>
    public class SkinManager
    {
        public static SkinManager Default { get; } = new SkinManager();
        public static bool AllowFormSkins { get; private set; }
        public static void EnableFormSkins() => AllowFormSkins = true;
        public System.Collections.Generic.List<string> Skins { get; } = new System.Collections.Generic.List<string>();
        public void RegisterSkin(Info.SkinBlobXmlCreator creator) { if (!Skins.Contains(creator.SkinName)) Skins.Add(creator.SkinName); }
    }
}

namespace DevExpress.Skins.Info
{
    public class SkinBlobXmlCreator
    {
        public SkinBlobXmlCreator(string skinName, string resourcePath, System.Reflection.Assembly assembly, string baseSkinName)
        {
            SkinName = skinName; ResourcePath = resourcePath; Assembly = assembly; BaseSkinName = baseSkinName;
        }
        public string SkinName { get; }
        public string ResourcePath { get; }
        public System.Reflection.Assembly Assembly { get; }
        public string BaseSkinName { get; }
    }
}

namespace DevExpress.LookAndFeel.Design
{
    public class UserLookAndFeelDefault : UserLookAndFeel
    {
        public void LoadSettings(Action load) => load?.Invoke();
    }
}

// Stands in for DevExpress (XtraEditors, XtraBars.Ribbon): the split container and the popup container
// of the contract screen on their WinForms counterparts, and a gallery item's caption appearance.
namespace DevExpress.XtraEditors
{
    /// <summary>Two panels side by side; SplitterPosition is the first panel's width.</summary>
    public class SplitContainerControl : SplitContainer
    {
        public SplitContainerControl() { Panel1MinSize = 0; }
        public int SplitterPosition { get => SplitterDistance; set => SplitterDistance = value; }
    }

    /// <summary>A panel shown over its form on demand.</summary>
    public class PopupContainerControl : PanelControl
    {
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public partial class GalleryItem
    {
        public GalleryItemAppearances AppearanceCaption { get; } = new GalleryItemAppearances();
    }

    public class GalleryItemAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
    }
}

// Stands in for DevExpress (DevExpress.XtraEditors, XtraLayout): a date editor on a DateTimePicker, an
// editor's focus, and clearing a layout.
namespace DevExpress.XtraEditors
{
    public class DateEdit : BaseEdit
    {
        public DateEdit()
        {
            Inner = new DateTimePicker { Format = DateTimePickerFormat.Short };
            Picker.ValueChanged += (s, e) => SetValueFromInner(Picker.Value);
        }
        DateTimePicker Picker => (DateTimePicker)Inner;
        /// <summary>
        /// Properties is a plain text-edit item here, not a date-edit item, so no date-specific
        /// option exists. Its display formatting does not reach the DateTimePicker.
        /// </summary>
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();
        /// <summary>
        /// A null value, or a date outside the picker's range, leaves the picker showing its last
        /// date. DevExpress shows an empty editor for a null value.
        /// </summary>
        protected override void ShowValue(object value) { if (value is DateTime d && d >= Picker.MinDate && d <= Picker.MaxDate) Picker.Value = d; }
        public DateTime DateTime { get => EditValue is DateTime d ? d : DateTime.MinValue; set => EditValue = value; }
    }
}

namespace DevExpress.XtraEditors
{
    public partial class BaseEdit
    {
        public bool EditorContainsFocus => ContainsFocus;
    }
}

namespace DevExpress.XtraLayout
{
    public partial class LayoutControl
    {
        /// <summary>Takes every item out of the layout; the flags say whether the items and controls are disposed too.</summary>
        public void Clear(bool clearHiddenItems, bool disposeItemAndControls)
        {
            Root?.Clear();
            if (disposeItemAndControls)
                foreach (var c in Controls.Cast<Control>().ToList()) c.Dispose();
            Controls.Clear();
        }
    }
}

// Stand-in for DevExpress WinForms: the message box overloads that take allowHtmlText (the text
// shows as it is; the stand-in draws no HTML).
namespace DevExpress.XtraEditors
{
    public static partial class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, DefaultBoolean allowHtmlText) => MessageBox.Show(text, caption, buttons, icon);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, DefaultBoolean allowHtmlText) => MessageBox.Show(text, caption, buttons, icon, defaultButton);
    }
}
