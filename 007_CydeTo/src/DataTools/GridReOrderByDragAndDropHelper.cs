using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace CydeTo
{
    /// <summary>
    /// Lets the rows of a grid over a DataTable be reordered with the mouse: a row pressed and
    /// let go over another row moves to that row's place.
    /// </summary>
    public class GridReOrderByDragAndDropHelper
    {
        private readonly GridView view;
        private int dragRowHandle = -1;

        public GridReOrderByDragAndDropHelper(GridView view)
        {
            this.view = view;
            view.MouseDown += (s, e) => dragRowHandle = e.Button == MouseButtons.Left ? view.CalcHitInfo(e.Location).RowHandle : -1;
            view.MouseUp += View_MouseUp;
        }

        private void View_MouseUp(object sender, MouseEventArgs e)
        {
            int target = view.CalcHitInfo(e.Location).RowHandle;
            DataRow row = dragRowHandle >= 0 ? view.GetDataRow(dragRowHandle) : null;
            DataRow targetRow = target >= 0 ? view.GetDataRow(target) : null;
            dragRowHandle = -1;
            if (row == null || targetRow == null || row == targetRow)
                return;
            DataTable table = row.Table;
            object[] values = row.ItemArray;
            int index = table.Rows.IndexOf(targetRow);
            table.Rows.Remove(row);
            DataRow moved = table.NewRow();
            moved.ItemArray = values;
            table.Rows.InsertAt(moved, index);
            view.GridControl.RefreshDataSource();
        }
    }
}
