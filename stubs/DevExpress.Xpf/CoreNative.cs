// Stand-in for DevExpress.Xpf.Core.Native (WPF layout and visual-tree helpers): the members 002 calls.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;

namespace DevExpress.Xpf.Core.Native {
    public enum HotAreaType { None, WholeArea, Borders, BandResizingOnly, CellResizingOnly }
    public static class LayoutHelper {
        public delegate void ElementHandler(FrameworkElement element);
        public static DependencyObject GetParent(DependencyObject element, bool logicalTreeOnly = false) {
            return logicalTreeOnly ? LogicalTreeHelper.GetParent(element) : (VisualTreeHelper.GetParent(element) ?? LogicalTreeHelper.GetParent(element));
        }
        public static void ForEachElement(DependencyObject root, ElementHandler handler) {
            var element = root as FrameworkElement;
            if(element != null) handler(element);
            for(int i = 0; i < VisualTreeHelper.GetChildrenCount(root); i++)
                ForEachElement(VisualTreeHelper.GetChild(root, i), handler);
        }
        public static FrameworkElement FindElement(FrameworkElement root, Func<FrameworkElement, bool> predicate) {
            FrameworkElement result = null;
            ForEachElement(root, e => { if(result == null && predicate(e)) result = e; });
            return result;
        }
        public static FrameworkElement FindElementByName(FrameworkElement root, string name) {
            return FindElement(root, e => e.Name == name);
        }
        public static DependencyObject FindLayoutOrVisualParentObject(DependencyObject child, Predicate<DependencyObject> predicate, bool useLogicalTree = false, DependencyObject stopSearchNode = null) {
            for(var parent = child; parent != null && parent != stopSearchNode; parent = GetParent(parent, useLogicalTree))
                if(predicate(parent)) return parent;
            return null;
        }
        public static bool IsChildElement(DependencyObject root, DependencyObject element) {
            for(var parent = element; parent != null; parent = GetParent(parent))
                if(parent == root) return true;
            return false;
        }
        public static bool IsChildElementEx(DependencyObject root, DependencyObject element, bool useLogicalTree) {
            for(var parent = element; parent != null; parent = GetParent(parent, useLogicalTree))
                if(parent == root) return true;
            return false;
        }
    }
    public static class VisualExtensions {
        public static UIElement GetTopLevelVisual(this UIElement element) {
            DependencyObject result = element;
            for(var parent = VisualTreeHelper.GetParent(element); parent != null; parent = VisualTreeHelper.GetParent(parent))
                result = parent;
            return result as UIElement;
        }
    }
    public static class RectHelper {
        public static Point Location(Rect rect) { return rect.Location; }
        public static Size Size(Rect rect) { return rect.Size; }
    }
    public static class RectExtension {
        public static bool IsInside(this Rect rect, Point point) { return rect.Contains(point); }
    }
    public static class RenderOffsetHelper {
        public static Point GetCorrectedRenderOffset(this UIElement element, UIElement relativeTo) {
            return relativeTo == null ? new Point() : element.TranslatePoint(new Point(), relativeTo);
        }
    }
    public static class ComparingUtils {
        public static int CompareDoubles(double x, double y, double epsilon) {
            return Math.Abs(x - y) < epsilon ? 0 : x.CompareTo(y);
        }
    }
    public static class DoubleExtension {
        public static bool IsNotNumber(this double value) { return double.IsNaN(value) || double.IsInfinity(value); }
    }
    public interface IVisualTreeWalker {
        int GetChildrenCount(DependencyObject reference);
        DependencyObject GetChild(DependencyObject reference, int index);
    }
    public class VisualTreeWalker : IVisualTreeWalker {
        public int GetChildrenCount(DependencyObject reference) { return VisualTreeHelper.GetChildrenCount(reference); }
        public DependencyObject GetChild(DependencyObject reference, int index) { return VisualTreeHelper.GetChild(reference, index); }
    }
}
