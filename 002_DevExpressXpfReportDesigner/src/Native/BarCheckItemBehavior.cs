/*
 * An attached property that keeps a BarCheckItem's IsChecked in step with a ToggleCommand's
 * IsToggled state, by listening to the command's property changes.
 */
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Utils;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using DevExpress.Utils;
using System.Xaml;
namespace DevExpress.Xpf.ReportDesigner.Native {
    public static class BarCheckItemBehavior {
        public static readonly DependencyProperty SyncIsCheckedToggleCommandProperty = DependencyPropertyManager.RegisterAttached("SyncIsCheckedToggleCommand", typeof(ICommand), typeof(BarCheckItemBehavior), new PropertyMetadata(new PropertyChangedCallback(OnSyncIsCheckedToggleCommandChanged)));
        public static ICommand GetSyncIsCheckedToggleCommand(DependencyObject obj) {
            return (ICommand)obj.GetValue(SyncIsCheckedToggleCommandProperty);
        }
        public static void SetSyncIsCheckedToggleCommand(DependencyObject obj, ICommand value) {
            obj.SetValue(SyncIsCheckedToggleCommandProperty, value);
        }
        /// <summary>
        /// The target must be a BarCheckItem, or the cast throws. Values that are not
        /// ToggleCommand&lt;object&gt; are ignored.
        /// </summary>
        static void OnSyncIsCheckedToggleCommandChanged(object sender, DependencyPropertyChangedEventArgs e) {
            ToggleCommand<object> newToggleCommand = e.NewValue as ToggleCommand<object>;
            BarCheckItem barCheckItem = (BarCheckItem)sender;
            if (newToggleCommand != null)
                newToggleCommand.PropertyChanged += (s, eventArgs) => {
                    // Sync runs one way only, from the command's IsToggled to the item's
                    // IsChecked, and only on later changes.
                    if (eventArgs.PropertyName == "IsToggled")
                        barCheckItem.IsChecked = newToggleCommand.IsToggled;
                };
        }
    }
}
