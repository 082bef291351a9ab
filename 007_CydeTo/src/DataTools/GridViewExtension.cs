using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;

namespace CydeTo
{
    public static partial class GridViewExtension
    {
        /// <summary>
        /// The selected rows of the view that are T.
        /// </summary>
        public static List<T> GetSelectedItems<T>(this GridView view) where T : class
        {
            return view.GetSelectedRows().Select(h => view.GetRow(h) as T).Where(r => r != null).ToList();
        }
    }
}

namespace CydeTo
{
    public static partial class GridViewExtension
    {
        /// <summary>
        /// The selected rows of the view that are T, under the name the order list calls.
        /// </summary>
        public static List<T> GetSelectList<T>(this GridView view) where T : class
        {
            return view.GetSelectedItems<T>();
        }
    }
}
