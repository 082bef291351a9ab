// Stands in for DevExpress: the collection helper of DevExpress.XtraPrinting.Native that the bar
// record (CCBar) calls, and the initialisation a designer begins and ends on a popup menu.
using System;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.XtraPrinting.Native
{
    public static class EnumerableExtensions
    {
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source.ToList())
                action(item);
        }
    }
}

namespace DevExpress.XtraBars
{
    public partial class PopupMenu : System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}
