/*
 * Adds a List<T> check that is true for a null reference or a list with no elements.
 */
using System.Collections.Generic;

namespace CydeTo.Extensions
{
    public static class ListExtension
    {
        public static bool IsNullOrEmpty<T>(this List<T> input)
        {
            return input == null || input.Count == 0;
        }
    }
}
