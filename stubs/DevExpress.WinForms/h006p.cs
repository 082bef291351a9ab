// Stands in for DevExpress: the members that 006's order panels call and the stand-in lacked.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraPrinting.Native
{
    public static class EnumerableExtensions
    {
        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (T item in items)
                action(item);
        }
    }
}
