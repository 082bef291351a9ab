// Stand-in for DevExpress.Xpf.Editors (WPF editors): plain WPF controls with the members 002 calls.
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Editors {
    public enum EditMode { Standalone, InplaceActive, InplaceInactive }
    public enum ShowMenuMode { Always, Hover, Never }
    public class EditValueChangedEventArgs : RoutedEventArgs {
        public EditValueChangedEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; }
    }
    public delegate void EditValueChangedEventHandler(object sender, EditValueChangedEventArgs e);
    public class BaseEdit : Control {
        public static readonly DependencyProperty EditValueProperty = DependencyProperty.Register("EditValue", typeof(object), typeof(BaseEdit),
            new FrameworkPropertyMetadata(null, (d, e) => ((BaseEdit)d).EditValueChanged?.Invoke(d, new EditValueChangedEventArgs(e.OldValue, e.NewValue))));
        public object EditValue { get { return GetValue(EditValueProperty); } set { SetValue(EditValueProperty, value); } }
        public event EditValueChangedEventHandler EditValueChanged;
        public EditMode EditMode { get; set; }
    }
    public class TextEdit : BaseEdit {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(TextEdit));
        public static readonly DependencyProperty TextDecorationsProperty = DependencyProperty.Register("TextDecorations", typeof(TextDecorationCollection), typeof(TextEdit));
        public string Text { get { return (string)GetValue(TextProperty); } set { SetValue(TextProperty, value); } }
        public TextDecorationCollection TextDecorations { get { return (TextDecorationCollection)GetValue(TextDecorationsProperty); } set { SetValue(TextDecorationsProperty, value); } }
        public TextWrapping TextWrapping { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public bool AcceptsReturn { get; set; }
        public int SelectionStart { get; set; }
        public void SelectAll() { }
    }
    public class SpinEdit : TextEdit { }
    public class CheckEdit : CheckBox { }
    public class ComboBoxEdit : TextEdit {
        public IEnumerable ItemsSource { get; set; }
        public object SelectedItem { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public bool IsTextEditable { get; set; }
        public event RoutedEventHandler SelectedIndexChanged;
    }
    public class ListBoxEdit : ListBox {
        public new System.Collections.ObjectModel.ObservableCollection<object> SelectedItems { get; } = new System.Collections.ObjectModel.ObservableCollection<object>();
        public static readonly DependencyProperty EditValueProperty = BaseEdit.EditValueProperty.AddOwner(typeof(ListBoxEdit));
        public object EditValue { get { return GetValue(EditValueProperty); } set { SetValue(EditValueProperty, value); } }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public event RoutedEventHandler SelectedIndexChanged;
        public event EditValueChangedEventHandler EditValueChanged;
    }
}
namespace DevExpress.Xpf.Editors {
    public class EditStrategyBase {
        protected EditStrategyBase(BaseEdit editor) { Editor = editor; }
        protected BaseEdit Editor { get; }
    }
    public class TrackBarEditStrategy : EditStrategyBase {
        public TrackBarEditStrategy(TrackBarEdit editor) : base(editor) { }
        public virtual void IncrementSmall(object parameter) { var e = (TrackBarEdit)Editor; e.EditValue = Convert.ToDouble(e.EditValue) + e.SmallStep; }
        public virtual void DecrementSmall(object parameter) { var e = (TrackBarEdit)Editor; e.EditValue = Convert.ToDouble(e.EditValue) - e.SmallStep; }
    }
    public class TrackBarEdit : BaseEdit {
        public static readonly DependencyProperty SmallStepProperty = DependencyProperty.Register("SmallStep", typeof(double), typeof(TrackBarEdit), new PropertyMetadata(1d));
        public double SmallStep { get { return (double)GetValue(SmallStepProperty); } set { SetValue(SmallStepProperty, value); } }
        protected virtual EditStrategyBase CreateEditStrategy() { return new TrackBarEditStrategy(this); }
    }
    public class ImageEdit : BaseEdit {
        public System.Windows.Media.ImageSource Source { get; set; }
        public System.Windows.Media.Stretch Stretch { get; set; }
        public ShowMenuMode ShowMenuMode { get; set; }
        protected virtual void LoadCore() { }
        public virtual void Clear() { }
    }
}
