/*
 * Abstract split-button bar item that holds an EditValue dependency property, bound two-way by
 * default and journaled. When the value changes, the static callback forwards to the instance,
 * which first raises EditValueChanged and then has the subclass update each of its links through
 * UpdateLinkControl. Coercion passes through the virtual CoerceEditValue, which subclasses can
 * override to adjust incoming values.
 */
using System.ComponentModel;
using System.Windows;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Printing;
using DevExpress.Xpf.Utils;

namespace DevExpress.Xpf.ReportDesigner {
	public abstract class BarSplitButtonEditItem : BarSplitButtonItem {
		public static readonly DependencyProperty EditValueProperty;
		protected internal abstract void UpdateLinkControl(BarItemLinkBase link);

		[TypeConverter(typeof(ObjectConverter))]
		public object EditValue {
			get { return GetValue(EditValueProperty); }
			set { SetValue(EditValueProperty, value); }
		}
		static BarSplitButtonEditItem() {
			var ownerType = typeof(BarSplitButtonEditItem);
			// The default is null, and the final true argument prohibits animating EditValue.
			var metadata = new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.Journal,
				OnEditValueChanged, OnCoerceEditValue, true);
			EditValueProperty = DependencyPropertyManager.Register("EditValue", typeof(object), ownerType, metadata);
		}
		protected static void OnEditValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			((BarSplitButtonEditItem)obj).OnEditValueChanged(e.OldValue, e.NewValue);
		}
		protected static object OnCoerceEditValue(DependencyObject obj, object value) {
			return ((BarSplitButtonEditItem)obj).CoerceEditValue(obj, value);
		}
		/// <summary>
		/// Backing delegate for EditValueChanged, combined and removed through the explicit event
		/// accessors.
		/// </summary>
		EditValueChangedEventHandler onEditValueChanged;

		public event EditValueChangedEventHandler EditValueChanged {
			add { onEditValueChanged += value; }
			remove { onEditValueChanged -= value; }
		}
		protected virtual void OnEditValueChanged(object oldValue, object newValue) {
			RaiseEditValueChanged(oldValue, newValue);
			UpdateLinkControls();
		}
		protected internal virtual void RaiseEditValueChanged(object oldValue, object newValue) {
			if (onEditValueChanged != null)
				onEditValueChanged(this, new EditValueChangedEventArgs(oldValue, newValue));
		}
		protected internal virtual void UpdateLinkControls() {
			foreach (BarItemLinkBase link in Links)
				UpdateLinkControl(link);
		}
		/// <summary>
		/// Returns the value unchanged, so the base class accepts any object, null included.
		/// </summary>
		protected virtual object CoerceEditValue(DependencyObject d, object value) {
			return value;
		}
	}
}
