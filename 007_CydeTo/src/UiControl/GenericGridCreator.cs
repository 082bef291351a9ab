/*
 * Loads rows into a DevExpress grid page by page as the user scrolls. The constructor binds the
 * grid to one list that GetData keeps appending to; PrepareData must run first to load the opening
 * rows and the total, after which TopRowChanged fetches the next page as the last visible row
 * nears the end of the loaded pages. GetDataEvent must be set before any fetch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid;

namespace CydeTo.UiControl
{
    /// <summary>
    /// 泛型表格自动加载数据
    /// </summary>
    public class GenericGridCreator<T> : BaseGridCreator
    {
        private GridControl grid;
        private GridView gridView
        {
            get
            {
                // The grid's MainView must be a GridView, or this cast throws.
                return (GridView)grid.MainView;
            }
        }
        private List<T> data_list = new List<T>();

        public GenericGridCreator(GridControl gridctl)
        {
            grid = gridctl;
            gridView.TopRowChanged += gridView1_TopRowChanged;
            grid.DataSource = data_list;
        }

        private void GridCreator_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (data_list.Count > (e.RowHandle + 1) || data_list.Count >= row_count)
            {
                return;
            }
            if ((e.RowHandle + 1) <= data_list.Count)
            {
                page_num = page_num + 1;
                GetData();
            }
        }

        private void gridView1_TopRowChanged(object sender, EventArgs e)
        {
            var last_row_handle = GetLastVisibleRowHandle();
            if (data_list.Count <= last_row_handle)
            {
                return;
            }
            // A last handle of -1 (no rows) or 0 gives 0 here, so no fetch happens.
            int curPageNum = (int)Math.Ceiling(last_row_handle / Convert.ToDouble(page_size));
            // With page_size 60 and page_num 2, a fetch starts once the last visible handle minus
            // 60 exceeds 54, that is at handle 115 or later.
            if (curPageNum > 0
                && (page_size * 0.9) < (last_row_handle - (page_num - 1) * page_size))
            {
                page_num = page_num + 1;
                GetData();
            }
        }

        private int GetLastVisibleRowHandle()
        {
            var info = grid.MainView.GetViewInfo() as GridViewInfo;
            if (info == null || info.RowsInfo.Count == 0)
            {
                return -1;
            }
            return info.RowsInfo.Last().RowHandle;
        }
        /// <summary>
        /// 准备首次加载数据
        /// </summary>
        public void PrepareData()
        {
            data_list.Clear();
            page_num = 1;
            // The first request asks for two pages at once: with page_size 60 it fetches 120 rows
            // as page 1, then restores 60 and, if more than 60 rows exist, sets page_num to 2 so
            // the next scroll fetch asks for page 3.
            page_size = page_size * 2;
            GetData();
            page_size = page_size / 2;
            if (page_size < row_count)
            {
                page_num = page_num + 1;
            }
        }

        public void GetData()
        {
            // A result that is null or not a List<T> adds nothing; rows go into the bound list
            // itself, so RefreshDataSource is needed for the grid to show them.
            var list = GetDataEvent(Filter, page_size, page_num, ref row_count) as List<T> ?? new List<T>();
            data_list.AddRange(list);
            grid.RefreshDataSource();
        }
    }
}
