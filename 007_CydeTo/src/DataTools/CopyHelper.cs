/*
 * Makes shallow copies of objects by calling object's protected MemberwiseClone through
 * reflection. It can copy a single object or every element of a sequence.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace CydeTo.DataTools
{
    /// <summary>
    /// Member-by-member copies of data objects.
    /// </summary>
    public static class CopyHelper
    {
        /// <summary>
        /// Looked up once and reused for every copy. MemberwiseClone copies field by field, so a
        /// reference field such as a list is shared by the source and the copy.
        /// </summary>
        static readonly MethodInfo Clone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        public static T ShallowCopyEntity<T>(this T source)
        {
            if (source == null)
                return default(T);
            return (T)Clone.Invoke(source, null);
        }

        public static List<T> ShallowCopyEntityList<T>(this IEnumerable<T> source)
        {
            // A null source gives null, not an empty list, and each null element stays null in the
            // result.
            return source?.Select(s => s.ShallowCopyEntity()).ToList();
        }
    }
}
