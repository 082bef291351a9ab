// Stands in for DevExpress (DevExpress.XtraEditors, XtraLayout): a date editor on a DateTimePicker, an
// editor's focus, and clearing a layout.
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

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
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();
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
