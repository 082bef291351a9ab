/*
 * Declares read-only list and collection interfaces inside System.Collections.Generic, exposing
 * only a Count and a get-only indexer over an enumerable sequence.
 */
using System.Collections.Generic;

namespace System.Collections.Generic
{
    public interface IReadOnlyList<T> : IReadOnlyCollection<T>, IEnumerable<T>, System.Collections.IEnumerable
    {
        T this[int index]
        {
            get;
        }
    }

    public interface IReadOnlyCollection<T> : IEnumerable<T>, System.Collections.IEnumerable
    {
        int Count
        {
            get;
        }
    }
}
