// Stand-in for DevExpress.Xpf.Utils: the members 002 calls.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DevExpress.Xpf.Utils {
    public static class DependencyPropertyManager {
        public static DependencyProperty Register(string name, Type propertyType, Type ownerType, PropertyMetadata metadata = null) {
            return DependencyProperty.Register(name, propertyType, ownerType, metadata);
        }
        public static DependencyProperty Register(string name, Type propertyType, Type ownerType, PropertyMetadata metadata, ValidateValueCallback validate) {
            return DependencyProperty.Register(name, propertyType, ownerType, metadata, validate);
        }
        public static DependencyProperty RegisterAttached(string name, Type propertyType, Type ownerType, PropertyMetadata metadata = null) {
            return DependencyProperty.RegisterAttached(name, propertyType, ownerType, metadata);
        }
        public static DependencyPropertyKey RegisterReadOnly(string name, Type propertyType, Type ownerType, PropertyMetadata metadata) {
            return DependencyProperty.RegisterReadOnly(name, propertyType, ownerType, metadata);
        }
    }
    public static class KeyboardHelper {
        public static DependencyObject FocusedElement { get { return Keyboard.FocusedElement as DependencyObject; } }
        public static bool IsAltPressed { get { return (Keyboard.Modifiers & ModifierKeys.Alt) != 0; } }
        public static bool IsControlPressed { get { return (Keyboard.Modifiers & ModifierKeys.Control) != 0; } }
    }
    public static class TreeViewBehavior {
        public static readonly DependencyProperty ExpandRootNodeProperty = DependencyProperty.RegisterAttached("ExpandRootNode", typeof(bool), typeof(TreeViewBehavior));
        public static readonly DependencyProperty SubscribeProperty = DependencyProperty.RegisterAttached("Subscribe", typeof(bool), typeof(TreeViewBehavior));
        public static void SetSubscribe(TreeView treeView, bool value) { treeView.SetValue(SubscribeProperty, value); }
    }
}
namespace DevExpress.Xpf.Utils {
    public class ObjectConverter : System.ComponentModel.TypeConverter { }
}
